/*
 * Dialog for editing the polling query codes of one serial device as a grid, with one row per code
 * slot. The constructor copies the caller's codes into the form's own list. InitForm then builds
 * the grid: a read-only zone-number column plus either 145 two-character hex byte columns or one
 * ASCII text column, chosen by the device's protocol, and fills it from the copied codes. Pasting
 * clipboard text writes tab- and CRLF-separated values into the grid, starting at the top-left
 * selected cell. On OK the list is rebuilt from the non-empty rows, and the caller reads it back
 * through GetResult after the dialog closes.
 */
namespace be.cyladex.nbtbase.albenor.albenor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Text;
    using System.Windows.Forms;

    using be.cyladex.irtable.irtable;
    using be.cyladex.irtable.irtable.serialtype;
    using System.Resources;

    using be.cyladex.nbtbase.usercontrols;
    using be.cyladex.nbtbase.albenor.albenor.classes;

    public partial class FrmPollingCodes : Form
    {
        #region Constructors and Destructors

        /// <summary>
        /// Device whose protocol flags decide the grid layout and how cell text becomes bytes, and
        /// whose code count sets the number of rows.
        /// </summary>
        private SerialTypeAV mDevice;

        /// <summary>
        /// Row count taken from the device in InitForm; OK reads exactly this many grid rows, so it
        /// must match the rows added to the grid.
        /// </summary>
        private int RowsNr;
        /// <summary>
        /// Working list owned by the form; after Cancel it still holds the entries copied in the
        /// constructor.
        /// </summary>
        private List<SerialCode> mSerialQueryCodeList = new List<SerialCode>();
        private readonly ASCIIEncoding ascii = new ASCIIEncoding();

        /// <summary>
        /// Becomes part of each code's identifier on OK, e.g. 3 gives "QUERY3".
        /// </summary>
        private int mQueryID;
        private ResourceManager RmText;

        public FrmPollingCodes(List<SerialCode> SerialQueryCodeList, SerialTypeAV Device, int QueryID)
        {
            this.InitializeComponent();
            // Must be created before InitForm, which reads the column header texts from it.
            RmText = new ResourceManager("be.cyladex.prosoft.albenor.resources.ReceiveCodes", typeof(be.cyladex.prosoft.albenor.resources.ReceiveCodes).Assembly);
            this.AcceptButton = this.pnlOKCancel.OKButton;
            this.pnlOKCancel.OKButton.Click += this.OKButton_Click;
            this.CancelButton = this.pnlOKCancel.CancelButton;
            this.pnlOKCancel.CancelButton.Click += this.CancelButton_Click;
            this.mDevice = Device;

            // Each entry's Clone() result goes into the form's own list, so the Clear on OK
            // empties only this list and not the caller's.
            for (int i = 0; i < SerialQueryCodeList.Count; i++)
            {
                this.mSerialQueryCodeList.Add(SerialQueryCodeList[i].Clone());
            }

            this.mQueryID = QueryID;
            // Runs last because it needs mDevice and the copied list set above.
            this.InitForm();
        }

        #endregion

        #region Methods

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void dtgv_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert)
                {
                    Clipboard.SetData("ttSerialCode", this.dgvRequestCodes);
                }
            }

            // Ctrl+V or Shift+Insert pastes text: rows are split on CRLF, cells on tabs.
            if ((e.Control && e.KeyCode == Keys.V) || (e.Shift && e.KeyCode == Keys.Insert))
            {
                string sClipBoard = "";
                if (Clipboard.ContainsText())
                {
                    sClipBoard = Clipboard.GetText(TextDataFormat.Text);
                }

                string[] rows = sClipBoard.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                int r = -1;
                int c = -1;
                // Finds the smallest row index and the smallest column index among the selected
                // cells; pasting starts there even when the selection is not one rectangle.
                foreach (DataGridViewCell currCell in this.dgvRequestCodes.SelectedCells)
                {
                    if (currCell.RowIndex < r || r == -1)
                    {
                        r = currCell.RowIndex;
                    }

                    if (currCell.ColumnIndex < c || c == -1)
                    {
                        c = currCell.ColumnIndex;
                    }
                }

                // A trailing CRLF leaves an empty last entry, which is skipped. Example: with the
                // top-left selection at row 2, column 1, the text "a\tb\r\nc\r\n" splits into
                // "a\tb", "c" and ""; row 2 gets "a" in column 1 and "b" in column 2, and row 3
                // gets "c" in column 1.
                for (int i = 0; i < rows.Length - (rows[rows.Length - 1] == "" ? 1 : 0); i++)
                {
                    string[] cells = rows[i].Split('\t');
                    try
                    {
                        for (int col = 0; col < cells.Length; col++)
                        {
                            try
                            {
                                // Indexing past the grid's rows or columns throws and is caught
                                // below, so text beyond the grid edge is dropped cell by cell.
                                var cell = this.dgvRequestCodes.Rows[r + i].Cells[c + col];
                                // Column 0 holds the read-only zone number and is never
                                // overwritten by a paste.
                                if (cell != null && cell.ColumnIndex != 0)
                                {
                                    cell.Value = cells[col];
                                }
                            }
                            catch (Exception)
                            {
                                //ignore wrong rownumber
                            }
                        }
                    }
                    catch (Exception)
                    {
                        //ignore wrong cellnumber
                    }
                }
            }
        }

        /// <summary>
        /// After OK this is the rebuilt list; after Cancel it is the constructor's copies.
        /// </summary>
        public List<SerialCode> GetResult()
        {
            return this.mSerialQueryCodeList;
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            this.pnlOKCancel.OKButton.Focus();
            // A blank or whitespace-only name stops the save with a message and keeps the dialog
            // open.
            if (this.txtSerialCodeName.Text.Trim().Equals(""))
            {
                TTMessageBox.Show(this.RmText.GetString("MsbText4"));
                return;
            }

            this.DialogResult = DialogResult.OK;
            // Old entries are discarded and only rows with a value in column 1 come back, so
            // clearing a row's first code cell deletes that code.
            this.mSerialQueryCodeList.Clear();

            for (int i = 0; i < this.RowsNr; i++)
            {
                if (this.dgvRequestCodes.Rows[i].Cells[1].Value!=null)
                {
                    // Row index i becomes the 1-based number shown in the zone column, e.g. the
                    // first row gives "1".
                    var sc = new SerialCode("QUERY" + this.mQueryID, this.txtSerialCodeName.Text, "AMP", (i + 1).ToString());
                    sc.AddSerialCodePart(this.mDevice.SerialOutputType, "SND", 1, null, true);

                    if (this.mDevice.IsAsciiProtocol)
                    {
                        // For ASCII devices, the text in column 1 is stored as its ASCII bytes.
                        sc.SetCodeBytesForSerialCodePart(1, this.ascii.GetBytes(this.dgvRequestCodes.Rows[i].Cells[1].Value.ToString()));
                    }
                    else
                    {
                        var postBytes = new List<byte>();
                        // Hex bytes are read left to right and reading stops at the first empty
                        // cell or at text HexStringToByte rejects. For example, with cells 1 and 2
                        // filled and cell 3 empty, two bytes are stored and any later cells are
                        // ignored.
                        for (int j = 1; j < this.dgvRequestCodes.Columns.Count; j++)
                        {
                            try
                            {
                                if (this.dgvRequestCodes.Rows[i].Cells[j].Value != null)
                                {
                                    postBytes.Add(HexCodec.HexStringToByte(this.dgvRequestCodes.Rows[i].Cells[j].Value.ToString()));
                                }
                                else
                                {
                                    break;
                                }
                            }
                            catch (Exception)
                            {
                                break;
                            }
                        }

                        sc.SetCodeBytesForSerialCodePart(1, postBytes.ToArray());
                    }

                    this.mSerialQueryCodeList.Add(sc);
                }
            }

            // DialogResult is already OK here, so ShowDialog returns OK after Close.
            this.Close();
        }

        /// <summary>
        /// Builds the grid's columns and rows and loads the working list into them; an exception
        /// anywhere inside ends the setup at that point.
        /// </summary>
        private void InitForm()
        {
            try
            {
                // The dialog's name is taken from the first code only.
                if (this.mSerialQueryCodeList.Count != 0 && this.mSerialQueryCodeList[0].DispName != "")
                {
                    this.txtSerialCodeName.Text = this.mSerialQueryCodeList[0].DispName;
                }

                // The number of rows follows the device's code count, not the number of existing
                // codes.
                this.RowsNr = this.mDevice.GetCodeCountForPollingCode();

                // Columns are rebuilt in full because the choice between hex and ASCII columns
                // depends on the device.
                this.dgvRequestCodes.Rows.Clear();
                this.dgvRequestCodes.Columns.Clear();

                // Zone column
                var clmnZone = new DataGridViewColumn();
                var cellZone = new DataGridViewTextBoxCell();
                clmnZone.CellTemplate = cellZone;
                clmnZone.HeaderText = this.RmText.GetString("ZoneNr");
                clmnZone.ReadOnly = true;
                clmnZone.Name = "ClmnID";
                clmnZone.Visible = true;
                clmnZone.Width = 100;

                this.dgvRequestCodes.Columns.Add(clmnZone);
                // Rows are added once the zone column exists; the code columns added afterwards
                // extend these rows.
                this.dgvRequestCodes.Rows.Add(this.RowsNr);

                if (this.mDevice.IsHexProtocol)
                {
                    // Max number of code boxes
                    for (int i = 0; i < 145; i++)
                    {
                        var tbClmn = new DataGridViewTextBoxColumn();
                        tbClmn.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        tbClmn.FillWeight = 100.0F;
                        // Two characters per cell hold one hex byte.
                        tbClmn.MaxInputLength = 2;
                        tbClmn.SortMode = DataGridViewColumnSortMode.NotSortable;

                        tbClmn.HeaderText = (i + 1).ToString();
                        tbClmn.Name = "Clmn" + this.dgvRequestCodes.ColumnCount;
                        tbClmn.Width = 30;
                        this.dgvRequestCodes.Columns.Add(tbClmn);
                    }
                }
                else
                {
                    var tbClmn = new DataGridViewColumn();
                    var tbCell = new DataGridViewTextBoxCell();
                    tbClmn.CellTemplate = tbCell;
                    tbClmn.HeaderText = this.RmText.GetString("AsciiCode");
                    tbClmn.Name = "ClmnAscii";
                    tbClmn.Visible = true;
                    tbClmn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                    this.dgvRequestCodes.Columns.Add(tbClmn);
                }

                for (int i = 0; i < this.RowsNr; i++)
                {
                    this.dgvRequestCodes.Rows[i].Cells[0].Value = (i + 1).ToString();
                }

                if (this.mDevice.IsHexProtocol)
                {
                    // Code i goes into row i and its byte j into column j+1; a code with more
                    // bytes than there are columns, or more codes than rows, throws and ends the
                    // loading.
                    for (int i = 0; i < this.mSerialQueryCodeList.Count; i++)
                    {
                        byte[] part = this.mSerialQueryCodeList[i].GetBytesForSerialCodePart(1);

                        for (int j = 0; j < part.Length; j++)
                        {
                            this.dgvRequestCodes.Rows[i].Cells[j + 1].Value = HexCodec.ByteToHexString(part[j]);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < this.mSerialQueryCodeList.Count; i++)
                    {
                        // ASCII codes are decoded back to text into the single code column.
                        this.dgvRequestCodes.Rows[i].Cells[1].Value = this.ascii.GetString(this.mSerialQueryCodeList[i].GetBytesForSerialCodePart(1));
                    }
                }

                this.dgvRequestCodes.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
