/*
 * Defines a dashboard item that shows a background image. DashboardItemHost is a transparent,
 * double-buffered control that keeps its image settings in an ImageBackground, saved and loaded as
 * one child XML element. It can hold child items, keeping a WidgetLayout entry beside each added
 * child's control. ImageResources is the property-grid object returned by Layout. Its Item
 * property exposes the host's own ImageBackground with ImageItemEditor and ImageItemConverter
 * attached, so editing it in the grid changes the host's image settings directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using App;
using HostEvents;
using WelmeBex.Controls;
using WelmeBex.Resources.CustomDashboard;

namespace Dashboard
{
    internal class DashboardItemHost : EditableControl, IDataView, IConfigurable, IThemable, IDisposable, IEntryList
    {
        /// <summary>
        /// One entry per child added through AddChild, in the order they were added.
        /// </summary>
        private List<WidgetLayout> _childItemNamesAndLocations = new List<WidgetLayout>();
        /// <summary>
        /// The single settings object that WriteXml, ReadXml, Clone and the property grid all work
        /// on.
        /// </summary>
        private ImageBackground _imagePropertyHandler;
        private ControlGeometryBase smartTag1;
        private IContainer components;

        public DashboardItemHost() {

            InitializeComponent();

            DoubleBuffered = true;
            BackColor = Color.Transparent;

            _imagePropertyHandler = new ImageBackground(this, true);
        }

        public ImageBackground Data {
            get {
                return _imagePropertyHandler;
            }
        }

        /// <summary>
        /// The copy goes through the XML round trip, so only what WriteXml saves is carried over;
        /// Size is copied separately because the XML does not hold it.
        /// </summary>
        public IDataView Clone() {

            var cloneItem = new DashboardItemHost();

            FontTextConverter.CopyViaXml(this, cloneItem);

            cloneItem.Size = Size;

            return cloneItem;
        }

        public virtual string Heading {
            get {
                return Strings.ItemName_Image;
            }
        }

        public virtual string Caption {
            get {
                return Heading;
            }
        }

        /// <summary>
        /// Here the item carries no data mapping: the getter returns null and assignments are
        /// ignored. The explicit IDataView.ValueSource routes to this property.
        /// </summary>
        public virtual DataMapping Payload {
            get {
                return null;
            }
            set {
            }
        }

        public virtual void ApplyTheme(IAppContext app)
        {
        }

        /// <summary>
        /// Writes one wrapper element around the image settings; ReadXml looks for a child with the
        /// same name, so both must read the same name from PayloadLoader.
        /// </summary>
        public virtual void WriteXml(XmlWriter writer, CultureInfo culture) {
            writer.WriteStartElement(PayloadLoader.ReadText1606Len10());
            _imagePropertyHandler.WriteXml(writer, culture);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Other child nodes are ignored; if the wrapper element appears more than once, each one
        /// is passed to LoadXml in document order.
        /// </summary>
        public virtual void ReadXml(XmlNode rootNode, CultureInfo culture)
        {
            foreach (XmlNode node in rootNode)
            {
                if (node.Name == PayloadLoader.ReadText1606Len10())
                {
                    _imagePropertyHandler.LoadXml(node);
                }
            }
        }

        public System.Windows.Forms.Control Panel {
            get {
                return this;
            }
        }

        /// <summary>
        /// In this implementation the ImageResources instance is created on first access and then
        /// reused, so the property grid always edits the same object.
        /// </summary>
        public virtual ControlGeometryBase Layout {
            get {
                if (smartTag1 == null) {
                    smartTag1 = new ImageResources(this);
                }
                return smartTag1;
            }
        }

        public void Configure(Skin skin) {
        }

        public List<WidgetLayout> Entries {
            get {
                return _childItemNamesAndLocations;
            }
        }

        /// <summary>
        /// Text of this item's node in the editor's tree; the same as its Caption.
        /// </summary>
        public string Title {
            get {
                return Caption;
            }
        }

        /// <summary>
        /// The layout entry and the child control are added together, so Entries and Controls stay
        /// matched.
        /// </summary>
        public void AddChild(IDataView dashboardItem) {
            _childItemNamesAndLocations.Add(new WidgetLayout(dashboardItem));
            Controls.Add(dashboardItem.Panel);
        }

        /// <summary>
        /// Because the class lists IDisposable itself, calls through that interface reach this
        /// method. It releases the image handler, and base.Dispose() then runs the Dispose(bool)
        /// override below.
        /// </summary>
        public void Dispose() {
            _imagePropertyHandler.Dispose();
            base.Dispose();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Name = PayloadLoader.ReadText69044Len22();
            Size = new Size(260, 195);
            ResumeLayout(false);
        }

        /// <summary>
        /// The view's data under the name the dashboard reads it by.
        /// </summary>
        DataMapping IDataView.ValueSource
        {
            get { return Payload; }
            set { Payload = value; }
        }
    }

    public class ImageResources : ControlGeometryBase
    {
        private DashboardItemHost item;

        internal ImageResources(DashboardItemHost item)
            : base(item)
        {
            this.item = item;
        }

        /// <summary>
        /// The getter returns the host's own ImageBackground, not a copy, so values written by
        /// ImageItemEditor apply straight to the item.
        /// </summary>
        [Editor(typeof(ImageItemEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ImageItemConverter))]
        [CustomDashboardResourcefulDescription(StringsKeys.Description_Image)]
        [CustomDashboardResourcefulCategory(StringsKeys.Category_Appearance)]
        [CustomDashboardResourcefulDisplayName(StringsKeys.DisplayName_Image)]
        public ImageBackground Item
        {
            get
            {
                return item.Data;
            }
        }
    }
}
