using System.Drawing;
using System.Globalization;
using System.Xml;
using WelmeBex.Utilities;
using App;

namespace Dashboard
{
    /// <summary>
    /// This is not a ColorTableBase, so the applier cannot reach it through base colours. It holds
    /// only a fore and a back colour for buttons.
    /// </summary>
    public class ButtonColorTheme
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ButtonColorTheme"/> class.
        /// </summary>
        /// <param name="fgc">The ForeColor</param>
        /// <param name="bc">The BackColor</param>
        public ButtonColorTheme(Color fgc, Color bc)
        {
            foreground = fgc;
            background = bc;
        }

        private Color foreground;
        /// <summary>
        /// Retrieves the fore color
        /// </summary>
        public Color Foreground
        {
            get { return foreground; }
        }

        private Color background;
        /// <summary>
        /// Retrieves the back color
        /// </summary>
        public Color Background
        {
            get { return background; }
        }

        /// <summary>
        /// Saves theme settings to the specified XmlWriter
        /// </summary>
        /// <param name="w">The XmlWriter</param>
        /// <param name="ci">The culture</param>
        public void WriteTo(XmlWriter w, CultureInfo ci)
        {
            // - ForeColor -
            w.WriteStartElement(PayloadLoader.dxm());
            w.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Color.ToString());
            w.WriteString(ColorTableBase.FormatColor(foreground));
            w.WriteEndElement();

            // - BackColor -
            w.WriteStartElement(PayloadLoader.dxn());
            w.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Color.ToString());
            w.WriteString(ColorTableBase.FormatColor(background));
            w.WriteEndElement();
        }

        /// <summary>
        /// Loads theme settings from the specified XmlNode
        /// </summary>
        /// <param name="pNode">The XmlNode</param>
        /// <param name="ci">The culture</param>
        public static ButtonColorTheme Read(XmlNode pNode, CultureInfo ci)
        {
            // Both elements are required; if either is missing, Read throws
            // NullReferenceException.
            return new ButtonColorTheme(
                fgc: ColorTableBase.ParseColor(pNode[PayloadLoader.dxm()].InnerText),
                bc: ColorTableBase.ParseColor(pNode[PayloadLoader.dxn()].InnerText)
                );
        }

        public static readonly ButtonColorTheme Light = new ButtonColorTheme
        (
            fgc: System.Drawing.Color.Black,
            bc: System.Drawing.Color.DarkGray
        );



        public static readonly ButtonColorTheme Dark = new ButtonColorTheme
        (
            fgc: System.Drawing.Color.Black,
            bc: System.Drawing.SystemColors.Control
        );
    }
}
