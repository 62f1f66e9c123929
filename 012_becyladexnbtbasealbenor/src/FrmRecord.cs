/*
 * Edits the recorded codes of one SerialType in place. Each code collection gets a tab whose grid
 * shows one row per code part, and the user can record, test, paste, clear, delete and chain parts
 * there. Each row keeps its SerialCode in Tag and its part number in HeaderCell.Tag, and almost
 * every helper below reads those two tags. The constructor clones the device as a backup, and
 * OnLoad loads resources, picks the tester control (telnet display for IP carriers, IR tester for
 * IR output), fills the grids and then lets edit handlers act. On closing, OK saves through
 * SaveCodesAndExit, which raises SaveIRDBNeeded, while Cancel compares with the backup and then
 * saves, restores the backup or drops a new device from SerialLibrary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.irtable.irtable;
using be.cyladex.nbtbase.albenor.albenor.communication;
using be.cyladex.nbtbase.albenor.albenor.userControls;
using be.cyladex.nbtbase.albenor.albenor.forms;
using be.cyladex.nbtbase.albenor.albenor.classes;
using be.cyladex.irtable.Exceptions;
using be.cyladex.nbtbase.usercontrols;
using System.Text;
using System.Globalization;
using Cyladex.Doip.Connection;
using be.cyladex.nbtbase.albenor.albenor.interfaces;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.albenor
{
	public class FrmRecord : System.Windows.Forms.Form
	{
		#region Private Members
		/// <summary>
		/// Row that the add/delete context menu acts on. ShowAddMenu sets it and so does the Test
		/// button handler; AddCodeOrWait and DeleteCodeOnRow_Click read it.
		/// </summary>
		private DataGridViewRow mRightClickedRow;
		/// <summary>
		/// Set by edits and by both save paths. SaveCodesAndExit raises SaveIRDBNeeded only while
		/// this is true.
		/// </summary>
		private bool mCodesChanged;
	    /// <summary>
	    /// Starts true so that handlers ignore the events raised while OnLoad fills controls and
	    /// grids; OnLoad clears it as its last step. DataGridViewCellEdited also raises it briefly
	    /// while it rewrites a cell itself.
	    /// </summary>
	    private bool mCodeEvent = true;
		/// <summary>
		/// Text resources, created in OnLoad; any handler that reads it must not run before the
		/// form has loaded.
		/// </summary>
		private System.Resources.ResourceManager RmTxt;
		/// <summary>
		/// The device being edited; edits change this object directly and GetResult hands it back.
		/// </summary>
		private SerialType mSerialDevice;
		/// <summary>
		/// Clone made in the constructor before any edit. OnClosing compares it with mSerialDevice
		/// and puts it back into the library when changes to an existing device are discarded.
		/// </summary>
		private SerialType mDeviceBackUP;
		/// <summary>
		/// Brand whose mName is the key into SerialLibrary.mSerialBrands when OnClosing removes or
		/// restores the device.
		/// </summary>
		private SerialBrand mBrand;
		/// <summary>
		/// True when the device was created for this dialog; discarding changes then removes it
		/// from the brand's types instead of restoring the backup.
		/// </summary>
		private bool mNewDev = false;
		/// <summary>
		/// panel1_Click uses this as the new part length, but only when it is above zero.
		/// </summary>
		private int CutPointer;

		public string input;
		public string bestand;
		public int IPportNr;

		/// <summary>
		/// Picture resources that dtgv_CellPainting takes the chain images from; created in OnLoad.
		/// </summary>
		public System.Resources.ResourceManager RsmPic;
	    /// <summary>
	    /// Gateways keyed by byte, handed to ucTestIR1 when IR controls are set up.
	    /// </summary>
	    private IDictionary<byte, IApiGateway> mTdsPortInfo;

		#endregion

	    #region Windows Form Designer generated code
		/// <summary>
		/// Tester control in use: ucTelnetDisplay1 for IP carriers, ucTestIR1 for IR output. It
		/// stays null until OnLoad chooses one, and its Communicator is closed in
		/// FrmRecord_FormClosed.
		/// </summary>
		private ucTest mSerialTester;
        private SerialOutput output;
        /// <summary>
        /// Source of the IP address for the telnet display. It is null when the five-argument
        /// constructor was used.
        /// </summary>
        private InputInterface inputInterface;
        private System.ComponentModel.IContainer components;

        #endregion
		#region Events

        /// <summary>
		/// Occurs when the IR Database needs to be saved.
		/// </summary>
		public event EventHandler SaveIRDBNeeded;

		/// <summary>
		/// Occurs when the outputs need to be refreshed.
		/// </summary>
		public event EventHandler RefreshOutputsNeeded;
        #endregion
	    #region Constructors

	    /// <summary>
	    /// Variant without an input interface; it forwards null, so the telnet display starts with
	    /// an empty IP address.
	    /// </summary>
	    public FrmRecord(SerialType at, SerialBrand ab, bool newDev, SerialOutput output, IDictionary<byte, IApiGateway> connectionInfo) 
        :this(at, ab, newDev, output, null, connectionInfo)
	    {
	    }

        /// <summary>
        /// Builds the form, hooks OK/Cancel and stores the references. It does no loading;
        /// resources, tester choice and grids wait for OnLoad.
        /// </summary>
        public FrmRecord(SerialType at, SerialBrand ab, bool newDev, SerialOutput output, InputInterface inputInterface, IDictionary<byte, IApiGateway> connectionInfo)
		{
			InitializeComponent();
			be.cyladex.nbtbase.classes.ScreenPlacement.KeepOnScreen(this);
		    AcceptButton = okCancelPanel1.OKButton;
			CancelButton = okCancelPanel1.CancelButton;
            this.okCancelPanel1.OKButton.Click += new System.EventHandler(this.btnOK_Click);
            this.okCancelPanel1.CancelButton.Click += new System.EventHandler(this.btnCancel_Click);
            DoubleBuffered = true;
            mTdsPortInfo = connectionInfo;
            mNewDev = newDev;
			mSerialDevice = at;
			// The clone is taken before any edit reaches mSerialDevice, so it holds the state the
			// dialog opened with.
			mDeviceBackUP = (SerialType)at.Clone();
			mBrand = ab;
            this.output = output;
            this.inputInterface = inputInterface;
		}

	    /// <summary>
	    /// Hooked only in the IP branch of OnLoad, where mSerialTester is ucTelnetDisplay1, so the
	    /// cast is made on that control.
	    /// </summary>
	    private void ChbAddLF_CheckedChanged(object sender, EventArgs e)
	    {
	        ((ILineSupportedTester)mSerialTester).AddLineFeed = chbAddLF.Checked;
	    }

	    /// <summary>
	    /// Same wiring as the line-feed box: hooked only for IP carriers, mirroring the checkbox
	    /// into the telnet tester.
	    /// </summary>
	    private void ChbAddCR_CheckedChanged(object sender, EventArgs e)
	    {
	        ((ILineSupportedTester)mSerialTester).AddCarriageReturn = chbAddCR.Checked;
	    }

	    /// <summary>
	    /// For IP carriers the IR preview and IR tester are hidden, and the telnet display takes
	    /// their place.
	    /// </summary>
	    private void SetIRControlsInVisible()
	    {
            this.ucIRCodePreview1.Visible = false;
            this.ucTestIR1.Visible = false;
	    }

        /// <summary>
        /// IR setup. It removes the protocol tab, so tbcSettings keeps one tab and OnLoad selects
        /// index 0. It then shows the preview and hooks its cut event, makes ucTestIR1 the tester,
        /// hooks its buttons and finally awaits the connection info.
        /// </summary>
        private async Task SetIRControlsTDS14065()
        {
            this.tbcSettings.TabPages.Remove(this.tabProtocol);
            ucIRCodePreview1.Visible = true;
            ucIRCodePreview1.CodePartCut += ucIRCodePreview1_CodePartCut;
            ucTestIR1.Visible = true;
            mSerialTester = ucTestIR1;
            AddEventsToSerialTester();
            await ucTestIR1.SetConnectionsInfo(mTdsPortInfo);
        }

        /// <summary>
        /// Subscribes the four tester buttons. OnLoad calls it once, after mSerialTester is set, so
        /// each handler is added a single time.
        /// </summary>
        private void AddEventsToSerialTester()
        {
            if (mSerialTester != null)
            {
                mSerialTester.ButtonRecord_Clicked +=
                    new SerialTesterClickEventHandler(this.mSerialTester_ButtonRecord_Clicked);

                mSerialTester.ButtonTest_Clicked +=
                    new SerialTesterClickEventHandler(this.mSerialTester_ButtonTest_Clicked);

                mSerialTester.ButtonDelete_Clicked +=
                    new SerialTesterClickEventHandler(this.mSerialTester_ButtonDelete_Clicked);

                mSerialTester.ButtonBatchRecord_Clicked +=
                    new SerialTesterClickEventHandler(this.mSerialTester_ButtonBatchRecord_Clicked);
            }
        }


        /// <summary>
        /// Writes each recorded code into the first part of consecutive codes starting at the
        /// selected code. Rows that have no SerialCode are skipped.
        /// </summary>
        private void mSerialTester_ButtonBatchRecord_Clicked(ucTest sender)
        {
            // Opens the batch dialog. The result is null when no code is selected; otherwise it is
            // whatever the dialog recorded, one byte array per code.
            List<byte[]> codes = ShowFormBatchRecord(sender, true);
            if (codes == null) return;
            // Zero-based position of the selected code among the codes of this tab; the recorded
            // arrays fill this code and the ones after it.
            int listindex = getSelectedDataGridViewCodeIndex();

            for (int count = 0; count < codes.Count; count++)
            {
                // Example: three recorded arrays with listindex 2 go to the first rows of codes 2,
                // 3 and 4. Past the last code this returns -1, the row lookup then fails and
                // returns null, and that array is skipped.
                int rowindex = this.GetRowIndexForCodeIndex(listindex + count);
                SerialCode sc = this.GetSerialCodeForRowIndex(rowindex);
                if (sc != null)
                {
                    int volgnr = this.GetCodePartNrForRowIndex(rowindex);
                    sc.SetCodeBytesForSerialCodePart(volgnr, codes[count]);
                    // Column 2 shows the part's duration as computed by the SerialCode after the
                    // bytes are stored.
                    GetSelectedDataGridView().Rows[rowindex].Cells[2].Value = sc.GetTimeForSerialCodePart(volgnr) + " mS";
                }
            }
        }

        /// <summary>
        /// Finds the row that starts a given code by counting part-1 rows from the top. Example:
        /// for part numbers [1,2,1,1,2], code 0 is row 0, code 1 is row 2, code 2 is row 3, and
        /// code 3 gives -1. It returns -1 when no tab is selected.
        /// </summary>
        private int GetRowIndexForCodeIndex(int codeIndex)
        {
            DataGridView dtgv = GetSelectedDataGridView();
            if (dtgv == null) return -1;
            int counter = -1;
            for (int i = 0; i < dtgv.Rows.Count; i++)
            {
                if (this.GetCodePartNrForRowIndex(i) == 1) counter++;
                if (counter == codeIndex) return i;
            }
            return -1;
        }

	    /// <summary>
	    /// Deletes the selected part; DeleteCodePart returns at once on a null row.
	    /// </summary>
	    private void mSerialTester_ButtonDelete_Clicked(ucTest sender)
	    {
	        DeleteCodePart(getSelectedDataGridViewRow());
	    }

        /// <summary>
        /// Remembers the tested row in mRightClickedRow and keeps the form disabled while the
        /// communicator sends the whole SerialCode for the device's carrier. Rows without a code
        /// are ignored.
        /// </summary>
        private async void mSerialTester_ButtonTest_Clicked(ucTest sender)
        {
            var row = getSelectedDataGridViewRow();
            if (row == null || row.Tag == null) return;

            mRightClickedRow = row;
            this.DisableUI();
            await sender.Communicator.TestCode((SerialCode)row.Tag, mSerialDevice.CarrierType);
            this.EnableUI();
        }

	    /// <summary>
	    /// Records one part of the selected code. If the part already holds data, the user must
	    /// confirm overwriting it; on Yes the part is cleared and shown as not recorded before the
	    /// record dialog opens, so cancelling that dialog leaves the part empty.
	    /// </summary>
	    private void mSerialTester_ButtonRecord_Clicked(ucTest sender)
		{
		    try
		    {
		        var selectedSC = getSelectedSerialCode();
		        if (selectedSC == null) return;
		        int volgnr = getSelectedCodePartNr();
		        var selectedRow = getSelectedDataGridViewRow();
		        if (selectedSC.HasCodeForNr(volgnr))
		        {
		            if (TTMessageBox.Show(this, RmTxt.GetString("code_already_exist"),
		                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
		                DialogResult.Yes)
		            {
		                selectedSC.ClearCodePart(volgnr);
		                selectedRow.Cells[2].Value = RmTxt.GetString("NOT_RECORDED");
		                mCodesChanged = true;
		            }
		            else
		                return;
		        }

		        // Non-batch mode; only the first returned array is used, and an empty or missing
		        // result ends the handler without changes.
		        List<byte[]> bytes = ShowFormBatchRecord(sender, false);

		        if (bytes == null || bytes.Count == 0) return;

		        selectedSC.SetCodeBytesForSerialCodePart(volgnr, bytes[0]);
		        selectedRow.Cells[2].Value = selectedSC.GetTimeForSerialCodePart(volgnr) + " mS";
		        // The preview shows the newly stored part, and all three tester buttons are
		        // enabled because the part now has data.
		        ucIRCodePreview1.SetIRCodePart(selectedSC.GetCodeForNr(volgnr));
		        ucIRCodePreview1.Refresh();
		        mSerialTester.SetButtonsEnabled(true, true, true);
		        TTMessageBox.Show(this, RmTxt.GetString("code_opgenomen"), MessageBoxButtons.OK,
		            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		    }
		    catch (NoSuchCodePartException)
		    {
		        TTMessageBox.Show(this, "No part number", MessageBoxButtons.OK, MessageBoxIcon.Error,
		            MessageBoxDefaultButton.Button1);
		    }
		    catch (Exception ex)
		    {
		        TTMessageBox.Show(this, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error,
		            MessageBoxDefaultButton.Button1);
		    }
		}

	    /// <summary>
	    /// The collection passed is the one at the selected code tab's index, which holds because
	    /// FillCodeList adds one tab per collection in list order. RecordedCodes is read after the
	    /// modal dialog closes but before the using block disposes it.
	    /// </summary>
	    private List<byte[]> ShowFormBatchRecord(ucTest sender, bool batch)
	    {
	        int codeindex = getSelectedDataGridViewCodeIndex();
	        if (codeindex < 0) return null;
	        using (FormBatchRecord frm = new FormBatchRecord(sender.Communicator,
	            mSerialDevice.GetCodeCollectionList()[this.tbcCodes.SelectedIndex], codeindex, batch, mSerialDevice.CarrierType))
	        {
	            frm.ShowDialog();
	            return frm.RecordedCodes;
	        }
	    }

	    /// <summary>
	    /// After the preview cuts the current part, the time column of the selected row is
	    /// refreshed. With no code selected, the throw lands in the empty catch and the handler
	    /// ends quietly.
	    /// </summary>
	    private void ucIRCodePreview1_CodePartCut(object sender, System.EventArgs e)
        {
            try
            {
                var selectedSC = getSelectedSerialCode();
                if (selectedSC == null) throw new Exception();
                int volgnr = getSelectedCodePartNr();
                getSelectedDataGridViewRow().Cells[2].Value = selectedSC.GetTimeForSerialCodePart(volgnr) + " mS";
            }
            catch (Exception)
            {
            }
        }

        #endregion
        #region Public methods
        /// <summary>
        /// Counterpart of DisableUI: restores the cursor and re-enables the form.
        /// </summary>
        private void EnableUI()
	    {
	        Cursor = Cursors.Default;
	        Enabled = true;
	    }

	    private void DisableUI()
	    {
	        Enabled = false;
	        // Processes pending messages so the disabled form is drawn before the wait cursor is
	        // set and the long operation starts.
	        Application.DoEvents();
	        Cursor = Cursors.WaitCursor;
	    }

	    /// <summary>
	    /// Port number controls and the telnet display are only relevant for IP carriers.
	    /// </summary>
	    private void SetIPControlsVisible(bool visible)
		{
		    this.lblPortNr.Visible = visible;
		    this.txbPortNr.Visible = visible;
		    this.ucTelnetDisplay1.Visible = visible;
		}

		/// <summary>
		/// Shows the protocol choice. CR/LF boxes are enabled only for ASCII. Setting a radio
		/// button here raises rdbAscii_CheckedChanged, but OnLoad calls this while mCodeEvent is
		/// still true, so that handler returns at once.
		/// </summary>
		private void SetProtocolControlsVisible(bool visible)
		{
		    this.rdbHex.Visible = visible;
		    this.rdbAscii.Visible = visible;
		    this.chbAddCR.Visible = visible;
		    this.chbAddLF.Visible = visible;

			if (visible)
			{
				if (mSerialDevice.IsHexProtocol)
				{
					rdbHex.Checked = true;
					chbAddCR.Enabled = false;
					chbAddLF.Enabled = false;
				}
				else
				{
					rdbAscii.Checked = true;
					chbAddCR.Enabled = true;
					chbAddLF.Enabled = true;
				}
			}
		}


        /// <summary>
        /// Requires mSerialTester; OnLoad sets it before FillCodeList, whose grids raise
        /// SelectionChanged.
        /// </summary>
        private void SetTestButtonsEnabled(bool record, bool test, bool delete)
		{
            this.mSerialTester.SetButtonsEnabled(record, test, delete);
		}
	    
		private void ApplicationDoEvents_Handler()
		{
			Application.DoEvents();
		}
        
        /// <summary>
		/// Returns the modified SerialType.
		/// </summary>
		/// <returns></returns>
		public SerialType GetResult()
		{ 
			return mSerialDevice;
		}
		#endregion

		#region events
		/// <summary>
		/// Focus moves to OK before closing so a control that is being edited loses focus first.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
		    this.okCancelPanel1.OKButton.Focus();
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// On OK the codes are saved. Otherwise placeholder codes are pruned and CR/LF applied
		/// before comparing with the backup, so rows the grid added for empty descriptions do not
		/// count as a change.
		/// </summary>
		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		    if (DialogResult == DialogResult.OK)
		    {
		        mCodesChanged = true;
		        SaveCodesAndExit();
		        return;
		    }
		    mCodesChanged = false;
		    RemoveEmptySerialCodes();
		    CheckAddCarriageReturnAndLineFeed();
		    if (!mDeviceBackUP.Equals(mSerialDevice))
		    {
		        // Yes saves as if OK was pressed. No drops a new device or puts the backup back
		        // for an existing one. Cancel keeps the form open and rebuilds the grids, because
		        // the pruning above removed codes their rows pointed to.
		        DialogResult dlg = TTMessageBox.Show(RmTxt.GetString("SaveChanges"), MessageBoxButtons.YesNoCancel,
		            MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
		        if (dlg == DialogResult.Yes)
		        {
		            DialogResult = DialogResult.OK;
		            mCodesChanged = true;
		            SaveCodesAndExit();
		        }
		        else if (dlg == DialogResult.No)
		        {
		            if (mNewDev)
		            {
		                SerialLibrary.mSerialBrands[mBrand.mName].mTypes.Remove(mSerialDevice.mName);
		                e.Cancel = false;
		                DialogResult = DialogResult.Cancel;
		            }
		            else
		            {
		                SerialLibrary.mSerialBrands[mBrand.mName].mTypes[mSerialDevice.mName] = mDeviceBackUP;
		                e.Cancel = false;
		                DialogResult = DialogResult.Cancel;
		            }
		        }
		        else
		        {
		            e.Cancel = true;
		            FillCodeList();
		        }
		    }
		}

		// wordt opgeroepen bij DialogResult.OK of bij "Save changes"
		private void SaveCodesAndExit()
		{
            // Order: comment, pruning, output refresh for amplifiers, CR/LF enforcement, then the
            // save event. Both callers set mCodesChanged first, so SaveIRDBNeeded is raised
            // whenever it has a handler.
            SaveComment();
			RemoveEmptySerialCodes(); // verwijderen lege codes indien deze niet verwijderd zijn
			if (mSerialDevice is SerialTypeAmplifier && this.RefreshOutputsNeeded != null)
			{
				this.RefreshOutputsNeeded(this, new EventArgs());
			}

		    CheckAddCarriageReturnAndLineFeed();
            if (mCodesChanged && this.SaveIRDBNeeded != null)
            {
                this.SaveIRDBNeeded(this, new EventArgs());
            }
		}

        private void SaveComment()
        {
            // Copies the comment box text into the device.
            mSerialDevice.mComments = this.txbComment.GetComments();
        }

		/// <summary>
		/// Both flags start true, and every ASCII code passes them through by reference so it can
		/// clear them. The checkboxes then show the combined result. If a code throws, the flags as
		/// they stood at that point are used.
		/// </summary>
		private void CheckRemoveCarriageReturnAndLineFeed()
		{
			if (mSerialDevice.IsAsciiProtocol)
			{
				bool cr = true;
				bool lf = true;
				try
				{
					foreach (SerialCode sc in mSerialDevice.mSerialCodes)
					{
						sc.GetCarriageReturnAndLineFeed(ref cr, ref lf);
					}
				}
				catch (Exception)
				{
				}
				chbAddCR.Checked = cr;
				chbAddLF.Checked = lf;
			}
		}

		/// <summary>
		/// Applies the current CR/LF checkbox states to every ASCII code. An exception ends the
		/// loop at the failing code and is swallowed.
		/// </summary>
		private void CheckAddCarriageReturnAndLineFeed()
		{
			if (mSerialDevice.IsAsciiProtocol)
			{
				try
				{
					foreach (SerialCode sc in mSerialDevice.mSerialCodes)
					{
						sc.CheckCarriageReturnAndLineFeed(chbAddCR.Checked, chbAddLF.Checked);
					}
				}
				catch (Exception)
				{
				}
			}
		}
		
		private void Rdb_36_455_CheckedChanged(object sender, System.EventArgs e)
		{
			if (mCodeEvent) return;
			mCodesChanged = true;
		}

        /// <summary>
        /// Switching the protocol. For IP carriers the protocol string becomes IPASCII or IPHEX.
        /// Going to hex first pushes the current CR/LF states into the codes, before the protocol
        /// string changes and before the boxes are cleared. FillCodeList then rebuilds every tab,
        /// because AddRs232Column builds different columns for hex and ASCII.
        /// </summary>
        private void rdbAscii_CheckedChanged(object sender, EventArgs e)
        {
            if (mCodeEvent) return;
            if (rdbAscii.Checked)
            {
                if (mSerialDevice.CarrierType == CarrierType.IP)
                {
                    mSerialDevice.mProtocolAsString = "IPASCII";
                }
                this.chbAddCR.Enabled = true;
                this.chbAddLF.Enabled = true;

                CheckRemoveCarriageReturnAndLineFeed();
            }
            else
            {
                CheckAddCarriageReturnAndLineFeed();
                if (mSerialDevice.CarrierType == CarrierType.IP)
                {
                    mSerialDevice.mProtocolAsString = "IPHEX";
                }
                this.chbAddCR.Checked = false;
                this.chbAddCR.Enabled = false;
                this.chbAddLF.Checked = false;
                this.chbAddLF.Enabled = false;
            }
            ucTelnetDisplay1.IsAsciiComms = rdbAscii.Checked;
            mCodesChanged = true;
            FillCodeList();
        }

        /// <summary>
        /// The comment is loaded in OnLoad while mCodeEvent is true, so loading it does not mark a
        /// change.
        /// </summary>
        private void txbComment_TextChanged(object sender, EventArgs e)
        {
            if (mCodeEvent) return;
            mCodesChanged = true;
        }

		/// <summary>
		/// Sets the tester buttons (record, test, delete) for the new selection. Events from grids
		/// on tabs that are not selected are ignored.
		/// </summary>
		private void dtgv_SelectionChanged(object sender, EventArgs e)
		{
			DataGridView dtgv = (DataGridView)sender;
            DataGridViewRow row = getSelectedDataGridViewRow();
			if (row == null) return;
		    SerialCode sc = (SerialCode) row.Tag;

		    if (dtgv.Parent == tbcCodes.SelectedTab)
		    {
		        // enkel indien al code opgenomen is
		        if (mSerialDevice.UsesHumanEditableCodes)
		        {
		            if (IsRowForFirstCodePart(row) && getSelectedSerialCode().HasCodeForNr(1))
		            {
		                SetTestButtonsEnabled(false, true, false);
		            }
		            else
		            {
		                SetTestButtonsEnabled(false, false, false);
		            }
		        }
		        else
		        {
		            // IR codes: a wait row allows only delete. A part with data allows record and
		            // delete, and also test on its first row. An empty part allows only record.
		            if (IsRowForWaitCode(row) == false)
		            {
		                if (sc != null && sc.GetLengthForSerialCodePart((int) row.HeaderCell.Tag) > 0)
		                {
		                    if (IsRowForFirstCodePart(row))
		                    {
		                        SetTestButtonsEnabled(true, true, true);
		                    }
		                    else
		                    {
		                        SetTestButtonsEnabled(true, false, true);
		                    }
		                }
		                else
		                {
		                    SetTestButtonsEnabled(true, false, false);
		                }
		            }
		            else
		            {
		                SetTestButtonsEnabled(false, false, true);
		            }
		            // The preview follows the selected part. It is skipped for editable-text
		            // codes.
		            ucIRCodePreview1.SetIRCodePart(sc.GetCodeForNr((int) row.HeaderCell.Tag));
		        }
		    }
		}

		/// <summary>
		/// AddWaitCellToRow tags column 1 with "WAIT", and normal rows carry their part's direction
		/// there, so this tag tells the two kinds apart.
		/// </summary>
		private bool IsRowForWaitCode(DataGridViewRow row)
		{
			if (row == null || row.Tag == null) return false; // gebeurt bv bij deleten regel
			return "WAIT".Equals(row.Cells[1].Tag.ToString());
		}

		/// <summary>
		/// Part number 1 marks the row that starts a code; later parts of the same code follow it
		/// directly.
		/// </summary>
		private bool IsRowForFirstCodePart(DataGridViewRow row)
		{
			if (row == null || row.Tag == null) return false; // gebeurt bv bij deleten regel
			return (int)row.HeaderCell.Tag == 1;
		}


		/// <summary>
		/// Each dirty change is handled right away and committed, so DataGridViewCellEdited sees
		/// the value while it is typed or chosen in a combo box.
		/// </summary>
		private void dtgv_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			// om remote te editen
			if (mCodeEvent) return;
			DataGridView dtgv = (DataGridView)sender;
			if (dtgv.IsCurrentCellDirty)
			{
				DataGridViewCell c = dtgv.CurrentCell;
				DataGridViewCellEdited(c);
				dtgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		private void dtgv_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			try
			{
				ComboBox comboBox = e.Control as ComboBox;
				if (comboBox != null)
				{
					// Remove an existing event-handler, if present, to avoid 
					// adding multiple handlers when the editing control is reused.
					comboBox.SelectedIndexChanged -= new System.EventHandler(cmb_SelectedIndexChanged);

					// Add the event handler. 
					comboBox.SelectedIndexChanged += new System.EventHandler(cmb_SelectedIndexChanged);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Example: choosing "Wait 300 ms" (index 2) stores wait byte 6 in the row's part, and the
		/// cell then shows the chosen text.
		/// </summary>
		private void cmb_SelectedIndexChanged(object sender, EventArgs e)
		{	
			// enkel 1 combobox, voor remote wachten
			DataGridViewRow row = getSelectedDataGridViewRow();
			DataGridViewComboBoxCell c = (DataGridViewComboBoxCell)row.Cells[1];
			ComboBox cmb = (ComboBox)sender;
			SerialCode sc = (SerialCode)row.Tag;
		    int volgnr = (int)row.HeaderCell.Tag;
			sc.GetCodeForNr(volgnr).SetWaitByte(GetLoopFromIndex(cmb.SelectedIndex));
			c.Value = cmb.SelectedItem;
		}

		/// <summary>
		/// Keyboard copy, paste and clear for a code grid; AddRs232Column and AddIrCodeColumn hook
		/// it on every grid they build.
		/// </summary>
		private void dtgv_KeyDown(object sender, KeyEventArgs e)
		{
			DataGridView dtgv = (DataGridView)sender;

			// Copy to clipboard
			if (e.Control)
			{
				if(e.KeyCode == Keys.C || e.KeyCode == Keys.Insert)
				{
                    if (mSerialDevice.UsesHumanEditableCodes)
                    {
                        // Editable-text codes put the grid itself on the clipboard under the
                        // "ttSerialCode" format; IR grids use the grid's own text content.
                        Clipboard.SetData("ttSerialCode", dtgv);
                    }
                    else
                    {
                        Clipboard.SetDataObject(dtgv.GetClipboardContent());
                    }
				}
			}

			// Paste from clipboard
			if ((e.Control && e.KeyCode == Keys.V) || (e.Shift && e.KeyCode == Keys.Insert))
			{
				// Paste reads plain text only; with no text on the clipboard the paste runs with
				// an empty string.
				string clip = "";
				if(Clipboard.ContainsText())
				{
					clip = Clipboard.GetText(TextDataFormat.Text);
					if(clip.Equals(""))
					{
						clip = Clipboard.GetText(TextDataFormat.Text);
					}
				}

			    if (mSerialDevice.UsesHumanEditableCodes)
			    {
			        // Text is laid out like spreadsheet data: lines split on CRLF and cells on
			        // tabs, anchored at the top-left selected cell found below.
			        string[] lijn = clip.Split(new string[] {"\r\n"}, StringSplitOptions.None);

			        int rowDebut = -1;
			        int colDebut = -1;
			        foreach (DataGridViewCell cell in dtgv.SelectedCells)
			        {
			            if (cell.RowIndex < rowDebut || rowDebut == -1)
			            {
			                rowDebut = cell.RowIndex;
			            }
			            if (cell.ColumnIndex < colDebut || colDebut == -1)
			            {
			                colDebut = cell.ColumnIndex;
			            }
			        }

			        // A trailing empty line is dropped. Example: "A\tB\r\nC\r\n" splits into three
			        // entries, the last one empty, so two lines are pasted: A and B from the
			        // anchor column on, C on the next row.
			        for (int lijnNr = 0; lijnNr < lijn.Length - (lijn[lijn.Length - 1] == "" ? 1 : 0); lijnNr++)
			        {
			            DataGridViewCell newCell = null;
			            string[] item = lijn[lijnNr].Split('\t');

			            try
			            {
			                // Wait rows receive nothing, and column 0 (the chain button) is never
			                // written. Cells past the grid's edge fail one by one and are skipped.
			                if (!dtgv.Rows[rowDebut + lijnNr].Cells[1].Tag.ToString().Equals("WAIT"))
			                {
			                    for (int itemNr = 0; itemNr < item.Length; itemNr++)
			                    {
			                        try
			                        {
			                            DataGridViewCell dstCell =
			                                dtgv.Rows[rowDebut + lijnNr].Cells[colDebut + itemNr];
			                            if (dstCell != null && dstCell.ColumnIndex != 0)
			                            {
			                                dstCell.Value = item[itemNr];
			                                newCell = dstCell;
			                            }
			                        }
			                        catch (Exception)
			                        {
			                        }
			                    }
			                }
			                // The row's bytes are rebuilt once per line, using the last cell
			                // written, since DataGridViewCellEdited reads the whole row.
			                if (newCell != null)
			                {
			                    this.DataGridViewCellEdited(newCell);
			                }
			            }
			            catch (Exception)
			            {
			            }
			        }
			    }
			    else
			    {
                    // IR paste goes into the selected part. If that part already has data, the
                    // user must confirm the overwrite.
                    var row = getSelectedDataGridViewRow();
                    if (row == null) return;
			        SerialCode sc = (SerialCode)row.Tag;
			        int len = sc.GetLengthForSerialCodePart((int) row.HeaderCell.Tag);

                    if (sc != null && len > 0)
                    {
                         if (TTMessageBox.Show(this, RmTxt.GetString("code_already_exist"),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
                            DialogResult.Yes)
                        {
                            mCodesChanged = true;
                        }
                        else
                            return;
                    }

                    List<byte> codeData = new List<byte>();
                    // Data starting with "TT_IRCODE:" is semicolon-separated decimal bytes after
                    // the 10-character prefix; for example "TT_IRCODE:12;0;255" gives bytes 12, 0
                    // and 255. Other text goes to GetIRCodeFromHexString, and on failure codeData
                    // stays empty.
                    if (clip.StartsWith("TT_IRCODE:"))
                    {
                        clip = clip.Substring(10);
                        foreach (string s in clip.Split(new[] {';'}, StringSplitOptions.RemoveEmptyEntries))
                        {
                            codeData.Add(byte.Parse(s));
                        }
                    }
                    else
                    {
                        try
                        {
                            codeData = sc.GetIRCodeFromHexString(clip);
                        }
                        catch (InvalidClipBoardDataException iex)
                        {
                            TTMessageBox.Show(iex.Message);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // Fewer than 9 bytes is rejected as "no code recorded".
                    if (codeData.Count < 9)
				    {
				        MessageBox.Show(this, RmTxt.GetString("no_code_recorded"));
				        return;
				    }
                    // A code is refused as well when any of its first nine bytes is 0xFF.
                    if (codeData[0] == 0xFF || codeData[1] == 0xFF || codeData[2] == 0xFF || codeData[3] == 0xFF || codeData[4] == 0xFF ||
                        codeData[5] == 0xFF || codeData[6] == 0xFF || codeData[7] == 0xFF || codeData[8] == 0xFF)
                    {
                        MessageBox.Show(this, RmTxt.GetString("no_code_recorded"));
                        return;
                    }
                    // Stores the pasted bytes, shows the part's duration and previews it.
                    if (!mSerialDevice.UsesHumanEditableCodes)
                    {
                        sc.SetCodeBytesForSerialCodePartFromCopy((int) row.HeaderCell.Tag, codeData.ToArray());
                        if (sc != null)
                        {
                            row.Cells[2].Value = sc.GetTimeForSerialCodePart((int) row.HeaderCell.Tag) + " mS";
                        }
                        ucIRCodePreview1.SetIRCodePart(sc.GetCodeForNr((int) row.HeaderCell.Tag));
                    }
                    SetTestButtonsEnabled(true, true, true);
                    MessageBox.Show(this, RmTxt.GetString("code_opgenomen"));
                    mCodesChanged = true;
                }
			}

			// Clear Selection
			if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
			{
				foreach (DataGridViewCell cell in dtgv.SelectedCells)
				{
					if (!cell.DataGridView.Rows[cell.RowIndex].Cells[1].Tag.Equals("WAIT"))
					{
						cell.Value = "";
						this.DataGridViewCellEdited(cell);
					}
				}
			}
		}

		private void dtgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// do nothing: positie veld is verlaten		
		}
		#endregion


		#region Context window
	    /// <summary>
	    /// Clicks in the chain button column (column 0) open the add/delete menu. Header and
	    /// negative rows are ignored.
	    /// </summary>
	    private void dtgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
	    {
			if (e.ColumnIndex != 0 || e.RowIndex < 0) return;
			ShowAddMenu(sender, e);
		}

		/// <summary>
		/// Right-clicks on the row header open the same menu; ShowAddMenu places it differently for
		/// column -1.
		/// </summary>
		private void dtgv_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right) ShowAddMenu(sender, e);
		}

		/// <summary>
		/// Draws the chain image in column 0 instead of the button. Part 1 of a multi-part code
		/// gets Chain_top, while a single-part code gets Chain_horizontal shifted 2 pixels. Part 10
		/// gets Chain_bottom. Other parts get Chain_vertical while more parts follow, else
		/// Chain_bottom. Example: a 3-part code draws top, vertical, bottom.
		/// </summary>
		private void dtgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.ColumnIndex != 0 || e.RowIndex < 0) return;
				
			e.Paint(e.CellBounds, DataGridViewPaintParts.Background);
			e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
			DataGridView dtgv = sender as DataGridView;
			SerialCode sc = (SerialCode)dtgv.Rows[e.RowIndex].Tag;
			DataGridViewButtonCell buttonCell = dtgv[0, e.RowIndex] as DataGridViewButtonCell;
			buttonCell.FlatStyle = FlatStyle.Standard;
		    int volgnr = (int) dtgv.Rows[e.RowIndex].HeaderCell.Tag;
		    int offset = 0;

            Image img;
		    if (volgnr == 1)
		    {
		        if (sc == null || sc.GetCodePartCount() > 1)
		        {
		            img = (Image) RsmPic.GetObject("Chain_top");
		        }
		        else
		        {
		            img = (Image) RsmPic.GetObject("Chain_horizontal");
		            offset = 2;
		        }
		    }
		    else if (volgnr == 10)
		    {
		        img = (Image) RsmPic.GetObject("Chain_bottom");
		    }
		    else
		    {
		        if (sc.GetCodePartCount() > volgnr)
		        {
		            img = (Image) RsmPic.GetObject("Chain_vertical");
		        }
		        else
		        {
		            img = (Image) RsmPic.GetObject("Chain_bottom");
		        }
		    }

		    e.Graphics.DrawImage(img, e.CellBounds.Left + offset, e.CellBounds.Top + offset);
			// Marks the cell as painted so the default button drawing does not cover the image.
			e.Handled = true;
		}

		// Context window
		private void DeleteCodeOnRow_Click(object sender, System.EventArgs e)
		{
			DeleteCodePart(mRightClickedRow);
		}

	    /// <summary>
	    /// Deletes the part and rebuilds the grid. For a part above 1 the row above (the previous
	    /// part) is selected; for part 1 the same row index is selected, which then holds the next
	    /// part or the next code.
	    /// </summary>
	    private void DeleteCodePart(DataGridViewRow row)
	    {
            if (row == null) return;
            mCodesChanged = true;
            DataGridView dtgv = row.DataGridView;
		    int volgnr = (int) row.HeaderCell.Tag;
		    int selectedRow = row.Index;
		    if (volgnr > 1)
		    {
		        selectedRow--;
		    }
			SerialCode sc = (SerialCode)row.Tag;
			
			sc.DeleteCodePart(volgnr); 

			ReFillDataGridView(dtgv, sc, selectedRow);
	    }

	    private void AddWaitAbove_Click(object sender, System.EventArgs e)
		{
			AddWait(true);
		}

		private void AddWaitBelow_Click(object sender, System.EventArgs e)
		{
			AddWait(false);
		}

		private void AddCodeAbove_Click(object sender, System.EventArgs e)
		{
			AddCode(true);
		}

		private void AddCodeBelow_Click(object sender, System.EventArgs e)
		{
			AddCode(false);
		}

		/// <summary>
		/// Sets the selected part's length to CutPointer and shows the new time. Nothing happens
		/// without a selected code.
		/// </summary>
		private void panel1_Click(object sender, System.EventArgs e)
		{
			// Determine the cut time for repeat code part
			if (CutPointer > 0)
			{ 
				var row = getSelectedDataGridViewRow();
			    if (row == null) return;
				SerialCode sc = (SerialCode) row.Tag;
			    if (sc == null) return;
				
				int volgnr = (int) row.HeaderCell.Tag;
				sc.SetLengthForSerialCodePart(volgnr, CutPointer);
				row.Cells[2].Value = sc.GetTimeForSerialCodePart(volgnr) + "ms";	
				mCodesChanged = true;
			}
		}
        #endregion

        /// <summary>
        /// Feedback controls are shown only when the device supports feedback codes.
        /// </summary>
        private void SetFeedBackVisual()
	    {
	        var visible = mSerialDevice.SupportsFeedBackCodes();
            this.chbFeedback.Visible = visible;
            this.btnReceiveCodes.Visible = visible;
	    }

		/// <summary>
		/// Rebuilds every tab from scratch, one tab and grid per code collection in list order. The
		/// tab order therefore matches GetCodeCollectionList, which ShowFormBatchRecord relies on.
		/// </summary>
		private void FillCodeList()
		{
			tbcCodes.TabPages.Clear();
			foreach(CodeCollection cc in mSerialDevice.GetCodeCollectionList())					
			{
				DataGridView dtgv = AddTabPageAndDataGridView(cc);
                FillDataGridView(dtgv, cc);
		    }      
		}

        /// <summary>
        /// Rows are added per code description, and the background alternates per description, not
        /// per row, so all parts of a code share a colour. Example: A with two parts and B with one
        /// give two Control rows, then one Window row.
        /// </summary>
        private void FillDataGridView(DataGridView dtgv, CodeCollection codeCollection)
        {
            dtgv.SuspendLayout();
		    dtgv.Rows.Clear();
		    Color color = SystemColors.Control;

		    foreach (CodeDescription cd in codeCollection.CodeDescriptions)
		    {
		        AddDataGridRow(cd.Name, dtgv, codeCollection.Index, color, cd.DeviceType);
		        color = color == SystemColors.Control ? SystemColors.Window : SystemColors.Control;
		    }
		    dtgv.ResumeLayout();
		}

		/// <summary>
		/// The grid is the tab's only control, Controls[0], which GetSelectedDataGridView and the
		/// other lookups depend on. Columns 0 and 1 come from CreateDataGridView; data columns
		/// start at index 2.
		/// </summary>
		private DataGridView AddTabPageAndDataGridView(CodeCollection codeCollection)
        {
			TabPage tp = new TabPage(codeCollection.Name);
			tp.Tag = codeCollection.Index.ToString() ?? "";
            tbcCodes.TabPages.Add(tp);

            DataGridView dtgv = CreateDataGridView();
			tp.Controls.Add(dtgv);

            if (mSerialDevice.UsesHumanEditableCodes) AddRs232Column(dtgv);
            else AddIrCodeColumn(dtgv);

            return dtgv;
        }

		/// <summary>
		/// Hex protocol: 145 two-character columns, one byte per cell, headed 1 to 145. ASCII: a
		/// single wide column of up to 143 characters headed with the protocol string. Both start
		/// at column 2.
		/// </summary>
		private void AddRs232Column(DataGridView dtgv)
        {
            dtgv.KeyDown += new KeyEventHandler(dtgv_KeyDown);
            dtgv.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;

            if (mSerialDevice.IsHexProtocol)
            {
                for (int i = 0; i < 145; i++)
                {
                    DataGridViewColumn dgvc = new DataGridViewTextBoxColumn
                    {
                        CellTemplate = { Style = { Alignment = DataGridViewContentAlignment.MiddleRight } },
                        FillWeight = 100,
                        HeaderText = "" + (i + 1),
                        MaxInputLength = 2,
                        Width = 30,
                        SortMode = DataGridViewColumnSortMode.NotSortable
                    };
                    dtgv.Columns.Add(dgvc);
                }
            }
            else
            {
                DataGridViewTextBoxColumn dgvc = new DataGridViewTextBoxColumn();
                dgvc.FillWeight = 100;
                dgvc.MaxInputLength = 143;
                dgvc.Width = 2000;
                dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvc.HeaderText = mSerialDevice.mProtocolAsString;
                dtgv.Columns.Add(dgvc);

            }
            
            
        }

        /// <summary>
        /// IR grids show only a read-only length column, and one row at a time can be selected.
        /// </summary>
        private void AddIrCodeColumn(DataGridView dtgv)
        {
            dtgv.KeyDown += dtgv_KeyDown;
            dtgv.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dtgv.MultiSelect = false;

            DataGridViewIrCodeColumn dctc = new DataGridViewIrCodeColumn();
            dctc.FillWeight = 100;
            dctc.ReadOnly = true;
            dctc.Width = 300;
            dctc.SortMode = DataGridViewColumnSortMode.NotSortable;
            dctc.HeaderText = "Length";
            dtgv.Columns.Add(dctc);
        }

		/// <summary>
		/// Refills only the collection whose index equals the code's mZoneSourceNr and whose first
		/// description has the code's device type. It then selects rowindex and restores the scroll
		/// position; rowindex must exist after the refill.
		/// </summary>
		private void ReFillDataGridView(DataGridView dtgv, SerialCode sc, int rowindex)
		{
            int firstRow = dtgv.FirstDisplayedScrollingRowIndex;
			foreach(CodeCollection cc in mSerialDevice.GetCodeCollectionList())
			{
                if (cc.Index == sc.mZoneSourceNr && sc.mDevType == cc.CodeDescriptions[0].DeviceType)
				{
                    FillDataGridView(dtgv, cc);
				}
			}
            // alles hertekenen, anders soms tekenproblemen enkel bij zoomniveau_ 1       
		    dtgv.ClearSelection();
		    dtgv.Rows[rowindex].Selected = true;
            dtgv.FirstDisplayedScrollingRowIndex = firstRow;
		}

		/// <summary>
		/// A new row gets its cells from the grid's columns and one background colour for the whole
		/// row.
		/// </summary>
		private DataGridViewRow CreateRowForDatagrid(DataGridView dtgv, Color kleur)
		{
			DataGridViewRow dgvr = new DataGridViewRow();
			dgvr.CreateCells(dtgv);
			DataGridViewCellStyle dgs = new DataGridViewCellStyle();
			dgs.BackColor = kleur;
			dgvr.DefaultCellStyle = dgs;
			return dgvr;
		}

	    /// <summary>
	    /// Adds the rows for one code description, with an empty placeholder when no code or no
	    /// part exists. Any exception ends this description's rows without stopping the others.
	    /// </summary>
	    private void AddDataGridRow(string name, DataGridView dtgv, int nr, Color kleur, string device)
		{
			try
			{
				var sc = mSerialDevice.GetSerialCode(name, nr, false);
				if (((sc != null) && sc.GetCodePartCount() > 0))
				{
					int codepartcount = sc.GetCodePartCount();
					// One row per part, numbered from 1. Only the first row shows the code name in
					// its header, and every row keeps the SerialCode in Tag and its part number in
					// the header Tag.
					for (int volgnr = 1; volgnr <= codepartcount; volgnr++)
					{
						var row = CreateRowForDatagrid(dtgv, kleur);
                        row.HeaderCell.Tag = volgnr;
                        if (volgnr == 1)
						{
							row.HeaderCell.Value = name;
						}
						row.Tag = sc;
						row.Cells[1].Value = sc.DispName;
						row.Cells[1].Tag = sc.GetDirectionForSerialCodePart(volgnr);

						var scp = sc.GetCodeForNr(volgnr);
						// Wait parts get the combo box. Other parts are shown as hex bytes, ASCII
						// text or recorded time, depending on the device.
						if (scp.mDirection.Equals("WAIT"))
						{
						    int b = scp.GetWaitByte();
							AddWaitCellToRow(row, b);
						}
						else if (mSerialDevice.UsesHumanEditableCodes)
						{
                            if(mSerialDevice.IsHexProtocol)
                            {
                                byte[] bytes = sc.GetBytesForSerialCodePart(volgnr);
                                if (bytes != null)
                                    for (int i = 0; i < bytes.Length; i++)
                                    {
                                        // Hex digits without padding: byte 10 shows as "A" and 255
                                        // as "FF"; byte i goes to column i + 2.
                                        row.Cells[i + 2].Value = bytes[i].ToString("X");
                                    }
                            }
						    else
						    {
						        string s = "";
                                if (sc.GetLengthForSerialCodePart(volgnr) > 0)
							    {
							        var data = sc.GetBytesForSerialCodePart(volgnr);
							        s = Encoding.ASCII.GetString(data);
							        row.Cells[2].Value = s;
							    }
							    
						    }
						}
						else
						{
                            // IR parts show their duration, or "NOT RECORDED" when the time is
                            // zero or less.
                            int lengte = sc.GetTimeForSerialCodePart(volgnr);
							if (lengte > 0)
							{
								row.Cells[2].Value = lengte + "mS";
							}
							else
							{
								row.Cells[2].Value = "NOT RECORDED";
							}
						}
						row.Cells[1].ReadOnly = CheckDisplayNameDisabled(sc, volgnr);
						dtgv.Rows.Add(row);
					}
				}
				else
				{
					AddEmptyDataGridRow(dtgv, sc, name, kleur, device, "" + nr);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Wait parts always keep an editable display name. Non-wait parts of "AMP" codes get a
		/// read-only name unless their zone/source number is 1.
		/// </summary>
		private bool CheckDisplayNameDisabled(SerialCode sc, int volgnr) {
			if(sc.GetDirectionForSerialCodePart(volgnr).Equals("WAIT")) return false;

			if (sc.mDevType == "AMP" && sc.mZoneSourceNr != 1) return true;

			return false;


		}

		/// <summary>
		/// Shortcut for collection 1 with device type "OTH".
		/// </summary>
		private void AddDataGridRow(string name, DataGridView dtgv, Color kleur)
		{
			AddDataGridRow(name, dtgv, 1, kleur, "OTH");
		}

		/// <summary>
		/// All data cells become read-only, and column 1 becomes the wait combo box tagged "WAIT",
		/// which the other handlers test for.
		/// </summary>
		private void AddWaitCellToRow(DataGridViewRow row, int time)
		{
			for (int i = 2; i < row.Cells.Count; i++)
			{
				row.Cells[i].ReadOnly = true;
			}
			DataGridViewComboBoxCell dgvcbc = CreateWaitCell(time);
			row.Cells[1] = dgvcbc;
			row.Cells[1].Tag = "WAIT";
		}

		/// <summary>
		/// Placeholder row. When no code exists, one is created in the device so that every
		/// description has a row backed by a code. A first "SND" part without data is added either
		/// way, and RemoveEmptySerialCodes drops such codes again if they stay empty.
		/// </summary>
		private void AddEmptyDataGridRow(DataGridView dtgv, SerialCode sc, string name, Color kleur, string device, string zoneNr)
		{
			DataGridViewRow dgvr = CreateRowForDatagrid(dtgv, kleur); 
			if (!mSerialDevice.UsesHumanEditableCodes) dgvr.Cells[2].Value = "NOT RECORDED";
            if (sc != null)
                dgvr.Cells[1].Value = sc.DispName;
            else
                sc = mSerialDevice.AddSerialCode(name, device, zoneNr);
            sc.AddSerialCodePart(mSerialDevice.SerialOutputType, "SND", 1, null, true);
            dgvr.Tag = sc;
			dgvr.Cells[1].Tag = "SND";
            dgvr.HeaderCell.Tag = 1;
            dgvr.HeaderCell.Value = name;
			dgvr.Cells[1].ReadOnly = CheckDisplayNameDisabled(sc, 1);
			dtgv.Rows.Add(dgvr);
		}

		/// <summary>
		/// Rebuilds the edited row's code part from all of its cells, and updates display names
		/// when column 1 or a "SELECT SRC" code changes. Wait rows are left alone.
		/// </summary>
		private void DataGridViewCellEdited(DataGridViewCell cell)
		{
			mCodesChanged = true;
			// als alles verwijderd werd, moet er al nog een default waarde ingevuld worden. is ook zo bij het opstarten van deze klasse
			try
			{
                List<byte> toBeAddedBytes = new List<byte>();
				DataGridViewRow row = cell.DataGridView.Rows[cell.RowIndex];
                var sc = (SerialCode)row.Tag;
				if (row.Cells[1].Tag.ToString().Equals("WAIT")) return;

				if (mSerialDevice.UsesHumanEditableCodes)
				{
                    if (mSerialDevice.IsHexProtocol)
                    {
                        // Invalid hex is trimmed from the end until what is left parses. Example:
                        // "3G" becomes "3", and "G" becomes empty.
                        if (cell.ColumnIndex > 1 && cell.EditedFormattedValue != null)
                        {
                            // enkel toegelaten getallen verder gebruiken
                            var orgvalue = cell.EditedFormattedValue.ToString();
                            string newValue = new String(orgvalue.ToCharArray());
                            bool check = false;
                            while (!check && newValue.Length > 0)
                            {
                                try
                                {
                                    Int32.Parse(newValue, NumberStyles.HexNumber);
                                    check = true;
                                }
                                catch (Exception)
                                {
                                    check = false;
                                    newValue = newValue.Substring(0, newValue.Length - 1);
                                }

                            }
                            if (!newValue.Equals(orgvalue))
                            {
                                // mCodeEvent is raised while the cell is rewritten so the edit
                                // events this causes are not handled again.
                                mCodeEvent = true;
                                cell.Value = newValue;
                                cell.DataGridView.RefreshEdit();        // needeed fro Mono, geen EndAdit & BeginAdit, gebeurt nog eens in get_clipboardcontect anders
                                cell.DataGridView.EndEdit();
                                cell.DataGridView.BeginEdit(false);
                                mCodeEvent = false;
                            }
                        }

                        // Bytes are read from column 2 until the first empty cell, so a gap ends
                        // the code. Example: "01", "", "05" stores the single byte 0x01.
                        for (int i = 2; i < row.Cells.Count; i++)
                        {
                            if (row.Cells[i].EditedFormattedValue == null || row.Cells[i].EditedFormattedValue.ToString().Equals(""))
                            {
                                break;
                            }
                            toBeAddedBytes.Add((byte)System.Int32.Parse(row.Cells[i].EditedFormattedValue.ToString(), NumberStyles.HexNumber));
                        }
                    }
                    else
                    {
                        // ASCII codes take the text of column 2, encoded as ASCII bytes.
                        try
                        {
                            if (row.Cells[2].EditedFormattedValue != null)
                            {
                                // row.Cells[2].Value is not changed => value not saved only when evaluating the cell
                                var bytes = Encoding.ASCII.GetBytes(row.Cells[2].EditedFormattedValue.ToString());
                                for (int j = 0; j < bytes.Length; j++)
                                {
                                    toBeAddedBytes.Add(bytes[j]);
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
				    
				    int volgnr = (int) row.HeaderCell.Tag;
                    // Replaces the part's bytes with the rebuilt array; an empty row gives an
                    // empty array.
                    sc.SetCodeBytesForSerialCodePart(volgnr, toBeAddedBytes.ToArray());
				    
				}
                

                // Column 1 holds the display name. Codes named "SELECT SRC..." with an empty name
                // get the device's default name.
                if (cell.ColumnIndex == 1)
                {
                    string dispname = row.Cells[1].EditedFormattedValue.ToString();
                    SetDisplayNameForCode(sc, dispname);
                }
                else if (sc.mName.StartsWith("SELECT SRC"))
                {
                    if (sc.DispName == "" || row.Cells[1].Value == null || row.Cells[1].Value.ToString() == "")
                    {
                        SetDisplayNameForCode(sc, mSerialDevice.GetDefaultDisplayNameForCode(sc));
                    }
                }


            }
			catch (Exception)
			{
			}
		}

        /// <summary>
        /// When the device accepts the name, column 1 is refreshed in every row of every tab.
        /// Recorded non-wait parts show their code's current DispName and empty parts show nothing.
        /// </summary>
        private void SetDisplayNameForCode(SerialCode sc, string dispname)
        {
            if (mSerialDevice.SetDisplayNameForCode(sc, dispname))
            {
                foreach (TabPage tp in this.tbcCodes.TabPages)
                {
                    foreach (DataGridViewRow r in ((DataGridView)tp.Controls[0]).Rows)
                    {
                        try
                        {
                            if (r.Tag != null)
                            {
                                var srcCode = (SerialCode) r.Tag;
                                int rowNr = (int) r.HeaderCell.Tag;
                                var part = srcCode.GetCodeForNr(rowNr);
                                if (part != null && !part.IsWaitCode)
                                {
                                    if (part.GetCodeBytes() != null && part.GetCodeBytes().Length != 0)
                                    {
                                        r.Cells[1].Value = srcCode.DispName;
                                    }
                                    else
                                    {
                                        r.Cells[1].Value = "";
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }	

		private void AddCode(bool above)
		{
			AddCodeOrWait(above, "SND", null);
		}

		private void AddWait(bool above)
		{
			// A wait part starts with this fixed two-byte content.
			AddCodeOrWait(above, "WAIT", new byte[] {0xB4,0x02 });
		}
		/// <summary>
		/// Inserts the part at the right-clicked row's part number (above) or one after it (below),
		/// and selects the matching row index. Example: part 2 on row 5 with "below" inserts part 3
		/// and selects row 6.
		/// </summary>
		private void AddCodeOrWait(bool above, string direction, byte[] data)
		{
			DataGridView dgv = mRightClickedRow.DataGridView;
			var sc = (SerialCode) mRightClickedRow.Tag;
		    int volgnr = (int) mRightClickedRow.HeaderCell.Tag;
		    int index = mRightClickedRow.Index;
			if (above == false) {
				volgnr += 1;
				index += 1;
			}
			sc.AddSerialCodePart(mSerialDevice.SerialOutputType, direction, volgnr, data, true);
            ReFillDataGridView(dgv, sc, index);
		}

		/// <summary>
		/// Builds the context menu, only for devices that support coupled codes. It first finds the
		/// last part number of the clicked code by scanning down until a row with part number 1 or
		/// lower.
		/// </summary>
		private void ShowAddMenu(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (mSerialDevice.SupportsCoupledCodes() == false) return;
			DataGridView dgv = (DataGridView) sender;
			mRightClickedRow = dgv.Rows[e.RowIndex];
			
			ContextMenu cm = new ContextMenu();
			int volgnr = (int)dgv.Rows[e.RowIndex].HeaderCell.Tag;
			
			int onderste = volgnr;
			for (int i = e.RowIndex + 1; dgv.Rows.Count > i; i++)
			{
				if ((int) dgv.Rows[i].HeaderCell.Tag <= 1) break;
				onderste = (int)dgv.Rows[i].HeaderCell.Tag;
			}
			
			// Add items appear only while the code has fewer than 10 parts. Part 10 is also where
			// dtgv_CellPainting draws the chain's bottom.
			if (onderste < 10)
			{
				MenuItem miadd = new MenuItem("Add Code");
				MenuItem mibelow = new MenuItem("Below");
				mibelow.Click += new EventHandler(AddCodeBelow_Click);
				MenuItem miabove = new MenuItem("Above");
				miabove.Click += new EventHandler(AddCodeAbove_Click);
				MenuItem miaddsleep = new MenuItem("Add Wait");
				MenuItem miwbelow = new MenuItem("Below");
				miwbelow.Click += new EventHandler(AddWaitBelow_Click);
				MenuItem miwabove = new MenuItem("Above");
				miwabove.Click += new EventHandler(AddWaitAbove_Click);
				miadd.MenuItems.Add(mibelow);
				miadd.MenuItems.Add(miabove);
				miaddsleep.MenuItems.Add(miwbelow);
				miaddsleep.MenuItems.Add(miwabove);
				cm.MenuItems.Add(miadd);
				cm.MenuItems.Add(miaddsleep);
			}

		    int onderReij = -1;
		    if (dgv.Rows.Count - 1 > e.RowIndex)
		    {
		        onderReij = (int) dgv.Rows[e.RowIndex + 1].HeaderCell.Tag;
		    }

		    int bovenReij = -1;
		    if (e.RowIndex > 0)
		    {
		        bovenReij = (int) dgv.Rows[e.RowIndex - 1].HeaderCell.Tag;
		    }
			// Delete is offered only when the row above is the previous part or the row below is
			// the next part, which happens only in a code with more than one part.
			if (((volgnr - 1 == bovenReij) || (volgnr + 1) == onderReij))
			{
				if (cm.MenuItems.Count > 0) cm.MenuItems.Add(new MenuItem("-"));
				MenuItem midelete = new MenuItem("Delete code");
				midelete.Click += new EventHandler(DeleteCodeOnRow_Click);
				cm.MenuItems.Add(midelete);
			}
			if (cm.MenuItems.Count > 0)
			{
			    if (e.ColumnIndex == -1)
			    {
			        // Position: mouse offset plus the first row's height times the rows below the
			        // first displayed one, plus the column header height. For cell clicks the row
			        // header width is added as well.
			        cm.Show(dgv, new Point(e.X, e.Y + dgv.Rows[0].Height * (e.RowIndex - dgv.FirstDisplayedScrollingRowIndex) + dgv.ColumnHeadersHeight));
			    }
			    else
			    {
					cm.Show(dgv, new Point(dgv.Rows[e.RowIndex].HeaderCell.Size.Width + e.X, e.Y + dgv.Rows[0].Height * (e.RowIndex - dgv.FirstDisplayedScrollingRowIndex) + dgv.ColumnHeadersHeight)); 
				}
			}
		}

		/// <summary>
		/// Offers six fixed waits; the stored wait byte picks the initial entry through
		/// getIndexFromLoop.
		/// </summary>
		private DataGridViewComboBoxCell CreateWaitCell(int loop)
		{

			DataGridViewComboBoxCell dtgvcb = new DataGridViewComboBoxCell
		    {
		        Items = { "Wait 100 ms", "Wait 200 ms", "Wait 300 ms", "Wait 400 ms", "Wait 500 ms", "Wait 1 s" }
		    };
		    dtgvcb.Value = dtgvcb.Items[getIndexFromLoop(loop)];
			return dtgvcb;
		}
		/// <summary>
		/// Every code grid is built here with the same handlers: column 0 is the chain button
		/// column and column 1 the display name. Editing starts on a keystroke or F2.
		/// </summary>
		private DataGridView CreateDataGridView()
        {
			DataGridView dtgv = new DataGridView
            {
                Dock = DockStyle.Fill,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToOrderColumns = false,
                AllowUserToResizeColumns = false,
                AllowUserToResizeRows = false,
                RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders,
                RowHeadersDefaultCellStyle = { WrapMode = DataGridViewTriState.False },
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2          
            };
            
            dtgv.CurrentCellDirtyStateChanged += new EventHandler(dtgv_CurrentCellDirtyStateChanged);
            // Mono's grid never raises CurrentCellDirtyStateChanged: there a typed code is taken
            // when its cell's edit ends.
            dtgv.CellEndEdit += (sender, e) => { if (!mCodeEvent) DataGridViewCellEdited(dtgv[e.ColumnIndex, e.RowIndex]); };
			dtgv.RowHeaderMouseClick += new DataGridViewCellMouseEventHandler(dtgv_RowHeaderMouseClick);
			dtgv.DataError += new DataGridViewDataErrorEventHandler(dtgv_DataError);
			dtgv.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dtgv_EditingControlShowing);
            dtgv.SelectionChanged += new EventHandler(dtgv_SelectionChanged);
			dtgv.CellMouseClick += new DataGridViewCellMouseEventHandler(dtgv_CellMouseClick);
            dtgv.CellPainting += new DataGridViewCellPaintingEventHandler(dtgv_CellPainting);

            // Column 0 is drawn by dtgv_CellPainting, and clicks on it open the add menu.
            var bwgvc = new DataGridViewButtonColumn
            {
                Width = 22,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                FlatStyle = FlatStyle.Flat
            };
            dtgv.Columns.Add(bwgvc);

            var dgvc = new DataGridViewTextBoxColumn {
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Width = 100,
                HeaderText = RmTxt.GetString("DisplayName")
            };
            dtgv.Columns.Add(dgvc);
            return dtgv;
        }

		/// <summary>
		/// Maps a wait byte to a combo index: 2, 4, 6, 8 and 10 give 0 to 4, and any other value
		/// gives 5 ("Wait 1 s").
		/// </summary>
		private int getIndexFromLoop(int loop)
		{
			switch (loop)
			{
				case 2: return 0;
				case 4: return 1;
				case 6: return 2;
				case 8: return 3;
				case 10: return 4;
				default: return 5;
			}
		}

		/// <summary>
		/// Inverse of getIndexFromLoop, with index 5 giving 20. Round trip: byte 20 gives index 5
		/// gives 20, while an unlisted byte such as 3 shows as index 5 and becomes 20 if chosen
		/// again.
		/// </summary>
		private byte GetLoopFromIndex(int index)
		{
			switch (index)
			{
				case 0: return 2;
				case 1: return 4;
				case 2: return 6;
				case 3: return 8;
				case 4: return 10;
				default: return 20;
			}
		}

		/// <summary>
		/// The selected tab's grid, or null when no tab is selected or the tab has no controls.
		/// </summary>
		private DataGridView GetSelectedDataGridView()
		{
            try
            {
                var tp = this.tbcCodes.SelectedTab;
		        if (tp == null) return null;
                return (DataGridView)tp.Controls[0];
            }
            catch (Exception)
            {
                return null;
            }
		}

		/// <summary>
		/// A full-row selection comes first; otherwise the row of the first selected cell is used.
		/// Returns null when nothing is selected.
		/// </summary>
		private DataGridViewRow getSelectedDataGridViewRow()
		{
			DataGridView dtgv = GetSelectedDataGridView();
            if (dtgv == null) return null;
            if(dtgv.SelectedRows.Count ==0)
            {
                if (dtgv.SelectedCells.Count == 0) return null;
                return dtgv.Rows[dtgv.SelectedCells[0].RowIndex];
            }
            return dtgv.SelectedRows[0];
		}	

		/// <summary>
		/// Counts the part-1 rows up to and including the selected row, minus one. Example: for
		/// part numbers [1,2,1,2,3] with row 4 selected, rows 0 and 2 count, giving code index 1.
		/// This is the inverse of GetRowIndexForCodeIndex.
		/// </summary>
		private int getSelectedDataGridViewCodeIndex()
		{
			TabPage tp = this.tbcCodes.SelectedTab;
            if (tp == null) return -1;
            DataGridView dtgv = (DataGridView)tp.Controls[0];
		    int selectedSerialRow;
		    if (dtgv.SelectedRows.Count == 0)
		    {
		        if (dtgv.SelectedCells.Count == 0) return -1;
		        selectedSerialRow = dtgv.SelectedCells[0].RowIndex;
		    }
		    else
		    {
		        selectedSerialRow = dtgv.SelectedRows[0].Index;
		    }
		    int counter = -1;
            for (int i = 0; i <= selectedSerialRow; i++)
            {
                if (this.GetCodePartNrForRowIndex(i) == 1)
                {
                    counter++;
                }
            }
            return counter;
		}

		private SerialCode getSelectedSerialCode()
		{
			try
			{
			    var row = getSelectedDataGridViewRow();
                if (row == null || row.Tag == null) return null;
				return (SerialCode)row.Tag;
			}
			catch (Exception)
			{
                return null;
			}
		}

		/// <summary>
		/// Returns 0 when nothing is selected or the header tag is missing; no real part uses 0.
		/// </summary>
		private int getSelectedCodePartNr()
		{
			try
			{
                var row = getSelectedDataGridViewRow();
                if (row == null || row.HeaderCell.Tag == null) return 0;
			    return (int) row.HeaderCell.Tag;
			}
			catch (Exception)
            {
                return 0;
			}
		}

        /// <summary>
        /// Any failure, including an index out of range such as -1, gives null.
        /// </summary>
        private SerialCode GetSerialCodeForRowIndex(int rowIndex)
        {
            try
            {
                return (SerialCode)GetSelectedDataGridView().Rows[rowIndex].Tag;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Any failure gives 0, which never equals 1, so callers do not count such rows as the
        /// start of a code.
        /// </summary>
        private int GetCodePartNrForRowIndex(int rowIndex)
        {
            try
            {
                return (int)GetSelectedDataGridView().Rows[rowIndex].HeaderCell.Tag;
            }
            catch (Exception)
            {
                return 0;
            }
        }

		/// <summary>
		/// Opens the feedback code editor for the device cast to SerialTypeAV, and marks a change
		/// when that dialog reports one.
		/// </summary>
		private void btnDefineFeedBackCodes_Click(object sender, EventArgs e)
		{
			FrmReceiveCodes frm = new FrmReceiveCodes((SerialTypeAV)mSerialDevice);
			frm.ShowDialog();
			if (frm.mCodesChanged)
			{
				mCodesChanged = true;
			}
		}

        /// <summary>
        /// Prunes empty parts and removes codes left without parts. For ASCII, a part is empty when
        /// it holds nothing beyond the CR/LF endings the checkboxes add; otherwise when it has no
        /// bytes. Wait parts are never removed, so a code holding only waits stays.
        /// </summary>
        private void RemoveEmptySerialCodes()
        {
            List<SerialCode> lsc = mSerialDevice.mSerialCodes;
            if (mSerialDevice.IsAsciiProtocol)
                for (int i = 0; i < lsc.Count; i++)
                {
                    List<SerialCodePart> lscp = lsc[i].GetSerialCodePartList();
                    for (int j = 0; j < lscp.Count; j++)
                    {
                        SerialCodePart scp = lscp[j];
                        if (scp.IsWaitCode == false && CheckSerialCodePartEmpty(scp))
                        {
                            lscp.Remove(scp);
                            j--;
                        }
                    }
                    if (lscp == null || lscp.Count == 0)
                    {
                        // lsc is the same list as mSerialCodes, so removing here shrinks lsc, and
                        // i steps back so the next code is not skipped.
                        mSerialDevice.mSerialCodes.Remove(lsc[i]);
                        i--;
                    }
                }
            else
                for (int i = 0; i < lsc.Count; i++)
                {
                    List<SerialCodePart> lscp = lsc[i].GetSerialCodePartList();
                    for (int j = 0; j < lscp.Count; j++)
                    {
                        if (lscp[j].IsWaitCode == false)
                        {
                            if (lscp[j].GetCodeBytes() == null)
                            {
                                lscp.Remove(lscp[j]);
                                j--;
                            }
                            else if (lscp[j].GetCodeBytes().Length == 0)
                            {
                                lscp.Remove(lscp[j]);
                                j--;
                            }
                        }
                    }
                    if (lscp == null || lscp.Count == 0)
                    {
                        mSerialDevice.mSerialCodes.Remove(lsc[i]);
                        i--;
                    }
                }

            // alle count en volgnr van serialpart overlopen
            for (int i = 0; i < lsc.Count; i++)
            {
                List<SerialCodePart> lscp = lsc[i].GetSerialCodePartList();
                for (int j = 0; j < lscp.Count; j++)
                {
                    lscp[j].mVolgNr = j + 1;
                }
            }
        }

        /// <summary>
        /// Strips a trailing LF, then a CR before it, each only when its checkbox is set. Example:
        /// {13,10} with both boxes set is empty, {65,13,10} is not, and {13,10} with only CR set is
        /// not, because the LF is not stripped.
        /// </summary>
        private bool CheckSerialCodePartEmpty(SerialCodePart scp)
		{
			if (scp.GetCodeBytes() == null || scp.GetCodeBytes().Length == 0) return true;
            byte[] b = scp.GetCodeBytes();
            int len = b.Length - 1;
			if (chbAddLF.Checked == true && b[len] == 10) len--;
			if (chbAddCR.Checked == true && len >= 0 && b[len] == 13) len--;
			if (len < 0) return true;
			return false;
		}

		private void chbFeedback_CheckedChanged(object sender, EventArgs e)
		{
            if (this.chbFeedback.Checked)
			{
                this.chbFeedback.Checked = true;
			}
            // The feedback edit button is enabled exactly when the checkbox is checked.
            this.btnReceiveCodes.Enabled = this.chbFeedback.Checked;
			
		}

		/// <summary>
		/// Closes the communicators of the active tester and of the telnet display when the form
		/// has closed.
		/// </summary>
		private void FrmRecord_FormClosed(object sender, FormClosedEventArgs e)
		{
            if(mSerialTester != null) mSerialTester.Communicator.Close();
			ucTelnetDisplay1.Communicator.Close();
		}

	    /// <summary>
	    /// The order matters here. Resources are loaded before anything reads RmTxt. The tester is
	    /// chosen before FillCodeList, whose grids call SetTestButtonsEnabled, and mCodeEvent is
	    /// cleared last so loading marks no change. For IR the rest runs after SetConnectionsInfo
	    /// completes.
	    /// </summary>
	    protected override async void OnLoad(EventArgs e)
	    {
	        base.OnLoad(e);
            this.txbComment.SetComments(mSerialDevice);
	        RmTxt = new System.Resources.ResourceManager("be.cyladex.resources.Resources.IRSoftRes",
                typeof(global::be.cyladex.resources.Resources.ProsoftNames).Assembly);
            RsmPic = new System.Resources.ResourceManager("be.cyladex.resources.Resources.Pictures",
                typeof(global::be.cyladex.resources.Resources.ProsoftNames).Assembly);

            this.okCancelPanel1.OKButton.Focus();
            txbBrand.Text = mBrand.mName;
            txbType.Text = mSerialDevice.mName;
            this.chbFeedback.Checked = false;
            this.btnReceiveCodes.Enabled = false;

            SetFeedBackVisual();

            // Feedback starts checked when the device already has receive codes or queries.
            if (mSerialDevice.mRcvCodes.Count > 0 || mSerialDevice.GetQueryCount() > 0)
            {
                this.chbFeedback.Checked = true;
                this.btnReceiveCodes.Enabled = true;
            }
            if (mSerialDevice.CarrierType == CarrierType.IP)
            {
                this.SetIRControlsInVisible();
                this.SetIPControlsVisible(true);

                this.tabProtocol.Text = RmTxt.GetString("IP_Properties");
                this.SetProtocolControlsVisible(true);
                // The port box is bound to the device property named by IPPORTNR_PROPERTY, so
                // typed port numbers go into the device.
                this.txbPortNr.DataBindings.Add("Text", mSerialDevice, SerialType.IPPORTNR_PROPERTY);
                this.chbAddCR.CheckedChanged += new EventHandler(ChbAddCR_CheckedChanged);
                this.chbAddLF.CheckedChanged += new EventHandler(ChbAddLF_CheckedChanged);

                string ipaddress = "";
                try
                {
                    // The IP address comes from the input interface's bus address. It stays empty
                    // when there is no interface or reading it fails.
                    if (this.inputInterface != null) ipaddress = this.inputInterface.BusAddress.IpAddress;
                }
                catch (Exception)
                {
                }
                ((TelnetCommunicator)ucTelnetDisplay1.Communicator).ConnStatus = AudioIpConnStatus.NOT_CONNECTED;
                ((TelnetCommunicator)ucTelnetDisplay1.Communicator).IpAddress = "";
                ucTelnetDisplay1.Initialize(ipaddress, mSerialDevice, this.rdbAscii.Checked);
                mSerialTester = ucTelnetDisplay1;
                AddEventsToSerialTester();
            }
            else
            {
                this.SetIPControlsVisible(false);
                this.SetProtocolControlsVisible(false);
                if (mSerialDevice.SerialOutputType == SerialOutputType.IR)
                {
                    await SetIRControlsTDS14065();
                }
                else
                {
                    // Devices that are neither IP nor IR output stop the load here with an
                    // exception.
                    throw new Exception("Error in AV-SOFT");
                }
           
                // Row 2 of the bottom layout is set to AutoSize when IR controls are used.
                this.tableLayoutPanel1.RowStyles[2].SizeType = SizeType.AutoSize;
            }
            txbSerialTypeProperties.Initialize(mSerialDevice, false, false, false);
            // A new device opens on the second settings tab if it exists. IR setup has removed
            // that tab, so new IR devices open on the summary tab.
            if (mNewDev && tbcSettings.TabPages.Count > 1)
            {
                this.tbcSettings.SelectedIndex = 1;
            }
            else
            {
                this.tbcSettings.SelectedIndex = 0;
            }
            // CR/LF boxes are read from the codes before the grids are built, since FillCodeList
            // and later pruning depend on them.
            CheckRemoveCarriageReturnAndLineFeed();
            FillCodeList();
		    mCodeEvent = false;
        }

	    #region dispose-based stuff
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			    // Disposes the designer's component container (tooltip), then the form itself.
			    components?.Dispose();
			}
            base.Dispose( disposing );
		}

        /// <summary>
        /// Designer layout. The two designer tabs in tbcCodes are replaced by FillCodeList, which
        /// clears the tab pages and adds its own.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LblBrand = new System.Windows.Forms.Label();
            this.LblType = new System.Windows.Forms.Label();
            this.grbDevice = new System.Windows.Forms.GroupBox();
            this.tbcSettings = new System.Windows.Forms.TabControl();
            this.tabDeviceSummary = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.txbComment = new be.cyladex.nbtbase.albenor.albenor.userControls.CommentTextBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblComment = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblDeviceType = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txbType = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txbBrand = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txbSerialTypeProperties = new be.cyladex.nbtbase.albenor.albenor.userControls.SerialTypePropertiesTextBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.txbDeviceType = new System.Windows.Forms.TextBox();
            this.tabProtocol = new System.Windows.Forms.TabPage();
            this.txbPortNr = new System.Windows.Forms.TextBox();
            this.lblPortNr = new System.Windows.Forms.Label();
            this.chbFeedback = new System.Windows.Forms.CheckBox();
            this.btnReceiveCodes = new System.Windows.Forms.Button();
            this.chbAddLF = new System.Windows.Forms.CheckBox();
            this.chbAddCR = new System.Windows.Forms.CheckBox();
            this.rdbAscii = new System.Windows.Forms.RadioButton();
            this.rdbHex = new System.Windows.Forms.RadioButton();
            this.FrmList = new System.Windows.Forms.GroupBox();
            this.pnlList = new System.Windows.Forms.Panel();
            this.tbcCodes = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.CodeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.text1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ucTelnetDisplay1 = new be.cyladex.nbtbase.albenor.albenor.userControls.ucTelnetDisplay();
            this.ucTestIR1 = new be.cyladex.nbtbase.albenor.albenor.userControls.ucTestIR();
            this.ucIRCodePreview1 = new be.cyladex.nbtbase.albenor.albenor.userControls.ucIRCodePreview();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbDevice.SuspendLayout();
            this.tbcSettings.SuspendLayout();
            this.tabDeviceSummary.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel10.SuspendLayout();
            this.tabProtocol.SuspendLayout();
            this.FrmList.SuspendLayout();
            this.pnlList.SuspendLayout();
            this.tbcCodes.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LblBrand
            // 
            this.LblBrand.AutoSize = true;
            this.LblBrand.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LblBrand.Location = new System.Drawing.Point(3, 6);
            this.LblBrand.Name = "LblBrand";
            this.LblBrand.Size = new System.Drawing.Size(38, 13);
            this.LblBrand.TabIndex = 0;
            this.LblBrand.Text = "Brand:";
            // 
            // LblType
            // 
            this.LblType.AutoSize = true;
            this.LblType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LblType.Location = new System.Drawing.Point(3, 6);
            this.LblType.Name = "LblType";
            this.LblType.Size = new System.Drawing.Size(34, 13);
            this.LblType.TabIndex = 1;
            this.LblType.Text = "Type:";
            // 
            // grbDevice
            // 
            this.grbDevice.AutoSize = true;
            this.grbDevice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grbDevice.Controls.Add(this.tbcSettings);
            this.grbDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbDevice.Location = new System.Drawing.Point(10, 10);
            this.grbDevice.Name = "grbDevice";
            this.grbDevice.Size = new System.Drawing.Size(795, 156);
            this.grbDevice.TabIndex = 13;
            this.grbDevice.TabStop = false;
            this.grbDevice.Text = "Device";
            // 
            // tbcSettings
            // 
            this.tbcSettings.Controls.Add(this.tabDeviceSummary);
            this.tbcSettings.Controls.Add(this.tabProtocol);
            this.tbcSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbcSettings.Location = new System.Drawing.Point(3, 16);
            this.tbcSettings.Name = "tbcSettings";
            this.tbcSettings.SelectedIndex = 0;
            this.tbcSettings.Size = new System.Drawing.Size(789, 137);
            this.tbcSettings.TabIndex = 33;
            // 
            // tabDeviceSummary
            // 
            this.tabDeviceSummary.Controls.Add(this.tableLayoutPanel2);
            this.tabDeviceSummary.Location = new System.Drawing.Point(4, 22);
            this.tabDeviceSummary.Name = "tabDeviceSummary";
            this.tabDeviceSummary.Padding = new System.Windows.Forms.Padding(3);
            this.tabDeviceSummary.Size = new System.Drawing.Size(781, 111);
            this.tabDeviceSummary.TabIndex = 1;
            this.tabDeviceSummary.Text = "Summary";
            this.tabDeviceSummary.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tableLayoutPanel2.Controls.Add(this.panel9, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel8, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel7, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel6, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel5, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel4, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel10, 5, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(775, 105);
            this.tableLayoutPanel2.TabIndex = 34;
            // 
            // panel9
            // 
            this.panel9.AutoSize = true;
            this.panel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.SetColumnSpan(this.panel9, 3);
            this.panel9.Controls.Add(this.txbComment);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(62, 26);
            this.panel9.Margin = new System.Windows.Forms.Padding(0);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new System.Windows.Forms.Padding(3);
            this.panel9.Size = new System.Drawing.Size(446, 79);
            this.panel9.TabIndex = 6;
            // 
            // txbComment
            // 
            this.txbComment.AcceptsReturn = true;
            this.txbComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbComment.Location = new System.Drawing.Point(3, 3);
            this.txbComment.Multiline = true;
            this.txbComment.Name = "txbComment";
            this.txbComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbComment.Size = new System.Drawing.Size(440, 73);
            this.txbComment.TabIndex = 31;
            this.txbComment.TextChanged += new System.EventHandler(this.txbComment_TextChanged);
            // 
            // panel8
            // 
            this.panel8.AutoSize = true;
            this.panel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel8.Controls.Add(this.lblComment);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 26);
            this.panel8.Margin = new System.Windows.Forms.Padding(0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(62, 79);
            this.panel8.TabIndex = 5;
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblComment.Location = new System.Drawing.Point(5, 9);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(54, 13);
            this.lblComment.TabIndex = 32;
            this.lblComment.Text = "Comment:";
            // 
            // panel7
            // 
            this.panel7.AutoSize = true;
            this.panel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel7.Controls.Add(this.lblDeviceType);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(508, 0);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(3);
            this.panel7.Size = new System.Drawing.Size(56, 26);
            this.panel7.TabIndex = 4;
            // 
            // lblDeviceType
            // 
            this.lblDeviceType.AutoSize = true;
            this.lblDeviceType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDeviceType.Location = new System.Drawing.Point(6, 6);
            this.lblDeviceType.Name = "lblDeviceType";
            this.lblDeviceType.Size = new System.Drawing.Size(44, 13);
            this.lblDeviceType.TabIndex = 0;
            this.lblDeviceType.Text = "Device:";
            // 
            // panel6
            // 
            this.panel6.AutoSize = true;
            this.panel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel6.Controls.Add(this.txbType);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(305, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(3);
            this.panel6.Size = new System.Drawing.Size(203, 26);
            this.panel6.TabIndex = 3;
            // 
            // txbType
            // 
            this.txbType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbType.Location = new System.Drawing.Point(3, 3);
            this.txbType.Name = "txbType";
            this.txbType.ReadOnly = true;
            this.txbType.Size = new System.Drawing.Size(197, 20);
            this.txbType.TabIndex = 16;
            // 
            // panel5
            // 
            this.panel5.AutoSize = true;
            this.panel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel5.Controls.Add(this.LblType);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(265, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(40, 26);
            this.panel5.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.AutoSize = true;
            this.panel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel4.Controls.Add(this.txbBrand);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(62, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.MinimumSize = new System.Drawing.Size(0, 26);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(3);
            this.panel4.Size = new System.Drawing.Size(203, 26);
            this.panel4.TabIndex = 1;
            // 
            // txbBrand
            // 
            this.txbBrand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbBrand.Location = new System.Drawing.Point(3, 3);
            this.txbBrand.Name = "txbBrand";
            this.txbBrand.ReadOnly = true;
            this.txbBrand.Size = new System.Drawing.Size(197, 20);
            this.txbBrand.TabIndex = 15;
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel3.Controls.Add(this.LblBrand);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(62, 26);
            this.panel3.TabIndex = 0;
            // 
            // panel1
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.txbSerialTypeProperties);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(508, 26);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.panel1.Size = new System.Drawing.Size(267, 79);
            this.panel1.TabIndex = 7;
            // 
            // txbSerialTypeProperties
            // 
            this.txbSerialTypeProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbSerialTypeProperties.Location = new System.Drawing.Point(3, 3);
            this.txbSerialTypeProperties.Multiline = true;
            this.txbSerialTypeProperties.Name = "txbSerialTypeProperties";
            this.txbSerialTypeProperties.ReadOnly = true;
            this.txbSerialTypeProperties.Size = new System.Drawing.Size(261, 73);
            this.txbSerialTypeProperties.TabIndex = 18;
            // 
            // panel10
            // 
            this.panel10.AutoSize = true;
            this.panel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel10.Controls.Add(this.txbDeviceType);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(564, 0);
            this.panel10.Margin = new System.Windows.Forms.Padding(0);
            this.panel10.Name = "panel10";
            this.panel10.Padding = new System.Windows.Forms.Padding(3);
            this.panel10.Size = new System.Drawing.Size(211, 26);
            this.panel10.TabIndex = 8;
            // 
            // txbDeviceType
            // 
            this.txbDeviceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbDeviceType.Location = new System.Drawing.Point(3, 3);
            this.txbDeviceType.Name = "txbDeviceType";
            this.txbDeviceType.ReadOnly = true;
            this.txbDeviceType.Size = new System.Drawing.Size(205, 20);
            this.txbDeviceType.TabIndex = 17;
            // 
            // tabProtocol
            // 
            this.tabProtocol.Controls.Add(this.txbPortNr);
            this.tabProtocol.Controls.Add(this.lblPortNr);
            this.tabProtocol.Controls.Add(this.chbFeedback);
            this.tabProtocol.Controls.Add(this.btnReceiveCodes);
            this.tabProtocol.Controls.Add(this.chbAddLF);
            this.tabProtocol.Controls.Add(this.chbAddCR);
            this.tabProtocol.Controls.Add(this.rdbAscii);
            this.tabProtocol.Controls.Add(this.rdbHex);
            this.tabProtocol.Location = new System.Drawing.Point(4, 22);
            this.tabProtocol.Name = "tabProtocol";
            this.tabProtocol.Padding = new System.Windows.Forms.Padding(3);
            this.tabProtocol.Size = new System.Drawing.Size(781, 111);
            this.tabProtocol.TabIndex = 2;
            this.tabProtocol.Text = "Properties";
            this.tabProtocol.UseVisualStyleBackColor = true;
            // 
            // txbPortNr
            // 
            this.txbPortNr.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.txbPortNr.Location = new System.Drawing.Point(664, 38);
            this.txbPortNr.Name = "txbPortNr";
            this.txbPortNr.Size = new System.Drawing.Size(100, 20);
            this.txbPortNr.TabIndex = 44;
            this.toolTip1.SetToolTip(this.txbPortNr, "Enter the IP port number that this device uses for communication");
            // 
            // lblPortNr
            // 
            this.lblPortNr.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.lblPortNr.AutoSize = true;
            this.lblPortNr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPortNr.Location = new System.Drawing.Point(430, 41);
            this.lblPortNr.Name = "lblPortNr";
            this.lblPortNr.Size = new System.Drawing.Size(53, 13);
            this.lblPortNr.TabIndex = 43;
            this.lblPortNr.Text = "IP port nr:";
            // 
            // chbFeedback
            // 
            this.chbFeedback.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.chbFeedback.AutoSize = true;
            this.chbFeedback.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chbFeedback.Location = new System.Drawing.Point(433, 12);
            this.chbFeedback.Name = "chbFeedback";
            this.chbFeedback.Size = new System.Drawing.Size(106, 17);
            this.chbFeedback.TabIndex = 42;
            this.chbFeedback.Text = "Feedback codes";
            this.toolTip1.SetToolTip(this.chbFeedback, "Defines if \'Feedback codes\' are defined for this device.");
            this.chbFeedback.UseVisualStyleBackColor = true;
            this.chbFeedback.CheckedChanged += new System.EventHandler(this.chbFeedback_CheckedChanged);
            // 
            // btnReceiveCodes
            // 
            this.btnReceiveCodes.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnReceiveCodes.AutoSize = true;
            this.btnReceiveCodes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnReceiveCodes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnReceiveCodes.Location = new System.Drawing.Point(664, 7);
            this.btnReceiveCodes.MinimumSize = new System.Drawing.Size(100, 25);
            this.btnReceiveCodes.Name = "btnReceiveCodes";
            this.btnReceiveCodes.Size = new System.Drawing.Size(100, 25);
            this.btnReceiveCodes.TabIndex = 41;
            this.btnReceiveCodes.Text = "Edit";
            this.toolTip1.SetToolTip(this.btnReceiveCodes, "Defines if \'Feedback codes\' are defined for this device.");
            this.btnReceiveCodes.Visible = false;
            this.btnReceiveCodes.Click += new System.EventHandler(this.btnDefineFeedBackCodes_Click);
            // 
            // chbAddLF
            // 
            this.chbAddLF.AutoSize = true;
            this.chbAddLF.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chbAddLF.Location = new System.Drawing.Point(23, 81);
            this.chbAddLF.Name = "chbAddLF";
            this.chbAddLF.Size = new System.Drawing.Size(176, 17);
            this.chbAddLF.TabIndex = 40;
            this.chbAddLF.Text = "Add Line feed (0x0A) after code";
            this.chbAddLF.UseVisualStyleBackColor = true;
            // 
            // chbAddCR
            // 
            this.chbAddCR.AutoSize = true;
            this.chbAddCR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chbAddCR.Location = new System.Drawing.Point(23, 58);
            this.chbAddCR.Name = "chbAddCR";
            this.chbAddCR.Size = new System.Drawing.Size(202, 17);
            this.chbAddCR.TabIndex = 39;
            this.chbAddCR.Text = "Add Carriage return (0x0D) after code";
            this.chbAddCR.UseVisualStyleBackColor = true;
            // 
            // rdbAscii
            // 
            this.rdbAscii.AutoSize = true;
            this.rdbAscii.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbAscii.Location = new System.Drawing.Point(3, 35);
            this.rdbAscii.Name = "rdbAscii";
            this.rdbAscii.Size = new System.Drawing.Size(52, 17);
            this.rdbAscii.TabIndex = 37;
            this.rdbAscii.TabStop = true;
            this.rdbAscii.Text = "ASCII";
            this.rdbAscii.UseVisualStyleBackColor = true;
            this.rdbAscii.CheckedChanged += new System.EventHandler(this.rdbAscii_CheckedChanged);
            // 
            // rdbHex
            // 
            this.rdbHex.AutoSize = true;
            this.rdbHex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbHex.Location = new System.Drawing.Point(3, 12);
            this.rdbHex.Name = "rdbHex";
            this.rdbHex.Size = new System.Drawing.Size(47, 17);
            this.rdbHex.TabIndex = 38;
            this.rdbHex.TabStop = true;
            this.rdbHex.Text = "HEX";
            this.rdbHex.UseVisualStyleBackColor = true;
            // 
            // FrmList
            // 
            this.FrmList.AutoSize = true;
            this.FrmList.Controls.Add(this.pnlList);
            this.FrmList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FrmList.Location = new System.Drawing.Point(0, 3);
            this.FrmList.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.FrmList.Name = "FrmList";
            this.FrmList.Size = new System.Drawing.Size(795, 199);
            this.FrmList.TabIndex = 14;
            this.FrmList.TabStop = false;
            this.FrmList.Text = "Recorded codes";
            // 
            // pnlList
            // 
            this.pnlList.AutoSize = true;
            this.pnlList.Controls.Add(this.tbcCodes);
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlList.Location = new System.Drawing.Point(3, 16);
            this.pnlList.Name = "pnlList";
            this.pnlList.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.pnlList.Size = new System.Drawing.Size(789, 180);
            this.pnlList.TabIndex = 40;
            // 
            // tbcCodes
            // 
            this.tbcCodes.Controls.Add(this.tabPage1);
            this.tbcCodes.Controls.Add(this.tabPage2);
            this.tbcCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcCodes.ItemSize = new System.Drawing.Size(58, 19);
            this.tbcCodes.Location = new System.Drawing.Point(0, 0);
            this.tbcCodes.Name = "tbcCodes";
            this.tbcCodes.SelectedIndex = 0;
            this.tbcCodes.Size = new System.Drawing.Size(786, 180);
            this.tbcCodes.TabIndex = 38;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(778, 153);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridView1);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(778, 153);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CodeName,
            this.text1,
            this.Column2});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Location = new System.Drawing.Point(3, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(772, 147);
            this.dataGridView1.TabIndex = 0;
            // 
            // CodeName
            // 
            this.CodeName.Frozen = true;
            this.CodeName.HeaderText = "Name";
            this.CodeName.Name = "CodeName";
            this.CodeName.ReadOnly = true;
            this.CodeName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CodeName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // text1
            // 
            this.text1.HeaderText = "Column1";
            this.text1.MaxInputLength = 2;
            this.text1.Name = "text1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Column";
            this.Column2.Name = "Column2";
            // 
            // columnHeader1
            // 
            this.columnHeader1.DisplayIndex = 0;
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 340;
            // 
            // columnHeader2
            // 
            this.columnHeader2.DisplayIndex = 1;
            this.columnHeader2.Text = "Lenght";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader2.Width = 80;
            // 
            // pnlBottom
            // 
            this.pnlBottom.AutoSize = true;
            this.pnlBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlBottom.Controls.Add(this.tableLayoutPanel1);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottom.Location = new System.Drawing.Point(10, 166);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(795, 561);
            this.pnlBottom.TabIndex = 30;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.FrmList, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ucTelnetDisplay1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.ucTestIR1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.ucIRCodePreview1, 0, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(795, 561);
            this.tableLayoutPanel1.TabIndex = 32;
            // 
            // ucTelnetDisplay1
            // 
            this.ucTelnetDisplay1.AddCarriageReturn = false;
            this.ucTelnetDisplay1.AddLineFeed = false;
            this.ucTelnetDisplay1.AutoSize = true;
            this.ucTelnetDisplay1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucTelnetDisplay1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTelnetDisplay1.IsAsciiComms = true;
            this.ucTelnetDisplay1.Location = new System.Drawing.Point(0, 282);
            this.ucTelnetDisplay1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ucTelnetDisplay1.MinimumSize = new System.Drawing.Size(0, 200);
            this.ucTelnetDisplay1.Name = "ucTelnetDisplay1";
            this.ucTelnetDisplay1.Size = new System.Drawing.Size(795, 200);
            this.ucTelnetDisplay1.TabIndex = 15;
            // 
            // ucTestIR1
            // 
            this.ucTestIR1.AutoSize = true;
            this.ucTestIR1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucTestIR1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTestIR1.Location = new System.Drawing.Point(3, 214);
            this.ucTestIR1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.ucTestIR1.Name = "ucTestIR1";
            this.ucTestIR1.Size = new System.Drawing.Size(792, 62);
            this.ucTestIR1.TabIndex = 37;
            // 
            // ucIRCodePreview1
            // 
            this.ucIRCodePreview1.AutoScroll = true;
            this.ucIRCodePreview1.AutoSize = true;
            this.ucIRCodePreview1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucIRCodePreview1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ucIRCodePreview1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucIRCodePreview1.Location = new System.Drawing.Point(3, 488);
            this.ucIRCodePreview1.Name = "ucIRCodePreview1";
            this.ucIRCodePreview1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.ucIRCodePreview1.Size = new System.Drawing.Size(789, 70);
            this.ucIRCodePreview1.TabIndex = 39;
            // 
            // okCancelPanel1
            // 
            this.okCancelPanel1.AutoSize = true;
            this.okCancelPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.okCancelPanel1.CancelVisible = true;
            this.okCancelPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelPanel1.Location = new System.Drawing.Point(10, 727);
            this.okCancelPanel1.Name = "okCancelPanel1";
            this.okCancelPanel1.OKButtonText = "OK";
            this.okCancelPanel1.Size = new System.Drawing.Size(795, 31);
            this.okCancelPanel1.TabIndex = 31;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "Name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn2.MaxInputLength = 2;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Column";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // FrmRecord
            // 
            this.ClientSize = new System.Drawing.Size(815, 768);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.okCancelPanel1);
            this.Controls.Add(this.grbDevice);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(830, 600);
            this.Name = "FrmRecord";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Define AV device";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmRecord_FormClosed);
            this.grbDevice.ResumeLayout(false);
            this.tbcSettings.ResumeLayout(false);
            this.tabDeviceSummary.ResumeLayout(false);
            this.tabDeviceSummary.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.tabProtocol.ResumeLayout(false);
            this.tabProtocol.PerformLayout();
            this.FrmList.ResumeLayout(false);
            this.FrmList.PerformLayout();
            this.pnlList.ResumeLayout(false);
            this.tbcCodes.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	    #endregion

        private Label LblD;
        private Label LblC;
        private Label LblB;
        private Label LblA;
        public GroupBox FrmList;
		private Panel pnlList;
		/// <summary>
		/// Each tab added by FillCodeList holds exactly one DataGridView as Controls[0].
		/// </summary>
		private TabControl tbcCodes;
		private TabPage tabPage1;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;	
		private TabPage tabPage2;
		private DataGridView dataGridView1;
		private DataGridViewTextBoxColumn CodeName;
		private DataGridViewTextBoxColumn text1;
		private DataGridViewTextBoxColumn Column2;
	    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
	    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
	    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		/// <summary>
		/// Tester used for IR output; it is hidden for IP carriers.
		/// </summary>
		private ucTestIR ucTestIR1;
		public Label LblBrand;
		public Label LblType;
	    /// <summary>
	    /// Tester and terminal used for IP carriers; its communicator is closed when the form
	    /// closes.
	    /// </summary>
	    private ucTelnetDisplay ucTelnetDisplay1;
		
	    private Panel pnlBottom;
        private CommentTextBox txbComment;
        private Label lblComment;
        private OKCancelPanel okCancelPanel1;
        private ToolTip toolTip1;
		public GroupBox grbDevice;
		private TabControl tbcSettings;
		private TabPage tabProtocol;
        private TextBox txbPortNr;
        private Label lblPortNr;
        private CheckBox chbFeedback;
		public Button btnReceiveCodes;
		private CheckBox chbAddLF;
		private CheckBox chbAddCR;
		private RadioButton rdbAscii;
		private RadioButton rdbHex;
        private TextBox txbType;
        private TextBox txbBrand;
        private TabPage tabDeviceSummary;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel9;
        private Panel panel8;
        private Panel panel7;
        private Panel panel6;
        private Panel panel5;
        private Panel panel4;
        private Panel panel3;
        private Label lblDeviceType;
        private Panel panel1;
        private SerialTypePropertiesTextBox txbSerialTypeProperties;
        private Panel panel10;
        private TextBox txbDeviceType;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Shows the selected IR part. It raises CodePartCut, which refreshes the time column.
        /// </summary>
        private ucIRCodePreview ucIRCodePreview1;
    }
}
