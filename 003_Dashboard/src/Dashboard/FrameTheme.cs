using System.Drawing;
using System.Globalization;
using System.Xml;
using WelmeBex.Utilities;
using App;

namespace Dashboard
{
    /// <summary>
    /// Defines frame theme settings
    /// </summary>
    public class FrameTheme : ColorTableBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FrameTheme"/> class.
        /// </summary>
        /// <param name="ft">Fore Color</param>
        /// <param name="bt">Back Color</param>
        /// <param name="rc">Third base color</param>
        /// <param name="sc">Selected row color</param>
        /// <param name="selectedtextclr">Selection Text Color</param>
        public FrameTheme(Color ft, Color bt, Color rc, Color sc, Color selectedtextclr )
            : base(ft, bt, rc)
        {
            // sc is the selected row colour and selectedtextclr the selected row text colour. Both
            // hide the base BeginColor and MiddleColor.
            rowColor = sc;
            selectedTextColor = selectedtextclr;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FrameTheme"/> class.
        /// </summary>
        public FrameTheme()
        {
        }

        private Color rowColor;
        /// <summary>
        /// Gets or sets the color of the selected row
        /// </summary>
        public new Color BeginColor
        {
            get { return rowColor; }
            set { rowColor = value; }
        }

        private Color selectedTextColor;
        /// <summary>
        /// Gets or sets the foreground color of the selected row
        /// </summary>
        public new Color MiddleColor
        {
            get { return selectedTextColor; }
            set { selectedTextColor = value; }
        }

        /// <summary>
        /// Saves settings to the specified XmlWriter
        /// </summary>
        /// <param name="w">The XmlWriter to save settings to</param>
        /// <param name="ci">The culture</param>
        public override void WriteXml(XmlWriter w, CultureInfo ci)
        {
            base.WriteXml(w, ci);

            w.WriteStartElement(PayloadLoader.dyb());
            w.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Color.ToString());
            w.WriteString(ColorTableBase.FormatColor(rowColor));
            w.WriteEndElement();

            w.WriteStartElement(PayloadLoader.dyc());
            w.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Color.ToString());
            w.WriteString(ColorTableBase.FormatColor(selectedTextColor));
            w.WriteEndElement();
        }

        /// <summary>
        /// Load settings from the specified XmlNode
        /// </summary>
        /// <param name="pNode">The XmlNode</param>
        /// <param name="ci">The culture</param>
        public override void ReadXml(XmlNode pNode, CultureInfo ci)
        {
            base.ReadXml(pNode, ci);

            {
                XmlNode node = pNode[PayloadLoader.dyb()];
                // A missing element throws; there is no default.
                rowColor = ColorTableBase.ParseColor(node.InnerText);
            }

            {
                XmlNode node = pNode[PayloadLoader.dyc()];
                selectedTextColor = ColorTableBase.ParseColor(node.InnerText);
            }

        }

        public static readonly FrameTheme Light = new FrameTheme(
            ft: System.Drawing.Color.Black,
            bt: System.Drawing.SystemColors.Control,
            rc: System.Drawing.SystemColors.Control,
            sc: System.Drawing.Color.Maroon ,
            selectedtextclr: System.Drawing.Color.Navy
            );

        public static readonly FrameTheme Dark = new FrameTheme(
                                ft: System.Drawing.Color.Black,
                                bt: System.Drawing.Color.Gray,
                                rc: System.Drawing.Color.LightGray,
                                sc: System.Drawing.Color.Maroon ,
                                selectedtextclr: System.Drawing.Color.Navy
                             );
    }
}
