using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms.Controls
{
    /// <summary>
    /// Grid cell that draws a whole-number value as a progress bar with its percentage, from 0 to
    /// 100, and any other value as plain text (for example "Waiting" or "Ready").
    /// </summary>
    public class DataGridViewProgressCell : DataGridViewImageCell
    {
        public DataGridViewProgressCell()
        {
            ValueType = typeof(object);
        }

        // The value is drawn in Paint, so no image is produced for it.
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            return null;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, null, errorText, cellStyle,
                advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);

            Rectangle inner = new Rectangle(cellBounds.X + 2, cellBounds.Y + 2, cellBounds.Width - 5, cellBounds.Height - 5);
            string text = value == null ? "" : value.ToString();
            if (value is int percentage)
            {
                percentage = Math.Max(0, Math.Min(100, percentage));
                using (var brush = new SolidBrush(Color.FromArgb(6, 176, 37)))
                {
                    graphics.FillRectangle(brush, inner.X, inner.Y, inner.Width * percentage / 100, inner.Height);
                }
                graphics.DrawRectangle(Pens.Gray, inner);
                text = percentage + "%";
            }
            TextRenderer.DrawText(graphics, text, cellStyle.Font, inner, cellStyle.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
