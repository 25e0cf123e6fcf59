using System;
using System.Collections.Generic;
using System.IO;

namespace Core
{
    /// <summary>
    /// The catalogue of user-defined PIDs. Each PID is kept in a file of its own in the
    /// catalogue's folder; the catalogue knows a PID by its name and maker.
    /// </summary>
    public class ItemCatalog
    {
        /// <summary>
        /// The extension of a PID file.
        /// </summary>
        public const string FileExtension = "pid";

        private static ItemCatalog current = new ItemCatalog(null);
        private static EventHandler exitHandlers;

        private readonly string folder;
        private readonly List<BrowseItem> items = new List<BrowseItem>();

        private ItemCatalog(string folder)
        {
            this.folder = folder;
        }

        /// <summary>
        /// The catalogue the program uses.
        /// </summary>
        public static ItemCatalog Current
        {
            get { return current; }
        }

        /// <summary>
        /// Opens the catalogue kept in the folder and reads every PID file in it.
        /// </summary>
        public static void Init(string folder)
        {
            ItemCatalog catalog = new ItemCatalog(folder);
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*." + FileExtension))
                {
                    ManufacturedItem item = ManufacturedItem.Load(file, catalog);
                    if (item != null && catalog.Find(item.Name, item.Manufacturer) == null)
                    {
                        catalog.items.Add(item);
                    }
                }
            }
            current = catalog;
        }

        /// <summary>
        /// Saves the catalogue, tells those that asked that the program is closing, and empties the
        /// catalogue.
        /// </summary>
        public static void Release()
        {
            SaveDashboards();
            EventHandler handlers = exitHandlers;
            exitHandlers = null;
            if (handlers != null)
            {
                handlers(current, EventArgs.Empty);
            }
            current = new ItemCatalog(null);
        }

        /// <summary>
        /// Calls the handler when the catalogue is released as the program closes.
        /// </summary>
        public static void AddApplicationExitHandler(EventHandler handler)
        {
            exitHandlers += handler;
        }

        public static IEnumerable<BrowseItem> GetAll()
        {
            return current.items.ToArray();
        }

        public static IEnumerable<BrowseItem> GetItems()
        {
            return GetAll();
        }

        /// <summary>
        /// Whether the catalogue holds a PID of that name and maker.
        /// </summary>
        public static bool Contains(string name, string manufacturer)
        {
            return current.Find(name, manufacturer) != null;
        }

