/*
 * WidgetLayout wraps one IDataView with a position and a size, and reads and writes it as a single
 * XML element. WriteXml puts a widget type name and the panel's current location and size into
 * attributes, then lets the widget write its own settings inside the same element. LoadXml does
 * the reverse: CreateWidget turns the type name back into a new widget and lets that widget read
 * the same node, and GetWidgetTypeName is the matching type-to-name mapping used when saving.
 * Loaded X, Y, Width and Height stay in this object until ApplyLayout copies them onto the panel.
 */
using System;
using System.Xml;
using App;

namespace Dashboard
{
    /// <summary>
    /// Pairs an arbitrary item with the widget it relates to, for event handlers; both values are
    /// fixed at construction.
    /// </summary>
    internal class WidgetEventArgs : EventArgs
    {
        private object mObj;
        private IDataView mDItem;

        public WidgetEventArgs(object obj, IDataView dItem)
        {
            mObj = obj;
            mDItem = dItem;
        }

        public object Item {get{return mObj;}}
        public IDataView Widget { get { return mDItem; } }
    }

    public class WidgetLayout : IThemable
    {
        private IDataView mDItem;
        /// <summary>
        /// Width and Height are 100 until set; ApplyLayout writes these values to the panel.
        /// </summary>
        private int maxItemWidth = 100;
        private int maxItemHeight = 100;

        public WidgetLayout(IDataView DItem)
        {
            this.mDItem = DItem;
        }

        public IDataView Widget
        {
            get { return mDItem; }
        }

        /// <summary>
        /// X and Y are only stored here and reach the control when ApplyLayout runs.
        /// </summary>
        public int X { get; set; }
        public int Y { get; set; }

        public int Width
        {
            get { return maxItemWidth; }
            set { maxItemWidth = value; }
        }

        public int Height
        {
            get { return maxItemHeight; }
            set { maxItemHeight = value; }
        }

        public void ApplyLayout()
        {
            // Needs a non-null widget with a Panel.
            mDItem.Panel.Location = new System.Drawing.Point(X, Y);
            mDItem.Panel.Width = maxItemWidth;
            mDItem.Panel.Height = maxItemHeight;
        }

        /// <summary>
        /// Saves the geometry the control currently shows, taken from Panel, not from X, Y, Width
        /// and Height, so call ApplyLayout first if those were changed.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter wr, System.Globalization.CultureInfo C)
        {
            wr.WriteStartElement(PayloadLoader.ReadText52722Len28());

            // An unmapped widget type gets an empty type name here.
            wr.WriteAttributeString(PayloadLoader.ReadItemTypeKey(), GetWidgetTypeName(mDItem));
            wr.WriteAttributeString(PayloadLoader.ReadText92Len2(), mDItem.Panel.Location.X.ToString(C));
            wr.WriteAttributeString(PayloadLoader.ReadText86Len2(), mDItem.Panel.Location.Y.ToString(C));
            wr.WriteAttributeString(PayloadLoader.ReadText57236Len10(), mDItem.Panel.Width.ToString(C));
            wr.WriteAttributeString(PayloadLoader.ReadText57040Len12(), mDItem.Panel.Height.ToString(C));

            // The widget's own child elements go inside this element, so on load ReadXml receives
            // the same node that holds the geometry attributes.
            mDItem.WriteXml(wr, C);

            wr.WriteEndElement();
        }

        public static WidgetLayout LoadXml(System.Xml.XmlNode node, System.Globalization.CultureInfo C)
        {
            WidgetLayout ret = null;

            // Each matching child builds a fresh layout that replaces ret, so the last match is
            // returned; null is returned when none match.
            foreach (XmlNode N in node)
            {
                if (N.Name == PayloadLoader.ReadText52722Len28())
                {
                    // An unknown type name makes CreateWidget return null, and the layout then
                    // holds a null widget; ApplyTheme checks for that.
                    ret = new WidgetLayout(CreateWidget(N.Attributes[PayloadLoader.ReadItemTypeKey()].Value, N, C));

                    // A missing attribute throws NullReferenceException; non-numeric text throws
                    // FormatException.
                    ret.X = int.Parse(N.Attributes[PayloadLoader.ReadText92Len2()].Value);
                    ret.Y = int.Parse(N.Attributes[PayloadLoader.ReadText86Len2()].Value);

                    ret.Width = int.Parse(N.Attributes[PayloadLoader.ReadText57236Len10()].Value);
                    ret.Height = int.Parse(N.Attributes[PayloadLoader.ReadText57040Len12()].Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// Maps a saved type name to a new widget instance and lets that widget load its settings
        /// from the node. Two names both produce DigitalDisplayWidget, but GetWidgetTypeName writes
        /// back only the first, so a widget loaded under the second name is saved under the first.
        /// </summary>
        private static IDataView CreateWidget(String strName, XmlNode node, System.Globalization.CultureInfo C)
        {
            IDataView ret = null;

            if (strName == PayloadLoader.ReadText4044Len22())
            {
                ret = new AnalogGauge();
            }
            else if (strName == PayloadLoader.ReadText66892Len40() || strName == PayloadLoader.ReadText14540Len34())
            {
                ret = new DigitalDisplayWidget();
            }
            else if (strName == PayloadLoader.ReadText50026Len28())
            {
                ret = new PowerBarItem();
            }
            else if (strName == PayloadLoader.ReadText49504Len34())
            {
                ret = new BoundLinearGauge();
            }
            else if (strName == PayloadLoader.ReadText48756Len28())
            {
                ret = new PidLabel();
            }
            else if (strName == PayloadLoader.ReadText48004Len22())
            {
                ret = new AlignedLabel();
            }
            else if (strName == PayloadLoader.ReadText69044Len22())
            {
                ret = new DashboardItemHost();
            }
            else if (strName == PayloadLoader.ReadTripDisplayKey())
            {
                ret = new TripDisplay();
            }
            else if (strName == PayloadLoader.ReadFuelEfficiencyDisplayKey())
            {
                ret = new FuelEfficiencyDisplay();
            }

            // Unknown names skip ReadXml and return null.
            if (ret != null)
            {
                ret.ReadXml(node, C);
            }
            return ret;
        }

        /// <summary>
        /// The first matching type test decides the name, so the order of the checks matters when
        /// one widget class derives from another.
        /// </summary>
        private static String GetWidgetTypeName(IDataView dItem)
        {
            String ret = string.Empty;

            if (dItem is AnalogGauge) ret = PayloadLoader.ReadText4044Len22();
            else if (dItem is DigitalDisplayWidget) ret = PayloadLoader.ReadText66892Len40();
            else if (dItem is PowerBarItem) ret = PayloadLoader.ReadText50026Len28();
            else if (dItem is BoundLinearGauge) ret = PayloadLoader.ReadText49504Len34();
            else if (dItem is PidLabel) ret = PayloadLoader.ReadText48756Len28();
            else if (dItem is AlignedLabel) ret = PayloadLoader.ReadText48004Len22();
            else if (dItem is DashboardItemHost) ret = PayloadLoader.ReadText69044Len22();
            else if (dItem is TripDisplay) ret = PayloadLoader.ReadTripDisplayKey();
            else if (dItem is FuelEfficiencyDisplay) ret = PayloadLoader.ReadFuelEfficiencyDisplayKey();

            return ret;
        }

        /// <summary>
        /// Forwards the context to the wrapped widget, if there is one.
        /// </summary>
        public void ApplyTheme(IAppContext context)
        {
            if (mDItem != null)
            {
                mDItem.ApplyTheme(context);
            }
        }
    }
}
