using System.Drawing;
using System.Globalization;
using System.Xml;
using WelmeBex.Utilities;
using App;

namespace Dashboard {
    /// <summary>
    /// Defines theme settings for data grid controls
    /// </summary>
    public class GridTheme : ColorTableBase {
        /// <summary>
        /// Initializes a new instance of the <see cref="GridTheme"/> class.
        /// </summary>
        /// <param name="fgc">The ForeColor</param>
        /// <param name="bgc">The BackColor</param>
        /// <param name="fbc">The third base color</param>
        /// <param name="bc">The fill color</param>
        public GridTheme( Color fgc, Color bgc, Color fbc, Color bc ) : base( fgc, bgc, fbc ) {
            // The fill colour hides the base BeginColor, so ApplyToGrid reads the base fore colour
            // and this fill colour separately.
            fillColor = bc;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GridTheme"/> class.
        /// </summary>
        public GridTheme() {
            // Reads Light, so it relies on Light already being set. During Light's own
            // construction this value is replaced by the explicit bc argument.
            fillColor = Light.BeginColor;
        }

        private Color fillColor;

        /// <summary>
        /// Retrieves the fill color
        /// </summary>
        public new Color BeginColor => fillColor;

       

        /// <summary>
        /// Saves theme settings to the specified XmlWriter
        /// </summary>
        /// <param name="w">The XmlWriter</param>
        /// <param name="ci">The culture</param>
        public override void WriteXml(XmlWriter w, CultureInfo ci) {
            base.WriteXml(w, ci);

            // - Fill Color -
            w.WriteStartElement( PayloadLoader.dxw() );
            w.WriteAttributeString( PayloadLoader.dxp(), ThemeScope.Color.ToString() );
            w.WriteString( ColorTableBase.FormatColor(fillColor));
            w.WriteEndElement();
        }

        /// <summary>
        /// Loads theme settings from the specified XmlNode
        /// </summary>
        /// <param name="pNode">The XmlNode</param>
        /// <param name="ci">The culture</param>
        public override void ReadXml( XmlNode pNode, CultureInfo ci ) {
            base.ReadXml( pNode, ci );

            // Files without a fill colour take the light default. The rows then also get the third
            // base colour as their middle colour.
            if ( pNode[PayloadLoader.dxw()] != null ) {
                fillColor = ColorTableBase.ParseColor( pNode[PayloadLoader.dxw()].InnerText );
            }
            else {
                fillColor = Light.BeginColor;
                // EndColor is not hidden in this class, so this copies the base third colour into
                // the base middle colour.
                middleColor = EndColor;
            }
        }

        public static readonly GridTheme Light = new GridTheme
        (
            fgc: System.Drawing.Color.Black ,
            bgc: System.Drawing.Color.White,
            fbc: System.Drawing.Color.WhiteSmoke,
            bc: System.Drawing.Color.Gainsboro
        );

        public static readonly GridTheme Dark = new GridTheme
        (
            fgc: System.Drawing.Color.WhiteSmoke,
            bgc: System.Drawing.Color.DimGray,
            fbc: System.Drawing.Color.DimGray,
            bc: System.Drawing.Color.DimGray
        );
    }
}
