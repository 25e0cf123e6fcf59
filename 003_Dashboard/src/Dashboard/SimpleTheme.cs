using System.Drawing;

namespace Dashboard {
   public class SimpleTheme : ColorTableBase {
      /// <summary>
      /// Initializes a new instance of the <see cref="SimpleTheme"/> class.
      /// </summary>
      /// <param name="fgc">The ForeColor</param>
      /// <param name="bgc">The BackColor</param>
      /// <param name="fbc">The FormBorderColor</param>
      public SimpleTheme( Color fgc, Color bgc, Color fbc ) : base( fgc, bgc, fbc ) {
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="SimpleTheme"/> class.
      /// </summary>
      public SimpleTheme() {
      }
   }
}
