/*
 * Tests the trial check in a fresh temporary profile folder shared by the whole class. The static
 * constructor sets XDG_DATA_HOME before resolving the start file's path, and each test deletes or
 * rewrites that file before calling IsTrialExpired.
 */
using System;
using System.Globalization;
using System.IO;
using Xunit;

namespace FreeHandSQL.Tests
{
    public class LicensingManagerTests
    {
        private static readonly string StartFile;

        static LicensingManagerTests()
        {
            // A profile of the test's own: LocalApplicationData is read from here, and only once it exists.
            string data = Path.Combine(Path.GetTempPath(), "freehandsql-tests-" + Guid.NewGuid());
            Directory.CreateDirectory(data);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            // Resolved only after the variable is set, so the path falls inside the temporary
            // folder.
            StartFile = Profile.ResolvePath("trial_start");
        }

        [Fact]
        public void FirstCheckStartsTheTrialInTheProfileFolder()
        {
            // Removes any date the other tests wrote, so this case always begins with no trial
            // started.
            File.Delete(StartFile);

            Assert.False(new LicensingManager().IsTrialExpired());
            Assert.True(File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ".freehandsql", "trial_start")));
            // The second call reads back the date just written: zero days have passed, so it is
            // not expired.
            Assert.False(new LicensingManager().IsTrialExpired());
        }

        [Theory]
        [InlineData(29, false)]
        [InlineData(31, true)]
        public void TrialExpiresOnlyAfterThirtyDays(int daysAgo, bool expired)
        {
            // 29 and 31 stay off the exact 30-day boundary: 31 days is more than 30, so expired;
            // 29 is not.
            File.WriteAllText(StartFile, DateTime.UtcNow.AddDays(-daysAgo).ToString("o", CultureInfo.InvariantCulture));

            Assert.Equal(expired, new LicensingManager().IsTrialExpired());
        }
    }
}
