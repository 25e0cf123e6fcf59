using System;
using System.Drawing;
using System.Xml;
using App;
using Core;
using Session;

namespace Dashboard {
	/// <summary>
	/// Wraps a storage document together with saving and loading it.
	/// </summary>
	public class ConfigDocument {
		private StorageDocument document;

		/// <summary>
		/// Creates a new, empty document
		/// </summary>
		public ConfigDocument() {
			// Starts from an empty built document, so Document is never null after construction.
			Document = StorageDocument.CreateBuilder().Build();
		}

		private ConfigDocument(StorageDocument storageDocument) {
			Document = storageDocument;
		}

		public StorageDocument Document {
			get { return document; }
			set { document = value; }
		}

		internal void Save(string path) {
			Document.Save(path);
		}

		/// <summary>
		/// A missing file is not an error: it yields a fresh empty document, and later saves create
		/// the file at that path.
		/// </summary>
		internal static ConfigDocument Open(string path) {
			if (System.IO.File.Exists(path)) {
				return new ConfigDocument(StorageDocument.Load(path));	
			} else {
				return new ConfigDocument();
			}
		}
	}

	/// <summary>
	/// Representation of a daily time window
	/// </summary>
	public class DaySchedule {
		private bool isEnabled;
		/// <summary>
		/// Defaults to a 07:00 to 20:00 window. Only the time of day is written out, so the date
		/// part has no effect once saved and read back.
		/// </summary>
		private DateTime startTime = new DateTime(2009, 1, 1, 7, 0, 0);
		private DateTime endTime = new DateTime(2009, 1, 1, 20, 0, 0);

		internal DaySchedule() {
		}

		/// <summary>
		/// Gets or sets whether the schedule is enabled
		/// </summary>
		public bool IsEnabled {
			get { return this.isEnabled; }
			set { this.isEnabled = value; }
		}

		/// <summary>
		/// Gets or sets the start time
		/// </summary>
		public DateTime StartTime {
			get { return startTime; }
			set { startTime = value; }
		}

		/// <summary>
		/// Gets or sets the end time
		/// </summary>
		public DateTime EndTime {
			get { return endTime; }
			set { endTime = value; }
		}

		/// <summary>
		/// Writes this object to the passed in XmlWriter
		/// </summary>
		/// <param name="writer">XmlWriter to use for serialization</param>
		public void WriteXml(XmlWriter writer, System.Globalization.CultureInfo culture) {
			writer.WriteStartElement(PayloadLoader.ebt());
			// bool.ToString ignores the culture and always writes "True" or "False", which
			// bool.Parse in ReadXml accepts.
			writer.WriteString(this.isEnabled.ToString(culture));
			writer.WriteEndElement();

			//Only the time of day is written, formatted in the given culture
			System.Globalization.CultureInfo _oldCulture
				= System.Threading.Thread.CurrentThread.CurrentCulture;
			try {
				// ToLongTimeString takes no culture, so the thread culture is swapped to make it
				// format with the given one. The finally block restores it even if a write throws.
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
				writer.WriteStartElement(PayloadLoader.ebu());
				writer.WriteString(startTime.ToLongTimeString());
				writer.WriteEndElement();

				writer.WriteStartElement(PayloadLoader.ebv());
				writer.WriteString(endTime.ToLongTimeString());
				writer.WriteEndElement();
			} finally {
				System.Threading.Thread.CurrentThread.CurrentCulture = _oldCulture;
			}
		}

		/// <summary>
		/// Reads the data into this class from the passed in xml node.
		/// </summary>
		/// <param name="node">
		/// Xml node which should contain all the nodes for this class.
		/// </param>
		public void ReadXml(XmlNode node, System.Globalization.CultureInfo culture) {
			// Unknown child elements are skipped and missing ones keep their current values. A
			// malformed boolean or time throws FormatException and leaves the fields read so far
			// already changed.
			foreach (XmlNode _childNode in node.ChildNodes) {
				string _name = _childNode.Name;
				if (_name == PayloadLoader.ebt()) {
					this.isEnabled = bool.Parse(_childNode.InnerText);
				} else if (_name == PayloadLoader.ebu()) {
					// The text must be parsed with the same culture it was written with. The
					// parsed value carries today's date, not the 2009 default date.
					startTime = DateTime.Parse(_childNode.InnerText, culture);
				} else if (_name == PayloadLoader.ebv()) {
					endTime = DateTime.Parse(_childNode.InnerText, culture);
				}
			}
		}
	}

	/// <summary>
	/// Representation of a file path setting
	/// </summary>
	public class FileSetting {
		private string filePath;

		internal FileSetting() {
		}

		/// <summary>
		/// Path to the file
		/// </summary>
		public string FilePath {
			get { return this.filePath; }
			set { this.filePath = value; }
		}


