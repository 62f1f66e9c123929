/*
 * A DataGridView text column whose cells, when copied as plain text, put the row's IR code bytes
 * on the clipboard as a "TT_IRCODE:" list instead of the cell text. Any other format, a row
 * without a matching code, or any exception falls back to the normal cell content.
 */
using System;
using System.Windows.Forms;

using be.cyladex.irtable.irtable;

namespace be.cyladex.nbtbase.albenor.albenor.classes
{
    class DataGridViewIRCodeCell : DataGridViewTextBoxCell
    {
        protected override object GetClipboardContent(int rowIndex, bool firstCell, bool lastCell, bool inFirstRow, bool inLastRow, string format)
        {
            try
            {
                if(format == DataFormats.Text)
                {
                    // The row Tag holds the SerialCode and the row header Tag holds the code
                    // number as an int. For bytes 10 and 255 the result is "TT_IRCODE:10;255;",
                    // written in decimal with a semicolon after each byte.
                    var serialCode = (SerialCode)this.DataGridView.Rows[rowIndex].Tag;
                    int nr = (int)DataGridView.Rows[rowIndex].HeaderCell.Tag;
                    if(serialCode != null && serialCode.HasCodeForNr(nr))
                    {
                        var bytes = serialCode.GetCodeForNr(nr).GetCodeBytes();
                        string hexList = "TT_IRCODE:";
                        foreach(byte b in bytes)
                        {
                            hexList += $"{b};";
                        }
                        return hexList;
                    }
                }
            }
            catch(Exception) { }

            return base.GetClipboardContent(rowIndex, firstCell, lastCell, inFirstRow, inLastRow, format);
        }
    }

    class DataGridViewIrCodeColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewIrCodeColumn() : base()
        {
            // Setting the template makes every cell this column creates a DataGridViewIRCodeCell,
            // which is what enables the clipboard format.
            this.CellTemplate = new DataGridViewIRCodeCell();         
        }
    }
}
