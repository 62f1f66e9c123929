/*
 * Lets the user type a sample received code, shows it in a one-row grid with one column per
 * character, and marks each cell as fixed ID (Tag 2, FIXIDColor) or variable (Tag 1, VARColor)
 * through a right-click menu, two colour panels, the Delete key and the grid's Leave handler.
 * Leaving the text box runs the part interpreters as a preview with MakeVariables false. Closing
 * with OK checks the code name, runs them again with MakeVariables true plus the signature part,
 * and asks for confirmation when VariablesCreated was set. It then adds the parts to mRcvCode,
 * which GetResult returns. The CancelEvent flag and the cell Tags are the state these handlers
 * share.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.albenor.albenor.classes;
using be.cyladex.nbtbase.albenor.exceptions;
using be.cyladex.nbtbase.usercontrols;

namespace be.cyladex.nbtbase.albenor.albenor
{
    public partial class FrmRcvCodeDetails : Form
    {
        /// <summary>
        /// Interpretes the textbox line of the given part and creates a receivecodepart with the given parameters
        /// </summary>
        /// <param name="partID"></param>
        /// <param name="delim"></param>
        /// <param name="beginDelim"></param>
        /// <param name="endDelim"></param>
        /// <param name="posSkip"></param>
        /// <param name="startpos"></param>
        /// <returns></returns>
        private ReceiveCodePart InterpreteLinePart(int protocol, string partID, string delim, byte[] beginDelim, string delimSkip, byte[] endDelim, string posSkip, string maxLenght, string startpos, string exact, bool MakeVariables)
        {
            // Any exception thrown inside is swallowed, and the method returns null, just as it
            // does for unsupported input.
            try
            {
                RemoveHighlights();
                // Protocol 0 produces no part at all.
                if (protocol == 0)
                {
                    return null;
                }
                // Stays null for non-RS232 carriers and for protocol values other than 2 and 4, so
                // those cases return null.
                ReceiveCodePart rcRet = null;
                if (mDevice.CarrierType == CarrierType.RS232)
                {
                    if (protocol == 2)
                    {
                        // Delimiter mode needs a non-empty delim string, and it reads only the
                        // first byte of beginDelim and endDelim, so each array must hold at least
                        // one element.
                        if (delim == "")
                        {
                            return null;
                        }
                        byte[] rcvcode = CreateCodeBytesWithDelimInfo(DELIMITER_BYTES_CNT, beginDelim[0], delimSkip, endDelim[0], 1, 0, posSkip, maxLenght);
                        // In delimiter mode the coding slot gets CODING_DELIM_IP, while position
                        // mode below passes startpos in that same argument.
                        rcRet = new ReceiveCodePart(partID, txbSerialCodeName.Text, mDevice.mProtocolAsString, "0", "INDEX", CODING_DELIM_IP, "0", "0", "0", "0", rcvcode.Length, rcvcode);
                        ShowCharsHighlightedForDelim(rcvcode, MakeVariables);
                    }
                    else if (protocol == 4)
                    {
                        if (startpos.Length == 0)
                        {
                            return null;
                        }
                        // Position mode keeps a zero-filled array of DELIMITER_BYTES_CNT bytes;
                        // the position information travels in the startpos string instead.
                        byte[] rcvcode = new byte[DELIMITER_BYTES_CNT];
                        rcRet = new ReceiveCodePart(partID, txbSerialCodeName.Text, mDevice.mProtocolAsString, "0", "INDEX", startpos, "0", "0", "0", "0", rcvcode.Length, rcvcode);
                        ShowCharsHighlightedFromPosition(startpos, MakeVariables);
                    }
                }
                return rcRet;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// (Re-)Make the sample code lines with the given text.
        /// </summary>
        private void txtSampleCode_TextChanged(object sender, EventArgs e)
        {
            // Exceptions are swallowed, so a failure leaves the grid as far as it got.
            try
            {
                // For hex protocols the grid is not rebuilt from the typed text.
                if (mDevice.IsHexProtocol)
                {
                    return;
                }
                // Assigning Text below raises TextChanged again; CancelEvent is set around that
                // assignment so the nested call returns at once.
                if (CancelEvent)
                {
                    return;
                }
                string start = mDevice.GetStartOfCodeAsString();
                // Forces the sample to begin with the device's start-of-code string unless that
                // string is "\0". For example, with start "@" and typed "AB", the text becomes
                // "@AB" and the caret moves to the end.
                if (!this.txbSampleCode.Text.StartsWith(start) && !start.Equals("\0"))
                {
                    CancelEvent = true;
                    this.txbSampleCode.Text = start + this.txbSampleCode.Text;
                    this.txbSampleCode.SelectionStart = this.txbSampleCode.Text.Length;
                    this.txbSampleCode.SelectionLength = 0;
                    CancelEvent = false;
                }
                // Columns are rebuilt on every change: one 25-pixel column per character with
                // 1-based headers, so any earlier marking is discarded.
                this.dgvSampleCode.Columns.Clear();
                for (int i = 0; i < this.txbSampleCode.TextLength; i++)
                {
                    DataGridViewColumn col = new DataGridViewColumn();
                    col.CellTemplate = new DataGridViewTextBoxCell();
                    col.Width = 25;
                    col.HeaderText = (i + 1).ToString();
                    this.dgvSampleCode.Columns.Add(col);
                }
                // Only row 0 is ever used; it is added once and then reused.
                if (this.dgvSampleCode.Rows.Count == 0)
                {
                    this.dgvSampleCode.Rows.Add();
                }
                // The cell count equals TextLength, so index i is always valid in Text; every cell
                // starts as fixed ID (Tag 2).
                for (int i = 0; i < this.dgvSampleCode.Rows[0].Cells.Count; i++)
                {
                    this.dgvSampleCode.Rows[0].Cells[i].Tag = 2;
                    this.dgvSampleCode.Rows[0].Cells[i].Style.BackColor = FIXIDColor;
                    dgvSampleCode.Rows[0].Cells[i].Value = txbSampleCode.Text[i].ToString();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Process the entered sample code
        /// </summary>
        private void txtSampleCode_Leave(object sender, EventArgs e)
        {
            // Preview pass only: MakeVariables false, in the same part order that FormClosing
            // uses.
            InterpretZonePart(MakeVariables: false);
            InterpretSrcPart(MakeVariables: false);
            InterpretPwrPart(MakeVariables: false);
            InterpretVolPart(MakeVariables: false);
            InterpretLine1Part(MakeVariables: false);
            InterpretLine2Part(MakeVariables: false);
        }

        /// <summary>
        /// Ask if the right mouse button was used to change the use of the selected cell.
        /// </summary>
        private void dgvSampleCode_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the right button opens the marking menu.
                if (e.Button != MouseButtons.Right)
                {
                    return;
                }
                DataGridView.HitTestInfo hti = dgvSampleCode.HitTest(e.X, e.Y);
                // Clicks on headers or empty space are ignored.
                if (hti.Type != DataGridViewHitTestType.Cell)
                {
                    return;
                }
                toolStripMenuItemDONTCARE.Checked = false;
                toolStripMenuItemID.Checked = false;
                bool VARType = false;
                bool ID = false;
                DataGridViewCell cell = dgvSampleCode.Rows[hti.RowIndex].Cells[hti.ColumnIndex];
                // Right-clicking outside the current selection replaces it with the clicked cell;
                // clicking inside it keeps a multi-cell selection.
                if (!dgvSampleCode.SelectedCells.Contains(cell))
                {
                    dgvSampleCode.ClearSelection();
                }
                if (dgvSampleCode.SelectedCells.Count == 0)
                {
                    cell.Selected = true;
                }
                // Collects which tags occur among the selected cells. A selection of only Tag 1
                // cells checks toolStripMenuItemDONTCARE, only Tag 2 cells checks
                // toolStripMenuItemID, and a mixed or untagged selection checks neither.
                foreach (DataGridViewCell c in dgvSampleCode.SelectedCells)
                {
                    if (c.Tag != null)
                    {
                        if (c.Tag.Equals(2))
                        {
                            VARType = true;
                        }
                        else if (c.Tag.Equals(1))
                        {
                            ID = true;
                        }
                    }
                }
                if (ID && !VARType)
                {
                    toolStripMenuItemDONTCARE.Checked = true;
                }
                else if (VARType && !ID)
                {
                    toolStripMenuItemID.Checked = true;
                }
                // The menu opens at the click point, relative to the grid.
                cxtmnuSampleCode.Show(dgvSampleCode, new Point(e.X, e.Y));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Take the entered infomation and make the sample view.
        /// </summary>
        private void cxtmnuSampleCode_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // The clicked item's Tag selects the marking: 2 gives fixed ID, any other number
                // gives Tag 1 with VARColor. Each cell is deselected so its new colour is visible.
                foreach (DataGridViewCell cell in dgvSampleCode.SelectedCells)
                {
                    if (int.Parse(e.ClickedItem.Tag.ToString()) == 2)
                    {
                        cell.Style.BackColor = FIXIDColor;
                        cell.Tag = 2;
                    }
                    else
                    {
                        cell.Style.BackColor = VARColor;
                        cell.Tag = 1;
                    }
                    cell.Selected = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Set all empty cells to Don't Care
        /// </summary>
        private void dgvSampleCode_Leave(object sender, EventArgs e)
        {
            try
            {
                // On leaving the grid, empty cells and untagged cells both become variable (Tag 1,
                // VARColor), so every cell ends up with a tag. If row 0 is missing, the exception
                // is swallowed.
                dgvSampleCode.ClearSelection();
                for (int i = 0; i < dgvSampleCode.Rows[0].Cells.Count; i++)
                {
                    if ((sender as DataGridView).Rows[0].Cells[i].Value == null || (sender as DataGridView).Rows[0].Cells[i].Value.ToString() == "")
                    {
                        (sender as DataGridView).Rows[0].Cells[i].Tag = null;
                        (sender as DataGridView).Rows[0].Cells[i].Style.BackColor = VARColor;
                        (sender as DataGridView).Rows[0].Cells[i].Tag = 1;
                    }

                    else if ((sender as DataGridView).Rows[0].Cells[i].Tag == null)
                    {
                        (sender as DataGridView).Rows[0].Cells[i].Tag = 1;
                        (sender as DataGridView).Rows[0].Cells[i].Style.BackColor = VARColor;

                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Clear the previous data when delete key is pressed.
        /// </summary>
        private void dgvSampleCode_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete empties the value and clears the Tag to null; the grid's Leave handler later
            // turns such cells into Tag 1.
            if(e.KeyCode == Keys.Delete && dgvSampleCode.SelectedCells.Count > 0)
            {
                for (int i = 0; i < dgvSampleCode.SelectedCells.Count; i++)
                {
                    dgvSampleCode.SelectedCells[i].Tag = null;
                    dgvSampleCode.SelectedCells[i].Value= "";
                    dgvSampleCode.SelectedCells[i].Style.BackColor = VARColor;
                    
                }
            }
        }

        /// <summary>
        /// Prevens that an non hex sign is entered in the cell.
        /// </summary>
        private void dgvSampleCode_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The editing control can be reused each time a cell enters edit mode, so removing the
            // handler before adding it keeps exactly one subscription.
            dgvSampleCode.EditingControl.KeyPress -= EditingControl_KeyPress;
            dgvSampleCode.EditingControl.KeyPress += EditingControl_KeyPress;

        }

        /// <summary>
        /// Lets control keys such as backspace through. A printable key is accepted only when it
        /// replaces selected text or the cell holds fewer than two characters, and
        /// HexCodec.HexStringToByte does not reject it with InvalidCharacterException. Other
        /// exception types from that call are not caught here.
        /// </summary>
        private void EditingControl_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (!Char.IsControl(e.KeyChar) && sender is TextBox)
            {
                TextBox textBox = sender as TextBox;
                if (textBox.SelectedText.Length > 0 || textBox.Text.Length < 2)
                {
                    try
                    {
                        HexCodec.HexStringToByte(e.KeyChar.ToString() ?? "");
                    }
                    catch (InvalidCharacterException)
                    {

                        e.Handled = true;
                    }

                }
                else
                {
                    e.Handled = true;
                }
                

            }
        }

        /// <summary>
        /// A left click on this panel marks every selected cell as variable (Tag 1, VARColor) and
        /// deselects it.
        /// </summary>
        private void pnlUnknown_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                for (int i = 0; i < dgvSampleCode.Rows[0].Cells.Count; i++)
                {
                    if (dgvSampleCode.Rows[0].Cells[i].Selected)
                    {
                        dgvSampleCode.Rows[0].Cells[i].Selected = false;
                        dgvSampleCode.Rows[0].Cells[i].Tag = 1;
                        dgvSampleCode.Rows[0].Cells[i].Style.BackColor = VARColor;
                    }
                }
            }
        }

        /// <summary>
        /// A left click on this panel marks every selected cell as fixed ID (Tag 2, FIXIDColor) and
        /// deselects it.
        /// </summary>
        private void pnlFixID_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                for (int i = 0; i < dgvSampleCode.Rows[0].Cells.Count; i++)
                {
                    if (dgvSampleCode.Rows[0].Cells[i].Selected)
                    {
                        dgvSampleCode.Rows[0].Cells[i].Selected = false;
                        dgvSampleCode.Rows[0].Cells[i].Tag = 2;
                        dgvSampleCode.Rows[0].Cells[i].Style.BackColor = FIXIDColor;
                    }
                }
            }
        }

        /// <summary>
        /// Transform the datapart to a tooltip text.
        /// If the protocol is ASCII and the character is printable then the character will be shown else the Hex representation
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string ShowDataOnForm(byte data)
        {
            // For ASCII protocols, bytes 33 to 126 show as their character and all other bytes,
            // including space (32), as HexToText output. For example, 0x41 gives "A" and 0x20
            // gives its hex text; non-ASCII protocols always get hex.
            byte hexval = data;
            if (mDevice.IsAsciiProtocol)
            {
                if (hexval > 32 && hexval < 127)
                {
                    return Convert.ToChar(hexval).ToString();
                }
                return HexToText(hexval);
            }
            return HexToText(hexval);
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // Moving focus raises Leave on the control that had it, so its handler runs before
            // setting DialogResult closes the modal form and raises FormClosing.
            pnlOKCancel.OKButton.Focus();
            DialogResult = DialogResult.OK;
        }
      
        /// <summary>
        /// Check validity of entered data, if data ok then interpret, if interpretation ok then close.
        /// </summary>
        private void FrmRcvCodeDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only an OK close is validated; any other result closes without checks.
                if (DialogResult == DialogResult.OK)
                {
                    // A blank or whitespace-only code name keeps the form open.
                    if (txbSerialCodeName.Text.Trim().Equals(""))
                    {
                        TTMessageBox.Show(RmText.GetString("EnterCodeName"));
                        e.Cancel = true;
                        return;
                    }
                    // Reset so the prompt below reflects only this interpretation pass.
                    VariablesCreated = false;
                    InterpretZonePart(MakeVariables: true);
                    InterpretSrcPart(MakeVariables: true);
                    InterpretPwrPart(MakeVariables: true);
                    InterpretVolPart(MakeVariables: true);
                    InterpretLine1Part(MakeVariables: true);
                    InterpretLine2Part(MakeVariables: true);
                    InterpretSignatureSamplePart();
                    // Choosing Cancel in the prompt keeps the form open, and the parts are not
                    // added to mRcvCode.
                    if (VariablesCreated && TTMessageBox.Show(RmText.GetString("AutoCreatedVariables"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                    AddPartsToSerialRcvCode();
                    // Part 0's display name is set from the code name after the parts are added.
                    mRcvCode.GetRcvCodePart(0).mDispname = txbSerialCodeName.Text;
                }
            }
            catch (Exception ex)
            {
                // Any failure during validation or interpretation is shown to the user and keeps
                // the form open.
                TTMessageBox.Show(ex.Message);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Get the serial receive code for this equipment.
        /// </summary>
        public SerialReceiveCode GetResult()
        {
            // Holds the interpreted parts only after an OK close has passed FormClosing.
            return mRcvCode;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
