using System.IO;
using System.Xml;
using System.Text;
using System.Drawing;
using System.Globalization;

using PidSelection;
using App;

namespace PidSelection
{
    /// <summary>
    /// Graph theme class
    /// </summary>
    public partial class ColorScheme : Charting.ColorSchemeBase
    {
        private Color primaryColor;
        private Color accentColor;
        private Color textColor;
        private Color backColor;
        private static readonly string fileVersion;
        private static readonly string fileKey;

        #region ColorScheme Public Properties
        /// <summary>
        /// Color of PID aquisition points
        /// </summary>
        public Color PrimaryColor
        {
            get
            {
                return primaryColor;
            }
            set
            {
                // The comparison only skips a redundant assignment. No change notification is
                // raised here, so callers that must react to a new colour have to do that
                // themselves.
                if (primaryColor != value)
                    primaryColor = value;
            }
        }

        /// <summary>
        /// Color of PID continous polls
        /// </summary>
        public Color AccentColor
        {
            get
            {
                return accentColor;
            }
            set
            {
                if (accentColor != value)
                    accentColor = value;
            }
        }

        /// <summary>
        /// Color of dashboard color
        /// </summary>
        public Color TextColor
        {
            get
            {
                return textColor;
            }
            set
            {
                if (textColor != value)
                    textColor = value;
            }
        }

        /// <summary>
        /// Color of dashboard shadow color
        /// </summary>
        public Color BackColor
        {
            get
            {
                return backColor;
            }
            set
            {
                if (backColor != value)
                    backColor = value;
            }
        }
        #endregion //ColorScheme Public Properties

        #region ColorScheme Constructors
        /// <summary>
        /// Runs once, before any instance or static member is used. Save writes the value of fileVersion as
        /// an attribute on the root element, so it must be set before the first save.
        /// </summary>
        static ColorScheme()
        {
            fileVersion = PayloadLoader.dfy();
            fileKey = PayloadLoader.fvc();
        }

        /// <summary>
        /// Graph theme constructor
        /// </summary>
        public ColorScheme() : base()
        {
            // These four colours are the only place the defaults are defined. Reset copies from a
            // freshly built instance, so changing them here also changes what Reset restores.
            primaryColor = Color.Navy;
            accentColor = Color.DodgerBlue;
            textColor = Color.DimGray;
            backColor = Color.Gray;
        }
        #endregion //ColorScheme Constructors

        #region ColorScheme Public Methods
        /// <summary>
        /// Save theme to file
        /// </summary>
        /// <param name="m">
        /// Theme file path</param>
        public void Save(string m)
        {
            // FileMode.Create truncates an existing file first. A failure part way through
            // therefore leaves a partial theme file, not the previous one.
            using (FileStream n = new FileStream(m, FileMode.Create))
            {
                XmlTextWriter o = new XmlTextWriter(n, Encoding.UTF8);
                o.Formatting = Formatting.Indented;
                o.Indentation = 2;
                // Element and attribute names are written exactly as given, with no namespace
                // processing.
                o.Namespaces = false;
                o.WriteStartDocument();

                // The invariant culture is recorded in the file and also passed to the base-class
                // writer. A theme saved under one regional setting then reads back the same under
                // another.
                CultureInfo p = CultureInfo.InvariantCulture;

                // This root name must match the one Load searches for, or Load finds nothing and
                // returns null.
                o.WriteStartElement(PayloadLoader.dhc());
                o.WriteAttributeString(PayloadLoader.dhd(), p.Name);
                o.WriteAttributeString(PayloadLoader.dhe(), fileVersion);
                WriteXml(o, p);
                o.WriteEndElement();

                o.Close();
            }
        }