        /// <summary>
        /// The PID whose key (its identifier) is given; null when the catalogue holds none.
        /// </summary>
        public static BrowseItem FindByKey(string key)
        {
            foreach (BrowseItem item in current.items)
            {
                if (string.Equals(item.GetIdentifier(), key == null ? null : key.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// The catalogue's own instance of the PID (same key, or same name and maker); null when
        /// the catalogue holds it no longer.
        /// </summary>
        public static BrowseItem Resolve(BrowseItem pid)
        {
            if (pid == null)
            {
                return null;
            }
            return FindByKey(pid.GetIdentifier()) ?? GetUserDefinedPID(pid);
        }

        /// <summary>
        /// Adds the PID unless the catalogue already holds one of that name and maker; true when
        /// it was added.
        /// </summary>
        public static bool AddUserDefinedPID(BrowseItem pid)
        {
            if (current.Find(pid.Name, pid.Manufacturer) != null)
            {
                return false;
            }
            current.items.Add(pid);
            return true;
        }

        /// <summary>
        /// The catalogue's PID of the same name and maker; null when there is none.
        /// </summary>
        public static BrowseItem GetUserDefinedPID(BrowseItem pid)
        {
            return current.Find(pid.Name, pid.Manufacturer);
        }

        /// <summary>
        /// Writes the PID to its file in the catalogue's folder, adding it to the catalogue where
        /// it is missing. An existing file is replaced only when overwrite is set.
        /// </summary>
        public static void SaveUserDefinedPID(BrowseItem pid, bool overwrite)
        {
            if (current.Find(pid.Name, pid.Manufacturer) == null)
            {
                current.items.Add(pid);
            }
            if (current.folder != null)
            {
                string file = current.GetFileName(pid);
                if (overwrite || !File.Exists(file))
                {
                    Directory.CreateDirectory(current.folder);
                    ((ManufacturedItem)pid).Save(file);
                }
            }
        }

        /// <summary>
        /// Makes the PID the catalogue's instance for its name and maker, and saves it.
        /// </summary>
        public static void UpdateUserDefinedPID(BrowseItem pid)
        {
            BrowseItem existing = current.Find(pid.Name, pid.Manufacturer);
            if (existing != null)
            {
                current.items[current.items.IndexOf(existing)] = pid;
            }
            else
            {
                current.items.Add(pid);
            }
            SaveUserDefinedPID(pid, true);
        }

        /// <summary>
        /// Removes the PID from the catalogue and deletes its file.
        /// </summary>
        public static void DeleteUserDefinedPID(BrowseItem pid)
        {
            BrowseItem existing = current.Find(pid.Name, pid.Manufacturer);
            if (existing != null)
            {
                current.items.Remove(existing);
            }
            if (current.folder != null)
            {
                string file = current.GetFileName(pid);
                if (File.Exists(file))
                {
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// Writes every PID of the catalogue to its file, so that the dashboards that show them
        /// find them as they are now.
        /// </summary>
        public static void SaveDashboards()
        {
            foreach (BrowseItem item in current.items.ToArray())
            {
                SaveUserDefinedPID(item, true);
            }
        }

        /// <summary>
        /// The PID a file holds; null when it holds none.
        /// </summary>
        public static BrowseItem LoadUserDefinedPID(string file)
        {
            return ManufacturedItem.Load(file, current);
        }

        /// <summary>
        /// Writes the PID to a file of its own in the folder.
        /// </summary>
        public static void ExportUserDefinedPID(BrowseItem pid, string folder)
        {
            ((ManufacturedItem)pid).Save(Path.Combine(folder, GetSafeName(pid) + "." + FileExtension));
        }

        /// <summary>
        /// The PID's value for the reply's data bytes (all zero when no reply is given), in metric
        /// units. The PIDs the equation refers to must be in the catalogue; with no reply they
        /// count as zero. Throws when the PID's request or equation is not valid.
        /// </summary>
        public static double CalculateValue(ManufacturedItem pid, byte[] data)
        {
            if (!ManufacturedItem.IsModule(pid.GetModule()))
            {
                throw new FormatException(string.Format("'{0}' is not a module.", pid.GetModule()));
            }
            if (!ManufacturedItem.IsMode(pid.GetMode()))
            {
                throw new FormatException(string.Format("'{0}' is not a mode.", pid.GetMode()));
            }
            RequestFrame request = pid.SingleFrameRequest;
            PidEquation equation = pid.GetEquation();
            bool trial = data == null;
            byte[] bytes = data ?? new byte[equation.BytesNeeded];
            return equation.Evaluate(bytes, id =>
            {
                BrowseItem referenced = FindByKey(id);
                if (referenced == null)
                {
                    throw new InvalidOperationException(string.Format("No PID [{0}] is known.", id));
                }
                if (referenced == pid || referenced.GetIdentifier() == pid.GetIdentifier())
                {
                    throw new InvalidOperationException(string.Format("PID [{0}] refers to itself.", id));
                }
                if (!trial)
                {
                    throw new InvalidOperationException(string.Format("No value of PID [{0}] has been read.", id));
                }
                return 0;
            });
        }

        private BrowseItem Find(string name, string manufacturer)
        {
            foreach (BrowseItem item in items)
            {
                if (string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(item.Manufacturer ?? string.Empty, manufacturer ?? string.Empty, StringComparison.OrdinalIgnoreCase))
                {
                    return item;
                }
            }
            return null;
        }

        private string GetFileName(BrowseItem pid)
        {
            return Path.Combine(folder, GetSafeName(pid) + "." + FileExtension);
        }

        private static string GetSafeName(BrowseItem pid)
        {
            string name = string.IsNullOrEmpty(pid.Manufacturer) ? pid.Name : pid.Manufacturer + "_" + pid.Name;
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return name;
        }
    }
}
