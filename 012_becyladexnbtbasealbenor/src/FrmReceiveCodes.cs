/*
 * Lets the user edit a device's receive codes and polling groups on working lists, and writes them
 * back to the device only when the form closes. The constructor copies mDevice.mRcvCodes into
 * SerialRcvCodeList and groups device serial codes named "QUERY…" by name into PollingGroupsList.
 * It then fills both grids and shows the start and stop delimiter bytes. New, Edit and Remove act
 * on whichever list belongs to the selected tab, open a detail dialog, and refill that tab's grid.
 * On closing, the delimiter text is parsed back into bytes, receive codes are renumbered and
 * copied back, and the QUERY codes on the device are replaced by the groups.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using System.Resources;
using be.cyladex.nbtbase.albenor.albenor;
using be.cyladex.nbtbase.albenor.exceptions;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.irtable.irtable;

namespace be.cyladex.nbtbase.albenor
{

	public partial class FrmReceiveCodes : Form
	{
		#region properties

		/// <summary>
		/// Working list of receive codes. Row i of dtgvFeedbackCodes always shows entry i, so grid
		/// row indexes are used directly as list indexes.
		/// </summary>
		private List<be.cyladex.irtable.irtable.SerialReceiveCode> SerialRcvCodeList = new List<be.cyladex.irtable.irtable.SerialReceiveCode>();

		private SerialTypeAV mDevice;
		private FrmRcvCodeDetails frmCodeDetailsRcv;
		private System.Resources.ResourceManager RmText;
		/// <summary>
		/// Row to reselect after a grid refill. It starts at 0 and is set only by the edit methods.
		/// </summary>
		private int mSelectedCodeListID;
		private FrmPollingCodes frmQueryCodeDetails;
		/// <summary>
		/// Keyed by the codes' mName, such as "QUERY2". The SortedList orders keys by string
		/// comparison, so "QUERY10" sorts before "QUERY2", and grid row i is the group at sorted
		/// position i.
		/// </summary>
		private SortedList<string, List<be.cyladex.irtable.irtable.SerialCode>> PollingGroupsList = new SortedList<string, List<be.cyladex.irtable.irtable.SerialCode>>();
		#region properties for caching

		/// <summary>
		/// properties for caching
		/// </summary>
		private List<be.cyladex.irtable.irtable.SerialReceiveCode> SerialRcvCodeListBackup = new List<be.cyladex.irtable.irtable.SerialReceiveCode>();
		private System.Collections.Generic.List<be.cyladex.irtable.irtable.SerialCode> SerialQueryCodeListBackup = new System.Collections.Generic.List<be.cyladex.irtable.irtable.SerialCode>();
		private System.Collections.Generic.List<List<be.cyladex.irtable.irtable.SerialCode>> PollingGroupsBackup = new System.Collections.Generic.List<List<be.cyladex.irtable.irtable.SerialCode>>();
		public bool mCodesChanged = false;

		#endregion

		#endregion
		#region contructor
		/// <summary>
		/// Creates the form to add SerialCodes
		/// </summary>
		/// <param name="device">Device the SerialCodes will be added to</param>
		public FrmReceiveCodes(SerialTypeAV device)
		{
			InitializeComponent();

			// The OK button only closes the form; the save happens in FrmReceiveCodes_FormClosing.
			AcceptButton = okCancelPanel1.OKButton;
			okCancelPanel1.OKButton.Click += new System.EventHandler(btnOK_Click);

			mDevice = device;
			RmText = new System.Resources.ResourceManager("be.cyladex.prosoft.albenor.resources.ReceiveCodes", typeof(be.cyladex.prosoft.albenor.resources.ReceiveCodes).Assembly);
			btnEdit.Enabled = false;
			btnRemove.Enabled = false;
			//load start and end constraint
			//the supported receive data serialcodes
			try
			{
				// Adding to or removing from this separate list leaves mDevice.mRcvCodes untouched
				// until the form closes.
				for (int i = 0; i < mDevice.mRcvCodes.Count; i++)
				{
					this.SerialRcvCodeList.Add(mDevice.mRcvCodes[i]);
				}
				// mSelectedCodeListID is still 0 here, so the first row is selected. On an empty
				// list, Rows[0] throws inside the fill method and that exception is swallowed
				// there.
				FillFeedBackCodeList(this.mSelectedCodeListID);
				// Must run before FillPollingCodeList, which reads PollingGroupsList.
				FindAndAddQuerys();
				FillPollingCodeList(this.mSelectedCodeListID);
				ShowStartStopChars();
			}
			catch (Exception ex) { }

		}
		#endregion
		/// <summary>
		/// for all ASCII codes adapt begin and end stop code
		/// </summary>
		private void ShowStartStopChars()
		{
			try
			{
				// Bytes 33 to 126 (printable ASCII, excluding space) are shown as their character,
				// for example 0x41 as "A". Every other byte is shown through HexCodec.
				if (this.mDevice.IsAsciiProtocol == true)
				{
					if (this.mDevice.mRecByteStart > 32 && this.mDevice.mRecByteStart < 127)
					{
						this.txbBgnCodeDelim.Text = Convert.ToChar(this.mDevice.mRecByteStart).ToString();
					}
					else
					{
						this.txbBgnCodeDelim.Text = be.cyladex.nbtbase.albenor.albenor.classes.HexCodec.ByteToHexString(this.mDevice.mRecByteStart);
					}
				}
				else
				{
					txbBgnCodeDelim.Text = be.cyladex.nbtbase.albenor.albenor.classes.HexCodec.ByteToHexString(this.mDevice.mRecByteStart);
				}

				if (this.mDevice.IsAsciiProtocol == true)
				{
					if (this.mDevice.mRecByteStop > 32 && this.mDevice.mRecByteStop < 127)
					{
						this.txbEndCodeDelim.Text = Convert.ToChar(this.mDevice.mRecByteStop).ToString();
					}
					else
					{
						this.txbEndCodeDelim.Text = be.cyladex.nbtbase.albenor.albenor.classes.HexCodec.ByteToHexString(this.mDevice.mRecByteStop);
					}
				}
				else
				{
					this.txbEndCodeDelim.Text = be.cyladex.nbtbase.albenor.albenor.classes.HexCodec.ByteToHexString(this.mDevice.mRecByteStop);
				}
				// A zero byte means no delimiter and is shown as empty text. TextBoxLeave maps
				// empty text back to 0.
				if (this.mDevice.mRecByteStart == 0x00)
				{
					this.txbBgnCodeDelim.Text = "";
				}
				if (this.mDevice.mRecByteStop == 0x00)
				{
					this.txbEndCodeDelim.Text = "";
				}
			}
			catch (Exception Ex) { }

		}

		private void FindAndAddQuerys()
		{
			try
			{
				// Codes that share the same mName join one group, in device order.
				foreach (SerialCode sc in this.mDevice.mSerialCodes)
				{
					if (sc.mName.StartsWith("QUERY"))
					{
						if (!this.PollingGroupsList.ContainsKey(sc.mName))
						{
							this.PollingGroupsList.Add(sc.mName, new List<be.cyladex.irtable.irtable.SerialCode>());
						}
						this.PollingGroupsList[sc.mName].Add(sc);
					}
				}
			}
			catch (Exception ex) { }
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			// Only ASCII, IPASCII, HEX and IPHEX devices can have their codes edited.
			if (!this.ReadyToEditReceiveCodes())
				return;

			if (tabSerialCodes.SelectedTab == this.tabPquery)
			{
				EditPollingCode();
			}
			else
			{
				EditFeedbackCode();
			}
		}



		private void btnNew_Click(object sender, EventArgs e)
		{
			try
			{
				if (!this.ReadyToEditReceiveCodes())
					return;

				if (tabSerialCodes.SelectedTab == this.tabPquery)
				{
					// Finds the lowest free group number. With keys QUERY1 and QUERY3, the loop
					// stops at i = 2 and the new group becomes "QUERY2".
					int i = 1;
					while (true)
					{
						if (!this.PollingGroupsList.ContainsKey("QUERY" + (i).ToString()))
						{
							break;
						}
						i++;
					}
					frmQueryCodeDetails = new FrmPollingCodes(new List<be.cyladex.irtable.irtable.SerialCode>(), this.mDevice, i);
					if (frmQueryCodeDetails.ShowDialog() == DialogResult.OK)
					{
						// The key cannot already exist here, because the loop above picked an
						// unused number.
						PollingGroupsList.Add("QUERY" + (i).ToString(), frmQueryCodeDetails.GetResult());
						FillPollingCodeList(this.mSelectedCodeListID);
					}
				}
				else
				{
					// A new receive code gets the next sequence number, Count + 1.
					frmCodeDetailsRcv = new FrmRcvCodeDetails(new be.cyladex.irtable.irtable.SerialReceiveCode(), this.mDevice, SerialRcvCodeList.Count + 1);
					if (frmCodeDetailsRcv.ShowDialog() == DialogResult.OK)
					{
						SerialRcvCodeList.Add(frmCodeDetailsRcv.GetResult());
						FillFeedBackCodeList(mSelectedCodeListID);
					}
				}

			}
			catch (Exception Ex) { }
		}

		private bool ReadyToEditReceiveCodes()
		{
			if (this.mDevice.mProtocolAsString != "ASCII" && this.mDevice.mProtocolAsString != "IPASCII" && this.mDevice.mProtocolAsString != "HEX" && this.mDevice.mProtocolAsString != "IPHEX")
				return false;
			return true;
		}



		private void btn_Remove_Click(object sender, EventArgs e)
		{
			try
			{
				if (tabSerialCodes.SelectedTab == this.tabPquery)
				{
					if (this.PollingGroupsList.Count > 0)
					{
						// The current row index equals the group's position in sorted key order,
						// so RemoveAt removes the matching group. If there is no current cell, the
						// exception is swallowed below.
						int i = dtgvPollingCodes.CurrentCell.RowIndex;
						if (i < this.PollingGroupsList.Count)
						{
							this.PollingGroupsList.RemoveAt(i);
							FillPollingCodeList(this.mSelectedCodeListID);
						}
					}
				}
				else
				{
					if (SerialRcvCodeList.Count > 0)
					{
						int i = dtgvFeedbackCodes.CurrentCell.RowIndex;
						if (i < this.SerialRcvCodeList.Count)
						{
							this.SerialRcvCodeList.RemoveAt(i);
							FillFeedBackCodeList(this.mSelectedCodeListID);
						}
					}
				}
			}
			catch (Exception Ex) { }
		}



		private void FillPollingCodeList(int selectedCodeListID)
		{
			try
			{
				this.dtgvPollingCodes.Rows.Clear();
				for (int i = 0; i < this.PollingGroupsList.Count; i++)
				{
					// Each group shows as one row, labelled with the DispName of its first code. A
					// group with no codes throws at [0], so the grid is filled only up to that
					// group.
					this.dtgvPollingCodes.Rows.Add(new object[] {
				   this.PollingGroupsList.Values[i][0].DispName});
				}
				// If the remembered row no longer exists, this line throws and no row is selected.
				// For example, with three rows and mSelectedCodeListID = 2, removing one row
				// leaves Rows[2] out of range.
				dtgvPollingCodes.Rows[selectedCodeListID].Selected = true;
			}
			catch (Exception ex) { }

		}

		private void FillFeedBackCodeList(int selectedCodeListID)
		{
			try
			{
				this.dtgvFeedbackCodes.Rows.Clear();
				for (int i = 0; i < this.SerialRcvCodeList.Count; i++)
				{
					this.dtgvFeedbackCodes.Rows.Add(new object[] {SerialRcvCodeList[i].GetStringDispName()});
				}
				dtgvFeedbackCodes.Rows[selectedCodeListID].Selected = true;
			}
			catch (Exception ex) { }
		}

		private void txbEndCodeDelim_Leave(object sender, EventArgs e)
		{
			try
			{
				// Invalid text throws InvalidCharacterException. The catch then restores the text
				// from the device byte and returns focus to the box.
				this.mDevice.mRecByteStop = TextBoxLeave(txbEndCodeDelim);
			}
			catch (Exception ex)
			{
				ShowStartStopChars();
				txbEndCodeDelim.Focus();
			}
		}

		private void txbBgnCodeDelim_Leave(object sender, EventArgs e)
		{
			try
			{
				this.mDevice.mRecByteStart = TextBoxLeave(txbBgnCodeDelim);
			}
			catch (Exception ex)
			{
				ShowStartStopChars();
				txbBgnCodeDelim.Focus();
			}
		}

		/// <summary>
		/// Handler for the "Leave" event of a textbox. Makes sure that the text in the textbox is compatible with the currently selected protocol
		/// </summary>
		/// <param name="txb">Textbox used in the handler</param>
		/// <returns>Numeric value of character if valid</returns>
		private byte TextBoxLeave(TextBox txb)
		{
			// Converts delimiter text to a byte. Text longer than four characters after trimming
			// is rejected. For HEX protocols, the text is parsed as hex and a zero result is
			// rejected. Otherwise, one character becomes its ASCII byte ("A" gives 65) and longer
			// text is parsed as hex.
			try
			{

				// Only truly empty text means "no delimiter". Whitespace-only text trims to "",
				// and in ASCII mode GetBytes("")[0] then throws, which is reported as
				// InvalidCharacterException.
				if (txb.Text == "")
				{
					return 0;
				}
				string tempVal = txb.Text.Trim();
				if (tempVal.Length > 4)
				{
					throw (new InvalidCharacterException());
				}
				if (this.mDevice.IsHexProtocol == true)
				{
					byte tempByte = be.cyladex.nbtbase.albenor.albenor.classes.HexCodec.HexStringToByte(tempVal);
					if (tempByte == 0)
					{
						throw (new InvalidCharacterException());
					}
					return tempByte;
				}
				else
				{
					if (tempVal.Length > 1)
					{
						return be.cyladex.nbtbase.albenor.albenor.classes.HexCodec.HexStringToByte(tempVal);
					}
					else
					{
						// Encoding.ASCII turns a non-ASCII character into '?', which is 63.
						return System.Text.Encoding.ASCII.GetBytes(tempVal)[0];
					}
				}
			}
			catch (InvalidCharacterException)
			{
				// Every other failure below is rethrown as InvalidCharacterException, so callers
				// catch a single exception type.
				throw;
			}
			catch (Exception ex)
			{
				throw new InvalidCharacterException();
			}
		}

		private void FrmReceiveCodes_FormClosing(object sender, FormClosingEventArgs e)
		{

			// Running the Leave handlers commits delimiter text even if focus never left the box.
			// Invalid text restores the display but does not cancel closing.
			txbEndCodeDelim_Leave(txbEndCodeDelim, e);
			txbBgnCodeDelim_Leave(txbBgnCodeDelim, e);
			try
			{
				this.mDevice.mRcvCodes.Clear();
				for (int i = 0; i < SerialRcvCodeList.Count; i++)
				{
					// Receive codes are renumbered 1..n in list order, so removed entries leave no
					// gaps.
					SerialRcvCodeList[i].VolgNr = i + 1;
					this.mDevice.mRcvCodes.Add(SerialRcvCodeList[i]);
				}

				// Removes every device code named "QUERY…". The i-- makes the loop recheck the
				// element that shifted into slot i.
				for (int i = 0; i < this.mDevice.mSerialCodes.Count; i++)
				{
					if (this.mDevice.mSerialCodes[i].mName.StartsWith("QUERY"))
					{
						this.mDevice.mSerialCodes.RemoveAt(i);
						i--;
					}
				}
				// Groups are appended after the remaining codes, in sorted key order.
				for (int i = 0; i < PollingGroupsList.Count; i++)
				{
					for (int j = 0; j < PollingGroupsList.Values[i].Count; j++)
					{
						this.mDevice.mSerialCodes.Add(PollingGroupsList.Values[i][j]);
					}
				}
				// More than 255 groups makes Convert.ToByte throw. The exception is swallowed
				// after the codes have already been written to the device.
				this.mDevice.mQuerryCount = Convert.ToByte(PollingGroupsList.Count);
			}
			catch (Exception ex) { }
		}
		private void btnOK_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void dgvRequestCodes_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Entering any row enables the Edit and Remove buttons, which both tabs share.
			btnEdit.Enabled = true;
			btnRemove.Enabled = true;
		}

		private void dgvFeedbackCodes_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			btnEdit.Enabled = true;
			btnRemove.Enabled = true;
		}

		private void dgvFeedbackCodes_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			// The buttons are disabled only when the grid has no rows left.
			if (dtgvFeedbackCodes.RowCount == 0)
			{
				btnEdit.Enabled = false;
				btnRemove.Enabled = false;
			}
		}

		private void dgvFeedbackCodes_SelectionChanged(object sender, EventArgs e)
		{
			if (dtgvFeedbackCodes.RowCount == 0)
			{
				btnEdit.Enabled = false;
				btnRemove.Enabled = false;
			}
		}

		private void dgvRequestCodes_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			if (this.dtgvPollingCodes.RowCount == 0)
			{
				btnEdit.Enabled = false;
				btnRemove.Enabled = false;
			}
		}

		private void dgvRequestCodes_SelectionChanged(object sender, EventArgs e)
		{
			if (dtgvPollingCodes.RowCount == 0)
			{
				btnEdit.Enabled = false;
				btnRemove.Enabled = false;
			}
		}

		private void dtgvFeedbackCodes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (!this.ReadyToEditReceiveCodes())
				return;
			EditFeedbackCode();
		}

		private void dtgvPollingCodes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (!this.ReadyToEditReceiveCodes())
				return;
			EditPollingCode();
		}

		private void EditPollingCode()
		{
			if (this.PollingGroupsList.Count > 0)
			{
				int selectedIndex = dtgvPollingCodes.SelectedRows[0].Index;
				this.mSelectedCodeListID = selectedIndex;
				// Grid rows follow PollingGroupsList order, so the row index gives the key directly;
				// the group number is read from the text after "QUERY".
				if (selectedIndex >= this.PollingGroupsList.Count)
					return;
				string groupKey = this.PollingGroupsList.Keys[selectedIndex];
				int groupID;
				// The text after "QUERY" is the group number, so "QUERY12" gives 12. A key whose
				// suffix is not a number makes this edit silently do nothing.
				if (!int.TryParse(groupKey.Substring(5), out groupID))
					return;
				this.frmQueryCodeDetails = new FrmPollingCodes(this.PollingGroupsList[groupKey], this.mDevice, groupID);
				if (frmQueryCodeDetails.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{

					this.PollingGroupsList[groupKey] = this.frmQueryCodeDetails.GetResult();
					FillPollingCodeList(this.mSelectedCodeListID);
				}
			}
		}

		private void EditFeedbackCode()
		{
			if (SerialRcvCodeList.Count > 0)
			{
				this.mSelectedCodeListID = dtgvFeedbackCodes.SelectedRows[0].Index;
				// The dialog receives the code's one-based position as its sequence number.
				frmCodeDetailsRcv = new FrmRcvCodeDetails(SerialRcvCodeList[mSelectedCodeListID], mDevice, mSelectedCodeListID + 1);
				if (frmCodeDetailsRcv.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					SerialRcvCodeList[mSelectedCodeListID] = frmCodeDetailsRcv.GetResult();
					FillFeedBackCodeList(mSelectedCodeListID);
				}
			}
		}
	}
}
