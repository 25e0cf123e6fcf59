using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

using WelmeBex.Controls;
using WelmeBex.Resources.CustomDashboard;
using App;
using Core;
using HostEvents;


namespace Dashboard
{
    /// <summary>
    /// A trip display that is a child of the editable panel.  This allows
    /// users to edit the child trip panel.
    /// </summary>
    internal class TripDisplay : EditableControlContainer, IConfigurable, IDataView, IThemable, IDisposable
    {
        #region Members
        /// <summary>
        /// Kept from the last ApplyTheme call.
        /// </summary>
        IAppContext context;

        TripDisplayProperties properties;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The child trip panel.
        /// </summary>
        TripMeterPanel meterPanel = new TripMeterPanel();
        #endregion

        #region TripDisplay()
        /// <summary>
        /// Initialize new display container.
        /// </summary>
        public TripDisplay()
        {
            this.InitializeComponent();
            this.BackColor = Color.Transparent;

            // Make the panel transparent
            meterPanel.BackColor = Color.Transparent;

            // Add to the controls
            base.AddControl(meterPanel);
        }
        #endregion

        /// <summary>
        /// Forwards to the child meter panel, which draws the text. The container's own font is not
        /// used.
        /// </summary>
        public override Font Font
        {
            get { return this.meterPanel.Font; }
            set { this.meterPanel.Font = value; }
        }

        /// <summary>
        /// Maps to the meter panel's title font. It is saved under the offline font element.
        /// </summary>
        public Font ComponentFont
        {
            get { return this.meterPanel.TitleFont; }
            set { this.meterPanel.TitleFont = value; }
        }

        #region IDataView Members
        #region Clone()
        /// <summary>
        /// Fonts are copied through an XML round trip and then the size is copied. The clone is
        /// unbound until ApplyTheme is called on it.
        /// </summary>
        public IDataView Clone()
        {
            TripDisplay ret = new TripDisplay();
            FontTextConverter.CopyViaXml(this, ret);
            ret.Size = this.Size;
            return ret;
        }
        #endregion

        public string Heading { get { return WelmeBex.Resources.CustomDashboard.Strings.ItemName_TripDisplay; } }

        public string Caption { get { return this.Heading; } }

        /// <summary>
        /// Gets the data item shown by this display.
        /// </summary>
        public virtual DataMapping DataItem
        {
            // A new mapping to the catalog's trip data is returned on every get, so compare
            // results by value rather than by reference. Assignment is ignored.
            get { return new BoundValueSource(PidCodepoint.GetCatalog().TripData); }
            set { }
        }
        #endregion

        #region IThemable Members

        /// <summary>
        /// Binds the display and its child panel to the application context.
        /// </summary>
        /// <param name="appContext"></param>
        public void ApplyTheme(IAppContext appContext)
        {
            // Remember the context
            this.context = appContext;

            // The meter panel shows no trip values until it is bound to a context.
            meterPanel.Bind(appContext);
        }

        public Control Panel { get { return this; } }

        /// <summary>
        /// Hides the base Dispose and calls Component.Dispose, which runs Dispose(true).
        /// </summary>
        public new void Dispose()
        {
            ((Component)this).Dispose();
        }
        #endregion

        #region Serialization

        /// <summary>
        /// Element names and order must match ReadXml. Fonts are formatted with the given culture
        /// so decimal separators round-trip.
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
        /// Children are matched by name, so their order does not matter. Elements that are absent
        /// keep the current font, and unknown elements are ignored.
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
		/// Gets the property grid provider for this object.
		/// </summary>	
		public ControlGeometryBase Layout
		{
			// Built on first use so that repeated requests share one proxy.
			get
			{ 
				if( properties == null )
				{
					properties = new TripDisplayProperties( this );
				}

				return properties;
			}
		}

        public void Configure(Skin skin)
        {
            meterPanel.Configure(skin);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The control name is taken from PayloadLoader rather than a literal.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = PayloadLoader.TripDisplayControlName();
            this.Size = new System.Drawing.Size(449, 88);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The view's data under the name the dashboard reads it by.
        /// </summary>
        DataMapping IDataView.ValueSource
        {
            get { return DataItem; }
            set { DataItem = value; }
        }
    }

    #region class TripDisplayProperties
    /// <summary>
    /// This is a proxy class that provides a trip display's properties to the property grid.
    /// </summary>
    public class TripDisplayProperties : ControlGeometryBase
    {
        /// <summary>
        /// The display whose fonts are edited. Every setter invalidates it so the change is
        /// repainted.
        /// </summary>
        TripDisplay mainPanel;
        /// <summary>
        /// Initialize new instance.  Pass in the display whose properties you want to edit.
        /// </summary>
        /// <param name="inPanel"></param>
        internal TripDisplayProperties(TripDisplay inPanel)
            : base(inPanel)
        {
            this.mainPanel = inPanel;
        }

        /// <summary>
        /// Gets or sets the font for the trip display.
        /// </summary>
        [CustomDashboardResourcefulDescriptionAttribute(StringsKeys.Description_Font)]
        [CustomDashboardResourcefulCategoryAttribute(StringsKeys.Category_Appearance)]
        [CustomDashboardResourcefulDisplayNameAttribute(StringsKeys.DisplayName_Font)]
        public Font HostFont { get { return this.mainPanel.Font; } set { this.mainPanel.Font = value; this.mainPanel.Invalidate(); } }

        /// <summary>
        /// Gets or sets the title font of the trip display.
        /// </summary>
        [CustomDashboardResourcefulDescriptionAttribute(StringsKeys.Description_Font)]
        [CustomDashboardResourcefulCategoryAttribute(StringsKeys.Category_Appearance)]
        [CustomDashboardResourcefulDisplayNameAttribute(StringsKeys.DisplayName_TitleFont)]
        public Font DisplayFont { get { return this.mainPanel.ComponentFont; } set { this.mainPanel.ComponentFont = value; this.mainPanel.Invalidate(); } }

    }
    #endregion
}
