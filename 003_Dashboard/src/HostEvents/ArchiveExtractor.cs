using System;
using System.IO;
using System.IO.Compression;

namespace HostEvents
{
    /// <summary>
    /// Unpacks a downloaded archive into a folder.
    /// </summary>
    public static class ArchiveExtractor
    {
        /// <summary>
        /// Extracts every file of the zip archive under the folder, keeping the archive's paths and
        /// replacing files that are already there.
        /// </summary>
        public static void ExtractToDirectory(string archivePath, string directory)
        {
            using (ZipArchive archive = ZipFile.OpenRead(archivePath))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string target = Path.Combine(directory, entry.FullName);
                    if (string.IsNullOrEmpty(entry.Name))
                    {
                        Directory.CreateDirectory(target);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    entry.ExtractToFile(target, true);
                }
            }
        }
    }
}
