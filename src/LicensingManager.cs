using System;
using System.Globalization;
using System.IO;

namespace FreeHandSQL
{
    /**
     * The 30-day trial begins at the first check, which records its start date in the profile folder.
     * As in Profile, a file that can't be read is not handled: the program just terminates.
     */
    class LicensingManager
    {
        private const int TRIAL_DAYS = 30;

        public bool IsTrialExpired()
        {
            string startFile = Profile.ResolvePath("trial_start");
            DateTime now = DateTime.UtcNow;

            if (!File.Exists(startFile))
            {
                // Round-trip form, so the date reads back the same whatever the machine's culture.
                File.WriteAllText(startFile, now.ToString("o", CultureInfo.InvariantCulture));
                return false;
            }

            DateTime start = DateTime.Parse(File.ReadAllText(startFile), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            return (now - start).TotalDays > TRIAL_DAYS;
        }
    }
}
