/*
 * Keeps a checkbox cell checked once it is on, and paints it as a centred radio button glyph
 * instead of a check box. OnContentClick turns a click on a checked cell into a reassignment of
 * true, so the base toggle only runs while the cell is off. Paint draws the border, background and
 * focus rectangle itself and then the glyph. The glyph is checked or unchecked according to the
 * formatted value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.userControls
{
    public class DataGridViewRadioButtonCell : DataGridViewCheckBoxCell, IDataGridViewEditingCell
    {
        /// <summary>
        /// Pixels trimmed from every side of the content area after the focus rectangle is drawn,
        /// so the glyph is placed inside that rectangle rather than on it.
        /// </summary>
        const byte DATAGRIDVIEWCHECKBOXCELL_margin = 2;

        public DataGridViewRadioButtonCell()
            : base()
        {
        }

        /// <summary>
        /// A value that is not a bool, such as null, counts as unchecked. A checked cell gets
        /// true reassigned instead of toggling.
        /// </summary>
        protected override void OnContentClick(DataGridViewCellEventArgs e)
        {
            //Avoid unchecking the radiobutton
            if (this.Value is bool && (bool)this.Value == true)
            {
                this.Value = true;
            }
            else
            {
                base.OnContentClick(e);
            }
        }


        protected override void Paint(Graphics g, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, Object value, Object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if ((paintParts & DataGridViewPaintParts.Border) != 0)
                this.PaintBorder(g, clipBounds, cellBounds, cellStyle, advancedBorderStyle);

            // The border widths are removed before anything else so the background fill and the
            // glyph stay inside the painted border.
            Rectangle borderWidths = this.BorderWidths(advancedBorderStyle);
            Rectangle valBounds = cellBounds;
            valBounds.Offset(borderWidths.X, borderWidths.Y);
            valBounds.Width -= borderWidths.Right;
            valBounds.Height -= borderWidths.Bottom;
            bool isSelected = (elementState & DataGridViewElementStates.Selected) != 0;

            // This reads the owning grid, so the cell must belong to a grid before it is painted;
            // the address is compared at the focus step to decide whether this cell is current.
            Point ptCurrentCell = DataGridView.CurrentCellAddress;

            ButtonState state;
            // Any CheckState other than Unchecked, including Indeterminate, draws as checked; null
            // or any other type draws as unchecked.
            if (formattedValue != null && formattedValue is CheckState)
            {
                state = ((CheckState)formattedValue == CheckState.Unchecked) ? ButtonState.Normal : ButtonState.Checked;
            }
            else if (formattedValue != null && formattedValue is bool)
            {
                if ((bool)formattedValue == true)
                {
                    state = ButtonState.Checked;
                }
                else
                {
                    state = ButtonState.Normal;
                }
            }
            else
            {
                state = ButtonState.Normal;
            }

            SolidBrush cellBrush;

            if (((int)paintParts & (int)DataGridViewPaintParts.SelectionBackground) != 0 && isSelected)
                cellBrush = new SolidBrush(cellStyle.SelectionBackColor);
            else
                cellBrush = new SolidBrush(cellStyle.BackColor);

            if (((int)paintParts & (int)DataGridViewPaintParts.Background) != 0)
            {
                // The background is filled only for a fully opaque colour (alpha 255); a
                // translucent back colour leaves the area unfilled.
                if (cellBrush.Color.A == 255)
                {
                    g.FillRectangle(cellBrush, valBounds);
                }
            }

            // Padding is removed before the focus rectangle is drawn, so the focus outline sits
            // inside the padding.
            if (cellStyle.Padding != Padding.Empty)
            {
                valBounds.Offset(cellStyle.Padding.Left, cellStyle.Padding.Top);
                valBounds.Width -= cellStyle.Padding.Horizontal;
                valBounds.Height -= cellStyle.Padding.Vertical;
            }

            if (((int)paintParts & (int)DataGridViewPaintParts.Focus) != 0 && DataGridView.Focused && ptCurrentCell.X == ColumnIndex && ptCurrentCell.Y == rowIndex)
                ControlPaint.DrawFocusRectangle(g, valBounds, Color.Empty, cellBrush.Color);

            cellBrush.Dispose();
            valBounds.Inflate(-DATAGRIDVIEWCHECKBOXCELL_margin, -DATAGRIDVIEWCHECKBOXCELL_margin);

            // The glyph size follows the system 3D border width, e.g. a width of 2 gives a 13×13
            // glyph.
            Size radioButtonSize = new Size(SystemInformation.Border3DSize.Width * 2 + 9,
                SystemInformation.Border3DSize.Width * 2 + 9); //scalable for display size > 100%

            // If the trimmed area is smaller than the glyph, nothing is drawn. Otherwise the glyph
            // is centred, e.g. a 40-pixel-wide area and a 13-pixel glyph give x = Left + 27/2 =
            // Left + 13.
            if (valBounds.Width >= radioButtonSize.Width && valBounds.Height >= radioButtonSize.Height)
            {
                int x = 0, y = 0;
                x = valBounds.Left + (valBounds.Width - radioButtonSize.Width) / 2;
                y = valBounds.Top + (valBounds.Height - radioButtonSize.Height) / 2;

                // The glyph is drawn only for System or Standard flat style; Flat and Popup styles
                // paint no content here.
                if (FlatStyle == FlatStyle.System || FlatStyle == FlatStyle.Standard)
                {
                    if (((int)paintParts & (int)DataGridViewPaintParts.ContentForeground) != 0)
                    {
                        ControlPaint.DrawRadioButton(g, x, y, radioButtonSize.Width, radioButtonSize.Height, state);
                    }
                }
            }
        }
    }
}
