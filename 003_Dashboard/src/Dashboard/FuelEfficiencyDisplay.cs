/*
 * Wraps a FuelSummaryPanel in an editable dashboard container and routes the container's fonts,
 * theme binding and skin through to that panel. Font maps to the panel's Font, and ComponentFont
 * maps to its GaugeTitleFont. WriteXml saves both fonts as two named elements, and ReadXml
 * restores them by element name. Clone builds a new display and hands it the fonts through
 * FontTextConverter.CopyViaXml and the size directly. Layout lazily creates a
 * FuelEfficiencyDisplayProperties proxy so a property grid can edit the two fonts, which repaints
 * the display on every change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

using WelmeBex.Controls;
using WelmeBex.Resources.CustomDashboard;
using HostEvents;

namespace Dashboard
{
    /// <summary>
    /// Encapsulates a dashboard item that shows a fuel efficiency summary.
    /// </summary>
    internal class FuelEfficiencyDisplay : EditableControlContainer, IConfigurable, IDataView, IThemable, IDisposable
    {
        #region Members

        /// <summary>
        /// Set by ApplyTheme; Clone does not copy it, so a clone needs its own ApplyTheme call.
        /// </summary>
        IAppContext context;
        /// <summary>
        /// Created on first access to Layout and then reused.
        /// </summary>
        FuelEfficiencyDisplayProperties properties;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Field initializers run before the constructor body, so the panel already exists when it
        /// is added below.
        /// </summary>
        FuelSummaryPanel summaryPanel = new FuelSummaryPanel();

        #endregion

        /// <summary>
        /// Initialize new display container.
        /// </summary>
        public FuelEfficiencyDisplay()
        {
            // Names the control and sets its 449 x 88 size before the panel is added.
            InitializeComponent();
            this.BackColor = Color.Transparent;

            // Make the panel transparent
            summaryPanel.BackColor = Color.Transparent;

            // Add to the controls
            base.AddControl(summaryPanel);
        }

        /// <summary>
        /// Both the getter and the setter go to the panel, so the container's own font is never
        /// read or changed here.
        /// </summary>
        public override Font Font
        {
            get { return this.summaryPanel.Font; }
            set { this.summaryPanel.Font = value; }
        }

        public Font ComponentFont
        {
            get { return this.summaryPanel.GaugeTitleFont; }
            set { this.summaryPanel.GaugeTitleFont = value; }
        }

        #region IDataView Members

        /// <summary>
        /// The layout proxy and theme context are not copied; the clone creates its proxy lazily
        /// and must be themed separately.
        /// </summary>
        public IDataView Clone()
        {
            FuelEfficiencyDisplay ret = new FuelEfficiencyDisplay();

            FontTextConverter.CopyViaXml(this, ret);

            ret.Size = this.Size;
            return ret;
        }

        /// <summary>
        /// Caption returns the same text.
        /// </summary>
        public string Heading { get { return WelmeBex.Resources.CustomDashboard.Strings.ItemName_FuelEfficiencyDisplay; } }

        public string Caption { get { return this.Heading; } }

        /// <summary>
        /// Always returns null and ignores assignment, so IDataView.ValueSource is always null for
        /// this display.
        /// </summary>
        public virtual DataMapping DataItem
        {
            get { return null; }
            set { }
        }

        #endregion

        #region IThemable Members

        /// <summary>
        /// Stores the context and binds the summary panel's data to it.
        /// </summary>
        public void ApplyTheme(IAppContext appContext)
        {
            // Remember the context
            this.context = appContext;

            summaryPanel.BindDataSource(appContext);
        }

        /// <summary>
        /// The display itself is the control the dashboard places.
        /// </summary>
        public Control Panel { get { return this; } }

        /// <summary>
        /// Casting to Component calls the framework's Dispose(), which runs Dispose(true) below;
        /// calling Dispose() without the cast would resolve to this method again.
        /// </summary>
        public new void Dispose()
        {
            ((Component)this).Dispose();
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Writes the main font first, then the title font under the offline-font element name.
        /// </summary>
        public void WriteXml(XmlWriter inXml, CultureInfo inCultureInfo)
        {
            inXml.WriteStartElement(WelmeBex.Resources.CustomDashboard.Strings.ThemeXmlString_Font);
            inXml.WriteString(FontTextConverter.FontToString(this.Font, inCultureInfo));
            inXml.WriteEndElement();

            inXml.WriteStartElement(WelmeBex.Resources.CustomDashboard.Strings.ThemeXmlString_OfflineFont);
            inXml.WriteString(FontTextConverter.FontToString(this.ComponentFont, inCultureInfo));
            inXml.WriteEndElement();
        }

        /// <summary>
        /// Elements with other names are ignored, a missing element leaves its font unchanged, and
        /// a repeated element overwrites the earlier value.
        /// </summary>
        public void ReadXml(XmlNode inNodes, CultureInfo inCultureInfo)
        {
            foreach (XmlNode node in inNodes)
            {

                string nodeType = node.Name;

                if (nodeType == WelmeBex.Resources.CustomDashboard.Strings.ThemeXmlString_Font)
                    this.Font = FontTextConverter.FontFromString(node.InnerText, inCultureInfo);
                else if (nodeType == WelmeBex.Resources.CustomDashboard.Strings.ThemeXmlString_OfflineFont)
                    this.ComponentFont = FontTextConverter.FontFromString(node.InnerText, inCultureInfo);
            }
        }

        #endregion

        /// <summary>
        /// Each display has one proxy that points back to it.
        /// </summary>
        public ControlGeometryBase Layout
        {
            get
            {
                if (properties == null)
                {
                    properties = new FuelEfficiencyDisplayProperties(this);
                }
                return properties;
            }
        }

        /// <summary>
        /// Passes the skin on to the summary panel only.
        /// </summary>
        public void Configure(Skin skin)
        {
            summaryPanel.Configure(skin);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the summary panel is added as a
            // control and the base disposal handles it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DashboardLabel";
            this.Size = new System.Drawing.Size(449, 88);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The view's data under the name the dashboard reads it by.
        /// </summary>
        DataMapping IDataView.ValueSource
        {
            // Forwards to DataItem, so getting it yields null and setting it has no effect.
            get { return DataItem; }
            set { DataItem = value; }
        }
    }

    /// <summary>
    /// Provides a fuel efficiency display's fonts to the property grid.
    /// </summary>
    public class FuelEfficiencyDisplayProperties : ControlGeometryBase
    {
        /// <summary>
        /// The display whose fonts this proxy edits; set once in the constructor.
        /// </summary>
        FuelEfficiencyDisplay display;
        internal FuelEfficiencyDisplayProperties(FuelEfficiencyDisplay inDisplay)
            : base(inDisplay)
        {
            this.display = inDisplay;
        }

        /// <summary>
        /// Setting the font invalidates the display so it repaints with the new font.
        /// </summary>
        [CustomDashboardResourcefulDescriptionAttribute(StringsKeys.Description_Font)]
        [CustomDashboardResourcefulCategoryAttribute(StringsKeys.Category_Appearance)]
        [CustomDashboardResourcefulDisplayNameAttribute(StringsKeys.DisplayName_Font)]
        public Font HostFont { get { return this.display.Font; } set { this.display.Font = value; this.display.Invalidate(); } }

        /// <summary>
        /// Edits the display's ComponentFont, which is the summary panel's GaugeTitleFont.
        /// </summary>
        [CustomDashboardResourcefulDescriptionAttribute(StringsKeys.Description_Font)]
        [CustomDashboardResourcefulCategoryAttribute(StringsKeys.Category_Appearance)]
        [CustomDashboardResourcefulDisplayNameAttribute(StringsKeys.DisplayName_TitleFont)]
        public Font DisplayFont { get { return this.display.ComponentFont; } set { this.display.ComponentFont = value; this.display.Invalidate(); } }
    }
}
