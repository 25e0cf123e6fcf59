/*
 * Grid column whose cells hold Color values and show each one as a thick horizontal line instead
 * of text. The cell paints its own background, using the selection colour when the cell is
 * selected, then the line, then the standard border. Each of these is drawn only when its part is
 * requested in paintParts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelmeBex.Controls
{
    public class DataGridColorViewColumn : DataGridViewColumn
    {
        public DataGridColorViewColumn() : base(new DataGridViewColorCell())
        {
        }
    }
    public class DataGridViewColorCell : DataGridViewTextBoxCell
    {
        public override Type ValueType => typeof(Color);

        /// <summary>
        /// New rows start red rather than empty, so a fresh row already paints a line.
        /// </summary>
        public override object DefaultNewRowValue => Color.Red;

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                using (var brush = new SolidBrush((cellState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected ? cellStyle.SelectionBackColor : cellStyle.BackColor))
                {
                    graphics.FillRectangle(brush, cellBounds);
                }
            }

            // The line needs both a Color value and a request for foreground content; the 4-pixel
            // pen width is fixed.
            if (value is Color color && (paintParts & DataGridViewPaintParts.ContentForeground) == DataGridViewPaintParts.ContentForeground)
            {
                // The line is drawn only when the value is a Color; a null value draws no line.
                using (var pen = new Pen(color, 4))
                {
                    // Integer halving happens before the conversion to float: Y 20 and height 25
                    // give 20 + 12 = 32.
                    float middle = cellBounds.Y + cellBounds.Height / 2;
                    // The line leaves a 10-pixel margin at each side of the cell.
                    graphics.DrawLine(pen, cellBounds.Left + 10f, middle, cellBounds.Right - 10f, middle);
                }
            }

            if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
            {
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }
        }
    }
}
