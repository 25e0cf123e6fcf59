using System.Globalization;
using System.Xml;
using App;

namespace Dashboard {
   /// <summary>
   /// A complete named skin. The hiding properties BeginColor, MiddleColor and EndColor return the
   /// name, the control theme and the gauge theme, not colours. Code that reads through
   /// ColorTableBase still sees the three base colours.
   /// </summary>
   public class Skin : ColorTableBase {
      /// <summary>
      /// Initializes a new instance of the <see cref="Skin"/> class.
      /// </summary>
      /// <param name="name">The name</param>
      /// <param name="foreColor">The ForeColor</param>
      /// <param name="backColor">The BackColor</param>
      /// <param name="formBorderColor">The FormBorderColor</param>
      /// <param name="controlTheme">The ControlTheme</param>
      /// <param name="graphTheme">The GaugeTheme</param>
      /// <param name="gridTheme">The FrameTheme</param>
      /// <param name="powerBarTheme">The PowerBarTheme</param>
      /// <param name="sliderTheme">The GridTheme</param>
      /// <param name="tabBarTheme">The ButtonColorTheme</param>
      /// <param name="toolStripTheme">The ToolStripTheme</param>
      /// <param name="valueBarTheme">The PanelTheme</param>
      public Skin(string name, System.Drawing.Color foreColor, System.Drawing.Color backColor, System.Drawing.Color formBorderColor,
            ControlTheme controlTheme, GaugeTheme graphTheme, FrameTheme gridTheme, PowerBarTheme powerBarTheme, GridTheme sliderTheme, ButtonColorTheme tabBarTheme,
            ToolStripColorTable toolStripTheme, PanelTheme valueBarTheme) : base(foreColor, backColor, formBorderColor) {
         // The parameter names do not match the types: gridTheme is the FrameTheme, sliderTheme
         // the GridTheme, tabBarTheme the buttons and valueBarTheme the panel.
         this.name = name;
         this.controlTheme = controlTheme;
         this.gaugeTheme = graphTheme;
         this.frameTheme = gridTheme;
         this.powerBarTheme = powerBarTheme;
         this.gridTheme = sliderTheme;
         this.buttonTheme = tabBarTheme;
         this.toolStripTheme = toolStripTheme;
         this.panelTheme = valueBarTheme;
      }

      private string name;
      /// <summary>
      /// Retrieves the name of this skin
      /// </summary>
      public new string BeginColor => this.name;
      private ControlTheme controlTheme;
      /// <summary>
      /// Retrieves the theme settings for "normal" controls
      /// </summary>
      public new ControlTheme MiddleColor => controlTheme;
      private GaugeTheme gaugeTheme;
      /// <summary>
      /// Retrieves the theme settings for gauge controls
      /// </summary>
      public new GaugeTheme EndColor => gaugeTheme;
      private FrameTheme frameTheme;
      /// <summary>
      /// Retrieves the frame theme settings
      /// </summary>
      public FrameTheme Frame => frameTheme;
      private PowerBarTheme powerBarTheme;
      /// <summary>
      /// Retrieves the theme settings for PowerBars
      /// </summary>
      public PowerBarTheme PowerBar => powerBarTheme;
      private GridTheme gridTheme;
      /// <summary>
      /// Retrieves the theme settings for data grid controls
      /// </summary>
      public GridTheme Grid => gridTheme;
      private PanelTheme panelTheme;
      /// <summary>
      /// Retrieves the theme settings for list views
      /// </summary>
      public PanelTheme Panel => panelTheme;
      private ButtonColorTheme buttonTheme;
      /// <summary>
      /// Retrieves the theme settings for buttons
      /// </summary>
      public ButtonColorTheme Button => buttonTheme;
      private ToolStripColorTable toolStripTheme;
      /// <summary>
      /// Retrieves the theme settings for toolstrip controls
      /// </summary>
      public ToolStripColorTable ToolStrip => toolStripTheme;

