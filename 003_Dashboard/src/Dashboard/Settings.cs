/*
 * Loads one XML settings file into a set of section objects and writes them back, keeping a second
 * document at its own path through ConfigDocument. PreferenceStore's constructor calls Load, which
 * reads each section it finds by its wrapper element name and then gives every section still unset
 * a default instance. Save writes the root with culture and version attributes, then the five main
 * sections, then six more, and finally saves Recent. GeneralPreferences and EditorPreferences each
 * write their own child elements and rebuild themselves in FromXml: they start from a default
 * instance and overwrite only the children the file contains, matched by the same names used for
 * writing.
 */
namespace Dashboard {
    /// <summary>
    /// Holds one object per settings section. The section getters have no setters and Recent's
    /// setter is private, so Load is the only code that assigns the sections.
    /// </summary>
    public class PreferenceStore : WelmeBex.Interfaces.IPreferences {
        /// <summary>
        /// Set once by the static constructor from App.PayloadLoader.dfy() and written as a root
        /// attribute on every Save. Load never reads it back, so a file with a different value
        /// loads the same way.
        /// </summary>
        private static readonly string fileVersion;
        /// <summary>
        /// Path of the XML file that Load reads and Save overwrites. documentPath is used
        /// separately by ConfigDocument.Open and Recent.Save, so the two are kept in different
        /// files.
        /// </summary>
        private string settingsPath;
        private string documentPath;
        /// <summary>
        /// Each of these five section fields is written by Save inside its ElementNames wrapper and
        /// read back by Load. Load's finally block assigns a default instance to any field it did
        /// not read.
        /// </summary>
        private GeneralPreferences general;
        private EditorPreferences editor;
        private WindowSettings search;
        private ViewSettings notifications;
        private TextSetting advanced;
        /// <summary>
        /// Kept in the file at documentPath rather than in the settings XML, and assigned through
        /// the private Recent setter.
        /// </summary>
        private ConfigDocument recent;
        /// <summary>
        /// Both paths must be stored before Load runs, because Load reads them. The empty catch
        /// lets construction finish even when Load throws. By the time the exception arrives here,
        /// Load's finally blocks have already put a default instance into every unread section and
        /// into Recent, so the getters still return objects.
        /// </summary>
        public PreferenceStore(string settingsPath, string documentPath) {
            try {
                this.settingsPath = settingsPath;
                this.documentPath = documentPath;
                Load();
            } catch {
            }
        }
        public GeneralPreferences General {
            get {
                return general;
            }
        }
        public EditorPreferences Editor {
            get {
                return editor;
            }
        }
        public WindowSettings Search {
            get {
                return search;
            }
        }
        public ViewSettings Notifications {
            get {
                return notifications;
            }
        }
        public TextSetting Advanced {
            get {
                return advanced;
            }
        }
        /// <summary>
        /// Assigned only inside Load, first to null and then to an opened or new document. Save
        /// writes it to documentPath after the settings file has been closed.
        /// </summary>
        public ConfigDocument Recent {
            get {
                return recent;
            }
            private set {
                recent = value;
            }
        }
        /// <summary>
        /// Writes the settings file first, then Recent. FileMode.Create replaces any existing file.
        /// If writing a section throws, the using block still disposes the stream, the exception
        /// leaves Save, and Recent.Save is not reached.
        /// </summary>
        public void Save() {
            using (System.IO.FileStream stream = new System.IO.FileStream(settingsPath, System.IO.FileMode.Create)) {
                // The writer buffers its output. The Close call at the end flushes the XML into
                // the stream before the using block disposes it; disposing only the stream could
                // drop the buffered text.
                System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(stream, System.Text.Encoding.UTF8);
                writer.Formatting = System.Xml.Formatting.Indented;
                writer.Indentation = 2;
                writer.Namespaces = false;
                writer.WriteStartDocument();
                // The invariant culture formats every number and flag written below. Its name is
                // stored on the root, so Load parses with that same culture whatever the regional
                // settings of the machine that reads the file.
                System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;
                // The root name comes from App.PayloadLoader.ede(). Load looks the root up with
                // the same call, so reading and writing stay matched only while both use it.
                writer.WriteStartElement(global::App.PayloadLoader.ede());
                // The attribute named by dhd() carries the culture name that Load passes to
                // CultureInfo.GetCultureInfo. The one named by dhe() carries fileVersion.
                writer.WriteAttributeString(global::App.PayloadLoader.dhd(), culture.Name);
                writer.WriteAttributeString(global::App.PayloadLoader.dhe(), fileVersion);
                WriteSections(writer, culture);
                writer.WriteEndElement();
                writer.Close();
            }
            // Reached only after the settings file has been written and closed without an
            // exception.
            Recent.Save(documentPath);
        }
        /// <summary>
        /// Writes each section inside a wrapper element named from ElementNames; the section object
        /// writes only the children. WindowSettings and ViewSettings are written through ToXml
        /// rather than WriteXml, with the same writer and culture. Load finds sections by wrapper
        /// name, so this order fixes the file layout but not how the file is read. The six further
        /// sections follow through WriteMoreSections.
        /// </summary>
        private void WriteSections(System.Xml.XmlWriter writer, System.Globalization.CultureInfo culture) {
            writer.WriteStartElement(PreferenceStore.ElementNames.GeneralName);
            general.WriteXml(writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(PreferenceStore.ElementNames.EditorName);
            editor.WriteXml(writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(PreferenceStore.ElementNames.SearchName);
            search.ToXml(writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(PreferenceStore.ElementNames.NotificationsName);
            notifications.ToXml(writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(PreferenceStore.ElementNames.AdvancedName);
            advanced.WriteXml(writer, culture);
            writer.WriteEndElement();
            WriteMoreSections(writer, culture);
        }
        /// <summary>
        /// Reads the sections in a fixed order, then the finally block fills in every section still
        /// null. That fill-in runs whether the file is missing, has no matching root, lacks a
        /// section or throws partway. If one FromXml call throws, the sections read before it keep
        /// their file values, it and every later section get defaults, and the exception leaves
        /// Load.
        /// </summary>
        private void Load() {
            // Cleared first so that the null checks in the finally block see only values read
            // during this call.
            general = null;
            editor = null;
            search = null;
            notifications = null;
            advanced = null;
            Recent = null;
            try {
                // With no file the try body does nothing, and every section, including Recent,
                // takes its default in the finally block.
                if (System.IO.File.Exists(settingsPath)) {
                    using (System.IO.FileStream stream = new System.IO.FileStream(settingsPath, System.IO.FileMode.Open, System.IO.FileAccess.Read)) {
                        System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                        // With no resolver the parser does not fetch external resources, such as
                        // DTDs or entities, that the file refers to.
                        document.XmlResolver = null;
                        document.Load(stream);
                        // Support.XmlNodeLocator.FindNode is given the root name and the
                        // document's top-level nodes. A null result skips all reading, and every
                        // section takes its default.
                        System.Xml.XmlNode root = Support.XmlNodeLocator.FindNode(global::App.PayloadLoader.ede(), document.ChildNodes);
                        if (root != null) {
                            // The culture comes from the attribute that Save writes. If a file
                            // lacks that attribute, the indexer yields null and the .Value access
                            // throws before any section is read, so every section falls back to
                            // its default.
                            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.GetCultureInfo(root.Attributes[global::App.PayloadLoader.dhd()].Value);
                            // The XmlNode indexer returns the first child element with that name,
                            // or null. If a name is repeated, only its first element is read, and
                            // a missing element leaves the field null for the finally block.
                            System.Xml.XmlElement generalElement = root[PreferenceStore.ElementNames.GeneralName];
                            if (generalElement != null) {
                                general = GeneralPreferences.FromXml(generalElement, culture);
                            }
                            System.Xml.XmlElement editorElement = root[PreferenceStore.ElementNames.EditorName];
                            if (editorElement != null) {
                                editor = EditorPreferences.FromXml(editorElement, culture);
                            }
                            System.Xml.XmlElement searchElement = root[PreferenceStore.ElementNames.SearchName];
                            if (searchElement != null) {
                                search = WindowSettings.FromXml(searchElement, culture);
                            }
                            System.Xml.XmlElement notificationsElement = root[PreferenceStore.ElementNames.NotificationsName];
                            if (notificationsElement != null) {
                                notifications = ViewSettings.FromXml(notificationsElement, culture);
                            }
                            System.Xml.XmlElement advancedElement = root[PreferenceStore.ElementNames.AdvancedName];
                            if (advancedElement != null) {
                                advanced = TextSetting.FromXml(advancedElement, culture);
                            }
                            // The six extra sections are read only when the root was found, after
                            // the first five, using the same culture.
                            ReadMoreSections(root, culture);
                        }
                        // Leaving through return still runs the finally block below, which is
                        // where the defaults are filled in.
                        return;
                    }
                }
            } finally {
                // Each default comes from the section type's parameterless constructor. For
                // GeneralPreferences and EditorPreferences, those constructors below set the
                // starting values.
                if (general == null) {
                    general = new GeneralPreferences();
                }
                if (editor == null) {
                    editor = new EditorPreferences();
                }
                if (search == null) {
                    search = new WindowSettings();
                }
                if (notifications == null) {
                    notifications = new ViewSettings();
                }
                if (advanced == null) {
                    advanced = new TextSetting();
                }
                // The extra sections get the same fill-in before Recent is opened, so they are set
                // even when opening Recent then throws.
                FillMoreSections();
                // The nested try means a throwing ConfigDocument.Open still leaves Recent set: the
                // inner finally assigns a new ConfigDocument, and the exception then continues out
                // of Load. Recent is also replaced when Open returns null.
                try {
                    Recent = ConfigDocument.Open(documentPath);
                } finally {
                    if (Recent == null) {
                        Recent = new ConfigDocument();
                    }
                }
            }
        }
        /// <summary>
        /// Runs once, before the type is first used, so fileVersion is set before any Save.
        /// </summary>
        static PreferenceStore() {
            fileVersion = global::App.PayloadLoader.dfy();
        }
        /// <summary>
        /// Holds the five wrapper names, fetched once in its static constructor and shared by
        /// WriteSections and Load. Changing one here changes both the name written and the name
        /// looked for.
        /// </summary>
        private static class ElementNames {
            internal static readonly string GeneralName;
            internal static readonly string EditorName;
            internal static readonly string SearchName;
            internal static readonly string NotificationsName;
            internal static readonly string AdvancedName;
            static ElementNames() {
                GeneralName = global::App.PayloadLoader.few();
                EditorName = global::App.PayloadLoader.dfc();
                SearchName = global::App.PayloadLoader.fex();
                NotificationsName = global::App.PayloadLoader.fey();
                AdvancedName = global::App.PayloadLoader.dul();
            }
        }
        // The sections of the options, the adapter settings kept for every vehicle, the
        // registration consent, the chosen monitor standard, the current vehicle and the
        // adapter prompts; each is its own element, found by name like the sections above.
        private OptionSettings options;
        private SettingsFileOptions settingsFile;
        private RegistrationSettings registration;
        private ProfileSettings profile;
        private VehicleSettings currentVehicle;
        private AdapterPromptSettings adapterPrompts;
        public OptionSettings Options {
            get {
                return options;
            }
        }
        public SettingsFileOptions SettingsFile {
            get {
                return settingsFile;
            }
        }
        public RegistrationSettings Registration {
            get {
                return registration;
            }
        }
        public ProfileSettings Profile {
            get {
                return profile;
            }
        }
        public VehicleSettings CurrentVehicle {
            get {
                return currentVehicle;
            }
        }
        public AdapterPromptSettings AdapterPrompts {
            get {
                return adapterPrompts;
            }
        }
        /// <summary>
        /// Called last from WriteSections, so these six wrappers follow the first five in the file.
        /// Unlike those, the names are fetched from App.PayloadLoader on each call rather than
        /// cached. ReadMoreSections calls the same methods, which keeps reading and writing
        /// matched.
        /// </summary>
        private void WriteMoreSections(System.Xml.XmlWriter writer, System.Globalization.CultureInfo culture) {
            writer.WriteStartElement(global::App.PayloadLoader.OptionsSectionElement());
            options.WriteXml(writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.SettingsFileSectionElement());
            settingsFile.WriteXml(writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.RegistrationSectionElement());
            registration.WriteXml(writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ProfileSectionElement());
            profile.WriteXml(writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.CurrentVehicleSectionElement());
            currentVehicle.WriteXml(writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.AdapterSectionElement());
            adapterPrompts.WriteXml(writer, culture);
            writer.WriteEndElement();
        }
        /// <summary>
        /// Called from Load for a file whose root was found; a section missing from the file
        /// stays null here and gets its default in FillMoreSections.
        /// </summary>
        private void ReadMoreSections(System.Xml.XmlNode root, System.Globalization.CultureInfo culture) {
            // One variable is reused for all six lookups. Each assignment replaces the previous
            // result before its null check, so the sections cannot affect one another.
            System.Xml.XmlElement element = root[global::App.PayloadLoader.OptionsSectionElement()];
            if (element != null) {
                options = OptionSettings.FromXml(element, culture);
            }
            element = root[global::App.PayloadLoader.SettingsFileSectionElement()];
            if (element != null) {
                settingsFile = SettingsFileOptions.FromXml(element, culture);
            }
            element = root[global::App.PayloadLoader.RegistrationSectionElement()];
            if (element != null) {
                registration = RegistrationSettings.FromXml(element, culture);
            }
            element = root[global::App.PayloadLoader.ProfileSectionElement()];
            if (element != null) {
                profile = ProfileSettings.FromXml(element, culture);
            }
            element = root[global::App.PayloadLoader.CurrentVehicleSectionElement()];
            if (element != null) {
                currentVehicle = VehicleSettings.FromXml(element, culture);
            }
            element = root[global::App.PayloadLoader.AdapterSectionElement()];
            if (element != null) {
                adapterPrompts = AdapterPromptSettings.FromXml(element, culture);
            }
        }
        /// <summary>
        /// Called only from Load's finally block, after the five main sections have been filled. It
        /// replaces each extra section still null with a new default instance and keeps every value
        /// ReadMoreSections read.
        /// </summary>
        private void FillMoreSections() {
            if (options == null) {
                options = new OptionSettings();
            }
            if (settingsFile == null) {
                settingsFile = new SettingsFileOptions();
            }
            if (registration == null) {
                registration = new RegistrationSettings();
            }
            if (profile == null) {
                profile = new ProfileSettings();
            }
            if (currentVehicle == null) {
                currentVehicle = new VehicleSettings();
            }
            if (adapterPrompts == null) {
                adapterPrompts = new AdapterPromptSettings();
            }
        }
    }
    public partial class GeneralPreferences {
        private bool enabled;
        private string label;
        private bool visible;
        private Core.PowerCycleState level;
        private Core.SerialAdapterSettings serialAdapter;
        private Core.NetworkAdapterSettings networkAdapter;
        private Core.GeneralSettingsTags tags;
        private DeviceSelection.SelectedDevice selectedDevice;
        private Core.Protocol status;
        private Core.Protocol priority;
        private Core.GeneralSettingsExtras extras;
        /// <summary>
        /// Used by Load's fallback and by FromXml. It passes the Protocol enum's zero value as
        /// status, an empty label and true for visible.
        /// </summary>
        internal GeneralPreferences() : this(default(Core.Protocol), string.Empty, true) {
        }
        /// <summary>
        /// Apart from the three arguments, it sets Level to On, takes the adapter, tag and device
        /// defaults from their GetDefault methods, creates new extras, turns Enabled on and sets
        /// Priority to the Protocol enum's zero value. lastEcu is already empty from its field
        /// initializer, which runs before this body.
        /// </summary>
        private GeneralPreferences(Core.Protocol status, string label, bool visible) {
            this.level = Core.PowerCycleState.On;
            serialAdapter = Core.SerialAdapterSettings.GetDefault();
            networkAdapter = Core.NetworkAdapterSettings.GetDefault();
            tags = Core.GeneralSettingsTags.GetDefault();
            selectedDevice = DeviceSelection.SelectedDevice.GetDefault();
            extras = new Core.GeneralSettingsExtras();
            this.status = status;
            this.label = label;
            this.visible = visible;
            Enabled = true;
            Priority = default(Core.Protocol);
        }
        public Core.PowerCycleState Level {
            get {
                return this.level;
            }
            set {
                this.level = value;
            }
        }
        /// <summary>
        /// Has no setter, so the serial adapter instance is replaced only inside FromXml.
        /// </summary>
        public Core.SerialAdapterSettings Names {
            get {
                return serialAdapter;
            }
        }
        public Core.NetworkAdapterSettings Values {
            get {
                return networkAdapter;
            }
            set {
                networkAdapter = value;
            }
        }
        public Core.GeneralSettingsTags Tags {
            get {
                return tags;
            }
            set {
                tags = value;
            }
        }
        public DeviceSelection.SelectedDevice Options {
            get {
                return selectedDevice;
            }
            set {
                selectedDevice = value;
            }
        }
        public Core.Protocol Status {
            get {
                return status;
            }
            set {
                status = value;
            }
        }
        public Core.Protocol Priority {
            get {
                return priority;
            }
            set {
                priority = value;
            }
        }
        public bool Enabled {
            get {
                return enabled;
            }
            set {
                enabled = value;
            }
        }
        public string Label {
            get {
                return label;
            }
            set {
                label = value;
            }
        }
        public bool Visible {
            get {
                return visible;
            }
            set {
                visible = value;
            }
        }
        public Core.GeneralSettingsExtras Extras {
            get {
                return extras;
            }
            set {
                extras = value;
            }
        }
        /// <summary>
        /// Writes the children into the wrapper element that PreferenceStore.WriteSections opened.
        /// The serial adapter writes straight into that wrapper without an element of its own,
        /// which is why FromXml hands it the whole node. Level is written by enum name, while
        /// Status and Priority are written as integers.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer, System.Globalization.CultureInfo culture) {
            writer.WriteStartElement(global::App.PayloadLoader.ecu());
            // Written as the enum name without a culture. FromXml parses it with TryParse, so text
            // that names no member leaves Level at On.
            writer.WriteString(this.level.ToString());
            writer.WriteEndElement();
            serialAdapter.WriteXml(writer, culture);
            writer.WriteStartElement(global::App.PayloadLoader.ecv());
            networkAdapter.WriteXml(writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ecw());
            tags.WriteXml(writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ecx());
            selectedDevice.WriteXml(writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ecy());
            // Cast to int so that the value is stored as a number in the given culture. FromXml
            // casts the parsed number straight back, so any integer round-trips even if it matches
            // no Protocol member.
            writer.WriteString(((int)status).ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ecz());
            writer.WriteString(((int)Priority).ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.eda());
            // bool.ToString ignores the culture and writes True or False, which bool.Parse in
            // FromXml reads back.
            writer.WriteString(Enabled.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.edb());
            writer.WriteString(label);
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.edc());
            writer.WriteString(visible.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.edd());
            extras.WriteXml(writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.LastEcuElement());
            writer.WriteString(lastEcu);
            writer.WriteEndElement();
        }
        /// <summary>
        /// Children are matched by name. Unknown names are skipped, and if a name is repeated the
        /// later value wins. Level is read with TryParse and keeps its default on bad text. The
        /// int.Parse and bool.Parse calls throw on bad text, and that exception leaves FromXml and
        /// reaches PreferenceStore.Load.
        /// </summary>
        public static GeneralPreferences FromXml(System.Xml.XmlNode node, System.Globalization.CultureInfo culture) {
            GeneralPreferences result = new GeneralPreferences();
            foreach (System.Xml.XmlNode child in node.ChildNodes) {
                string name = child.Name;
                if (name == global::App.PayloadLoader.ecu()) {
                    Core.PowerCycleState level;
                    if (System.Enum.TryParse<Core.PowerCycleState>(child.InnerText, out level)) {
                        result.level = level;
                    }
                } else if (name == global::App.PayloadLoader.ecv()) {
                    // Replaces the default network adapter with the one read from the child. The
                    // serial adapter is handled after the loop.
                    result.networkAdapter = Core.NetworkAdapterSettings.ReadXml(child, culture);
                } else if (name == global::App.PayloadLoader.ecw()) {
                    result.tags = Core.GeneralSettingsTags.ReadXml(child, culture);
                } else if (name == global::App.PayloadLoader.ecx()) {
                    result.selectedDevice = DeviceSelection.SelectedDevice.ReadXml(child, culture);
                } else if (name == global::App.PayloadLoader.ecy()) {
                    // Parsed with the culture from the file's root attribute, which matches the
                    // culture Save formatted it with.
                    result.status = (Core.Protocol)int.Parse(child.InnerText, culture);
                } else if (name == global::App.PayloadLoader.ecz()) {
                    result.Priority = (Core.Protocol)int.Parse(child.InnerText, culture);
                } else if (name == global::App.PayloadLoader.eda()) {
                    result.Enabled = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.edb()) {
                    // InnerText of an element with no content is an empty string, so an empty
                    // label round-trips as empty.
                    result.label = child.InnerText;
                } else if (name == global::App.PayloadLoader.edc()) {
                    result.visible = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.edd()) {
                    result.extras = Core.GeneralSettingsExtras.ReadXml(child, culture);
                } else if (name == global::App.PayloadLoader.LastEcuElement()) {
                    result.lastEcu = child.InnerText;
                }
            }
            // Read from the section node itself, after the loop, because WriteXml writes the
            // serial adapter's children directly into the section instead of inside a child
            // element.
            result.serialAdapter = Core.SerialAdapterSettings.ReadXml(node, culture);
            return result;
        }
        // The ECU picked when several answer; Visible says whether the user is asked every time.
        private string lastEcu = string.Empty;
        /// <summary>
        /// Written last by WriteXml under the name from LastEcuElement() and read back by the
        /// matching branch in FromXml. A file without that element leaves it empty.
        /// </summary>
        public string LastEcu {
            get {
                return lastEcu;
            }
            set {
                lastEcu = value;
            }
        }
    }
    public partial class EditorPreferences {
        private bool enabled;
        private ThemeMode unit;
        private DaySchedule layout;
        private int interval;
        private bool showHeader;
        private bool autoSave;
        private bool compact;
        private bool hidden;
        private int maxItems;
        private FileSetting filters;
        private bool sorted;
        private System.Globalization.CultureInfo culture;
        private bool wrap;
        private bool highlight;
        private bool animate;
        private bool sounds;
        private bool debug;
        private bool verbose;
        private bool showVisible;
        private bool pinned;
        private bool locked;
        private System.DateTime lastChecked;
        private HostEvents.__n4c989e7b0bdd8d9c81d6e18d mode;
        private bool synced;
        /// <summary>
        /// Sets every default that FromXml and PreferenceStore.Load's fallback rely on. Layout and
        /// filters are created here, and FromXml fills them in place. Culture is taken from
        /// CultureInfo.CurrentCulture at construction, so a file without the culture element gets
        /// whatever the current thread uses.
        /// </summary>
        internal EditorPreferences() {
            layout = new DaySchedule();
            autoSave = true;
            filters = new FileSetting();
            this.enabled = false;
            interval = 0;
            showHeader = true;
            hidden = false;
            unit = ThemeMode.Day;
            mode = HostEvents.__n4c989e7b0bdd8d9c81d6e18d.Normal;
            Sorted = true;
            Culture = System.Globalization.CultureInfo.CurrentCulture;
            Wrap = true;
            Highlight = true;
            Animate = true;
            Sounds = true;
            Debug = false;
            Verbose = false;
            ShowVisible = true;
            Locked = true;
            // A fixed UTC value rather than the current time, so a fresh instance has the same
            // LastChecked on every run.
            LastChecked = new System.DateTime(2010, 1, 1, 1, 1, 1, System.DateTimeKind.Utc);
            // Updates are checked and exit is confirmed until the user turns them off. Usage
            // details are on until the user answers the question about them.
            checkForUpdates = true;
            confirmExit = true;
            sendAnonymousUsageDetails = true;
        }
        public bool Enabled {
            get {
                return this.enabled;
            }
            set {
                this.enabled = value;
            }
        }
        public ThemeMode Unit {
            get {
                return unit;
            }
            set {
                unit = value;
            }
        }
        /// <summary>
        /// Has no setter. FromXml fills the existing instance through its ReadXml instead of
        /// replacing it.
        /// </summary>
        public DaySchedule Layout {
            get {
                return layout;
            }
        }
        /// <summary>
        /// The setter ignores negative values and keeps the old one: setting -5 after 30 leaves 30.
        /// FromXml assigns the field directly, so the check applies only to code that goes through
        /// this property.
        /// </summary>
        public int Interval {
            get {
                return interval;
            }
            set {
                if (value >= 0) {
                    interval = value;
                }
            }
        }
        public bool ShowHeader {
            get {
                return showHeader;
            }
            set {
                showHeader = value;
            }
        }
        public bool AutoSave {
            get {
                return autoSave;
            }
            set {
                autoSave = value;
            }
        }
        public bool Compact {
            get {
                return compact;
            }
            set {
                compact = value;
            }
        }
        /// <summary>
        /// Written by enum name and read with TryParse, so unknown text keeps the Normal default.
        /// </summary>
        public HostEvents.__n4c989e7b0bdd8d9c81d6e18d Mode {
            get {
                return mode;
            }
            set {
                mode = value;
            }
        }
        public bool Hidden {
            get {
                return hidden;
            }
            set {
                hidden = value;
            }
        }
        public int MaxItems {
            get {
                return maxItems;
            }
            set {
                maxItems = value;
            }
        }
        /// <summary>
        /// Has no setter. FromXml fills the existing instance through its ReadXml.
        /// </summary>
        public FileSetting Filters {
            get {
                return filters;
            }
        }
        public bool Sorted {
            get {
                return sorted;
            }
            set {
                sorted = value;
            }
        }
        /// <summary>
        /// Written as the culture's name through ToString and rebuilt in FromXml with new
        /// CultureInfo(name). A name the runtime does not know makes that constructor throw.
        /// </summary>
        public System.Globalization.CultureInfo Culture {
            get {
                return culture;
            }
            set {
                culture = value;
            }
        }
        public bool Wrap {
            get {
                return wrap;
            }
            set {
                wrap = value;
            }
        }
        public bool Highlight {
            get {
                return highlight;
            }
            set {
                highlight = value;
            }
        }
        public bool Animate {
            get {
                return animate;
            }
            set {
                animate = value;
            }
        }
        public bool Sounds {
            get {
                return sounds;
            }
            set {
                sounds = value;
            }
        }
        public bool Debug {
            get {
                return debug;
            }
            set {
                debug = value;
            }
        }
        public bool Verbose {
            get {
                return verbose;
            }
            set {
                verbose = value;
            }
        }
        public bool ShowVisible {
            get {
                return showVisible;
            }
            set {
                showVisible = value;
            }
        }
        public bool Pinned {
            get {
                return pinned;
            }
            set {
                pinned = value;
            }
        }
        public bool Locked {
            get {
                return locked;
            }
            set {
                locked = value;
            }
        }
        public System.DateTime LastChecked {
            get {
                return lastChecked;
            }
            set {
                lastChecked = value;
            }
        }
        public bool Synced {
            get {
                return synced;
            }
            set {
                synced = value;
            }
        }
        /// <summary>
        /// Writes one child per setting in a fixed order. AutoSave is written before Compact, the
        /// reverse of FromXml's branch order, which does no harm because FromXml matches children
        /// by name. Booleans and integers use the file culture passed in, and the two enums are
        /// written by name.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer, System.Globalization.CultureInfo culture) {
            writer.WriteStartElement(global::App.PayloadLoader.ebw());
            writer.WriteString(this.enabled.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ebx());
            writer.WriteString(interval.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.eby());
            writer.WriteString(showHeader.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.eca());
            writer.WriteString(autoSave.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ebz());
            writer.WriteString(compact.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ecb());
            writer.WriteString(hidden.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ecc());
            writer.WriteString(unit.ToString());
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ecd());
            layout.WriteXml(writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ece());
            writer.WriteString(MaxItems.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ecf());
            writer.WriteString(mode.ToString());
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ecg());
            filters.WriteXml(writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ech());
            writer.WriteString(Sorted.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.eci());
            // Uses the stored Culture, not the parameter, so the user's culture name is saved for
            // FromXml to recreate.
            writer.WriteString(Culture.ToString());
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ecj());
            writer.WriteString(Wrap.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.eck());
            writer.WriteString(Highlight.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ecl());
            writer.WriteString(Animate.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ecm());
            writer.WriteString(Sounds.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ecn());
            writer.WriteString(Debug.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.eco());
            writer.WriteString(Verbose.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ecp());
            writer.WriteString(ShowVisible.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ecq());
            writer.WriteString(Pinned.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ecr());
            writer.WriteString(Locked.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ecs());
            // Formatted by Licensing.DateTimeConverter.FormatUtc and read back by its ParseUtc, so
            // those two must agree on the text form.
            writer.WriteString(global::Licensing.DateTimeConverter.FormatUtc(LastChecked));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ect());
            writer.WriteString(Synced.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.CheckForUpdatesElement());
            writer.WriteString(checkForUpdates.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.ConfirmExitElement());
            writer.WriteString(confirmExit.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.SendAnonymousUsageElement());
            writer.WriteString(sendAnonymousUsageDetails.ToString(culture));
            writer.WriteEndElement();
            // KnowSendPermission and SendAnonymousUsageDetails are saved separately, so whether
            // the question was answered and what the answer was survive together.
            writer.WriteStartElement(global::App.PayloadLoader.KnowSendPermissionElement());
            writer.WriteString(knowSendPermission.ToString(culture));
            writer.WriteEndElement();
            // Written as an integer, while every other flag in this group is a boolean.
            writer.WriteStartElement(global::App.PayloadLoader.DisclaimerAcceptedElement());
            writer.WriteString(disclaimerAccepted.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.AutoConnectElement());
            writer.WriteString(autoConnect.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.DwellTimeElement());
            writer.WriteString(dwellTime.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.PollingEnabledElement());
            writer.WriteString(pollingEnabled.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.KeepAliveEnabledElement());
            writer.WriteString(keepAliveEnabled.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.AttemptUnsupportedPidsElement());
            writer.WriteString(attemptUnsupportedPids.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.FastPollingElement());
            writer.WriteString(fastPolling.ToString(culture));
            writer.WriteEndElement();
            writer.WriteStartElement(global::App.PayloadLoader.UpdateModeElement());
            writer.WriteString(updateMode.ToString());
            writer.WriteEndElement();
        }
        /// <summary>
        /// Follows the same pattern as GeneralPreferences.FromXml: it starts from the constructor's
        /// defaults and overwrites the named children. Enum values use TryParse and keep their
        /// default on unknown text. Bad boolean, number or culture text throws out of this method
        /// and up into PreferenceStore.Load.
        /// </summary>
        public static EditorPreferences FromXml(System.Xml.XmlNode node, System.Globalization.CultureInfo culture) {
            EditorPreferences result = new EditorPreferences();
            foreach (System.Xml.XmlNode child in node.ChildNodes) {
                string name = child.Name;
                if (name == global::App.PayloadLoader.ebw()) {
                    result.enabled = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.ebx()) {
                    // Assigned to the field, not through Interval, so the setter's non-negative
                    // rule is not applied here.
                    result.interval = int.Parse(child.InnerText, culture);
                } else if (name == global::App.PayloadLoader.eby()) {
                    result.showHeader = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.ebz()) {
                    result.compact = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.eca()) {
                    result.autoSave = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.ecb()) {
                    result.hidden = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.ecc()) {
                    ThemeMode unit;
                    if (System.Enum.TryParse<ThemeMode>(child.InnerText, out unit)) {
                        result.unit = unit;
                    }
                } else if (name == global::App.PayloadLoader.ecd()) {
                    // Filled in place, because Layout has no setter. The instance is the one
                    // created by the constructor above.
                    result.layout.ReadXml(child, culture);
                } else if (name == global::App.PayloadLoader.ece()) {
                    result.MaxItems = int.Parse(child.InnerText, culture);
                } else if (name == global::App.PayloadLoader.ecf()) {
                    HostEvents.__n4c989e7b0bdd8d9c81d6e18d mode;
                    if (System.Enum.TryParse<HostEvents.__n4c989e7b0bdd8d9c81d6e18d>(child.InnerText, out mode)) {
                        result.mode = mode;
                    }
                } else if (name == global::App.PayloadLoader.ecg()) {
                    result.filters.ReadXml(child, culture);
                } else if (name == global::App.PayloadLoader.ech()) {
                    result.Sorted = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.eci()) {
                    // The culture name written by WriteXml is turned back into a CultureInfo. An
                    // unknown name throws here and stops this section's read.
                    result.Culture = new System.Globalization.CultureInfo(child.InnerText);
                } else if (name == global::App.PayloadLoader.ecj()) {
                    result.Wrap = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.eck()) {
                    result.Highlight = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.ecl()) {
                    result.Animate = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.ecm()) {
                    result.Sounds = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.ecn()) {
                    result.Debug = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.eco()) {
                    result.Verbose = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.ecp()) {
                    result.ShowVisible = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.ecq()) {
                    result.Pinned = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.ecr()) {
                    result.Locked = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.ecs()) {
                    result.LastChecked = global::Licensing.DateTimeConverter.ParseUtc(child.InnerText);
                } else if (name == global::App.PayloadLoader.ect()) {
                    result.Synced = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.CheckForUpdatesElement()) {
                    result.checkForUpdates = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.ConfirmExitElement()) {
                    result.confirmExit = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.SendAnonymousUsageElement()) {
                    result.sendAnonymousUsageDetails = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.KnowSendPermissionElement()) {
                    result.knowSendPermission = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.DisclaimerAcceptedElement()) {
                    // Read with int.Parse to match the integer that WriteXml writes.
                    result.disclaimerAccepted = int.Parse(child.InnerText, culture);
                } else if (name == global::App.PayloadLoader.AutoConnectElement()) {
                    result.autoConnect = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.DwellTimeElement()) {
                    result.dwellTime = int.Parse(child.InnerText, culture);
                } else if (name == global::App.PayloadLoader.PollingEnabledElement()) {
                    result.pollingEnabled = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.KeepAliveEnabledElement()) {
                    result.keepAliveEnabled = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.AttemptUnsupportedPidsElement()) {
                    result.attemptUnsupportedPids = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.FastPollingElement()) {
                    result.fastPolling = bool.Parse(child.InnerText);
                } else if (name == global::App.PayloadLoader.UpdateModeElement()) {
                    // Unknown text leaves updateMode at its default, which is the enum's zero
                    // value because the field has no initializer.
                    HostEvents.UpdateMode updateMode;
                    if (System.Enum.TryParse<HostEvents.UpdateMode>(child.InnerText, out updateMode)) {
                        result.updateMode = updateMode;
                    }
                }
            }
            return result;
        }
        // The monitor's polling options, as the polling settings panel reads and writes them.
        private int dwellTime;
        /// <summary>
        /// Only this polling flag starts on. The other flags start false, and dwellTime starts at
        /// 0, unless the file sets them.
        /// </summary>
        private bool pollingEnabled = true;
        private bool keepAliveEnabled;
        private bool attemptUnsupportedPids;
        private bool fastPolling;
        private HostEvents.UpdateMode updateMode;
        /// <summary>
        /// The pause between PID requests, in milliseconds.
        /// </summary>
        public int DwellTime {
            get {
                return dwellTime;
            }
            set {
                dwellTime = value;
            }
        }
        public bool PollingEnabled {
            get {
                return pollingEnabled;
            }
            set {
                pollingEnabled = value;
            }
        }
        public bool KeepAliveEnabled {
            get {
                return keepAliveEnabled;
            }
            set {
                keepAliveEnabled = value;
            }
        }
        public bool AttemptUnsupportedPids {
            get {
                return attemptUnsupportedPids;
            }
            set {
                attemptUnsupportedPids = value;
            }
        }
        public bool FastPolling {
            get {
                return fastPolling;
            }
            set {
                fastPolling = value;
            }
        }
        /// <summary>
        /// Saved by enum name under the element from UpdateModeElement().
        /// </summary>
        public HostEvents.UpdateMode UpdateMode {
            get {
                return updateMode;
            }
            set {
                updateMode = value;
            }
        }
        // The start-up, exit and usage-report choices.
        private bool checkForUpdates;
        private bool confirmExit;
        private bool sendAnonymousUsageDetails;
        private bool knowSendPermission;
        private int disclaimerAccepted;
        private bool autoConnect;
        /// <summary>
        /// The constructor sets this and ConfirmExit to true, so both stay on unless the file or
        /// the user changes them.
        /// </summary>
        public bool CheckForUpdates {
            get {
                return checkForUpdates;
            }
            set {
                checkForUpdates = value;
            }
        }
        public bool ConfirmExit {
            get {
                return confirmExit;
            }
            set {
                confirmExit = value;
            }
        }
        public bool SendAnonymousUsageDetails {
            get {
                return sendAnonymousUsageDetails;
            }
            set {
                sendAnonymousUsageDetails = value;
            }
        }
        /// <summary>
        /// True once the user has answered whether usage details may be sent.
        /// </summary>
        public bool KnowSendPermission {
            get {
                return knowSendPermission;
            }
            set {
                knowSendPermission = value;
            }
        }
        /// <summary>
        /// The version of the disclaimer the user accepted; 0 before any.
        /// </summary>
        public int DisclaimerAccepted {
            get {
                return disclaimerAccepted;
            }
            set {
                disclaimerAccepted = value;
            }
        }
        /// <summary>
        /// Starts false, because the constructor does not set it. It is saved and read like the
        /// other boolean flags.
        /// </summary>
        public bool AutoConnect {
            get {
                return autoConnect;
            }
            set {
                autoConnect = value;
            }
        }
    }
}
