/*
 * Lets the user pick a device brand and type for a serial output, or only pick one when no output
 * is given, and also create, copy, edit or delete library types. FillLsvBrandType rebuilds the
 * grouped list for the current function type: audio/video and HVAC types come from the shared
 * SerialLibrary.mSerialBrands, while charge point, inverter and ventilation types are fixed lists
 * built in code. The constructors, the list refill, the selection handler and the function-type
 * setter share the mCodeEvent flag, which stops nested refills and selection updates while code
 * itself changes controls. On OK, the FormClosing handler adds or updates the entry in
 * mOutput.mDevices and rejects duplicates; a caller without an output reads the choice through the
 * public properties instead. Save and refresh requests from child forms are forwarded through this
 * form's own events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.albenor.albenor.userControls;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.resources.Resources;
using Cyladex.Doip.Connection;

namespace be.cyladex.nbtbase.albenor
{
	public class FrmSelectDevice : Form
	{
		/// <summary>
		/// Raised when the IR database should be saved: for requests forwarded from FrmNewDevice
		/// and FrmRecord, and after a successful copy.
		/// </summary>
		public event EventHandler                 SaveIRDBNeeded;
		/// <summary>
		/// Forwarded unchanged from child forms; this form never raises it on its own.
		/// </summary>
		public event EventHandler                 RefreshOutputsNeeded;
		/// <summary>
		/// Raised before a library type is deleted; a subscriber vetoes the delete by setting
		/// Cancel on the CancelEventArgs it is passed.
		/// </summary>
		public event SerialTypeDeletedEventHandler SerialTypeDeleted;

		private readonly IDoipTableManager                   _doipTableManager;
		/// <summary>
		/// Set while code itself rebuilds the list or flips radio buttons. While it is set,
		/// FillLsvBrandType returns at once, lsvBrandType_SelectedIndexChanged ignores selection
		/// changes, and the SerialFunctionType setter stores the value without refilling.
		/// </summary>
		private          bool                                mCodeEvent;
		/// <summary>
		/// Protocol the AV/HVAC list is filtered on when an output is given; it also decides which
		/// duplicate rule FormClosing applies.
		/// </summary>
		private          SerialOutputType                    mCommProtocol = SerialOutputType.RS232;
		/// <summary>
		/// Output whose device list is changed on OK; when null the dialog only selects, and
		/// nothing is written back.
		/// </summary>
		private          SerialOutput                        mOutput;
		private          SerialFunctionType                  mSerialFunctionType = SerialFunctionType.AV;
		public           ResourceManager                     RmIR;
		/// <summary>
		/// Handed on to every FrmNewDevice and FrmRecord opened from this form.
		/// </summary>
		private          IDictionary<byte, IApiGateway>      _connectionInfo;
		/// <summary>
		/// Index into mOutput.mDevices of the device being edited; it is only read when mAdd is
		/// false.
		/// </summary>
		private          int                                 mIndex;
		/// <summary>
		/// True to append a new device, false to rewrite the device at mIndex; it also decides
		/// whether a double click confirms or edits.
		/// </summary>
		private          bool                                mAdd;
		private System.ComponentModel.IContainer             components;
		private RadioButton                                   rdbInverter;
		private GroupBox                                      grbDevice;
		private Button                                        btnBrandType;
		private Button                                        btnCopyBrandType;
		private Button                                        btnEditBrandType;
		private CommentTextBox                                txbComment;
		private Button                                        btnDeleteBrandType;
		private SerialTypePropertiesTextBox                   txbProperties;
		private ListView                                      lsvBrandType;
		private GroupBox                                      groupBox2;
		private ColumnHeader                                  ColumnHeader1;
		private be.cyladex.nbtbase.usercontrols.OKCancelPanel okCancelPanel1;
		private TableLayoutPanel                              tableLayoutPanel2;
		private TableLayoutPanel                              tableLayoutPanel1;
		private Panel                                         pnlMainContent;
		private GroupBox                                      grbDeviceType;
		private RadioButton                                   rdbHvacDevice;
		private RadioButton                                   rdbAvDevice;
		private RadioButton                                   rdbCPDevice;
		private RadioButton                                   rdbVentilation;

		/// <summary>
		/// Opens with the function-type group shown but restricted. HVAC or AV leaves only that
		/// radio usable, and any other value allows only the charge point, inverter and ventilation
		/// radios, starting on charge point.
		/// </summary>
		public FrmSelectDevice(SerialOutput output, int index, SerialFunctionType type, IDictionary<byte, IApiGateway> connectionInfo, IDoipTableManager doipTableManager)
		{
			_doipTableManager = doipTableManager;
			PreInitialize(output, index, true,connectionInfo);

			grbDeviceType.Visible = true;
			// Checking radios below raises CheckedChanged and so the SerialFunctionType setter;
			// with the flag set, each change only stores the type, and the single refill happens
			// at the end of the constructor.
			mCodeEvent            = true;

			if (type == SerialFunctionType.HVAC)
			{
				rdbHvacDevice.Checked = true;
				rdbAvDevice.Enabled   = false;
				rdbCPDevice.Enabled   = false;
				rdbInverter.Enabled   = false;
				rdbVentilation.Enabled = false;
				// HVAC and audio/video devices are filtered on the IR protocol. The other
				// radios are locked to keep the function type fixed.
				mCommProtocol = SerialOutputType.IR;
			}
			else if (type == SerialFunctionType.AV)
			{
				rdbAvDevice.Checked      = true;
				rdbHvacDevice.Enabled    = false;
				rdbCPDevice.Enabled      = false;
				rdbInverter.Enabled      = false;
				rdbVentilation.Enabled = false;
				mCommProtocol            = SerialOutputType.IR;
            }
			else
			{
				rdbAvDevice.Enabled   = false;
				rdbHvacDevice.Enabled = false;
				rdbCPDevice.Enabled   = true;
				rdbInverter.Enabled   = true;
				rdbVentilation.Enabled = true;

				rdbCPDevice.Checked   = true;
				// Charge point, inverter and ventilation share the RS232 protocol, and the user
				// may switch among those three.
				mCommProtocol         = SerialOutputType.RS232;
			}

			mCodeEvent                         = false;
			// With Cancel hidden, OK is the only panel button left in this variant.
			okCancelPanel1.CancelButton.Visible = false;

			// Fills the list for whichever type the radios set; mCodeEvent is false again, so this
			// call is not skipped.
			FillLsvBrandType();
		}

		/// <summary>
		/// The function type stays at its AV default here. The protocol filter comes from the
		/// output; without an output, no protocol filter applies and Cancel is hidden.
		/// </summary>
		public FrmSelectDevice(SerialOutput output, int index, bool add, IDictionary<byte, IApiGateway> connectionInfo, IDoipTableManager doipTableManager)
		{
			_doipTableManager = doipTableManager;

			PreInitialize(output, index, add,connectionInfo);
			if (mOutput != null)
			{
				mCommProtocol = mOutput.SerialOutputType;
			}
			else
			{
				okCancelPanel1.CancelButton.Visible = false;
			}

			FillLsvBrandType();

			if (!mAdd && mOutput != null)
			{
				// Preselects the edited device, which requires mIndex to be a valid index into
				// mOutput.mDevices; the selection raises SelectedIndexChanged, which sets up the
				// buttons and detail boxes.
				SelectBrandAndType(mOutput.mDevices[mIndex].mBrand, mOutput.mDevices[mIndex].mType);
			}

			if (!add)
			{
				grbDeviceType.Visible = true;
				rdbAvDevice.Checked   = true;
			}
			else
			{
				// Add mode hides the type choice, so the list stays on the AV function type.
				grbDeviceType.Visible = false;
				// RS232 outputs cannot get new types created from this dialog.
				if (output?.SerialOutputType == SerialOutputType.RS232) btnBrandType.Enabled = false;
			}
		}

		/// <summary>
		/// Shared start of both constructors; it must run first because InitializeComponent creates
		/// every control field.
		/// </summary>
		private void PreInitialize(SerialOutput output, int index, bool add, IDictionary<byte, IApiGateway> connectionInfo)
		{
			InitializeComponent();
			_connectionInfo = connectionInfo;

			// Enter triggers the panel's OK button and Esc its Cancel button.
			AcceptButton = okCancelPanel1.OKButton;
			CancelButton = okCancelPanel1.CancelButton;

			// event handlers
			okCancelPanel1.OKButton.Click += btnOK_Click;

			mIndex  = index;
			mAdd    = add;
			mOutput = output;

			// Messages shown by this form (duplicate device, delete confirmation, delete refused)
			// are read from this resource set by key.
			RmIR = new ResourceManager("be.cyladex.resources.Resources.IRSoftRes", typeof(ProsoftNames).Assembly);
		}

		/// <summary>
		/// With an output, OK does nothing until an item is selected, so FormClosing can read
		/// SelectedItems[0]; with no output, OK closes whatever the selection is.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			okCancelPanel1.OKButton.Focus();

			if (mOutput != null && lsvBrandType.SelectedItems.Count == 0)
			{
				return;
			}

			// Setting DialogResult and then closing runs FrmSelectDevice_FormClosing, where the
			// choice is written into the output.
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Commits the choice only when the dialog closes with OK and an output exists; setting
		/// e.Cancel keeps the dialog open so the user can pick another type.
		/// </summary>
		private void FrmSelectDevice_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.OK && mOutput != null)
			{
				if (mCommProtocol == SerialOutputType.IR)
				{
					if (mAdd)
					{
						// The device stores brand and type only as names, taken from the group
						// header and the item text.
						TTSerialDevice newDevice = new TTSerialDevice();
						newDevice.mBrand = lsvBrandType.SelectedItems[0].Group.Header;
						newDevice.mType  = lsvBrandType.SelectedItems[0].Text;

						foreach (TTSerialDevice device in mOutput.mDevices)
						{
							// On an IR output, any device with the same brand and type is
							// rejected, whatever its driver.
							if (device.mBrand == newDevice.mBrand && device.mType == newDevice.mType)
							{
								// The message is formatted with "brand - type". Example: with
								// device X - Y already on an IR output, adding X - Y again shows
								// this message and cancels the close.
								TTMessageBox.Show(string.Format(RmIR.GetString("DuplicateDevOnFlasher"), newDevice.mBrand + " - " + newDevice.mType));
								e.Cancel = true;
								return;
							}
						}
						mOutput.mDevices.Add(newDevice);
					}
					else
					{
						// Editing overwrites the names of the device at mIndex in place; this path
						// does not scan other devices for duplicates.
						mOutput.mDevices[mIndex].mBrand = lsvBrandType.SelectedItems[0].Group.Header;
						mOutput.mDevices[mIndex].mType  = lsvBrandType.SelectedItems[0].Text;
					}
				}
				else
				{
					if (mAdd)
					{
						TTSerialDevice newDevice   = new TTSerialDevice(lsvBrandType.SelectedItems[0].Group.Header, lsvBrandType.SelectedItems[0].Text);
						// Starts from a new brand object with the chosen name, then replaces it
						// with the library entry when the library holds that name.
						SerialBrand    serialBrand = new SerialBrand(newDevice.mBrand);
						if (SerialLibrary.mSerialBrands.ContainsKey(newDevice.mBrand)) serialBrand = SerialLibrary.mSerialBrands[newDevice.mBrand];
						// On other protocols only audio/video types are checked for duplicates. A
						// type whose driver is UNDIFINED may appear more than once on the same
						// output.
						if (((SerialType) lsvBrandType.SelectedItems[0].Tag).SerialFunctionType == SerialFunctionType.AV)
						{
							// The selected type is looked up again by name in the brand's mTypes
							// and cast to SerialTypeAV so its driver can be read.
							SerialTypeAV serialType = (SerialTypeAV) serialBrand.mTypes[newDevice.mType];
							foreach (TTSerialDevice device in mOutput.mDevices)
							{
								if (device.mBrand == newDevice.mBrand && device.mType == newDevice.mType && serialType.mDriver != DedicatedDriver.UNDIFINED)
								{
									TTMessageBox.Show(string.Format(RmIR.GetString("DuplicateDevOnFlasher"), newDevice.mBrand + " - " + newDevice.mType));
									e.Cancel = true;
									return;
								}
							}
						}

						// Types that are not AV, such as charge points or inverters, are appended
						// without any duplicate scan.
						mOutput.mDevices.Add(newDevice);
					}
					else
					{
						mOutput.mDevices[mIndex].mBrand = lsvBrandType.SelectedItems[0].Group.Header;
						mOutput.mDevices[mIndex].mType  = lsvBrandType.SelectedItems[0].Text;
					}
				}
			}
		}

		/// <summary>
		/// Keeps the four library buttons and the detail boxes in step with the selection; it is
		/// ignored while code refills the list.
		/// </summary>
		private void lsvBrandType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (mCodeEvent)
			{
				return;
			}

			// With no selection, copy, edit and delete are disabled and both detail boxes cleared;
			// the new-type button keeps its state.
			if (lsvBrandType.SelectedItems.Count == 0)
			{
				btnCopyBrandType.Enabled = false;
				btnEditBrandType.Enabled = false;
				btnDeleteBrandType.Enabled = false;
				txbComment.Text          = "";
				txbProperties.Text       = "";
				return;
			}

			SerialType type = (SerialType) lsvBrandType.SelectedItems[0].Tag;
			// Library actions apply only to AV and HVAC types. Charge point, inverter and
			// ventilation entries built in code leave all four buttons disabled, and the detail
			// boxes are not refreshed for them.
			if (mSerialFunctionType == SerialFunctionType.AV || mSerialFunctionType == SerialFunctionType.HVAC)
			{
				if (mOutput != null && mOutput.SerialOutputType == SerialOutputType.RS232)
				{
					btnBrandType.Enabled = false;
				}
				else
				{
					btnBrandType.Enabled = true;
				}
				// Built-in types, with mCyladex set, cannot be edited or deleted. DEDICATED types
				// cannot be copied.
				if (type.mCyladex)
				{
					btnEditBrandType.Enabled   = false;
					btnDeleteBrandType.Enabled = false;
				}
				else
				{
					btnEditBrandType.Enabled   = true;
					btnDeleteBrandType.Enabled = true;
				}

				if (type.mProtocolAsString == "DEDICATED")
				{
					btnCopyBrandType.Enabled = false;
				}
				else
				{
					btnCopyBrandType.Enabled = true;
				}
			}
			else
			{
				btnBrandType.Enabled       = false;
				btnCopyBrandType.Enabled   = false;
				btnEditBrandType.Enabled   = false;
				btnDeleteBrandType.Enabled = false;
				return;
			}

			// Reached only for AV or HVAC with an item selected, which FillCommentAndProperties
			// requires.
			FillCommentAndProperties();
		}

		/// <summary>
		/// Opens FrmNewDevice for the current function type; on OK, ShowFormNewDevice rebuilds the
		/// list and selects the new entry.
		/// </summary>
		private void btnNewBrandType_Click(object sender, EventArgs e)
		{
			FrmNewDevice frmNewDevice = new FrmNewDevice(SerialFunctionType, mOutput,_connectionInfo);
			ShowFormNewDevice(frmNewDevice);
		}

		private void btnCopyBrandType_Click(object sender, EventArgs e)
		{
			if (lsvBrandType.SelectedItems.Count == 0)
			{
				return;
			}

			// The copy form starts from the selected brand and type objects, taken from the group
			// and item tags.
			FrmNewDevice frmNewDevice = new FrmNewDevice((SerialBrand) lsvBrandType.SelectedItems[0].Group.Tag, (SerialType) lsvBrandType.SelectedItems[0].Tag, mOutput, _connectionInfo);
			if (ShowFormNewDevice(frmNewDevice) == DialogResult.OK)
			{
				// The library save is requested before FrmRecord opens, with newDev true, on the
				// item that ShowFormNewDevice just selected.
				RaiseSaveIrdbEvent();

				// Guards the case where the new brand and type names matched no listed item, so
				// nothing is selected.
				if (lsvBrandType.SelectedItems.Count > 0)
				{
					CreateFormRecord((SerialType) lsvBrandType.SelectedItems[0].Tag, (SerialBrand) lsvBrandType.SelectedItems[0].Group.Tag, true).ShowDialog();
				}
			}
		}

		/// <summary>
		/// Hooks the child's save and refresh requests to this form's events. After OK, it refills
		/// the list and reselects by the brand and type names typed in the child's cmbBrand and
		/// txbType controls.
		/// </summary>
		private DialogResult ShowFormNewDevice(FrmNewDevice formNewDevice)
		{
			formNewDevice.RefreshOutputsNeeded += form_RefreshOutputsNeeded;
			formNewDevice.SaveIRDBNeeded       += form_SaveIRDBNeeded;

			DialogResult result = formNewDevice.ShowDialog();

			if (result == DialogResult.OK)
			{
				FillLsvBrandType();

				// Select brand and type in list view
				string type  = formNewDevice.txbType.Text;
				string brand = formNewDevice.cmbBrand.Text;

				SelectBrandAndType(brand, type);
			}

			return result;
		}

		/// <summary>
		/// Reads SelectedItems[0] without checking, so an item must be selected; built-in
		/// (mCyladex) types return without opening the editor.
		/// </summary>
		private void btnEditBrandType_Click(object sender, EventArgs e)
		{
			// selected item
			SerialType selected = (SerialType) lsvBrandType.SelectedItems[0].Tag;
			if (selected.mCyladex)
			{
				return;
			}

			// After a cancelled edit, the item's Tag is replaced by the library's current entry
			// for the same brand and type names. If the brand or type key is missing, the
			// exception is swallowed and the Tag stays as it was.
			if (CreateFormRecord(selected, (SerialBrand) lsvBrandType.SelectedItems[0].Group.Tag, false).ShowDialog() == DialogResult.Cancel)
			{
				try
				{
					lsvBrandType.SelectedItems[0].Tag = SerialLibrary.mSerialBrands[((SerialBrand) lsvBrandType.SelectedItems[0].Group.Tag).mName].mTypes[selected.mName];
				}
				catch (Exception)
				{
				}
			}

			// fill device description
			FillCommentAndProperties();
		}

		/// <summary>
		/// Builds a FrmRecord for a type and brand and hooks its save and refresh requests to this
		/// form's events; newDev is true after a copy and false for an edit.
		/// </summary>
		private FrmRecord CreateFormRecord(SerialType serialType, SerialBrand serialBrand, bool newDev)
		{
			FrmRecord frmRecord = new FrmRecord(serialType, serialBrand, newDev, mOutput, _connectionInfo);
			frmRecord.RefreshOutputsNeeded += form_RefreshOutputsNeeded;
			frmRecord.SaveIRDBNeeded       += form_SaveIRDBNeeded;
			return frmRecord;
		}

		private void form_SaveIRDBNeeded(object sender, EventArgs e)
		{
			RaiseSaveIrdbEvent();
		}

		/// <summary>
		/// Passes the child's EventArgs on, with this form as sender.
		/// </summary>
		private void form_RefreshOutputsNeeded(object sender, EventArgs e)
		{
			if (RefreshOutputsNeeded != null)
			{
				RefreshOutputsNeeded(this, e);
			}
		}

		private void RaiseSaveIrdbEvent()
		{
			if (SaveIRDBNeeded != null)
			{
				SaveIRDBNeeded(this, new EventArgs());
			}
		}

		/// <summary>
		/// Returns false only if a subscriber set Cancel; with no subscribers the delete goes
		/// ahead.
		/// </summary>
		private bool RaiseDeleteEvent(SerialBrand serialBrand, SerialType serialType)
		{
			CancelEventArgs e = new CancelEventArgs();

			if (SerialTypeDeleted != null)
			{ 
				SerialTypeDeleted(this, serialBrand, serialType, e);
			}

			if (e.Cancel)
                return false;

			return true;
		}

		/// <summary>
		/// Asks for confirmation and lets subscribers veto; it then removes the type from its
		/// brand, saves the library and rebuilds the list.
		/// </summary>
		private void btnDeleteBrandType_Click(object sender, EventArgs e)
		{
			if (lsvBrandType.SelectedItems.Count == 0)
            {
                return;
            }

			SerialType  selectedType  = (SerialType)  lsvBrandType.SelectedItems[0].Tag;
			SerialBrand selectedBrand = (SerialBrand) lsvBrandType.SelectedItems[0].Group.Tag;

            if (TTMessageBox.Show(string.Format(RmIR.GetString("deleteDevice"), selectedBrand.mName + " - " + selectedType.mName), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				if (RaiseDeleteEvent(selectedBrand, selectedType))
				{
					selectedBrand.mTypes.Remove(selectedType.mName);
					// A brand left with no types is dropped from SerialLibrary.mSerialBrands, so
					// it does not remain in the library with an empty type set.
					if (selectedBrand.mTypes.Count == 0) SerialLibrary.mSerialBrands.Remove(selectedBrand.mName);

					// A failed save is reported in a message box, but the in-memory removal stands
					// and the list is still refilled.
					try
					{
						SerialLibrary sl = new SerialLibrary();
						sl.SaveIRDB("", false);
					}
					catch (Exception ex)
					{
						TTMessageBox.Show(ex.Message);
					}

					FillLsvBrandType();
				}
				else
				{
					// Shown when a SerialTypeDeleted subscriber vetoed the delete; nothing is
					// removed.
					TTMessageBox.Show(string.Format(RmIR.GetString("deleteDeviceImpossible"), selectedBrand.mName + " - " + selectedType.mName), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// Rebuilds groups and items for mSerialFunctionType. Setting mCodeEvent for the duration
		/// keeps the clear and add calls from driving the selection handler and blocks a nested
		/// refill.
		/// </summary>
		private void FillLsvBrandType()
		{
			if (mCodeEvent)
			{
				return;
			}
			mCodeEvent = true;

			// Every button is disabled and both detail boxes emptied, because clearing the items
			// drops the selection while the selection handler is muted.
			btnBrandType.Enabled       = false;
			btnCopyBrandType.Enabled   = false;
			btnEditBrandType.Enabled   = false;
			btnDeleteBrandType.Enabled = false;
			txbComment.Text            = "";
			txbProperties.Text         = "";

			lsvBrandType.Items.Clear();
			lsvBrandType.Groups.Clear();

			if (mSerialFunctionType == SerialFunctionType.AV || mSerialFunctionType == SerialFunctionType.HVAC)
			{
				// Only AV and HVAC allow creating types; for the other function types the new-type
				// button stays disabled.
				btnBrandType.Enabled = true;

				// add TT first
				if (SerialLibrary.mSerialBrands.ContainsKey(("CYLADEX")))
				{
					SerialBrand brand = SerialLibrary.mSerialBrands["CYLADEX"];

					AddBrandTypes(brand);
				}

				// add other brands
				foreach (SerialBrand brand in SerialLibrary.mSerialBrands.Values)
				{
					// Skips CYLADEX, which was already added above, so its types are not listed
					// twice.
					if (brand.mName != "CYLADEX")
					{
						AddBrandTypes(brand);
					}
				}
			}
			else if (mSerialFunctionType == SerialFunctionType.CP)
			{
				// Charge point brands and types are a fixed list built here rather than read from
				// SerialLibrary; each group's Tag carries a new SerialBrand that is not the
				// library object.
				SerialBrand abb       = new SerialBrand("ABB");
				ListViewGroup abbgroup = new ListViewGroup(abb.mName);
				abbgroup.Tag    = abb;
				lsvBrandType.Groups.Add(abbgroup);

				SerialBrand alfen       = new SerialBrand("ALFEN");
				ListViewGroup alfengroup = new ListViewGroup(alfen.mName);
				alfengroup.Tag    = alfen;
				lsvBrandType.Groups.Add(alfengroup);

				SerialBrand blitz       = new SerialBrand("BLITZ");
				ListViewGroup blitzgroup = new ListViewGroup(blitz.mName);
				blitzgroup.Tag    = blitz;
				lsvBrandType.Groups.Add(blitzgroup);

				SerialBrand etrel       = new SerialBrand("ETREL");
				ListViewGroup etrelgroup = new ListViewGroup(etrel.mName);
				etrelgroup.Tag    = etrel;
				lsvBrandType.Groups.Add(etrelgroup);

				SerialBrand mennekes       = new SerialBrand("MENNEKES");
				ListViewGroup mennekesgroup = new ListViewGroup(mennekes.mName);
				mennekesgroup.Tag    = mennekes;
				lsvBrandType.Groups.Add(mennekesgroup);

				SerialBrand oss       = new SerialBrand("CYLADEX OCPP");
				ListViewGroup ossgroup = new ListViewGroup(oss.mName);
				ossgroup.Tag    = oss;
				lsvBrandType.Groups.Add(ossgroup);

				SerialBrand veton       = new SerialBrand("VETON");
				ListViewGroup vetongroup = new ListViewGroup(veton.mName);
				vetongroup.Tag    = veton;
				lsvBrandType.Groups.Add(vetongroup);

				SerialTypeCP type0  = new SerialTypeCP("AMTRON 4Business 710", CarrierType.RS232, 1);
				// Creating the item with its group places it in that group; it only shows once it
				// is also added to lsvBrandType.Items below.
				ListViewItem  item0  = new ListViewItem(mennekesgroup);
				item0.Tag  = type0;
				item0.Text = "AMTRON 4Business 710";

				SerialTypeCP type1  = new SerialTypeCP("AMTRON 4Business 730", CarrierType.RS232, 1);
				ListViewItem  item1  = new ListViewItem(mennekesgroup);
				item1.Tag  = type1;
				item1.Text = "AMTRON 4Business 730";
				
				SerialTypeCP type2  = new SerialTypeCP("AMTRON 4You 510", CarrierType.RS232, 1);
				ListViewItem  item2  = new ListViewItem(mennekesgroup);
				item2.Tag  = type2;
				item2.Text = "AMTRON 4You 510";

				SerialTypeCP type31  = new SerialTypeCP("AMTRON 4You 560", CarrierType.RS232, 1);
				ListViewItem  item31 = new ListViewItem(mennekesgroup);
				item31.Tag  = type31;
				item31.Text = "AMTRON 4You 560";

				SerialTypeCP type3  = new SerialTypeCP("AMTRON Professional", CarrierType.RS232, 1);
				ListViewItem  item3  = new ListViewItem(mennekesgroup);
				item3.Tag  = type3;
				item3.Text = "AMTRON Professional";

				SerialTypeCP type32  = new SerialTypeCP("AMTRON Professional TwinCharge", CarrierType.RS232, 2);
				ListViewItem  item32 = new ListViewItem(mennekesgroup);
				item32.Tag  = type32;
				item32.Text = "AMTRON Professional TwinCharge";

				SerialTypeCP type4  = new SerialTypeCP("Eve Single Pro-line (NG9xx)", CarrierType.RS232, 1);
				ListViewItem  item4  = new ListViewItem(alfengroup);
				item4.Tag  = type4;
				item4.Text = "Eve Single Pro-line (NG9xx)";

				SerialTypeCP type5  = new SerialTypeCP("Eve Double Pro-line (NG9xx)", CarrierType.RS232, 2);
				ListViewItem  item5  = new ListViewItem(alfengroup);
				item5.Tag  = type5;
				item5.Text = "Eve Double Pro-line (NG9xx)";

				SerialTypeCP type6  = new SerialTypeCP("Terra AC Wallbox", CarrierType.RS232, 1);
				ListViewItem  item6  = new ListViewItem(abbgroup);
				item6.Tag  = type6;
				item6.Text = "Terra AC Wallbox";

				SerialTypeCP type7  = new SerialTypeCP("Single", CarrierType.RS232, 1);
				ListViewItem  item7  = new ListViewItem(etrelgroup);
				item7.Tag  = type7;
				item7.Text = "Single";

				SerialTypeCP type8  = new SerialTypeCP("Duo", CarrierType.RS232, 2);
				ListViewItem  item8  = new ListViewItem(etrelgroup);
				item8.Tag  = type8;
				item8.Text = "Duo";

				SerialTypeCP type9  = new SerialTypeCP("Two", CarrierType.RS232, 2);
				ListViewItem  item9  = new ListViewItem(vetongroup);
				item9.Tag  = type9;
				item9.Text = "Two";

				SerialTypeCP type10  = new SerialTypeCP("One", CarrierType.RS232, 1);
				ListViewItem  item10  = new ListViewItem(vetongroup);
				item10.Tag  = type10;
				item10.Text = "One";

				SerialTypeCP type11  = new SerialTypeCP("Wall", CarrierType.RS232, 1);
				ListViewItem  item11  = new ListViewItem(vetongroup);
				item11.Tag  = type11;
				item11.Text = "Wall";

				SerialTypeCP type12  = new SerialTypeCP("Wall Plus", CarrierType.RS232, 1);
				ListViewItem  item12  = new ListViewItem(vetongroup);
				item12.Tag  = type12;
				item12.Text = "Wall Plus";

				SerialTypeCP type13  = new SerialTypeCP("Tower", CarrierType.RS232, 1);
				ListViewItem  item13  = new ListViewItem(blitzgroup);
				item13.Tag  = type13;
				item13.Text = "Tower";

				SerialTypeCP type14  = new SerialTypeCP("Tower (dual)", CarrierType.RS232, 2);
				ListViewItem  item14  = new ListViewItem(blitzgroup);
				item14.Tag  = type14;
				item14.Text = "Tower (dual)";

				SerialTypeCP type15  = new SerialTypeCP("Wall", CarrierType.RS232, 1);
				ListViewItem  item15  = new ListViewItem(blitzgroup);
				item15.Tag  = type15;
				item15.Text = "Wall";

				SerialTypeCP type16  = new SerialTypeCP("Wall (dual)", CarrierType.RS232, 2);
				ListViewItem  item16  = new ListViewItem(blitzgroup);
				item16.Tag  = type16;
				item16.Text = "Wall (dual)";

				SerialTypeCP type17  = new SerialTypeCP("Push", CarrierType.RS232, 1);
				ListViewItem  item17  = new ListViewItem(blitzgroup);
				item17.Tag  = type17;
				item17.Text = "Push";

				SerialTypeCP type18  = new SerialTypeCP("Push (dual)", CarrierType.RS232, 2);
				ListViewItem  item18  = new ListViewItem(blitzgroup);
				item18.Tag  = type18;
				item18.Text = "Push (dual)";

				SerialTypeCP type19  = new SerialTypeCP("Custom 9", CarrierType.RS232, 9);
				ListViewItem  item19  = new ListViewItem(vetongroup);
				item19.Tag  = type19;
				item19.Text = "Custom 9";

				SerialTypeCP type20  = new SerialTypeCP("Custom 8", CarrierType.RS232, 8);
				ListViewItem  item20  = new ListViewItem(vetongroup);
				item20.Tag  = type20;
				item20.Text = "Custom 8";

				SerialTypeCP type21  = new SerialTypeCP("Custom 7", CarrierType.RS232, 7);
				ListViewItem  item21  = new ListViewItem(vetongroup);
				item21.Tag  = type21;
				item21.Text = "Custom 7";

				SerialTypeCP type22  = new SerialTypeCP("Custom 6", CarrierType.RS232, 6);
				ListViewItem  item22  = new ListViewItem(vetongroup);
				item22.Tag  = type22;
				item22.Text = "Custom 6";

				SerialTypeCP type23  = new SerialTypeCP("Custom 5", CarrierType.RS232, 5);
				ListViewItem  item23  = new ListViewItem(vetongroup);
				item23.Tag  = type23;
				item23.Text = "Custom 5";

				SerialTypeCP type24  = new SerialTypeCP("Custom 4", CarrierType.RS232, 4);
				ListViewItem  item24  = new ListViewItem(vetongroup);
				item24.Tag  = type24;
				item24.Text = "Custom 4";

				SerialTypeCP type25  = new SerialTypeCP("Custom 3", CarrierType.RS232, 3);
				ListViewItem  item25  = new ListViewItem(vetongroup);
				item25.Tag  = type25;
				item25.Text = "Custom 3";

				SerialTypeCP type26  = new SerialTypeCP("Custom 10", CarrierType.RS232, 10);
				ListViewItem  item26  = new ListViewItem(vetongroup);
				item26.Tag  = type26;
				item26.Text = "Custom 10";

                SerialTypeCP type27  = new SerialTypeCP("OCPP Interface 1", CarrierType.RS232, 1);
				ListViewItem  item27  = new ListViewItem(ossgroup);
				item27.Tag  = type27;
				item27.Text = "OCPP Interface 1";
                
                var type28 = new SerialTypeCP("OCPP Interface 2", CarrierType.RS232, 2);
				var item28  = new ListViewItem(ossgroup);
				item28.Tag  = type28;
				item28.Text = "OCPP Interface 2";
                
                var type29 = new SerialTypeCP("OCPP Interface 3", CarrierType.RS232, 3);
				var item29  = new ListViewItem(ossgroup);
				item29.Tag  = type29;
				item29.Text = "OCPP Interface 3";
                
                var type30 = new SerialTypeCP("OCPP Interface 4", CarrierType.RS232, 4);
				var item30  = new ListViewItem(ossgroup);
				item30.Tag  = type30;
				item30.Text = "OCPP Interface 4";
                
                var type37 = new SerialTypeCP("OCPP Interface 5", CarrierType.RS232, 5);
				var item37 = new ListViewItem(ossgroup);
				item37.Tag  = type37;
				item37.Text = "OCPP Interface 5";
                
                var type38 = new SerialTypeCP("OCPP Interface 6", CarrierType.RS232, 6);
				var item38 = new ListViewItem(ossgroup);
				item38.Tag  = type38;
				item38.Text = "OCPP Interface 6";
                
                var type33 = new SerialTypeCP("OCPP Interface 7", CarrierType.RS232, 7);
				var item33 = new ListViewItem(ossgroup);
				item33.Tag  = type33;
				item33.Text = "OCPP Interface 7";
                
                var type34 = new SerialTypeCP("OCPP Interface 8", CarrierType.RS232, 8);
				var item34 = new ListViewItem(ossgroup);
				item34.Tag  = type34;
				item34.Text = "OCPP Interface 8";
                
                var type35 = new SerialTypeCP("OCPP Interface 9", CarrierType.RS232, 9);
				var item35 = new ListViewItem(ossgroup);
				item35.Tag  = type35;
				item35.Text = "OCPP Interface 9";
                
                var type36 = new SerialTypeCP("OCPP Interface 10", CarrierType.RS232, 10);
				var item36  = new ListViewItem(ossgroup);
				item36.Tag  = type36;
				item36.Text = "OCPP Interface 10";

				// Only the items passed to Items.Add here appear in the list, and they are
				// inserted in this order.
				lsvBrandType.Items.Add(item0);
				lsvBrandType.Items.Add(item1);
				lsvBrandType.Items.Add(item2);
				lsvBrandType.Items.Add(item31);
				lsvBrandType.Items.Add(item3);
				lsvBrandType.Items.Add(item32);
				lsvBrandType.Items.Add(item4);
				lsvBrandType.Items.Add(item5);
				lsvBrandType.Items.Add(item6);
				lsvBrandType.Items.Add(item7);
				lsvBrandType.Items.Add(item8);
				lsvBrandType.Items.Add(item10);
				lsvBrandType.Items.Add(item9);
				lsvBrandType.Items.Add(item11);
				lsvBrandType.Items.Add(item12);
				lsvBrandType.Items.Add(item13);
				lsvBrandType.Items.Add(item14);
				lsvBrandType.Items.Add(item15);
				lsvBrandType.Items.Add(item16);
				lsvBrandType.Items.Add(item17);
				lsvBrandType.Items.Add(item18);

				// Turns sorting off from here on. Items added before this line were inserted under
				// whatever Sorting was in force, which starts as Descending from the designer; the
				// AV and HVAC path never changes Sorting.
				lsvBrandType.Sorting = SortOrder.None;
			}
			else if (mSerialFunctionType == SerialFunctionType.INVERTER)
			{
				// Inverter brands and types are fixed here; each type carries a power phase, which
				// PowerPhaseInverter reports for the selected item.
				SerialBrand huaweiBrand       = new SerialBrand("Huawei");
				ListViewGroup huaweiGroup = new ListViewGroup(huaweiBrand.mName);
				huaweiGroup.Tag    = huaweiBrand;
				lsvBrandType.Groups.Add(huaweiGroup);

				SerialTypeInverter type0            = new SerialTypeInverter("Smart Energy Controller SUN2000-2/3/3.68/4/4.6/5/6KTL-L1 (Single-Phase)", CarrierType.RS232, PowerPhase.SINGLE_PHASE);
				ListViewItem  huaweitype0  = new ListViewItem(huaweiGroup);
				huaweitype0.Tag  = type0;
				huaweitype0.Text = @"Smart Energy Controller SUN2000-2/3/3.68/4/4.6/5/6KTL-L1 (Single-Phase)";

				SerialTypeInverter type1            = new SerialTypeInverter("Smart Energy Controller SUN2000-3/4/5/6/8/10KTL-M1（Three-Phase)", CarrierType.RS232, PowerPhase.THREE_PHASE);
				ListViewItem  huaweitype1  = new ListViewItem(huaweiGroup);
				huaweitype1.Tag  = type1;
				huaweitype1.Text = @"Smart Energy Controller SUN2000-3/4/5/6/8/10KTL-M1（Three-Phase)";

				SerialTypeInverter type2            = new SerialTypeInverter("Smart Energy Controller SUN2000-5/6/8/10/12K-MAP0 (Three-Phase)", CarrierType.RS232, PowerPhase.THREE_PHASE);
				ListViewItem  huaweitype2  = new ListViewItem(huaweiGroup);
				huaweitype2.Tag  = type2;
				huaweitype2.Text = @"Smart Energy Controller SUN2000-5/6/8/10/12K-MAP0 (Three-Phase)";

                SerialTypeInverter type3            = new SerialTypeInverter("Smart Energy Controller SUN2000-12/15/17/20/25K-MB0 (Three-Phase)", CarrierType.RS232, PowerPhase.THREE_PHASE);
				ListViewItem  huaweitype3  = new ListViewItem(huaweiGroup);
				huaweitype3.Tag  = type3;
				huaweitype3.Text = @"Smart Energy Controller SUN2000-12/15/17/20/25K-MB0 (Three-Phase)";

                SerialTypeInverter type4 = new SerialTypeInverter("Smart Energy Controller SUN2000-20/30/36/40KTL-M3（Three-Phase)", CarrierType.RS232, PowerPhase.THREE_PHASE);
                var huaweitype4  = new ListViewItem(huaweiGroup);
                huaweitype4.Tag  = type4;
                huaweitype4.Text = @"Smart Energy Controller SUN2000-20/30/36/40KTL-M3（Three-Phase)";

                SerialBrand smaBrand = new SerialBrand("SMA");
				ListViewGroup smaGroup = new ListViewGroup(smaBrand.mName);
				smaGroup.Tag = smaBrand;
				lsvBrandType.Groups.Add(smaGroup);

				SerialTypeInverter type5 = new SerialTypeInverter("Sunny Tripower 8.0/10.0", CarrierType.RS232, PowerPhase.THREE_PHASE);
				ListViewItem smatype0 = new ListViewItem(smaGroup);
				smatype0.Tag = type5;
				smatype0.Text = @"Sunny Tripower 8.0/10.0";

				SerialTypeInverter type6 = new SerialTypeInverter("Sunny Tripower 3.0/4.0/5.0/6.0", CarrierType.RS232, PowerPhase.THREE_PHASE);
				ListViewItem smatype1 = new ListViewItem(smaGroup);
				smatype1.Tag = type6;
				smatype1.Text = @"Sunny Tripower 3.0/4.0/5.0/6.0";

				// The last SMA entry is a SerialTypeInverterBattery, which PowerPhaseInverter
				// checks as a separate class.
				SerialTypeInverterBattery type7 = new SerialTypeInverterBattery("Sunny Tripower Smart Energy 5.0/6.0/8.0/10.0", CarrierType.RS232, PowerPhase.THREE_PHASE);
				ListViewItem smatype2 = new ListViewItem(smaGroup);
				smatype2.Tag = type7;
				smatype2.Text = @"Sunny Tripower Smart Energy 5.0/6.0/8.0/10.0";
                
				lsvBrandType.Items.Add(huaweitype0);
				lsvBrandType.Items.Add(huaweitype1);
				lsvBrandType.Items.Add(huaweitype2);
				lsvBrandType.Items.Add(huaweitype3);
				lsvBrandType.Items.Add(huaweitype4);
				lsvBrandType.Items.Add(smatype0);
				lsvBrandType.Items.Add(smatype1);
				lsvBrandType.Items.Add(smatype2);
				lsvBrandType.Sorting = SortOrder.None;
			}
			else if (mSerialFunctionType == SerialFunctionType.VENTILATION)
			{
                // Ventilation offers one fixed brand with five types, built with no connector
                // count or phase.
                SerialBrand ventilationBrand = new SerialBrand("DUCO");
                ListViewGroup ventilationGroup = new ListViewGroup(ventilationBrand.mName);
                ventilationGroup.Tag = ventilationBrand;
                lsvBrandType.Groups.Add(ventilationGroup);
                SerialTypeVentilation serialtype0 = new SerialTypeVentilation("DucoBox Focus (C)", CarrierType.RS232);
                ListViewItem videotype0 = new ListViewItem(ventilationGroup);
                videotype0.Tag = serialtype0;
                videotype0.Text = @"DucoBox Focus (C)";
                SerialTypeVentilation serialtype1 = new SerialTypeVentilation("DucoBox Silent Connect (C)", CarrierType.RS232);
                ListViewItem videotype1 = new ListViewItem(ventilationGroup);
                videotype1.Tag = serialtype1;
                videotype1.Text = @"DucoBox Silent Connect (C)";
                SerialTypeVentilation serialtype2 = new SerialTypeVentilation("DucoBox Energy Sky (D)", CarrierType.RS232);
                ListViewItem videotype2 = new ListViewItem(ventilationGroup);
                videotype2.Tag = serialtype2;
                videotype2.Text = @"DucoBox Energy Sky (D)";
                SerialTypeVentilation serialtype3 = new SerialTypeVentilation("DucoBox Energy Comfort (Plus) (D)", CarrierType.RS232);
                ListViewItem videotype3 = new ListViewItem(ventilationGroup);
                videotype3.Tag = serialtype3;
                videotype3.Text = @"DucoBox Energy Comfort (Plus) (D)";
                SerialTypeVentilation serialtype4 = new SerialTypeVentilation("DucoBox Energy Premium (D)", CarrierType.RS232);
                ListViewItem videotype4 = new ListViewItem(ventilationGroup);
                videotype4.Tag = serialtype4;
                videotype4.Text = @"DucoBox Energy Premium (D)";

                lsvBrandType.Items.Add(videotype0);
                lsvBrandType.Items.Add(videotype1);
				lsvBrandType.Items.Add(videotype2);
				lsvBrandType.Items.Add(videotype3);
				lsvBrandType.Items.Add(videotype4);
                lsvBrandType.Sorting = SortOrder.None;
            }

            // Clearing the flag lets user selection changes reach the selection handler again.
            mCodeEvent = false;
		}

		/// <summary>
		/// Adds the types of one library brand that match the current function type and, when an
		/// output is given, its protocol. The group is created on the first match, so a brand with
		/// no matching type gets no empty header.
		/// </summary>
		private void AddBrandTypes(SerialBrand serialBrand)
		{
			ListViewGroup group = null;

			foreach (SerialType type in serialBrand.mTypes.Values)
			{
				if (mSerialFunctionType == type.SerialFunctionType)
				{
					if (mOutput == null || mCommProtocol == type.GetPhysicalProtocolString())
					{
						// hide predefined video source
						if (serialBrand.mName == "CYLADEX" && type.mName == "Uncontrolled source") continue;

						if (group == null)
						{
							group       = new ListViewGroup(serialBrand.mName);
							group.Tag = serialBrand;
							lsvBrandType.Groups.Add(group);
						}

						// Each item goes both into its group and into the list's Items; the second
						// step is what makes it visible under that header.
						ListViewItem  viewItem  = new ListViewItem(type.mName);
						viewItem.Tag = type;

						group.Items.Add(viewItem);

						lsvBrandType.Items.Add(viewItem);
					}
				}
			}
		}

		/// <summary>
		/// Selects the first item whose group header and text equal the given names, comparing
		/// case-sensitively; with no match nothing stays selected. Selecting raises
		/// SelectedIndexChanged, which updates the buttons and detail boxes unless mCodeEvent is
		/// set.
		/// </summary>
		private void SelectBrandAndType(string brand, string type)
		{
			lsvBrandType.SelectedItems.Clear();

			foreach (ListViewGroup g in lsvBrandType.Groups)
			{
				if (g.Header.Equals(brand))
				{
					foreach (ListViewItem i in g.Items)
					{
						if (i.Text.Equals(type))
						{
							i.Selected = true;
							break;
						}
					}
					// Only the first group with a matching header is searched, even if none of its
					// items match.
					break;
				}
			}
		}

		/// <summary>
		/// Shows the selected type's comment and properties; SelectedItems[0] is read without a
		/// check, so an item must be selected.
		/// </summary>
		private void FillCommentAndProperties()
		{
			SerialType selected = (SerialType) lsvBrandType.SelectedItems[0].Tag;

			txbComment.SetComments(selected);
			txbProperties.Initialize(selected, true, false, false);
		}

		/// <summary>
		/// In add mode, a double click confirms directly, skipping btnOK_Click's selection check
		/// but still going through FormClosing; in edit mode it opens the editor.
		/// </summary>
		private void lsvBrandType_DoubleClick(object sender, EventArgs e)
		{
			if (mAdd)
			{
				okCancelPanel1.OKButton.Focus();
				DialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				btnEditBrandType_Click(sender, e);
			}
		}

		/// <summary>
		/// Each radio handler acts only when its own radio becomes checked, so the radio being
		/// unchecked does not change the type.
		/// </summary>
		private void rdbAvDevice_CheckedChanged(object sender, EventArgs e)
		{
			if (rdbAvDevice.Checked)
			{
				SerialFunctionType = SerialFunctionType.AV;
			}
		}

		private void rdbHvacDevice_CheckedChanged(object sender, EventArgs e)
		{
			if (rdbHvacDevice.Checked)
			{
				SerialFunctionType = SerialFunctionType.HVAC;
			}
		}

		private void rdbCPDevice_CheckedChanged(object sender, EventArgs e)
		{
			if (rdbCPDevice.Checked)
			{
				SerialFunctionType = SerialFunctionType.CP;
			}
		}

		private void rdbInverter_CheckedChanged(object sender, EventArgs e)
		{
			if (rdbInverter.Checked)
			{
				SerialFunctionType = SerialFunctionType.INVERTER;
			}
		}

		private void rdbVentilation_CheckedChanged(object sender, EventArgs e)
		{
			if (rdbVentilation.Checked)
			{
				SerialFunctionType = SerialFunctionType.VENTILATION;
			}
		}

		/// <summary>
		/// Changing the type rebuilds the list unless mCodeEvent is set; the setter is private, so
		/// only the radio handlers change it.
		/// </summary>
		public SerialFunctionType SerialFunctionType
		{
			get => mSerialFunctionType;
            private set
            {
                mSerialFunctionType = value;
                if (mCodeEvent)
                {
                    return;
                }
                FillLsvBrandType();
            }
		}

		/// <summary>
		/// ListViewGroup.ToString gives the header text. Like SerialType below, this reads
		/// SelectedItems[0] and so needs a selection.
		/// </summary>
		public string BrandType => lsvBrandType.SelectedItems[0].Group.ToString();

		/// <summary>
		/// Returns whatever the selected item's Tag gives from ToString.
		/// </summary>
		public string SerialType => lsvBrandType.SelectedItems[0].Tag.ToString();

		/// <summary>
		/// Returns 0 when the selected item is not a SerialTypeCP.
		/// </summary>
		public int NumberOfConnectorsCp
		{
			get
			{
				SerialTypeCP selectedType = lsvBrandType.SelectedItems[0].Tag as SerialTypeCP;
				if (selectedType != null)
				{
					return selectedType.NrOfConnectors;
				}

				return 0;
			}
		}

		/// <summary>
		/// Falls back to THREE_PHASE when the selected item is neither inverter class.
		/// </summary>
		public PowerPhase PowerPhaseInverter
		{
			get
			{
				SerialTypeInverter selectedTypeInverter = lsvBrandType.SelectedItems[0].Tag as SerialTypeInverter;
				if (selectedTypeInverter != null)
				{
					return selectedTypeInverter.PowerPhase;
				}

                SerialTypeInverterBattery selectedTypeInverterBattery = lsvBrandType.SelectedItems[0].Tag as SerialTypeInverterBattery;
                if (selectedTypeInverterBattery != null)
                {
                    return selectedTypeInverterBattery.PowerPhase;
                }

                return PowerPhase.THREE_PHASE;
			}
		}

		/// <summary>
		/// Disposes the designer's component container along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer layout: builds the controls, applies localized resources by name, and wires the
		/// list, button, radio and FormClosing handlers; the OK handler is wired in PreInitialize
		/// instead. The list is single-select with full-row selection and starts sorted Descending.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(FrmSelectDevice));
			this.grbDevice = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.txbProperties = new SerialTypePropertiesTextBox();
			this.lsvBrandType = new System.Windows.Forms.ListView();
			this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.txbComment = new CommentTextBox();
			this.btnCopyBrandType = new System.Windows.Forms.Button();
			this.btnEditBrandType = new System.Windows.Forms.Button();
			this.btnBrandType = new System.Windows.Forms.Button();
			this.btnDeleteBrandType = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.pnlMainContent = new System.Windows.Forms.Panel();
			this.grbDeviceType = new System.Windows.Forms.GroupBox();
			this.rdbVentilation = new System.Windows.Forms.RadioButton();
			this.rdbInverter = new System.Windows.Forms.RadioButton();
			this.rdbHvacDevice = new System.Windows.Forms.RadioButton();
			this.rdbAvDevice = new System.Windows.Forms.RadioButton();
			this.rdbCPDevice = new System.Windows.Forms.RadioButton();
			this.grbDevice.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.pnlMainContent.SuspendLayout();
			this.grbDeviceType.SuspendLayout();
			this.SuspendLayout();
			// 
			// grbDevice
			// 
			this.grbDevice.Controls.Add(this.tableLayoutPanel2);
			resources.ApplyResources(this.grbDevice, "grbDevice");
			this.grbDevice.Name = "grbDevice";
			this.grbDevice.TabStop = false;
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.txbProperties, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.lsvBrandType, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.txbComment, 0, 1);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// txbProperties
			// 
			this.txbProperties.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.txbProperties, "txbProperties");
			this.txbProperties.Name = "txbProperties";
			this.txbProperties.ReadOnly = true;
			// 
			// lsvBrandType
			// 
			this.lsvBrandType.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.ColumnHeader1});
			this.tableLayoutPanel2.SetColumnSpan(this.lsvBrandType, 2);
			resources.ApplyResources(this.lsvBrandType, "lsvBrandType");
			this.lsvBrandType.FullRowSelect = true;
			this.lsvBrandType.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lsvBrandType.HideSelection = false;
			this.lsvBrandType.MultiSelect = false;
			this.lsvBrandType.Name = "lsvBrandType";
			this.lsvBrandType.Sorting = System.Windows.Forms.SortOrder.Descending;
			this.lsvBrandType.UseCompatibleStateImageBehavior = false;
			this.lsvBrandType.View = System.Windows.Forms.View.Details;
			this.lsvBrandType.SelectedIndexChanged += new System.EventHandler(this.lsvBrandType_SelectedIndexChanged);
			this.lsvBrandType.DoubleClick += new System.EventHandler(this.lsvBrandType_DoubleClick);
			// 
			// ColumnHeader1
			// 
			resources.ApplyResources(this.ColumnHeader1, "ColumnHeader1");
			// 
			// txbComment
			// 
			this.txbComment.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.txbComment, "txbComment");
			this.txbComment.Name = "txbComment";
			this.txbComment.ReadOnly = true;
			// 
			// btnCopyBrandType
			// 
			resources.ApplyResources(this.btnCopyBrandType, "btnCopyBrandType");
			this.btnCopyBrandType.Name = "btnCopyBrandType";
			this.btnCopyBrandType.UseVisualStyleBackColor = true;
			this.btnCopyBrandType.Click += new System.EventHandler(this.btnCopyBrandType_Click);
			// 
			// btnEditBrandType
			// 
			resources.ApplyResources(this.btnEditBrandType, "btnEditBrandType");
			this.btnEditBrandType.Name = "btnEditBrandType";
			this.btnEditBrandType.UseVisualStyleBackColor = true;
			this.btnEditBrandType.Click += new System.EventHandler(this.btnEditBrandType_Click);
			// 
			// btnBrandType
			// 
			resources.ApplyResources(this.btnBrandType, "btnBrandType");
			this.btnBrandType.Name = "btnBrandType";
			this.btnBrandType.UseVisualStyleBackColor = true;
			this.btnBrandType.Click += new System.EventHandler(this.btnNewBrandType_Click);
			// 
			// btnDeleteBrandType
			// 
			resources.ApplyResources(this.btnDeleteBrandType, "btnDeleteBrandType");
			this.btnDeleteBrandType.Name = "btnDeleteBrandType";
			this.btnDeleteBrandType.UseVisualStyleBackColor = true;
			this.btnDeleteBrandType.Click += new System.EventHandler(this.btnDeleteBrandType_Click);
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.btnBrandType);
			this.groupBox2.Controls.Add(this.btnEditBrandType);
			this.groupBox2.Controls.Add(this.btnCopyBrandType);
			this.groupBox2.Controls.Add(this.btnDeleteBrandType);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// okCancelPanel1
			// 
			resources.ApplyResources(this.okCancelPanel1, "okCancelPanel1");
			this.okCancelPanel1.CancelVisible = true;
			this.okCancelPanel1.Name = "okCancelPanel1";
			this.okCancelPanel1.OKButtonText = "OK";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.groupBox2, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.grbDevice, 0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// pnlMainContent
			// 
			this.pnlMainContent.Controls.Add(this.tableLayoutPanel1);
			this.pnlMainContent.Controls.Add(this.grbDeviceType);
			resources.ApplyResources(this.pnlMainContent, "pnlMainContent");
			this.pnlMainContent.Name = "pnlMainContent";
			// 
			// grbDeviceType
			// 
			resources.ApplyResources(this.grbDeviceType, "grbDeviceType");
			this.grbDeviceType.Controls.Add(this.rdbVentilation);
			this.grbDeviceType.Controls.Add(this.rdbInverter);
			this.grbDeviceType.Controls.Add(this.rdbHvacDevice);
			this.grbDeviceType.Controls.Add(this.rdbAvDevice);
			this.grbDeviceType.Controls.Add(this.rdbCPDevice);
			this.grbDeviceType.Name = "grbDeviceType";
			this.grbDeviceType.TabStop = false;
			// 
			// rdbVentilation
			// 
			resources.ApplyResources(this.rdbVentilation, "rdbVentilation");
			this.rdbVentilation.Name = "rdbVentilation";
			this.rdbVentilation.TabStop = true;
			this.rdbVentilation.UseVisualStyleBackColor = true;
			this.rdbVentilation.CheckedChanged += new System.EventHandler(this.rdbVentilation_CheckedChanged);
			// 
			// rdbInverter
			// 
			resources.ApplyResources(this.rdbInverter, "rdbInverter");
			this.rdbInverter.Name = "rdbInverter";
			this.rdbInverter.TabStop = true;
			this.rdbInverter.UseVisualStyleBackColor = true;
			this.rdbInverter.CheckedChanged += new System.EventHandler(this.rdbInverter_CheckedChanged);
			// 
			// rdbHvacDevice
			// 
			resources.ApplyResources(this.rdbHvacDevice, "rdbHvacDevice");
			this.rdbHvacDevice.Name = "rdbHvacDevice";
			this.rdbHvacDevice.TabStop = true;
			this.rdbHvacDevice.UseVisualStyleBackColor = true;
			this.rdbHvacDevice.CheckedChanged += new System.EventHandler(this.rdbHvacDevice_CheckedChanged);
			// 
			// rdbAvDevice
			// 
			resources.ApplyResources(this.rdbAvDevice, "rdbAvDevice");
			this.rdbAvDevice.Name = "rdbAvDevice";
			this.rdbAvDevice.TabStop = true;
			this.rdbAvDevice.UseVisualStyleBackColor = true;
			this.rdbAvDevice.CheckedChanged += new System.EventHandler(this.rdbAvDevice_CheckedChanged);
			// 
			// rdbCPDevice
			// 
			resources.ApplyResources(this.rdbCPDevice, "rdbCPDevice");
			this.rdbCPDevice.Name = "rdbCPDevice";
			this.rdbCPDevice.TabStop = true;
			this.rdbCPDevice.UseVisualStyleBackColor = true;
			this.rdbCPDevice.CheckedChanged += new System.EventHandler(this.rdbCPDevice_CheckedChanged);
			// 
			// FrmSelectDevice
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlMainContent);
			this.Controls.Add(this.okCancelPanel1);
			this.MinimizeBox = false;
			this.Name = "FrmSelectDevice";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSelectDevice_FormClosing);
			this.grbDevice.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.pnlMainContent.ResumeLayout(false);
			this.pnlMainContent.PerformLayout();
			this.grbDeviceType.ResumeLayout(false);
			this.grbDeviceType.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
