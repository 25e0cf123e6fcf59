using System;

namespace Core
{
    /// <summary>
    /// The user's own trouble code definitions: the file they are kept in, or none when the
    /// licence does not enable them.
    /// </summary>
    public static class CustomCodeDefinitions
    {
        private static string filePath;

        /// <summary>
        /// Sets the definitions file; null turns custom definitions off.
        /// </summary>
        public static void SetFilePath(string path)
        {
            filePath = path;
        }
    }
}
