/*
 * Draws an int cell value as a progress bar. The column uses DataGridViewProgressCell as its
 * template. The cell's Paint lets the base text cell draw the background and borders without text,
 * then paints the bar and a percentage label over them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace eLibrary.Display_Modules
{
    /// <summary>
    /// A grid column that shows its whole-number value (0 to 100) as a progress bar.
    /// </summary>
    public class DataGridViewProgressColumn : DataGridViewColumn
    {
        public DataGridViewProgressColumn()
            : base(new DataGridViewProgressCell())
        {
        }
    }

    public class DataGridViewProgressCell : DataGridViewTextBoxCell
    {
        public override Type ValueType
        {
            // Declares int as the cell's value type; in Paint, any value that is not an int is
            // drawn as 0%.
            get { return typeof(int); }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Values are clamped: -5 is drawn as 0 and 150 as 100.
            int percent = (value is int) ? Math.Max(0, Math.Min(100, (int)value)) : 0;
            // ContentForeground is removed and an empty formatted value is passed, so the base
            // cell draws no text under the bar.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, string.Empty, errorText,
                cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);

            // The bar is inset 3 pixels on each side. In a cell 107 pixels wide the bar is 100
            // wide, so 45 percent fills 45 pixels.
            Rectangle bar = new Rectangle(cellBounds.X + 3, cellBounds.Y + 3, cellBounds.Width - 7, cellBounds.Height - 7);
            // A cell too small for the inset bar keeps only the base painting.
            if (bar.Width <= 0 || bar.Height <= 0)
                return;
            graphics.FillRectangle(Brushes.White, bar);
            graphics.FillRectangle(Brushes.LimeGreen, bar.X, bar.Y, bar.Width * percent / 100, bar.Height);
            graphics.DrawRectangle(Pens.Gray, bar);
            TextRenderer.DrawText(graphics, percent + "%", cellStyle.Font, bar, Color.Black,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
