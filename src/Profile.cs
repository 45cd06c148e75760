using System;
using System.IO;

namespace FreeHandSQL
{
    /**
     * Keep it simple. This scheme lets a user know where to look for files and the settings. 
     * On failure to locate the users profile, no need to handle exceptions, just terminate. 
     */
    static class Profile
    {
        private static string m_base = null;

        public static string BASE_PREFIX
        {
            get
            {
                // The path is worked out and the folder created on first access only, then the
                // cached value is reused for the rest of the run.
                if (m_base == null)
                {
                    string basePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    basePath += "/.freehandsql";

                    if (!Directory.Exists(basePath))
                    {
                        // Failures here are not caught and will end the program, as the class
                        // comment intends.
                        Directory.CreateDirectory(basePath);
                    }

                    m_base = basePath;
                }

                return m_base;
            }
        }

        /// <summary>
        /// With an empty subpath, this gives the folder itself followed by a trailing slash.
        /// </summary>
        public static string ResolvePath(string subpath) => BASE_PREFIX + "/" + subpath;
    }
}