		public bool FileExists {
			// A null or empty path gives false here rather than an exception.
			get { return System.IO.File.Exists(this.filePath); }
		}


		/// <summary>
		/// Writes this object to the passed in XmlWriter
		/// </summary>
		/// <param name="writer">XmlWriter to use for serialization</param>
		public void WriteXml(XmlWriter writer, System.Globalization.CultureInfo culture) {
			writer.WriteStartElement(PayloadLoader.ebs());
			// A null path writes an empty element, which reads back as an empty string, not null.
			writer.WriteString(this.filePath);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Reads the data into this class from the passed in xml node.
		/// </summary>
		/// <param name="node">
		/// Xml node which should contain all the nodes for this class.
		/// </param>
		public void ReadXml(XmlNode node, System.Globalization.CultureInfo culture) {
			foreach (XmlNode _childNode in node.ChildNodes) {
				if (_childNode.Name == PayloadLoader.ebs()) {
					this.filePath = _childNode.InnerText;
				}
			}
		}
	}

	/// <summary>
	/// Representation of window options
	/// </summary>
	public class WindowSettings {
		private string layoutName;
		private bool startHidden;
		/// <summary>
		/// Initialized to true, but both constructors assign it again, so the constructor argument
		/// decides the value.
		/// </summary>
		private bool rememberState = true;
		private bool closeToTray;
		private bool rememberLayout;
		private System.Windows.Forms.FormWindowState windowState
			= System.Windows.Forms.FormWindowState.Maximized;
		/// <summary>
		/// A zero size and a location of (-1, -1) are the values when nothing has been read.
		/// FromXml uses 200 by 200 and (0, 0) instead when the element exists but lacks a child.
		/// </summary>
		private System.Drawing.Size windowSize = new System.Drawing.Size(0, 0);
		private System.Drawing.Point windowLocation = new Point(-1, -1);

		internal WindowSettings()
			: this(string.Empty, false, true) {
		}

		internal WindowSettings(string layoutName, bool startHidden, bool rememberState) {
			this.layoutName = layoutName;
			this.startHidden = startHidden;
			this.rememberState = rememberState;
		}

		/// <summary>
		/// Name of the layout
		/// </summary>
		public string LayoutName {
			get { return this.layoutName; }
			set { this.layoutName = value; }
		}

		public bool StartHidden {
			get { return this.startHidden; }
			set { this.startHidden = value; }
		}

		public bool RememberState {
			get { return this.rememberState; }
			set { this.rememberState = value; }
		}

		public bool RememberLayout {
			get { return this.rememberLayout; }
			set { this.rememberLayout = value; }
		}

		/// <summary>
		/// Gets or sets the window state
		/// </summary>
		public System.Windows.Forms.FormWindowState WindowState {
			get { return windowState; }
			set { windowState = value; }
		}

		/// <summary>
		/// Gets or sets the size of the window
		/// </summary>
		public Size WindowSize {
			get { return windowSize; }
			set { windowSize = value; }
		}

		/// <summary>
		/// Gets or sets the location of the window on the screen
		/// </summary>
		public Point WindowLocation {
			get { return windowLocation; }
			set { windowLocation = value; }
		}

		/// <summary>
		/// Gets whether close to tray is set and RememberState is on;
		/// sets close to tray
		/// </summary>
		public bool CloseToTray {
			// Close to tray only counts while RememberState is on. The stored flag is kept
			// unchanged, so it is written as set and comes back if RememberState is turned on
			// again.
			get { return this.closeToTray && this.rememberState; }
			set { this.closeToTray = value; }
		}

