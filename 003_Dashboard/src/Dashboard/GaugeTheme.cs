using System.Drawing;
using System.Globalization;
using System.Xml;
using WelmeBex.Utilities;
using App;

namespace Dashboard {
    /// <summary>
    /// Defines theme settings for gauge controls
    /// </summary>
    public class GaugeTheme : ColorTableBase {
        /// <summary>
        /// Initializes a new instance of the <see cref="GaugeTheme"/> class.
        /// </summary>
        /// <param name="foreWarpColor">The first base color</param>
        /// <param name="backColor">The second base color</param>
        /// <param name="barColor">The third base color</param>
        /// <param name="GridLineColor">The first needle color</param>
        /// <param name="OutOfrangeBandColor">The second needle color</param>
        /// <param name="RangeLineColor">The first border color</param>
        /// <param name="TargetLineColor">The second border color</param>
        public GaugeTheme( Color foreWarpColor, Color backColor, Color barColor, Color GridLineColor, Color OutOfrangeBandColor,
            Color RangeLineColor, Color TargetLineColor )
            : base(foreWarpColor, backColor, barColor) {
            // Parameter names do not match their roles. In order they are the two needle colours
            // and the two border colours, as listed in the doc comments.
            gridLineColor = GridLineColor;
            outOfRangeBandColor = OutOfrangeBandColor;
            rangeLineColor = RangeLineColor;
            targetLineColor = TargetLineColor;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GaugeTheme"/> class.
        /// </summary>
        public GaugeTheme() {
        }

        private Color gridLineColor;
        /// <summary>
        /// Retrieves the first needle color
        /// </summary>
        public new Color BeginColor {
            get { return gridLineColor; }
        }

        private Color outOfRangeBandColor;
        /// <summary>
        /// Retrieves the second needle color
        /// </summary>
        public new Color MiddleColor {
            get { return outOfRangeBandColor; }
        }

        private Color rangeLineColor;
        /// <summary>
        /// Retrieves the first border color
        /// </summary>
        public new Color EndColor {
            get { return rangeLineColor; }
        }

        private Color targetLineColor;
        /// <summary>
        /// Retrieves the second border color
        /// </summary>
        public Color Shadow {
            get { return targetLineColor; }
        }

        /// <summary>
        /// Saves theme settings to the specified XmlWriter
        /// </summary>
        /// <param name="w">The XmlWriter</param>
        /// <param name="ci">The culture</param>
        public override void WriteXml(XmlWriter w, CultureInfo ci) {
            base.WriteXml(w, ci);

            w.WriteStartElement(PayloadLoader.dyd());
            w.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Color.ToString());
            w.WriteString(ColorTableBase.FormatColor(gridLineColor));
            w.WriteEndElement();

            w.WriteStartElement(PayloadLoader.dye());
            w.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Color.ToString());
            w.WriteString(ColorTableBase.FormatColor(outOfRangeBandColor));
            w.WriteEndElement();

            w.WriteStartElement(PayloadLoader.dyf());
            w.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Color.ToString());
            w.WriteString(ColorTableBase.FormatColor(rangeLineColor));
            w.WriteEndElement();

            w.WriteStartElement(PayloadLoader.dyg());
            w.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Color.ToString());
            w.WriteString(ColorTableBase.FormatColor(targetLineColor));
            w.WriteEndElement();
        }

        /// <summary>
        /// Loads theme settings from the specified XmlNode
        /// </summary>
        /// <param name="pNode">The XmlNode</param>
        /// <param name="ci">The culture</param>
        public override void ReadXml(XmlNode pNode, CultureInfo ci) {
            base.ReadXml(pNode, ci);

            {
                XmlNode node = pNode[PayloadLoader.dyd()];
                // Unlike ControlTheme, there is no fallback here; a missing element throws
                // NullReferenceException.
                gridLineColor = ColorTableBase.ParseColor(node.InnerText);
            }

            {
                XmlNode node = pNode[PayloadLoader.dye()];
                outOfRangeBandColor = ColorTableBase.ParseColor(node.InnerText);
            }

            {
                XmlNode node = pNode[PayloadLoader.dyf()];
                rangeLineColor = ColorTableBase.ParseColor(node.InnerText);
            }

            {
                XmlNode node = pNode[PayloadLoader.dyg()];
                targetLineColor = ColorTableBase.ParseColor(node.InnerText);
            }

        }

        public static readonly GaugeTheme Light = new GaugeTheme(
            foreWarpColor: System.Drawing.Color.White,
            backColor: System.Drawing.Color.FromArgb(41, 41, 41),
            barColor: System.Drawing.Color.FromArgb(25, 25, 25),
            GridLineColor: System.Drawing.Color.Red,
            OutOfrangeBandColor: System.Drawing.Color.Red,
            RangeLineColor: System.Drawing.Color.FromArgb(240, 245, 240),
            TargetLineColor: System.Drawing.Color.FromArgb(96, 97, 96)
        );

        public static readonly GaugeTheme Dark =
            new GaugeTheme(
                foreWarpColor: System.Drawing.Color.OrangeRed,
                backColor: System.Drawing.Color.Black,
                barColor: System.Drawing.Color.FromArgb( 255, 110, 110, 110 ),
                GridLineColor: System.Drawing.Color.Red,
                OutOfrangeBandColor: System.Drawing.Color.Pink,
                RangeLineColor: System.Drawing.Color.DarkGray,
                TargetLineColor: System.Drawing.Color.Black
            );

    }
}