      /// <summary>
      /// Saves the settings of this skin to the specified XmlWriter
      /// </summary>
      public override void WriteXml(XmlWriter w, CultureInfo ci) {
         w.WriteStartElement( PayloadLoader.dcx() );
         w.WriteString( this.name );
         w.WriteEndElement();

         // The base colours are written between the name and the component elements. FromXml reads
         // the elements by name, so their order is not significant.
         base.WriteXml(w, ci);

         w.WriteStartElement( PayloadLoader.dyh() );
         w.WriteAttributeString( PayloadLoader.dxp(), ThemeScope.Control.ToString() );
         controlTheme.WriteXml(w, ci);
         w.WriteEndElement();

         w.WriteStartElement( PayloadLoader.dyi() );
         w.WriteAttributeString( PayloadLoader.dxp(), ThemeScope.Control.ToString() );
         gaugeTheme.WriteXml(w, ci);
         w.WriteEndElement();

         w.WriteStartElement( PayloadLoader.dyj() );
         w.WriteAttributeString( PayloadLoader.dxp(), ThemeScope.Control.ToString() );
         frameTheme.WriteXml(w, ci);
         w.WriteEndElement();

         w.WriteStartElement( PayloadLoader.dyk() );
         w.WriteAttributeString( PayloadLoader.dxp(), ThemeScope.Control.ToString() );
         powerBarTheme.WriteXml(w, ci);
         w.WriteEndElement();

         w.WriteStartElement( PayloadLoader.dyl() );
         w.WriteAttributeString( PayloadLoader.dxp(), ThemeScope.Control.ToString() );
         gridTheme.WriteXml(w, ci);
         w.WriteEndElement();

         w.WriteStartElement( PayloadLoader.dym() );
         w.WriteAttributeString( PayloadLoader.dxp(), ThemeScope.Control.ToString() );
         // ButtonColorTheme does not derive from ColorTableBase, so it uses its own writer.
         buttonTheme.WriteTo(w, ci);
         w.WriteEndElement();

         w.WriteStartElement( PayloadLoader.dyn() );
         w.WriteAttributeString( PayloadLoader.dxp(), ThemeScope.Control.ToString() );
         toolStripTheme.WriteXml(w, ci);
         w.WriteEndElement();

         w.WriteStartElement( PayloadLoader.dyo() );
         w.WriteAttributeString( PayloadLoader.dxp(), ThemeScope.Control.ToString() );
         panelTheme.WriteXml(w, ci);
         w.WriteEndElement();
      }

      /// <summary>
      /// Loads the skin settings from the specified XML node
      /// </summary>
      /// <param name="node">The XML node</param>
      /// <param name="ci">The culture</param>
      public static Skin FromXml(XmlNode node, CultureInfo ci) {
         // name
         string name = node[PayloadLoader.dcx()].InnerText;

         // basic
         ControlTheme basicTheme = new ControlTheme();
         // Reading a missing component element throws, except for the panel element, which falls
         // back to the light panel colours.
         basicTheme.ReadXml( node[PayloadLoader.dyh()], ci );

         // gauge
         GaugeTheme graphTheme = new GaugeTheme();
         graphTheme.ReadXml( node[PayloadLoader.dyi()], ci );

         // frame
         FrameTheme gridTheme = new FrameTheme();
         gridTheme.ReadXml( node[PayloadLoader.dyj()], ci );

         // powerbar
         PowerBarTheme powerBarTheme = new PowerBarTheme();
         powerBarTheme.ReadXml( node[PayloadLoader.dyk()], ci );

         // grid
         GridTheme sliderTheme = new GridTheme();
         sliderTheme.ReadXml( node[PayloadLoader.dyl()], ci );

         // buttons
         ButtonColorTheme tabBarTheme = ButtonColorTheme.Read( node[PayloadLoader.dym()], ci );

         // tool strip
         ToolStripColorTable toolStripTheme = ToolStripColorTable.ReadXml( node[PayloadLoader.dyn()], ci );

         // panel
         PanelTheme valueBarTheme = new PanelTheme();
         valueBarTheme.ReadXml( node[PayloadLoader.dyo()], ci );

         // These base colours are only placeholders. ReadXml on the next line replaces them with
         // the values stored in the file.
         Skin res = new Skin( name: name,
                                  foreColor: System.Drawing.Color.Black,
                                  backColor: System.Drawing.Color.FromArgb( 255, 180, 180, 180 ),
                                  formBorderColor: System.Drawing.Color.FromArgb( 255, 135, 135, 135 ),
                                  controlTheme: basicTheme,
                                  graphTheme: graphTheme,
                                  gridTheme: gridTheme,
                                  powerBarTheme: powerBarTheme,
                                  sliderTheme: sliderTheme,
                                  tabBarTheme: tabBarTheme,
                                  toolStripTheme: toolStripTheme,
                                  valueBarTheme: valueBarTheme
                                  );
         // This reads the base colours from the root node that also holds the component elements.
         res.ReadXml( node, ci );

         return res;
      }
   }
}
