using System.Globalization;
using System.Xml;
using WelmeBex.Utilities;
using App;

namespace Dashboard
{
    /// <summary>
    /// Defines theme settings for "normal" controls and in particular "others" that don't have
    /// their own unique theme
    /// </summary>
    public class ControlTheme : ColorTableBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ControlTheme"/> class.
        /// </summary>
        /// <param name="foreColor">The ForeColor</param>
        /// <param name="backColor">The BackColor</param>
        /// <param name="accentColor">The third base color</param>
        /// <param name="formBorderColor">The FormBorderColor</param>
        /// <param name="foreChartColor">The ForeChartColor</param>
        /// <param name="generalTheme">The GeneralTheme</param>
        public ControlTheme(System.Drawing.Color foreColor, System.Drawing.Color backColor, System.Drawing.Color accentColor, System.Drawing.Color formBorderColor,
            System.Drawing.Color foreChartColor, SimpleTheme generalTheme)
            : base(foreColor, backColor, accentColor)
        {
            // The base colours are fore, back and accent. BeginColor, MiddleColor and EndColor are
            // hidden here by the border colour, the chart colour and the general theme.
            this.generalTheme = generalTheme;
            this.formBorderColor = formBorderColor;
            chartColor = foreChartColor;
        }

       
        /// <summary>
        /// Leaves every colour empty and generalTheme null until ReadXml runs. Calling WriteXml
        /// before that throws.
        /// </summary>
        public ControlTheme()
        { }

        private System.Drawing.Color formBorderColor;
        /// <summary>
        /// Retrieves the border color
        /// </summary>
        public new System.Drawing.Color BeginColor
        {
            get { return this.formBorderColor; }
        }

        private System.Drawing.Color chartColor;
        /// <summary>
        /// Retrieves the chart foreground color
        /// </summary>
        public new System.Drawing.Color MiddleColor
        {
            get { return chartColor; }
        }

        private SimpleTheme generalTheme;
        /// <summary>
        /// Retrieves the "general" theme settings
        /// </summary>
        public new SimpleTheme EndColor
        {
            get { return generalTheme; }
        }
        

        /// <summary>
        /// Saves the settings of this theme to the specified XmlWriter
        /// </summary>
        /// <param name="w">The XmlWriter to save settings to</param>
        /// <param name="ci">The culture</param>
        public override void WriteXml(XmlWriter w, CultureInfo ci)
        {
            base.WriteXml(w, ci);
         
            w.WriteStartElement(PayloadLoader.dya());
            w.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Control.ToString());
            generalTheme.WriteXml(w, ci);
            w.WriteEndElement();

            w.WriteStartElement(PayloadLoader.dyf());
            w.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Color.ToString());
            w.WriteString(ColorTableBase.FormatColor(this.formBorderColor));
            w.WriteEndElement();

            w.WriteStartElement(PayloadLoader.dyg());
            w.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Color.ToString());
            w.WriteString(ColorTableBase.FormatColor(chartColor));
            w.WriteEndElement();
        }

        /// <summary>
        /// Loads theme settings from the specified XmlNode
        /// </summary>
        /// <param name="pNode">The XmlNode</param>
        /// <param name="ci">The culture</param>
        public override void ReadXml(XmlNode pNode, CultureInfo ci)
        {
            base.ReadXml(pNode, ci);

            generalTheme = new SimpleTheme();
            // A missing general element is passed as null to SimpleTheme.ReadXml.
            generalTheme.ReadXml(pNode[PayloadLoader.dya()], ci);

            {
                XmlNode node = pNode[PayloadLoader.dyf()];
                if (node != null)
                {
                    this.formBorderColor = ColorTableBase.ParseColor(node.InnerText);
                }
                else
                {
                    // An older file without the border colour falls back to the light default
                    // instead of failing. The chart colour below does the same.
                    this.formBorderColor = Light.formBorderColor;
                }
            }

            {
                XmlNode node = pNode[PayloadLoader.dyg()];
                if (node != null)
                {
                    chartColor = ColorTableBase.ParseColor(node.InnerText);
                }
                else
                {
                    chartColor = Light.chartColor;
                }
            }
          
        }

        public static readonly ControlTheme Light = new ControlTheme(
                                foreColor: System.Drawing.Color.WhiteSmoke,
                                backColor: System.Drawing.Color.Black,
                                accentColor: System.Drawing.Color.DarkGray,
                                formBorderColor: System.Drawing.Color.Gray,
                                foreChartColor: System.Drawing.Color.Black ,
                                generalTheme: new SimpleTheme(
                                    fgc: System.Drawing.Color.White,
                                    bgc: System.Drawing.Color.FromArgb(255, 51, 51, 51),
                                    fbc: System.Drawing.Color.DarkGray
                                    )
                                );

        public static readonly ControlTheme Dark = new ControlTheme(
                                foreColor: System.Drawing.Color.OrangeRed,
                                backColor: System.Drawing.Color.Black,
                                accentColor: System.Drawing.Color.Gray,
                                formBorderColor: System.Drawing.Color.Gray,
                                foreChartColor: System.Drawing.Color.Black,
                                generalTheme: new SimpleTheme(
                                    fgc: System.Drawing.Color.White,
                                    bgc: System.Drawing.Color.Black ,
                                    fbc: System.Drawing.Color.DarkGray
                                    )
                                );
    

        /// <summary>
        /// The gradient a control of this theme is filled with: from the theme's back colour to its
        /// accent colour.
        /// </summary>
        public GradientColors Gradient
        {
            get { return new GradientColors(base.MiddleColor, base.EndColor); }
        }
    }
}