		/// <summary>
		/// Writes this object to the passed in XmlWriter
		/// </summary>
		/// <param name="writer">XmlWriter to use for serialization</param>
		public void ToXml(XmlWriter writer, System.Globalization.CultureInfo culture) {
			writer.WriteStartElement(PayloadLoader.ebh());
			writer.WriteString(this.LayoutName);
			writer.WriteEndElement();

			writer.WriteStartElement(PayloadLoader.ebi());
			writer.WriteString(this.startHidden.ToString(culture));
			writer.WriteEndElement();

			writer.WriteStartElement(PayloadLoader.ebj());
			writer.WriteString(this.rememberState.ToString(culture));
			writer.WriteEndElement();

			writer.WriteStartElement(PayloadLoader.ebk());
			// Enum values are written by name, and FromXml reads them back with Enum.TryParse.
			writer.WriteString(windowState.ToString());
			writer.WriteEndElement();

			writer.WriteStartElement(PayloadLoader.ebl());
			writer.WriteStartElement(PayloadLoader.ebo());
			// Width and height are written with the given culture but read with int.Parse under
			// the thread culture. The two must agree for negative or grouped numbers to
			// round-trip.
			writer.WriteString(windowSize.Width.ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement(PayloadLoader.ebp());
			writer.WriteString(windowSize.Height.ToString(culture));
			writer.WriteEndElement();
			writer.WriteEndElement();

			writer.WriteStartElement(PayloadLoader.ebm());
			writer.WriteStartElement(PayloadLoader.ebq());
			writer.WriteString(this.windowLocation.X.ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement(PayloadLoader.ebr());
			writer.WriteString(this.windowLocation.Y.ToString(culture));
			writer.WriteEndElement();
			writer.WriteEndElement();

			writer.WriteStartElement(PayloadLoader.ebn());
			// This writes the raw field, not the CloseToTray getter, so the setting survives while
			// RememberState is off.
			writer.WriteString(this.closeToTray.ToString(culture));
			writer.WriteEndElement();

			writer.WriteStartElement(PayloadLoader.RememberLayoutElement());
			writer.WriteString(this.rememberLayout.ToString(culture));
			writer.WriteEndElement();

		}

		/// <summary>
		/// Reads the data into this class from the passed in xml node.
		/// </summary>
		/// <param name="node">
		/// Xml node which should contain all the nodes for this class.
		/// </param>
		public static WindowSettings FromXml(XmlNode node, System.Globalization.CultureInfo culture) {
			// Starts from the defaults: empty layout name, start hidden off, remember state on.
			WindowSettings _options = new WindowSettings();

			foreach (XmlNode _childNode in node.ChildNodes) {
				string _name = _childNode.Name;
				if (_name == PayloadLoader.ebh()) {
					_options.LayoutName = _childNode.InnerText;
				} else if (_name == PayloadLoader.ebi()) {
					_options.startHidden = bool.Parse(_childNode.InnerText);
				} else if (_name == PayloadLoader.ebj()) {
					_options.rememberState = bool.Parse(_childNode.InnerText);
				} else if (_name == PayloadLoader.ebk()) {
					System.Windows.Forms.FormWindowState _state;
					// An unknown state name is ignored and the default Maximized stays. A
					// malformed boolean or integer, by contrast, throws.
					if (System.Enum.TryParse<System.Windows.Forms.FormWindowState>(
						_childNode.InnerText, out _state)) {
						_options.WindowState = _state;
					}
				} else if (_name == PayloadLoader.ebl()) {
					// Each size or location element starts from its own defaults, so a child
					// missing there does not fall back to the field's initial value.
					int _width = 200;
					int _height = 200;
					foreach (XmlNode _node in _childNode.ChildNodes) {
						string _iName = _node.Name;
						if (_iName == PayloadLoader.ebo()) {
							_width = int.Parse(_node.InnerText);
						} else if (_iName == PayloadLoader.ebp()) {
							_height = int.Parse(_node.InnerText);
						}
					}
					_options.windowSize = new Size(_width, _height);
				} else if (_name == PayloadLoader.ebm()) {
					int _x = 0;
					int _y = 0;
					foreach (XmlNode _node in _childNode.ChildNodes) {
						string _iName = _node.Name;
						if (_iName == PayloadLoader.ebq()) {
							_x = int.Parse(_node.InnerText);
						} else if (_iName == PayloadLoader.ebr()) {
							_y = int.Parse(_node.InnerText);
						}
					}
					_options.windowLocation = new Point(_x, _y);
				} else if (_name == PayloadLoader.ebn()) {
					_options.closeToTray = bool.Parse(_childNode.InnerText);
				} else if (_name == PayloadLoader.RememberLayoutElement()) {
					_options.rememberLayout = bool.Parse(_childNode.InnerText);
				}
			}

			return _options;
		}
	}

	/// <summary>
	/// Representation of view options
	/// </summary>
	public class ViewSettings {
		private bool showHeaders;
		private bool autoRefresh;
		private ExportFormat sortOrder;
		private string sortColumn;
		private ItemLayout layout;
		private IconSize iconDimension;
		/// <summary>
		/// Sort order starts at the enum's zero value and the sort column at null.
		/// </summary>
		internal ViewSettings() : this(false, false, ItemLayout.List, IconSize.Percent100) {
		}

		internal ViewSettings(bool showHeaders, bool autoRefresh, ItemLayout layout, IconSize iconDimension) {
			this.showHeaders = showHeaders;
			this.autoRefresh = autoRefresh;
			Layout = layout;
			IconDimension = iconDimension;
		}

		/// <summary>
		/// Whether or not to show headers
		/// </summary>
		public bool ShowHeaders {
			get { return showHeaders; }
			set { showHeaders = value; }
		}

		/// <summary>
		/// Whether or not to refresh automatically
		/// </summary>
		public bool AutoRefresh {
			get { return autoRefresh; }
			set { autoRefresh = value; }
		}

		/// <summary>
		/// Gets or sets the sort order
		/// </summary>
		public ExportFormat SortOrder {
			get { return sortOrder; }
			set { sortOrder = value; }
		}

		/// <summary>
		/// Gets or sets the column to sort by
		/// </summary>
		public string SortColumn {
			get { return sortColumn; }
			set { sortColumn = value; }
		}

		/// <summary>
		/// Gets or sets the item layout
		/// </summary>
		public ItemLayout Layout {
			get { return layout; }
			set { layout = value; }
		}

		/// <summary>
		/// Gets or sets the icon size
		/// </summary>
		public IconSize IconDimension {
			get { return iconDimension; }
			set { iconDimension = value; }
		}


		/// <summary>
		/// Writes this object to the passed in XmlWriter
		/// </summary>
		/// <param name="writer">XmlWriter to use for serialization</param>
		public void ToXml(XmlWriter writer, System.Globalization.CultureInfo culture) {
			writer.WriteStartElement(PayloadLoader.ebb());
			writer.WriteString(this.showHeaders.ToString(culture));
			writer.WriteEndElement();

			writer.WriteStartElement(PayloadLoader.ebc());
			writer.WriteString(autoRefresh.ToString(culture));
			writer.WriteEndElement();

			writer.WriteStartElement(PayloadLoader.ebd());
			// Enums are written by name. FromXml keeps the default when a name no longer parses,
			// for example after an enum member is renamed.
			writer.WriteString(sortOrder.ToString());
			writer.WriteEndElement();

			writer.WriteStartElement(PayloadLoader.ebe());
			// A null sort column writes an empty element and reads back as an empty string.
			writer.WriteString(this.sortColumn);
			writer.WriteEndElement();

			writer.WriteStartElement(PayloadLoader.ebf());
			writer.WriteString(this.layout.ToString());
			writer.WriteEndElement();

			writer.WriteStartElement(PayloadLoader.ebg());
			writer.WriteString(this.iconDimension.ToString());
			writer.WriteEndElement();

		}

		/// <summary>
		/// Reads the data into this class from the passed in xml node.
		/// </summary>
		/// <param name="node">
		/// Xml node which should contain all the nodes for this class.
		/// </param>
		public static ViewSettings FromXml(XmlNode node, System.Globalization.CultureInfo culture) {
			ViewSettings _settings = new ViewSettings();

			foreach (XmlNode _childNode in node.ChildNodes) {
				string _name = _childNode.Name;
				if (_name == PayloadLoader.ebb()) {
					_settings.showHeaders = bool.Parse(_childNode.InnerText);
				} else if (_name == PayloadLoader.ebc()) {
					_settings.autoRefresh = bool.Parse(_childNode.InnerText);
				} else if (_name == PayloadLoader.ebd()) {
					ExportFormat _type;
					if (System.Enum.TryParse<ExportFormat>(
						_childNode.InnerText, out _type)) {
						_settings.sortOrder = _type;
					}
				} else if (_name == PayloadLoader.ebe()) {
					_settings.sortColumn = _childNode.InnerText;
				} else if (_name == PayloadLoader.ebf()) {
					ItemLayout _layout;
					if (System.Enum.TryParse<ItemLayout>(
						_childNode.InnerText, out _layout)) {
						_settings.Layout = _layout;
					}
				} else if (_name == PayloadLoader.ebg()) {
					IconSize _size;
					if (System.Enum.TryParse<IconSize>(
						_childNode.InnerText, out _size)) {
						_settings.IconDimension = _size;
					}
				}
			}

			return _settings;
		}
	}

	/// <summary>
	/// Representation of a text setting
	/// </summary>
	public class TextSetting {
		private string text = string.Empty;

		internal TextSetting() {
		}

		public string Text {
			get { return this.text; }
			set { this.text = value; }
		}

		/// <summary>
		/// Writes this object to the passed in XmlWriter
		/// </summary>
		/// <param name="writer">XmlWriter to use for serialization</param>
		public void WriteXml(XmlWriter writer, System.Globalization.CultureInfo culture) {
			writer.WriteStartElement(PayloadLoader.eba());
			writer.WriteString(this.text);
			writer.WriteEndElement();
		}


		/// <summary>
		/// Reads the data into this class from the passed in xml node.
		/// </summary>
		/// <param name="node">
		/// Xml node which should contain all the nodes for this class.
		/// </param>
		public static TextSetting FromXml(XmlNode node, System.Globalization.CultureInfo culture) {
			// Starts with an empty string, so Text stays empty rather than null when the element
			// is absent.
			TextSetting _setting = new TextSetting();

			foreach (XmlNode _childNode in node.ChildNodes) {
				if (_childNode.Name == PayloadLoader.eba()) {
					_setting.text = _childNode.InnerText;
				}
			}

			return _setting;
		}
	}
}
