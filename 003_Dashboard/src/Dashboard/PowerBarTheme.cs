using System.Drawing;
using System.Globalization;
using System.Xml;
using WelmeBex.Utilities;
using App;

namespace Dashboard
{
    /// <summary>
    /// Defines theme settings for PowerBar controls
    /// </summary>
    public class PowerBarTheme : ColorTableBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PowerBarTheme"/> class.
        /// </summary>
        /// <param name="cbg">The first base color</param>
        /// <param name="ftlabal">The fore color</param>
        /// <param name="btlabal">The second base color</param>
        /// <param name="fbc">The third base color</param>
        /// <param name="tc">The TextColor</param>
        /// <param name="mt">The MessageText</param>
        /// <param name="generalTheme">The GeneralTheme</param>
        public PowerBarTheme( Color cbg, Color ftlabal, Color btlabal, Color fbc, Color tc, Color mt, SimpleTheme generalTheme)
            : base(cbg, btlabal, fbc)
        {
            // The base colours are cbg, btlabal and fbc. ftlabal, tc and mt hide the base
            // BeginColor, MiddleColor and EndColor.
            foreColor = ftlabal;
            textColor = tc;
            messageTextColor = mt;
            this.generalTheme = generalTheme;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PowerBarTheme"/> class.
        /// </summary>
        public PowerBarTheme()
        {
        }

        private Color foreColor;
        /// <summary>
        /// Retrieves the fore color
        /// </summary>
        public new Color BeginColor
        {
            // ApplyToPowerBar uses this as the second fore colour; the base BeginColor, cbg, is
            // the first.
            get { return foreColor; }
        }

        private Color textColor;
        /// <summary>
        /// Retrieves the text color
        /// </summary>
        public new Color MiddleColor
        {
            get { return textColor; }
        }

        private Color messageTextColor;
        /// <summary>
        /// Retrieves the message text color
        /// </summary>
        public new Color EndColor
        {
            get { return messageTextColor; }
        }

        private SimpleTheme generalTheme;
        /// <summary>
        /// Retrieves the general theme
        /// </summary>
        public SimpleTheme Extra
        {
            // Supplies the label colours: fore from BeginColor, and a back gradient from
            // MiddleColor to EndColor.
            get { return generalTheme; }
        }

        /// <summary>
        /// Saves theme settings to the specified XmlWriter
        /// </summary>
        /// <param name="w">The XmlWriter</param>
        /// <param name="ci">The culture</param>
        public override void WriteXml(XmlWriter w, CultureInfo ci)
        {
            base.WriteXml(w, ci);

            w.WriteStartElement(PayloadLoader.dxx());
            w.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Color.ToString());
            w.WriteString(ColorTableBase.FormatColor(foreColor));
            w.WriteEndElement();

            w.WriteStartElement(PayloadLoader.dxy());
            w.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Color.ToString());
            w.WriteString(ColorTableBase.FormatColor(textColor));
            w.WriteEndElement();

            w.WriteStartElement(PayloadLoader.dxz());
            w.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Color.ToString());
            w.WriteString(ColorTableBase.FormatColor(messageTextColor));
            w.WriteEndElement();

            w.WriteStartElement(PayloadLoader.dya());
            w.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Control.ToString());
            generalTheme.WriteXml(w, ci);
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

            // Fore Color
            {
                XmlNode node = pNode[PayloadLoader.dxx()];
                // Every element is required; a missing one throws NullReferenceException.
                foreColor = ColorTableBase.ParseColor(node.InnerText);
            }

            // Text Color
            {
                XmlNode node = pNode[PayloadLoader.dxy()];
                textColor = ColorTableBase.ParseColor(node.InnerText);
            }

            // Message Text Color
            {
                XmlNode node = pNode[PayloadLoader.dxz()];
                messageTextColor = ColorTableBase.ParseColor(node.InnerText);
            }

            // General
            {
                // The general theme is rebuilt from its own child element, which is written with
                // the Control scope.
                generalTheme = new SimpleTheme();
                generalTheme.ReadXml(pNode[PayloadLoader.dya()], ci);
            }
        }

        public static readonly PowerBarTheme Light = new PowerBarTheme
        (
            cbg: System.Drawing.Color.Aqua,
            ftlabal: System.Drawing.Color.Navy,
            btlabal: System.Drawing.Color.WhiteSmoke,
            fbc: System.Drawing.Color.Gray,
            tc: System.Drawing.Color.Black,
            mt: System.Drawing.Color.White,
            generalTheme: new SimpleTheme
            (
                fgc: System.Drawing.Color.White,
                bgc: System.Drawing.Color.Black,
                fbc: System.Drawing.Color.Gray
            )

        );


        public static readonly PowerBarTheme Dark = new PowerBarTheme(
             cbg: System.Drawing.Color.OrangeRed,
             ftlabal: System.Drawing.Color.Gray,
             btlabal: System.Drawing.Color.WhiteSmoke,
             fbc: System.Drawing.Color.Gray,
             tc: System.Drawing.Color.Black,
             mt: System.Drawing.Color.White,
             generalTheme: new SimpleTheme(
                fgc: System.Drawing.Color.OrangeRed,
                bgc: System.Drawing.Color.Black,
                fbc: System.Drawing.Color.FromArgb(255, 110, 110, 110)
                )
         );
    }
}
