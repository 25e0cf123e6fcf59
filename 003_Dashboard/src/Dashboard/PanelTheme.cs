using System.Drawing;
using System.Globalization;
using System.Xml;
using WelmeBex.Utilities;

namespace Dashboard
{
    /// <summary>
    /// Defines theme settings for list views
    /// </summary>
    public class PanelTheme : ColorTableBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PanelTheme"/> class.
        /// </summary>
        /// <param name="ft">The ForeColor</param>
        /// <param name="bt">The BackColor</param>
        /// <param name="rt">The third base color</param>
        public PanelTheme(Color ft, Color bt, Color rt)
            : base(ft , bt , rt)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PanelTheme"/> class.
        /// </summary>
        public PanelTheme()
        {
        }

      
        public override void WriteXml(XmlWriter w, CultureInfo ci)
        {
            base.WriteXml(w, ci);
        }

        
        public override void ReadXml(XmlNode pNode, CultureInfo ci)
        {
            // A missing panel element is allowed: the light defaults are copied.
            if (pNode != null)
            {
                base.ReadXml(pNode, ci);
            }
            else
            {
                beginColor = Light.beginColor;
                middleColor = Light.middleColor;
                endColor = Light.endColor;
            }
        }

        public static readonly PanelTheme Light = new PanelTheme
        (
            ft: System.Drawing.Color.Black,
            bt: System.Drawing.SystemColors.Control,
            rt: System.Drawing.SystemColors.Control
          
        );

        public static readonly PanelTheme Dark = new PanelTheme(
             ft: System.Drawing.Color.WhiteSmoke,
             bt: System.Drawing.Color.Gray,
             rt: System.Drawing.Color.Gray
        );
    }
}
