using System;
using System.Drawing;
using System.Globalization;
using System.Xml;

namespace Charting
{
    /// <summary>
    /// A colour scheme: the alert colours and the resize behaviour that every chart theme shares.
    /// Derived themes write these inside their own element and read them back from it.
    /// </summary>
    public class ColorSchemeBase
    {
        private const string HighAlertElement = "HighAlertColor";
        private const string LowAlertElement = "LowAlertColor";
        private const string ResizeElement = "ResizeMode";

        private Color highAlertColor = Color.Red;
        private Color lowAlertColor = Color.SkyBlue;
        private ResizeAction resizeMode = ResizeAction.Nothing;

        public Color HighAlertColor
        {
            get { return highAlertColor; }
            set { highAlertColor = value; }
        }

        public Color LowAlertColor
        {
            get { return lowAlertColor; }
            set { lowAlertColor = value; }
        }

        public ResizeAction ResizeMode
        {
            get { return resizeMode; }
            set { resizeMode = value; }
        }

        /// <summary>
        /// Reads the shared settings from the element they were written to. A missing child keeps
        /// its current value.
        /// </summary>
        public void ReadSharedSettings(XmlNode node, CultureInfo culture)
        {
            if (node == null)
            {
                return;
            }
            if (node[HighAlertElement] != null)
            {
                highAlertColor = Styling.ColorText.FromText(node[HighAlertElement].InnerText);
            }
            if (node[LowAlertElement] != null)
            {
                lowAlertColor = Styling.ColorText.FromText(node[LowAlertElement].InnerText);
            }
            if (node[ResizeElement] != null)
            {
                resizeMode = (ResizeAction)Enum.Parse(typeof(ResizeAction), node[ResizeElement].InnerText);
            }
        }

        /// <summary>
        /// Writes the shared settings into the element the caller has opened.
        /// </summary>
        public void WriteSharedSettings(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteElementString(HighAlertElement, Styling.ColorText.ToText(highAlertColor));
            writer.WriteElementString(LowAlertElement, Styling.ColorText.ToText(lowAlertColor));
            writer.WriteElementString(ResizeElement, resizeMode.ToString());
        }

        /// <summary>
        /// Copies the shared settings of another scheme.
        /// </summary>
        public void CopyFrom(ColorSchemeBase other)
        {
            highAlertColor = other.highAlertColor;
            lowAlertColor = other.lowAlertColor;
            resizeMode = other.resizeMode;
        }
    }
}
