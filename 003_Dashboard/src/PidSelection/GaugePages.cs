/*
 * Keeps the in-memory list of gauge pages and mirrors it in one storage folder. On first use, the
 * static constructor loads every matching file, skips files that fail to load and sorts the rest
 * oldest first. The internal Add saves the new page, Remove deletes its file, and the name lookups
 * compare names exactly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using App;
using HostEvents;

namespace PidSelection {
    public static class GaugePages {
        private static List<GaugePage> pages;
        private static string storageDirectory;

        static GaugePages() {
            pages = new List<GaugePage>();
            storageDirectory = null;
            // A failure here, such as an unreachable storage directory, is swallowed so the type
            // still initializes, possibly with no pages.
            try {
                // Load the saved gauge pages.
                string filter = string.Format(PayloadLoader.ReadText2954Len10(), GaugePage.FileExtension);
                foreach (string file in Directory.GetFiles(StorageDirectory, filter)) {
                    try {
                        Add(GaugePage.Load(file), true);
                    } catch {
                        // Just ignore this file and move on.
                    }
                }
                pages.Sort(CompareByTimestamp);
            } catch {
                // Just continue if we have problems here (meaning no pages will be there).
            }
        }

        internal static string StorageDirectory {
            get {
                // Built on first use from the main form's data directory, creating the folder if
                // it is missing; later calls reuse the cached path.
                if (string.IsNullOrEmpty(storageDirectory)) {
                    string text = Path.Combine(Dashboard.MainForm.DataDirectory, PayloadLoader.ReadStorageFolderName());
                    DirectoryHelper.EnsureDirectoryExists(text);
                    storageDirectory = text;
                }

                return storageDirectory;
            }
        }

        public static int Count {
            get
            {
                return pages.Count;
            }
        }

        private static int CompareByTimestamp(GaugePage first, GaugePage second) {
            return first.Timestamp.CompareTo(second.Timestamp);
        }

        public static bool ContainsName(string name) {
            foreach (GaugePage page in pages) {
                if (page.Name == name) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Each attempt formats the original name with the next counter, not the previous attempt,
        /// so the first free result for 1, 2, 3 and so on wins.
        /// </summary>
        public static void EnsureUniqueName(GaugePage page) {
            string text = page.Name;
            int num = 1;
            while (ContainsName(text)) {
                text = string.Format(PayloadLoader.ReadUniqueNameFormat(), page.Name, num);
                num++;
            }
            page.Name = text;
        }

        internal static void Add(GaugePage page) {
            Add(page, false);
        }

        /// <summary>
        /// A page lacking any of its three label sources is dropped without being saved. Loaded
        /// pages are not saved again, and pages are appended without re-sorting.
        /// </summary>
        private static void Add(GaugePage page, bool fromDisk) {
            if (page.TopLabel != null && page.MiddleLabel != null && page.BottomLabel != null) {
                pages.Add(page);
                if (!fromDisk) {
                    page.Save();
                }
            }
        }

        internal static void Remove(GaugePage page) {
            if (pages.Contains(page)) {
                pages.Remove(page);
                page.DeleteFile();
            }
        }

        /// <summary>
        /// Returns a new array, so callers cannot change the list through it, though the pages
        /// themselves are shared.
        /// </summary>
        public static GaugePage[] GetAll() {
            return pages.ToArray();
        }

        internal static GaugePage FindByName(string name) {
            foreach (GaugePage page in pages) {
                if (page.Name == name) {
                    return page;
                }
            }
            return null;
        }
    }
}