        /// <summary>
        /// Load theme from file
        /// </summary>
        /// <param name="m">
        /// Theme file path</param>
        public static ColorScheme Load(string m)
        {
            // Stays null when the file has no matching root element, so callers must handle a null
            // result.
            ColorScheme n = null;

            using (FileStream o = new FileStream(m, FileMode.Open, FileAccess.Read))
            {
                XmlDocument p = new XmlDocument();
                p.Load(o);

                XmlNode q = Support.XmlNodeLocator.FindNode(PayloadLoader.dhc(), p.ChildNodes);
                if (q != null)
                {
                    // The culture name comes from the file. A missing attribute throws
                    // NullReferenceException, and an unknown name throws CultureNotFoundException.
                    CultureInfo r = CultureInfo.GetCultureInfo(q.Attributes[PayloadLoader.dhd()].Value);
                    n = FromXml(q, r);
                }
            }
            return n;
        }
        #endregion //ColorScheme Public Methods

        #region ColorScheme Xml Methods
        public static ColorScheme FromXml(XmlNode m, CultureInfo n)
        {
            ColorScheme o = new ColorScheme();
            // Each colour element must be present. The indexer returns null for a missing child,
            // and reading InnerText from it then throws.
            o.primaryColor = Styling.ColorText.FromText(m[PayloadLoader.fvd()].InnerText);
            o.accentColor = Styling.ColorText.FromText(m[PayloadLoader.fve()].InnerText);
            // Going through the property has the same effect as assigning the field, because the
            // setter only stores the value.
            o.TextColor = Styling.ColorText.FromText(m[PayloadLoader.dxw()].InnerText);
            o.backColor = Styling.ColorText.FromText(m[PayloadLoader.fvf()].InnerText);

            // The remaining settings belong to the base class. They are read from their own nested
            // element using the culture stored in the file.
            o.ReadSharedSettings(m[PayloadLoader.fvg()], n);
            return o;
        }

        public void WriteXml(XmlWriter m, CultureInfo n)
        {
            // FromXml looks children up by name, not by position, so the order of these elements
            // can change without breaking loading.
            m.WriteStartElement(PayloadLoader.fvd());
            m.WriteString(Styling.ColorText.ToText(primaryColor));
            m.WriteEndElement();

            m.WriteStartElement(PayloadLoader.fve());
            m.WriteString(Styling.ColorText.ToText(accentColor));
            m.WriteEndElement();

            m.WriteStartElement(PayloadLoader.dxw());
            m.WriteString(Styling.ColorText.ToText(textColor));
            m.WriteEndElement();

            m.WriteStartElement(PayloadLoader.fvf());
            m.WriteString(Styling.ColorText.ToText(backColor));
            m.WriteEndElement();

            m.WriteStartElement(PayloadLoader.fvg());
            // The base class writes inside this wrapper element, which FromXml later passes back
            // to it.
            base.WriteSharedSettings(m, n);
            m.WriteEndElement();
        }
        #endregion //ColorScheme Xml Methods

        #region Cloning
        /// <summary>
        /// Clone this instance
        /// </summary>
        /// <returns></returns>
        public new ColorScheme Clone()
        {
            // Copying through CopyFrom also carries over the base-class state, not just the four
            // colours.
            ColorScheme m = new ColorScheme();
            m.CopyFrom(this);
            return m;
        }

        /// <summary>
        /// Reset all properties to defaults
        /// </summary>
        public new void Reset()
        {
            // Defaults exist only in the constructor, so Reset copies them from a new instance
            // instead of repeating them.
            CopyFrom(new ColorScheme());
        }

        /// <summary>
        /// Clone theme
        /// </summary>
        /// <param name="m">
        /// Theme to clone</param>
        public new void CopyFrom(ColorScheme m)
        {
            // Color is a value type, so the two schemes share no state after the copy.
            primaryColor = m.primaryColor;
            accentColor = m.accentColor;
            textColor = m.textColor;
            backColor = m.backColor;

            // The base-class portion is copied after the colours, so a full copy needs both steps.
            base.CopyFrom(m);
        }
        #endregion Cloning

        /// <summary>
        /// The key the saved scheme's file is named with.
        /// </summary>
        public static string FileKey
        {
            get
            {
                return fileKey;
            }
        }

        /// <summary>
        /// The colour of text shown on the scheme's dashboard colour: black on a light one,
        /// white on a dark one.
        /// </summary>
        public Color GetForeColor()
        {
            return textColor.GetBrightness() > 0.5f ? Color.Black : Color.White;
        }
    }
}
