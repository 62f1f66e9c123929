/*
 * Implements a tabbed options dialog that edits clones of the workspace's global variables
 * (glbVar), user table (mUsers) and first daylight curve, leaving the live project untouched until
 * OK. The constructor builds the controls, copies the stored values into them tab by tab, then
 * clears the flags it raised while doing so. Most event handlers write each change straight into
 * glbVar. btnOK_Click commits everything in a fixed order: curve, recipients, sort order, language
 * settings, the workday clock check, then glbVar and mUsers replace the table's objects. Cancel
 * only disposes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using be.cyladex.communication;
using be.cyladex.communication.Interfaces;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.CurveConfiguration;
using be.cyladex.nbtfile.users;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtbase.forms
{
	/// <summary>
	/// The service outputs, the time zone in ClsGlb and the ClsGlb.Language and sort order settings
	/// are not part of the cloned state, so they follow their own commit paths noted below.
	/// </summary>
	public class FormOption : Form
	{
		/// <summary>
		/// The parent form; its Glb is read at construction, assigned back on OK, and it is told
		/// the project is unsaved.
		/// </summary>
		public FormMain FrmMain;

		private ClsGlb clsGlb;

		/// <summary>
		/// Clone of the table's GlbVar; handlers edit only this copy, and btnOK_Click swaps it into
		/// the table. Cancel drops it.
		/// </summary>
		private TTGlobalVar glbVar;

		/// <summary>
		/// Clone of the user table; ShowUserPincodeAndDeleteDialog clears pincodes here, and the
		/// table sees them only after OK.
		/// </summary>
		private UserTable mUsers;

		/// <summary>
		/// Raised by a program-language change; the constructor resets it after filling the combo,
		/// so only user changes lead to the restart notice on OK.
		/// </summary>
		private bool mRestart;

		/// <summary>
		/// Held true while FillDelta sets chbAutoModus and dudDelta itself, so
		/// chbAutoModus_CheckedChanged ignores those changes instead of calling FillDelta again.
		/// </summary>
		private bool EventStarted;

		public ResourceManager RsmOpt;

		public ResourceManager RmsMain;

		private bool mInit = true;

		private bool skipEmailMessage;

		/// <summary>
		/// Cloned curve edited through configureCTCcontrol; it is added back to the project only in
		/// btnOK_Click.
		/// </summary>
		private TTDaylightSinusCurveFunction referenceCurve;

		/// <summary>
		/// Taken from SystemServices by cast, not cloned, so Output changes from fncSelector2 reach
		/// this service at once, even if the dialog is cancelled.
		/// </summary>
		private TTNoActionService noAction;

		/// <summary>
		/// Same live service object as stored in SystemServices; fncSelector1 writes its Output
		/// directly.
		/// </summary>
		private TTStartUpService startup;

		private IContainer components;

		private ComboBox cmbUiInterfaceLanguage;

		private Label lblProsoftSoftwareLanguage;

		private Label lblUiInterfaceLanguage;

		private ComboBox cmbUserPartLength;

		private Label lblUserPartLength;

		private ComboBox cmbPrefixLength;

		private GroupBox grbPincodeSetup;

		private Label lblPrefixLength;

		private TabControl tabControl;

		private TabPage tabSystems;

		private TabPage tabOption;

		private TabPage tabSensor;

		private TabPage tabSettings;

		private GroupBox grbUser1;

		private Label lblName1;

		private Label lblAddress1;

		private TextBox txbName1;

		private TextBox txbAddress1;

		private GroupBox grbUser2;

		private TextBox txbAddress2;

		private TextBox txbName2;

		private Label lblAddress2;

		private Label lblName2;

		private GroupBox grbLanguage;

		private ComboBox cmbLanguage;

		private GroupBox grbSpecials;

		private Label lblDirectLong;

		private Label lblBusLong;

		private Label lblRelDelay;

		private DomainUpDown dudDirectLong;

		private DomainUpDown dudBusLong;

		private DomainUpDown dudRelDelay;

		private GroupBox grbService;

		private Label lblAutoStart;

		private Label lblNoActAlarm;

		private Label lblNoActionTimer;

		private IntervalPicker intervalPicker1;

		private FncSelector fncSelector2;

		private FncSelector fncSelector1;

		private GroupBox grbWorkdays;

		private CheckBox chbSunday;

		private CheckBox chbSaturday;

		private CheckBox chbFriday;

		private CheckBox chbThursday;

		private CheckBox chbWednesday;

		private CheckBox chbTuesday;

		private CheckBox chbMonday;

		private GroupBox grbOthers;

		private Label lblHyslight;

		private Label lblHysHum;

		private GroupBox grbTemperature;

		private Label lblFrost;

		private Label lblDelta;

		private Label lblTemp;

		private Label lblCooling;

		private Label lblHeating;

		private DomainUpDown dudHysLight;

		private DomainUpDown dudHysHum;

		private DomainUpDown dudFrost;

		private DomainUpDown dudDelta;

		private DomainUpDown dudTemp;

		private ComboBox cmbCooling;

		private ComboBox cmbHeating;

		private Label lblCoolCyclus;

		private Label lblHeatCyclus;

		private GroupBox grbSorting;

		private RadioButton rdbSortByIcon;

		private RadioButton rdbSortByRoom;

		private RadioButton rdbNoSorting;

		private CheckBox chbAutoModus;

		private TabPage tabRGB;

		private ListBox lsbColors;

		private Button btnRemove;

		private Button btnEdit;

		private Button btnAdd;

		private Button btnDown;

		private Button btnUp;

		private TabPage tabDateTime;

		private GroupBox grbTime;

		private ComboBox cmbTimeZone;

		private Label lblTimeZone;

		private RadioButton rdbPcTime;

		private RadioButton rdbNetTime;

		private CheckBox chbBlinkOnError;

		private RadioButton rdbSortAlphabetical;

		private CheckBox chbEnableLogging;

		private CheckBox chbPasswordProtect;

		private GroupBox grbSecurity;

		private CheckBox chbEnableHardwarePwdReset;

		private Button btnChangePassword;

		private GroupBox grbEnery;

		private Button btnEnergyManagement;

		private Button btnCharts;

		private CheckBox chbAutoZoneON;

		private ToolTip toolTip1;

		private TabPage tabCardSoft;

		private InfoTextBox txbRecipients;

		private Label lblRecipients;

		private OKCancelPanel okCancelPanel1;

		private GroupBox chkEnableUserFunctions;

		private GroupBox grbManageCardsoft;

		private TableLayoutPanel tableLayoutPanel1;

		private FlowLayoutPanel pnlSubscriptionInfo;

		private Label lblSubscriptionInfo;

		private LinkLabel linkLabel1;

		private TabPage tbDayLight;

		private TableLayoutPanel tblMainLightColorSettings;

		private ConfigureCTCCurveControl configureCTCcontrol;

		private GroupBox grbHumanCentricLighting;

		private TabPage tabBusses;

		private GroupBox groupBox2;

		private AutoBussesControl autoBussesControl;

		private Label lblPrefixNotUsed;

		private CheckBox checkBox1;

		private CheckBox chkActivateUserFunctions;

		public FormOption(FormMain parent)
		{
			FrmMain = parent;
			clsGlb = FrmMain.Glb;
			// Editing works on clones so that nothing reaches the shared table before OK.
			glbVar = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.Clone();
			mUsers = (UserTable)WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.UserTable.Clone();
			RsmOpt = new ResourceManager("be.cyladex.resources.Resources.OptionForm", typeof(ProsoftNames).Assembly);
			RmsMain = new ResourceManager("be.cyladex.resources.Resources.MainForm", typeof(ProsoftNames).Assembly);
			// Must come before the lines below, which all use designer-created controls.
			InitializeComponent();
			// Services are keyed by the hash code of their address.
			noAction = (TTNoActionService)WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.SystemServices[TTAdresses.ActionTimerService.GetHashCode()];
			startup = (TTStartUpService)WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.SystemServices[TTAdresses.StartUpService.GetHashCode()];
			skipEmailMessage = true;
			configureCTCcontrol = new ConfigureCTCCurveControl();
			configureCTCcontrol.Dock = DockStyle.Fill;
			configureCTCcontrol.Margin = new Padding(3, 3, 3, 3);
			// Takes the first value in the dictionary's enumeration order, or null when there are
			// no curves.
			referenceCurve = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.DaylightCurves.Select((KeyValuePair<int, TTDaylightSinusCurveFunction> x) => x.Value).FirstOrDefault();
			if (referenceCurve == null)
			{
				// With no curve in the project, a new one is made for the active central unit,
				// cloned like the stored case.
				referenceCurve = (TTDaylightSinusCurveFunction)WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateDayLightCurveFunction(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr).Clone();
			}
			else
			{
				referenceCurve = (TTDaylightSinusCurveFunction)referenceCurve.Clone();
			}
			List<CurveConfigurationItemViewModel> list = new List<CurveConfigurationItemViewModel>();
			List<CurveConfigurationItemViewModel> list2 = list;
			// Filler items are left out of the editor; AutoCompleteConfiguration in btnOK_Click
			// rebuilds the full item list from what the editor returns.
			List<SinusCurveConfigurationItem> source = referenceCurve.ConfigurationItems.Where((SinusCurveConfigurationItem x) => !x.IsFiller).ToList();
			foreach (SinusCurveConfigurationItem item in source)
			{
				// Each segment contributes its start point; StartTime is in minutes, so 450
				// becomes 07:30.
				list2.Add(new CurveConfigurationItemViewModel
				{
					Kelvin = item.StartKelvin,
					StartTime = new TimeSpan(0, item.StartTime, 0),
					IsMaxiumKelvin = item.IsStartKelvinCoupledToMaximumKelvin,
					IsMinimumKelvin = item.IsStartKelvinCoupledToMiniumKelvin
				});
			}
			// The last segment also adds its stop point, so n segments give n+1 rows, e.g. 3
			// segments give 4. Last() throws when every item is a filler.
			SinusCurveConfigurationItem sinusCurveConfigurationItem = source.Last();
			list2.Add(new CurveConfigurationItemViewModel
			{
				Kelvin = sinusCurveConfigurationItem.StopKelvin,
				StartTime = new TimeSpan(0, sinusCurveConfigurationItem.StopTime, 0),
				IsMaxiumKelvin = sinusCurveConfigurationItem.IsStopKelvinCoupledToMaximumKelvin,
				IsMinimumKelvin = sinusCurveConfigurationItem.IsStopKelvinCoupledToMiniumKelvin
			});
			configureCTCcontrol.ConfigurationItemViewModels = list2;
			grbHumanCentricLighting.Controls.Add(configureCTCcontrol);
			lblSubscriptionInfo.Text = RmsMain.GetString("msbText97");
			pnlSubscriptionInfo.Visible = false;
			AcceptButton = okCancelPanel1.OKButton;
			base.CancelButton = okCancelPanel1.CancelButton;
			okCancelPanel1.OKButton.Click += btnOK_Click;
			okCancelPanel1.CancelButton.Click += btnCancel_Click;
			dudBusLong.BackColor = SystemColors.Window;
			dudDirectLong.BackColor = SystemColors.Window;
			dudRelDelay.BackColor = SystemColors.Window;
			// Hidden, yet FillDelta still checks it and its handler still toggles the delta mode.
			chbAutoModus.Visible = false;
			// Filling the tabs fires many change handlers, which write the same values back into
			// glbVar; mRestart and the other flags are reset afterwards.
			SetTabSystems();
			SetTabOption();
			SetTabSensor();
			// Two-way binding, so this checkbox needs no change handler to update glbVar.
			chbAutoZoneON.DataBindings.Add("Checked", glbVar, "AutoTempZoneON");
			SetTabRGB();
			SetTabSettings();
			SetTabTime();
			SetTabCardsoft();
			SetBusses();
			// Populating cmbLanguage above raised mRestart; clearing it here keeps the restart
			// notice for real user changes.
			mRestart = false;
			mInit = false;
			skipEmailMessage = false;
			// No handler is attached; the value is read back in btnOK_Click.
			chkActivateUserFunctions.Checked = glbVar.EnableUserFunctions;
		}

		private void SetBusses()
		{
			// The control receives every central unit in the table, not only the active one.
			autoBussesControl.CentralUnits = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Values.ToList();
		}

		private void SetTabSystems()
		{
			txbName1.Text = glbVar.nameKl.Trim();
			// The two stored address fields are shown as two lines; the Leave handlers split them
			// back.
			txbAddress1.Text = glbVar.adres1Kl.Trim() + "\r\n" + glbVar.adres2Kl.Trim();
			txbAddress1.AcceptsReturn = true;
			txbName2.Text = glbVar.nameIns.Trim();
			txbAddress2.Text = glbVar.adres1Ins.Trim() + "\r\n" + glbVar.adres2Ins.Trim();
			txbAddress2.AcceptsReturn = true;
			// The security group is usable only over a local connection, and only when every central unit that
			// has a service is available. Units with a null service are ignored. With no services
			// at all, All() is true and only the local test counts.
			grbSecurity.Enabled = WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionServices().Select((be.cyladex.connection.Interfaces.ICentraleConnectionManager x) => x.CentralUnitService).Where((ICentralUnitService x) => x != null)
				.All((ICentralUnitService x) => x.CentalUnitState == CentalUnitServiceState.Available) && WorkspaceContext.ProsoftWorkspaceContext.Current.ConnectionMode == ConnectionMode.Local;
			chbPasswordProtect.Checked = glbVar.mPwdProtect;
			chbEnableHardwarePwdReset.Checked = glbVar.mEnablePwdReset;
			CheckEnablePwdProtectControls();
		}

		/// <summary>
		/// The reset checkbox and password button stay usable only while password protection is
		/// checked.
		/// </summary>
		private void CheckEnablePwdProtectControls()
		{
			chbEnableHardwarePwdReset.Enabled = chbPasswordProtect.Checked;
			btnChangePassword.Enabled = chbPasswordProtect.Checked;
		}

		private void SetTabOption()
		{
			cmbLanguage.Items.Add("Windows default");
			cmbLanguage.Items.Add("Chinese");
			cmbLanguage.Items.Add("Deutsch");
			cmbLanguage.Items.Add("English");
			cmbLanguage.Items.Add("Espa\u00f1ol");
			cmbLanguage.Items.Add("Fran\u00e7ais");
			cmbLanguage.Items.Add("Greek");
			cmbLanguage.Items.Add("Hebrew");
			cmbLanguage.Items.Add("Hungarian");
			cmbLanguage.Items.Add("Italiano");
			cmbLanguage.Items.Add("Latvian");
			cmbLanguage.Items.Add("Nederlands");
			cmbLanguage.Items.Add("Polish");
			cmbLanguage.Items.Add("Portugu\u00eas");
			cmbLanguage.Items.Add("Russian");
			cmbLanguage.Items.Add("Slovenian");
			cmbLanguage.Items.Add("Turkish");
			cmbUiInterfaceLanguage.Items.Add("Linked PROSOFT Language");
			cmbUiInterfaceLanguage.Items.Add("Chinese");
			cmbUiInterfaceLanguage.Items.Add("Deutsch");
			cmbUiInterfaceLanguage.Items.Add("English");
			cmbUiInterfaceLanguage.Items.Add("Espa\u00f1ol");
			cmbUiInterfaceLanguage.Items.Add("Fran\u00e7ais");
			cmbUiInterfaceLanguage.Items.Add("Greek");
			cmbUiInterfaceLanguage.Items.Add("Hebrew");
			cmbUiInterfaceLanguage.Items.Add("Hungarian");
			cmbUiInterfaceLanguage.Items.Add("Italiano");
			cmbUiInterfaceLanguage.Items.Add("Latvian");
			cmbUiInterfaceLanguage.Items.Add("Nederlands");
			cmbUiInterfaceLanguage.Items.Add("Polish");
			cmbUiInterfaceLanguage.Items.Add("Portugu\u00eas");
			cmbUiInterfaceLanguage.Items.Add("Russian");
			cmbUiInterfaceLanguage.Items.Add("Slovenian");
			cmbUiInterfaceLanguage.Items.Add("Turkish");
			try
			{
				// The stored language is matched by display string; if it is not in the list the
				// selection stays empty and index 0 is used.
				cmbLanguage.SelectedItem = ClsGlb.Language;
				if (cmbLanguage.SelectedItem == null)
				{
					cmbLanguage.SelectedIndex = 0;
				}
			}
			catch (Exception)
			{
				cmbLanguage.SelectedIndex = 0;
			}
			try
			{
				cmbUiInterfaceLanguage.SelectedItem = glbVar.UiInterfaceLanguage;
				if (cmbUiInterfaceLanguage.SelectedItem == null)
				{
					cmbUiInterfaceLanguage.SelectedIndex = 0;
				}
			}
			catch (Exception)
			{
				cmbUiInterfaceLanguage.SelectedIndex = 0;
			}
			// Builds 239 entries from 500 down to 24 ms in steps of 2; each stores half the
			// milliseconds, e.g. 500 gives index 250 and 24 gives 12. If outpWait matches none,
			// nothing is selected.
			for (int num = 500; num >= 24; num -= 2)
			{
				dudRelDelay.Items.Add(new CmbObject(num / 2, num + " mSec"));
			}
			for (int i = 0; i < dudRelDelay.Items.Count; i++)
			{
				if (((CmbObject)dudRelDelay.Items[i]).Index == glbVar.outpWait)
				{
					dudRelDelay.SelectedIndex = i;
					break;
				}
			}
			// Only the bus variant is offered: index 3 shows 1.2 s and index 6 shows 2.4 s; any
			// stored dlaLong other than 6 selects 1.2 s.
			lblDirectLong.Visible = false;
			dudDirectLong.Visible = false;
			dudBusLong.Enabled = true;
			dudBusLong.Items.Add(new CmbObject(3, "1.2 Sec"));
			dudBusLong.Items.Add(new CmbObject(6, "2.4 Sec"));
			if (glbVar.dlaLong == 6)
			{
				dudBusLong.SelectedIndex = 1;
			}
			else
			{
				dudBusLong.SelectedIndex = 0;
			}
			fncSelector1.LayOut = "Service";
			// Each selector gets its tables before its current output is loaded.
			fncSelector1.setParentFnc(53);
			fncSelector1.setTables(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
			fncSelector2.setParentFnc(53);
			fncSelector2.setTables(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
			fncSelector1.setFncSet(startup.Output);
			fncSelector2.setFncSet(noAction.Output);
			// Handlers are attached after the current outputs are loaded.
			fncSelector1.Changed += fncSelector1_Changed;
			fncSelector2.Changed += fncSelector2_Changed;
			fncSelector1.TableChanged += fncSelector_TableChanged;
			fncSelector2.TableChanged += fncSelector_TableChanged;
			fncSelector1.New_Button_Clicked += fncSelector_New_Button_Clicked;
			fncSelector1.Edit_Button_Clicked += fncSelector_Edit_Button_Clicked;
			fncSelector2.New_Button_Clicked += fncSelector_New_Button_Clicked;
			fncSelector2.Edit_Button_Clicked += fncSelector_Edit_Button_Clicked;
			intervalPicker1.SetInterval(noAction.NoActionTimer);
			chbBlinkOnError.Checked = glbVar.BlinkOnError;
			chbEnableLogging.Checked = glbVar.EnableLogging;
		}

		/// <summary>
		/// Types are listed by their Order; the current one is matched by Id against the live
		/// table's GlbVar, which equals the clone at this point.
		/// </summary>
		private void FillCoolHeatControlMode()
		{
			cmbHeating.Items.Clear();
			cmbCooling.Items.Clear();
			foreach (HeatingSystemType item in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.HeatingSystemTypeService.GetHeatingSystemTypes().OrderBy((HeatingSystemType x) => x.Order))
			{
				cmbHeating.Items.Add(new ResourceCmbObjectT<HeatingSystemType>(item.Value, item.Alias, item, WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService));
			}
			ResourceCmbObjectT<HeatingSystemType> resourceCmbObjectT = cmbHeating.Items.OfType<ResourceCmbObjectT<HeatingSystemType>>().FirstOrDefault((ResourceCmbObjectT<HeatingSystemType> x) => x.DataObject.Id == WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.verwarming.Id);
			// Selecting fires cmbHeating_SelectedIndexChanged, which writes glbVar.verwarming and
			// updates the cycle label.
			cmbHeating.SelectedItem = resourceCmbObjectT;
			foreach (CoolingSystemType item2 in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CoolingSystemTypeService.GetCoolingSystemTypes().OrderBy((CoolingSystemType x) => x.Order))
			{
				cmbCooling.Items.Add(new ResourceCmbObjectT<CoolingSystemType>(item2.Value, item2.Alias, item2, WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService));
			}
			ResourceCmbObjectT<CoolingSystemType> resourceCmbObjectT2 = cmbCooling.Items.OfType<ResourceCmbObjectT<CoolingSystemType>>().FirstOrDefault((ResourceCmbObjectT<CoolingSystemType> x) => x.DataObject.Id == WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.koeling.Id);
			cmbCooling.SelectedItem = resourceCmbObjectT2;
		}

		/// <summary>
		/// Offers 10 down to 2 in steps of 0.5 (17 items), then 0 at the end, 18 items in all.
		/// </summary>
		private void FillDelta()
		{
			dudDelta.Items.Clear();
			for (float num = 10f; num >= 2f; num -= 0.5f)
			{
				dudDelta.Items.Add(new DudObject(num));
			}
			dudDelta.Items.Add(new DudObject(0f));
			// A stored delta of 0 shows 0 without checking the auto-mode box.
			if (glbVar.getDeltaTempVal() == 0f)
			{
				EventStarted = true;
				dudDelta.Text = new DudObject(0f).ToString();
				EventStarted = false;
				return;
			}
			// A nonzero delta checks auto mode; EventStarted keeps that from running
			// chbAutoModus_CheckedChanged.
			EventStarted = true;
			chbAutoModus.Checked = true;
			for (int num2 = 0; num2 < dudDelta.Items.Count; num2++)
			{
				if (((DudObject)dudDelta.Items[num2]).GetFloatIndex() == glbVar.getDeltaTempVal())
				{
					dudDelta.SelectedIndex = num2;
					break;
				}
			}
			EventStarted = false;
		}

		private void SetTabSensor()
		{
			FillCoolHeatControlMode();
			dudTemp.Items.Clear();
			// 40 items from 20 down to 0.5; steps of 0.5 are exact in binary floats, so == finds a
			// stored value that lies on the grid.
			for (float num = 20f; num >= 0.5f; num -= 0.5f)
			{
				dudTemp.Items.Add(new DudObject(num));
			}
			for (int i = 0; i < dudTemp.Items.Count; i++)
			{
				if (((DudObject)dudTemp.Items[i]).GetFloatIndex() == glbVar.getAnalogDeltaVal())
				{
					dudTemp.SelectedIndex = i;
					break;
				}
			}
			FillDelta();
			dudFrost.Items.Clear();
			// 41 items from 20 down to 0; the stored frost value is compared after subtracting
			// 273, and dudFrost_SelectedItemChanged adds 273 back.
			for (float num2 = 20f; num2 >= 0f; num2 -= 0.5f)
			{
				dudFrost.Items.Add(new DudObject(num2));
			}
			for (int j = 0; j < dudFrost.Items.Count; j++)
			{
				if (((DudObject)dudFrost.Items[j]).GetFloatIndex() == glbVar.getVriesTempVal() - 273f)
				{
					dudFrost.SelectedIndex = j;
					break;
				}
			}
			dudHysLight.Items.Clear();
			dudHysHum.Items.Clear();
			// Both hysteresis lists run 25 down to 1; light uses CmbObject with an integer Index,
			// humidity a DudObject whose float value is truncated when compared.
			for (int num3 = 25; num3 > 0; num3--)
			{
				dudHysLight.Items.Add(new CmbObject(num3, num3.ToString()));
				dudHysHum.Items.Add(new DudObject(num3, 2, true, true));
			}
			for (int k = 0; k < dudHysLight.Items.Count; k++)
			{
				if (((CmbObject)dudHysLight.Items[k]).Index == glbVar.hysLux)
				{
					dudHysLight.SelectedIndex = k;
					break;
				}
			}
			for (int l = 0; l < dudHysHum.Items.Count; l++)
			{
				if ((int)((DudObject)dudHysHum.Items[l]).GetFloatIndex() == glbVar.hysHum)
				{
					dudHysHum.SelectedIndex = l;
					break;
				}
			}
		}

		private void SetTabRGB()
		{
			// Owner drawing lets each row show a number and a colour swatch instead of the Color's
			// text.
			lsbColors.DrawMode = DrawMode.OwnerDrawFixed;
			lsbColors.ItemHeight = 20;
			lsbColors.DrawItem += lsbColors_DrawItem;
			FillColors();
		}

		private void lsbColors_DrawItem(object sender, DrawItemEventArgs e)
		{
			// Draw requests can arrive with index -1, e.g. while the list is empty.
			if (e.Index < 0 || e.Index >= lsbColors.Items.Count)
			{
				return;
			}
			Color color = (Color)lsbColors.Items[e.Index];
			// Rows are numbered 1 to 9 and the tenth shows 0, e.g. index 9 is drawn as "0";
			// FillColors allows at most 10 entries.
			int num = e.Index + 1;
			if (num == 10)
			{
				num = 0;
			}
			if (lsbColors.SelectedIndex == e.Index)
			{
				e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
			}
			else
			{
				e.Graphics.FillRectangle(Brushes.White, e.Bounds);
			}
			// The number sits at the bottom of the row: with a 20-pixel row and a 13-pixel font it
			// starts 7 pixels down.
			e.Graphics.DrawString(num.ToString() ?? "", lsbColors.Font, Brushes.Black, new PointF(e.Bounds.Left + 3, e.Bounds.Top + (e.Bounds.Height - lsbColors.Font.Height)));
			// The swatch starts 20 pixels in, past the number, and is 30 pixels narrower than the
			// row.
			Rectangle rectangle = new Rectangle(e.Bounds.Left + 20, e.Bounds.Top, e.Bounds.Width - 30, e.Bounds.Height);
			using (SolidBrush brush = new SolidBrush(color))
			{
				e.Graphics.FillRectangle(brush, rectangle);
			}
			e.Graphics.DrawRectangle(Pens.Black, rectangle);
		}

		private void FillColors()
		{
			FillColors(0);
		}

		/// <summary>
		/// Rebuilds the list from glbVar.mColors and selects index, or the first entry when index
		/// is past the end. Selecting fires lsbColors_SelectedIndexChanged, which sets the edit
		/// buttons.
		/// </summary>
		private void FillColors(int index)
		{
			lsbColors.Items.Clear();
			foreach (Color mColor in glbVar.mColors)
			{
				lsbColors.Items.Add(mColor);
			}
			// Adding stops at 10 colours.
			if (lsbColors.Items.Count >= 10)
			{
				btnAdd.Enabled = false;
			}
			else
			{
				btnAdd.Enabled = true;
			}
			// With an empty list no selection event fires, so the buttons are disabled here.
			if (lsbColors.Items.Count == 0)
			{
				btnRemove.Enabled = false;
				btnEdit.Enabled = false;
				btnUp.Enabled = false;
				btnDown.Enabled = false;
			}
			if (lsbColors.Items.Count > index)
			{
				lsbColors.SelectedIndex = index;
			}
			else if (lsbColors.Items.Count > 0)
			{
				lsbColors.SelectedIndex = 0;
			}
		}

		private void SetTabSettings()
		{
			// Values 1, 2 and 3 match the radio Tags; any other value falls back to no sorting.
			if (ClsGlb.sortorder == 1)
			{
				rdbSortByRoom.Checked = true;
			}
			else if (ClsGlb.sortorder == 2)
			{
				rdbSortByIcon.Checked = true;
			}
			else if (ClsGlb.sortorder == 3)
			{
				rdbSortAlphabetical.Checked = true;
			}
			else
			{
				rdbNoSorting.Checked = true;
			}
		}

		private void SetTabTime()
		{
			// Each line of the first list.txt in the zoneinfo folder is one zone name. A missing
			// folder or file throws here.
			string[] collection = File.ReadAllLines(Directory.GetFiles(Application.StartupPath + "\\zoneinfo", "list.txt")[0]);
			cmbTimeZone.Items.AddRange(collection);
			for (int i = 0; i < cmbTimeZone.Items.Count; i++)
			{
				if (cmbTimeZone.Items[i].ToString().Equals(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.getTimeZone()))
				{
					cmbTimeZone.SelectedIndex = i;
					break;
				}
			}
			// With no match for the stored zone, glbVar falls back to "Europe/Brussels"; selecting
			// it also fires cmbTimeZone_SelectedIndexChanged, which updates ClsGlb.timezone.
			if (cmbTimeZone.SelectedIndex == -1)
			{
				glbVar.setTimeZone("Europe/Brussels");
				for (int j = 0; j < cmbTimeZone.Items.Count; j++)
				{
					if (cmbTimeZone.Items[j].ToString().Equals(glbVar.getTimeZone()))
					{
						cmbTimeZone.SelectedIndex = j;
						break;
					}
				}
			}
			cmbTimeZone.DropDownHeight = cmbTimeZone.ItemHeight * 20;
			if (glbVar.PcTime)
			{
				rdbPcTime.Checked = true;
			}
			else
			{
				rdbNetTime.Checked = true;
			}
			// Index 0 is Monday up to 6 Sunday, as in the checkbox Tags. A zero value leaves the
			// box unchecked; any other value checks it, and the resulting CheckedChanged stores 1,
			// so a stored 2 becomes 1.
			if (glbVar.workdays[0] == 0)
			{
				chbMonday.Checked = false;
			}
			else
			{
				chbMonday.Checked = true;
			}
			if (glbVar.workdays[1] == 0)
			{
				chbTuesday.Checked = false;
			}
			else
			{
				chbTuesday.Checked = true;
			}
			if (glbVar.workdays[2] == 0)
			{
				chbWednesday.Checked = false;
			}
			else
			{
				chbWednesday.Checked = true;
			}
			if (glbVar.workdays[3] == 0)
			{
				chbThursday.Checked = false;
			}
			else
			{
				chbThursday.Checked = true;
			}
			if (glbVar.workdays[4] == 0)
			{
				chbFriday.Checked = false;
			}
			else
			{
				chbFriday.Checked = true;
			}
			if (glbVar.workdays[5] == 0)
			{
				chbSaturday.Checked = false;
			}
			else
			{
				chbSaturday.Checked = true;
			}
			if (glbVar.workdays[6] == 0)
			{
				chbSunday.Checked = false;
			}
			else
			{
				chbSunday.Checked = true;
			}
		}

		/// <summary>
		/// Runs before glbVar replaces the table's GlbVar, because it compares the edited workdays
		/// with the live ones.
		/// </summary>
		private void CheckClocks()
		{
			bool flag = true;
			for (int i = 0; i < glbVar.workdays.Length; i++)
			{
				if (glbVar.workdays[i] != WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.workdays[i])
				{
					flag = false;
					break;
				}
			}
			// Bit j marks day j, with Monday in bit 0. Monday to Friday as workdays gives work
			// mask 31 and weekend mask 96; adding Saturday gives 63 and 64. Seven bits always fit
			// in the byte casts.
			if (!flag)
			{
				int num = 0;
				int num2 = 0;
				for (int j = 0; j < WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.workdays.Length; j++)
				{
					if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.workdays[j] > 0)
					{
						num |= 1 << j;
					}
					else
					{
						num2 |= 1 << j;
					}
				}
				int num3 = 0;
				int num4 = 0;
				for (int k = 0; k < glbVar.workdays.Length; k++)
				{
					if (glbVar.workdays[k] > 0)
					{
						num3 |= 1 << k;
					}
					else
					{
						num4 |= 1 << k;
					}
				}
				List<TTClockLine> list = new List<TTClockLine>();
				// Lines on the workday table are checked against the old and new work masks, lines
				// on the weekend table against the weekend masks; every line whose
				// CheckReplaceDays returns false is listed in one message.
				foreach (TTClockLine value in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines.Values)
				{
					if (value.ClockList.Equals(TTAdresses.WorkDaysClockTable))
					{
						if (!value.CheckReplaceDays((byte)num, (byte)num3))
						{
							list.Add(value);
						}
					}
					else if (value.ClockList.Equals(TTAdresses.WeekendClockTable) && !value.CheckReplaceDays((byte)num2, (byte)num4))
					{
						list.Add(value);
					}
				}
				if (list.Count > 0)
				{
					string text = RsmOpt.GetString("ClocksRecalculate") + "\n\n";
					foreach (TTClockLine item in list)
					{
						text = text + item.MakeNodeText(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable) + "\n";
					}
					TTMessageBox.Show(text);
				}
			}
		}

		/// <summary>
		/// Without a user part (length 0) the prefix choices are 4 to 6 and the "not used" label
		/// shows; otherwise the choices are 1 to 3. Clearing the items drops the selection, so
		/// callers select again.
		/// </summary>
		private void initPrefixUserCode()
		{
			if (glbVar.PincodeUserPartLength == 0)
			{
				cmbPrefixLength.Items.Clear();
				cmbPrefixLength.Items.AddRange(new object[3] { "4", "5", "6" });
				cmbPrefixLength.Enabled = true;
				lblPrefixLength.Visible = false;
				lblPrefixNotUsed.Visible = true;
			}
			else
			{
				cmbPrefixLength.Items.Clear();
				cmbPrefixLength.Items.AddRange(new object[3] { "1", "2", "3" });
				cmbPrefixLength.Enabled = true;
				lblPrefixLength.Visible = true;
				lblPrefixNotUsed.Visible = false;
			}
		}

		private void SetTabCardsoft()
		{
            // Joins the addresses with "; ": the first one stands alone, e.g. ["one", "two"] gives
            // "one; two".
            txbRecipients.Text = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Emails[TTEmail.GetHashCode(501)].EMailAdressen.Aggregate(string.Empty, (string x, string y) => (!(x == string.Empty)) ? (x + "; " + y) : y);
			txbRecipients.SetForeGroundColor(Color.Black);
			initPrefixUserCode();
			// FindStringExact returns -1 when the stored length is not offered, which leaves the
			// combo empty.
			cmbPrefixLength.SelectedIndex = cmbPrefixLength.FindStringExact(glbVar.PincodePrefixLength.ToString());
			cmbUserPartLength.SelectedIndex = cmbUserPartLength.FindStringExact((glbVar.PincodeUserPartLength == 0) ? "0" : glbVar.PincodeUserPartLength.ToString());
			// Attached only after the initial selection, so loading cannot bring up the pincode
			// removal prompt.
			cmbPrefixLength.SelectedIndexChanged += cmbPrefixLength_SelectedIndexChanged;
			cmbUserPartLength.SelectedIndexChanged += cmbUserPartLength_SelectedIndexChanged;
		}

		/// <summary>
		/// Index 0 hides the label; indices 1 to 4 use base periods 40, 60, 80 and 120. Minimum on
		/// = base / (2 × analog delta), maximum off = on × 2 × delta − on, both then divided by 4
		/// and rounded to two decimals. For index 4 and delta 2: on = 30, off = 90, shown as 7.5
		/// and 22.5 min.
		/// </summary>
		private void RecalHeatPWM()
		{
			double num = 0.0;
			double num2 = 0.0;
			switch (cmbHeating.SelectedIndex)
			{
			case 0:
				lblHeatCyclus.Visible = false;
				break;
			case 1:
				lblHeatCyclus.Visible = true;
				num = 40.0 / (2.0 * (double)glbVar.getAnalogDeltaVal());
				num2 = num * (double)(2f * glbVar.getAnalogDeltaVal()) - num;
				break;
			case 2:
				lblHeatCyclus.Visible = true;
				num = (int)(60.0 / (2.0 * (double)glbVar.getAnalogDeltaVal()));
				num2 = (int)(num * (double)(2f * glbVar.getAnalogDeltaVal()) - num);
				break;
			case 3:
				lblHeatCyclus.Visible = true;
				num = (int)(80.0 / (2.0 * (double)glbVar.getAnalogDeltaVal()));
				num2 = (int)(num * (double)(2f * glbVar.getAnalogDeltaVal()) - num);
				break;
			case 4:
				lblHeatCyclus.Visible = true;
				num = (int)(120.0 / (2.0 * (double)glbVar.getAnalogDeltaVal()));
				num2 = (int)(num * (double)(2f * glbVar.getAnalogDeltaVal()) - num);
				break;
			}
			num = Math.Round(num / 4.0, 2);
			num2 = Math.Round(num2 / 4.0, 2);
			lblHeatCyclus.Text = RsmOpt.GetString("MIN_ON") + " " + num + "min. " + RsmOpt.GetString("MAX_OFF") + " " + num2 + "min.";
		}

		/// <summary>
		/// Same formula as the heating label, in floats with each value truncated to a whole number
		/// and no rounding after the division by 4. For index 3 and delta 1.5: 80/3 = 26.67 becomes
		/// 26, off = 26 × 3 − 26 = 52, shown as 6.5 and 13 min.
		/// </summary>
		private void RecalCoolPWM()
		{
			float num = 0f;
			float num2 = 0f;
			switch (cmbCooling.SelectedIndex)
			{
			case 0:
				lblCoolCyclus.Visible = false;
				break;
			case 1:
				lblCoolCyclus.Visible = true;
				num = (int)(40f / (2f * glbVar.getAnalogDeltaVal()));
				num2 = (int)(num * (2f * glbVar.getAnalogDeltaVal()) - num);
				break;
			case 2:
				lblCoolCyclus.Visible = true;
				num = (int)(60f / (2f * glbVar.getAnalogDeltaVal()));
				num2 = (int)(num * (2f * glbVar.getAnalogDeltaVal()) - num);
				break;
			case 3:
				lblCoolCyclus.Visible = true;
				num = (int)(80f / (2f * glbVar.getAnalogDeltaVal()));
				num2 = (int)(num * (2f * glbVar.getAnalogDeltaVal()) - num);
				break;
			case 4:
				lblCoolCyclus.Visible = true;
				num = (int)(120f / (2f * glbVar.getAnalogDeltaVal()));
				num2 = (int)(num * (2f * glbVar.getAnalogDeltaVal()) - num);
				break;
			}
			lblCoolCyclus.Text = RsmOpt.GetString("MIN_ON") + " " + num / 4f + "min. " + RsmOpt.GetString("MAX_OFF") + " " + num2 / 4f + "min.";
		}

		/// <summary>
		/// Lets a typed value pick its list item: when the text differs from the selected item, it
		/// is parsed and matched, DudObjects by float value and CmbObjects by parsing their display
		/// text. Parse errors are ignored. If nothing matches, any earlier selection stays; only
		/// with no selection at all does val, the stored setting, choose the item.
		/// </summary>
		private void RecalDud(DomainUpDown dud, float val, bool dudObject)
		{
			if (dud.SelectedItem == null || dud.Text != dud.SelectedItem.ToString())
			{
				try
				{
					float result = float.Parse(dud.Text);
					if (dudObject)
					{
						foreach (DudObject item in dud.Items)
						{
							if (item.GetFloatIndex() == result)
							{
								dud.SelectedItem = item;
								break;
							}
						}
					}
					else
					{
						foreach (CmbObject item2 in dud.Items)
						{
							if (float.Parse(item2.ToString()) == result)
							{
								dud.Text = "";
								dud.SelectedItem = item2;
								break;
							}
						}
					}
				}
				catch (Exception)
				{
				}
			}
			if (dud.SelectedItem != null)
			{
				return;
			}
			for (int i = 0; i < dud.Items.Count; i++)
			{
				if (dudObject && ((DudObject)dud.Items[i]).GetFloatIndex() == val)
				{
					dud.SelectedIndex = i;
					break;
				}
				if (!dudObject && ((CmbObject)dud.Items[i]).Index == val)
				{
					dud.SelectedIndex = i;
					break;
				}
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The curve is rebuilt from the editor rows and added to the project before the other
			// settings are written.
			List<SinusCurveConfigurationItem> configurationItems = configureCTCcontrol.GetConfigurationItems();
			referenceCurve.ConfigurationItems = referenceCurve.ConfigurationGenerator.AutoCompleteConfiguration(configurationItems);
			WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.AddDaylightCurveFunctionToProject(referenceCurve);
			// Moving focus to OK raises Leave on the control being edited, so text and spin-box
			// handlers write their values into glbVar before it is committed.
			okCancelPanel1.OKButton.Focus();
			if (mRestart)
			{
				MessageBox.Show(RsmOpt.GetString("RESTART"), "CYLADEX " + FrmMain.RsmPro.GetString("Domotic_System"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			// A list that fails validation clears all recipients; otherwise spaces are removed and
			// empty parts dropped, e.g. "one; two;" becomes ["one", "two"].
			if (!EmailHelper.CheckEmailAddresses(txbRecipients.Text, true))
			{
				WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Emails[TTEmail.GetHashCode(501)].EMailAdressen = new List<string>();
			}
			else
			{
				WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Emails[TTEmail.GetHashCode(501)].EMailAdressen = txbRecipients.Text.Replace(" ", "").Split(new char[1] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
			}
			if (rdbSortByRoom.Checked)
			{
				ClsGlb.sortorder = 1;
			}
			else if (rdbSortByIcon.Checked)
			{
				ClsGlb.sortorder = 2;
			}
			else if (rdbSortAlphabetical.Checked)
			{
				ClsGlb.sortorder = 3;
			}
			else
			{
				ClsGlb.sortorder = 0;
			}
			// A failure here is shown in a message box, and the remaining commit steps still run.
			try
			{
				ClsGlb.Language = cmbLanguage.SelectedItem.ToString();
				ClsGlb.WriteSettings();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "ERROR Writing Settings");
			}
			CheckClocks();
			FrmMain.Glb = clsGlb;
			// Written onto the live service, outside the cloned state.
			noAction.NoActionTimer = intervalPicker1.GetInterval();
			glbVar.EnableUserFunctions = chkActivateUserFunctions.Checked;
			// From here the table holds the edited copies; FrmMain is then told the project has
			// unsaved changes.
			WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar = glbVar;
			WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.UserTable = mUsers;
			FrmMain.SetSaved(saved: false);
			Close();
			Dispose();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Dispose();
			Close();
		}

		private void txbName1_Leave(object sender, EventArgs e)
		{
			glbVar.nameKl = txbName1.Text;
		}

		/// <summary>
		/// The first line goes to the first field and the second to the second; a missing line
		/// gives "" through the caught exception, and lines past the second are ignored.
		/// </summary>
		private void txbAddress1_Leave(object sender, EventArgs e)
		{
			try
			{
				glbVar.adres1Kl = txbAddress1.Lines[0];
			}
			catch (IndexOutOfRangeException)
			{
				glbVar.adres1Kl = "";
			}
			try
			{
				glbVar.adres2Kl = txbAddress1.Lines[1];
			}
			catch (IndexOutOfRangeException)
			{
				glbVar.adres2Kl = "";
			}
		}

		private void txbName2_Leave(object sender, EventArgs e)
		{
			glbVar.nameIns = txbName2.Text;
		}

		private void txbAddress2_Leave(object sender, EventArgs e)
		{
			try
			{
				glbVar.adres1Ins = txbAddress2.Lines[0];
			}
			catch (IndexOutOfRangeException)
			{
				glbVar.adres1Ins = "";
			}
			try
			{
				glbVar.adres2Ins = txbAddress2.Lines[1];
			}
			catch (IndexOutOfRangeException)
			{
				glbVar.adres2Ins = "";
			}
		}

		private void chbPasswordProtect_CheckedChanged(object sender, EventArgs e)
		{
			CheckEnablePwdProtectControls();
		}

		private void btnChangePassword_Click(object sender, EventArgs e)
		{
		}

		private void chbEnableHardwarePwdReset_CheckedChanged(object sender, EventArgs e)
		{
		}

		internal void PwdUpdateCompleted(int option, int result)
		{
		}

		private void dudRelDelay_SelectedItemChanged(object sender, EventArgs e)
		{
			// Index holds half the milliseconds shown, e.g. "300 mSec" stores 150.
			glbVar.outpWait = ((CmbObject)dudRelDelay.SelectedItem).Index;
		}

		private void dudBusLong_SelectedItemChanged(object sender, EventArgs e)
		{
			// Without a selected item the cast gives null, and the exception leaves dlaLong
			// unchanged.
			try
			{
				glbVar.dlaLong = ((CmbObject)dudBusLong.SelectedItem).Index;
			}
			catch (NullReferenceException)
			{
			}
		}

		private void dudDirectLong_SelectedItemChanged(object sender, EventArgs e)
		{
			glbVar.dlaLong = ((CmbObject)dudDirectLong.SelectedItem).Index;
			// This control is hidden; values above 4 show the 2.4 s entry in dudBusLong, others
			// 1.2 s.
			if (glbVar.dlaLong > 4)
			{
				dudBusLong.Text = "2.4 Sec";
			}
			else
			{
				dudBusLong.Text = "1.2 Sec";
			}
		}

		private void fncSelector1_Changed(object sender)
		{
            // Goes straight to the live startup service, outside the glbVar copy.
            startup.Output = fncSelector1.GetTTFncSet();
		}

		private void fncSelector2_Changed(object sender)
		{
            noAction.Output = fncSelector2.GetTTFncSet();
		}

		/// <summary>
		/// A change in either selector reloads both, so each lists functions created through the
		/// other.
		/// </summary>
		private void fncSelector_TableChanged(FncSelector sender)
		{
			fncSelector1.setTables(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
			fncSelector2.setTables(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
		}

		private TTDevice fncSelector_New_Button_Clicked(FncSelector sender)
		{
			return FunctionSelectorButtonHandler.Handle_New_Press(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, new FormList(FrmMain, 0), sender.GetTTFncSet().mFnc, null);
		}

		private TTDevice fncSelector_Edit_Button_Clicked(FncSelector sender)
		{
			TTFncSet tTFncSet = sender.GetTTFncSet();
			return FunctionSelectorButtonHandler.TryHandle_Edit_Press(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, new FormList(FrmMain, 0), tTFncSet.mFnc, tTFncSet.Load, tTFncSet.Centrale);
		}

		private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only flags the change; ClsGlb.Language is written in btnOK_Click.
			mRestart = true;
		}

		private void chbBlinkOnError_CheckedChanged(object sender, EventArgs e)
		{
			glbVar.BlinkOnError = chbBlinkOnError.Checked;
		}

		private void cmbUiInterfaceLanguage_SelectedIndexChanged(object sender, EventArgs e)
		{
			glbVar.UiInterfaceLanguage = cmbUiInterfaceLanguage.SelectedItem.ToString();
		}

		private void chbEnableLogging_CheckedChanged(object sender, EventArgs e)
		{
			glbVar.EnableLogging = chbEnableLogging.Checked;
		}

		private void cmbHeating_SelectedIndexChanged(object sender, EventArgs e)
		{
			glbVar.verwarming = ((ResourceCmbObjectT<HeatingSystemType>)cmbHeating.SelectedItem).DataObject;
			RecalHeatPWM();
		}

		private void cmbCooling_SelectedIndexChanged(object sender, EventArgs e)
		{
			glbVar.koeling = ((ResourceCmbObjectT<CoolingSystemType>)cmbCooling.SelectedItem).DataObject;
			RecalCoolPWM();
		}

		/// <summary>
		/// Updates both cycle labels after the delta changes.
		/// </summary>
		private void dudDelta_SelectedItemChanged(object sender, EventArgs e)
		{
			if (dudDelta.SelectedItem != null)
			{
				glbVar.SetDeltaTemp(((DudObject)dudDelta.SelectedItem).GetFloatIndex());
				RecalHeatPWM();
				RecalCoolPWM();
			}
		}

		/// <summary>
		/// Enabled doubles as a reentry guard: updateSpinBox disables the control while it sets
		/// SelectedIndex, so the event that setting raises returns here.
		/// </summary>
		private void dudTemp_SelectedItemChanged(object sender, EventArgs e)
		{
			float val = -1f;
			if (!dudTemp.Enabled)
			{
				return;
			}
			if (dudTemp.SelectedItem != null)
			{
				val = ((DudObject)dudTemp.SelectedItem).GetFloatIndex();
			}
			if (val != -1f)
			{
				updateSpinBox(dudTemp, val);
			}
		}

		/// <summary>
		/// Accepts only a value present in the list, e.g. 3.5 is stored as the analog delta but 3.2
		/// changes nothing.
		/// </summary>
		private void updateSpinBox(DomainUpDown option, float val)
		{
			for (int i = 0; i < option.Items.Count; i++)
			{
				if (((DudObject)option.Items[i]).GetFloatIndex() == val)
				{
					option.Enabled = false;
					glbVar.SetAnalogDelta(val);
					option.SelectedIndex = i;
					option.Enabled = true;
					break;
				}
			}
		}

		private void dudFrost_SelectedItemChanged(object sender, EventArgs e)
		{
			if (dudFrost.SelectedItem != null)
			{
				// Adds back the 273 subtracted when the list was filled, e.g. 5 is stored as 278.
				glbVar.SetVriesTemp(((DudObject)dudFrost.SelectedItem).GetFloatIndex() + 273f);
			}
		}

		private void dudHysLight_SelectedItemChanged(object sender, EventArgs e)
		{
			if (dudHysLight.SelectedItem != null)
			{
				glbVar.hysLux = ((CmbObject)dudHysLight.SelectedItem).Index;
			}
		}

		private void dudHysHum_SelectedItemChanged(object sender, EventArgs e)
		{
			if (dudHysHum.SelectedItem != null)
			{
				glbVar.hysHum = (int)((DudObject)dudHysHum.SelectedItem).GetFloatIndex();
			}
		}

		/// <summary>
		/// Checking stores a delta of 3 and enables the list; unchecking stores 0 and disables it.
		/// FillDelta then rebuilds the list under EventStarted.
		/// </summary>
		private void chbAutoModus_CheckedChanged(object sender, EventArgs e)
		{
			if (!EventStarted)
			{
				if (chbAutoModus.Checked)
				{
					glbVar.SetDeltaTemp(3f);
					FillDelta();
					dudDelta.Enabled = true;
					return;
				}
				glbVar.SetDeltaTemp(0f);
				FillDelta();
				dudDelta.Enabled = false;
				dudDelta.BackColor = SystemColors.Window;
			}
		}

		private void dudTemp_Leave(object sender, EventArgs e)
		{
			if (dudTemp.Text != null)
			{
				float val = -1f;
				// A failed parse leaves 0, which is not in the list (lowest 0.5), so nothing
				// changes.
				float.TryParse(dudTemp.Text, out val);
				updateSpinBox(dudTemp, val);
			}
		}

		private void dudDelta_Leave(object sender, EventArgs e)
		{
			// Each Leave handler passes the stored value as the fallback when typed text matches
			// no item.
			RecalDud(dudDelta, glbVar.getDeltaTempVal(), dudObject: true);
		}

		private void dudFrost_Leave(object sender, EventArgs e)
		{
			RecalDud(dudFrost, glbVar.getVriesTempVal() - 273f, dudObject: true);
		}

		private void dudHysLight_Leave(object sender, EventArgs e)
		{
			RecalDud(dudHysLight, glbVar.hysLux, dudObject: false);
		}

		private void dudHysHum_Leave(object sender, EventArgs e)
		{
			RecalDud(dudHysHum, glbVar.hysHum, dudObject: true);
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			ColorDialog colorDialog = new ColorDialog();
			colorDialog.FullOpen = true;
			// The dialog starts at mid grey; the new colour is appended and selected.
			colorDialog.Color = Color.FromArgb(127, 127, 127);
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				glbVar.mColors.Add(colorDialog.Color);
				FillColors(glbVar.mColors.Count - 1);
			}
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			// Errors, such as no selected colour, are swallowed and the list is left as it was.
			try
			{
				ColorDialog colorDialog = new ColorDialog();
				colorDialog.FullOpen = true;
				colorDialog.Color = glbVar.mColors[lsbColors.SelectedIndex];
				if (colorDialog.ShowDialog() == DialogResult.OK)
				{
					glbVar.mColors[lsbColors.SelectedIndex] = colorDialog.Color;
					FillColors(lsbColors.SelectedIndex);
				}
			}
			catch (Exception)
			{
			}
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			glbVar.mColors.RemoveAt(lsbColors.SelectedIndex);
			// After removal the first colour is selected again.
			FillColors();
		}

		private void lsbColors_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lsbColors.SelectedIndex == -1)
			{
				btnEdit.Enabled = false;
				btnRemove.Enabled = false;
				btnUp.Enabled = false;
				btnDown.Enabled = false;
			}
			else
			{
				btnEdit.Enabled = true;
				btnRemove.Enabled = true;
				// Up is disabled on the first row and Down on the last.
				if (lsbColors.SelectedIndex > 0)
				{
					btnUp.Enabled = true;
				}
				else
				{
					btnUp.Enabled = false;
				}
				if (lsbColors.SelectedIndex < lsbColors.Items.Count - 1)
				{
					btnDown.Enabled = true;
				}
				else
				{
					btnDown.Enabled = false;
				}
			}
			// Redraws the owner-drawn rows so the highlight follows the selection.
			lsbColors.Refresh();
		}

		private void btnUp_Click(object sender, EventArgs e)
		{
			try
			{
				// Moves the selected colour one place earlier and keeps it selected, e.g. index 3
				// becomes 2.
				Color item = (Color)lsbColors.SelectedItem;
				int selectedIndex = lsbColors.SelectedIndex;
				glbVar.mColors.RemoveAt(selectedIndex);
				glbVar.mColors.Insert(selectedIndex - 1, item);
				FillColors(selectedIndex - 1);
			}
			catch (Exception)
			{
			}
		}

		private void btnDown_Click(object sender, EventArgs e)
		{
			try
			{
				// Moves the selected colour one place later and keeps it selected, e.g. index 3
				// becomes 4.
				Color item = (Color)lsbColors.SelectedItem;
				int selectedIndex = lsbColors.SelectedIndex;
				glbVar.mColors.RemoveAt(selectedIndex);
				glbVar.mColors.Insert(selectedIndex + 1, item);
				FillColors(selectedIndex + 1);
			}
			catch (Exception)
			{
			}
		}

		private void cmbTimeZone_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The zone goes to glbVar and to ClsGlb at once, not only on OK.
			glbVar.setTimeZone(cmbTimeZone.SelectedItem.ToString());
			ClsGlb.timezone = cmbTimeZone.SelectedItem.ToString();
		}

		private void chbWorkday_CheckedChanged(object sender, EventArgs e)
		{
			int num = 0;
			if (((CheckBox)sender).Checked)
			{
				num = 1;
			}
			// The Tag gives the day index, 0 for Monday up to 6 for Sunday; checked stores 1,
			// unchecked 0.
			glbVar.workdays[int.Parse(((CheckBox)sender).Tag.ToString())] = num;
		}

		private void rdbPcTime_CheckedChanged(object sender, EventArgs e)
		{
			// Only this radio has a handler; selecting the other one unchecks it, which stores
			// false.
			glbVar.PcTime = rdbPcTime.Checked;
		}

		private void btnEnergyManagement_Click(object sender, EventArgs e)
		{
			using (FormEnergy formEnergy = new FormEnergy(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable))
			{
				formEnergy.ShowDialog();
			}
		}

		private void btnCharts_Click(object sender, EventArgs e)
		{
			using (FormGrafieken formGrafieken = new FormGrafieken(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable))
			{
				formGrafieken.ShowDialog();
			}
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			WebLink.Open("https://cloud.example/");
		}

		private void txbAddress1_TextChanged(object sender, EventArgs e)
		{
		}

		private void grbUser1_Enter(object sender, EventArgs e)
		{
		}

		private void cmbPrefixLength_SelectedIndexChanged(object sender, EventArgs e)
		{
			glbVar.PincodePrefixLength = int.Parse(cmbPrefixLength.SelectedItem.ToString());
		}

		private void cmbUserPartLength_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Nothing happens when the selection already matches the stored length; this also ends
			// the handler when it restores the combo below.
			if ((cmbUserPartLength.SelectedItem.ToString().Equals("0") && glbVar.PincodeUserPartLength == 0) || glbVar.PincodeUserPartLength.ToString().Equals(cmbUserPartLength.SelectedItem.ToString()))
			{
				return;
			}
			// Turning the user part off removes every pincode after confirmation; a refusal
			// restores the old selection. Accepting resets the prefix to 5, and that selection
			// writes PincodePrefixLength through its handler.
			if (cmbUserPartLength.SelectedItem.ToString().Equals("0"))
			{
				if (ShowUserPincodeAndDeleteDialog() != DialogResult.Yes)
				{
					cmbUserPartLength.SelectedIndex = cmbUserPartLength.FindStringExact((glbVar.PincodeUserPartLength == 0) ? "0" : glbVar.PincodeUserPartLength.ToString());
					return;
				}
				glbVar.PincodeUserPartLength = 0;
				initPrefixUserCode();
				cmbPrefixLength.SelectedIndex = cmbPrefixLength.FindStringExact("5");
			}
			else
			{
				// Only a change from 0 asks for confirmation; a switch between nonzero lengths is
				// applied directly, with the prefix reset to 2.
				if (glbVar.PincodeUserPartLength == 0 && ShowUserPincodeAndDeleteDialog() != DialogResult.Yes)
				{
					cmbUserPartLength.SelectedIndex = cmbUserPartLength.FindStringExact((glbVar.PincodeUserPartLength == 0) ? "0" : glbVar.PincodeUserPartLength.ToString());
					return;
				}
				glbVar.PincodeUserPartLength = int.Parse(cmbUserPartLength.SelectedItem.ToString());
				initPrefixUserCode();
				cmbPrefixLength.SelectedIndex = cmbPrefixLength.FindStringExact("2");
			}
		}

		/// <summary>
		/// On Yes, every user in the cloned table loses its pin, prefix and pincode; any other
		/// answer changes nothing.
		/// </summary>
		private DialogResult ShowUserPincodeAndDeleteDialog()
		{
			DialogResult dialogResult = TTMessageBox.Show(this, RsmOpt.GetString("RemovePinCodes"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			if (dialogResult != DialogResult.Yes)
			{
				return dialogResult;
			}
			foreach (User value in mUsers.Users.Values)
			{
				value.HasPin = false;
				value.PrefixPincode = "";
				value.Pincode = "";
			}
			return dialogResult;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and lays out the designer controls; the weekday Tags 0 to 6 and the sorting Tags
		/// 0 to 3 set here are the values the handlers and SetTabSettings rely on.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(be.cyladex.nbtbase.forms.FormOption));
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabSystems = new System.Windows.Forms.TabPage();
			this.grbSecurity = new System.Windows.Forms.GroupBox();
			this.btnChangePassword = new System.Windows.Forms.Button();
			this.chbEnableHardwarePwdReset = new System.Windows.Forms.CheckBox();
			this.chbPasswordProtect = new System.Windows.Forms.CheckBox();
			this.grbUser2 = new System.Windows.Forms.GroupBox();
			this.txbAddress2 = new System.Windows.Forms.TextBox();
			this.txbName2 = new System.Windows.Forms.TextBox();
			this.lblAddress2 = new System.Windows.Forms.Label();
			this.lblName2 = new System.Windows.Forms.Label();
			this.grbUser1 = new System.Windows.Forms.GroupBox();
			this.txbAddress1 = new System.Windows.Forms.TextBox();
			this.txbName1 = new System.Windows.Forms.TextBox();
			this.lblAddress1 = new System.Windows.Forms.Label();
			this.lblName1 = new System.Windows.Forms.Label();
			this.tabOption = new System.Windows.Forms.TabPage();
			this.grbService = new System.Windows.Forms.GroupBox();
			this.lblNoActAlarm = new System.Windows.Forms.Label();
			this.lblNoActionTimer = new System.Windows.Forms.Label();
			this.lblAutoStart = new System.Windows.Forms.Label();
			this.grbSpecials = new System.Windows.Forms.GroupBox();
			this.chbEnableLogging = new System.Windows.Forms.CheckBox();
			this.chbBlinkOnError = new System.Windows.Forms.CheckBox();
			this.dudDirectLong = new System.Windows.Forms.DomainUpDown();
			this.dudBusLong = new System.Windows.Forms.DomainUpDown();
			this.dudRelDelay = new System.Windows.Forms.DomainUpDown();
			this.lblDirectLong = new System.Windows.Forms.Label();
			this.lblBusLong = new System.Windows.Forms.Label();
			this.lblRelDelay = new System.Windows.Forms.Label();
			this.grbLanguage = new System.Windows.Forms.GroupBox();
			this.lblUiInterfaceLanguage = new System.Windows.Forms.Label();
			this.lblProsoftSoftwareLanguage = new System.Windows.Forms.Label();
			this.cmbUiInterfaceLanguage = new System.Windows.Forms.ComboBox();
			this.cmbLanguage = new System.Windows.Forms.ComboBox();
			this.tabSensor = new System.Windows.Forms.TabPage();
			this.grbEnery = new System.Windows.Forms.GroupBox();
			this.btnCharts = new System.Windows.Forms.Button();
			this.btnEnergyManagement = new System.Windows.Forms.Button();
			this.grbOthers = new System.Windows.Forms.GroupBox();
			this.dudHysLight = new System.Windows.Forms.DomainUpDown();
			this.dudHysHum = new System.Windows.Forms.DomainUpDown();
			this.lblHyslight = new System.Windows.Forms.Label();
			this.lblHysHum = new System.Windows.Forms.Label();
			this.grbTemperature = new System.Windows.Forms.GroupBox();
			this.chbAutoZoneON = new System.Windows.Forms.CheckBox();
			this.chbAutoModus = new System.Windows.Forms.CheckBox();
			this.lblCoolCyclus = new System.Windows.Forms.Label();
			this.lblHeatCyclus = new System.Windows.Forms.Label();
			this.dudFrost = new System.Windows.Forms.DomainUpDown();
			this.dudDelta = new System.Windows.Forms.DomainUpDown();
			this.dudTemp = new System.Windows.Forms.DomainUpDown();
			this.cmbCooling = new System.Windows.Forms.ComboBox();
			this.cmbHeating = new System.Windows.Forms.ComboBox();
			this.lblFrost = new System.Windows.Forms.Label();
			this.lblDelta = new System.Windows.Forms.Label();
			this.lblTemp = new System.Windows.Forms.Label();
			this.lblCooling = new System.Windows.Forms.Label();
			this.lblHeating = new System.Windows.Forms.Label();
			this.tbDayLight = new System.Windows.Forms.TabPage();
			this.tblMainLightColorSettings = new System.Windows.Forms.TableLayoutPanel();
			this.grbHumanCentricLighting = new System.Windows.Forms.GroupBox();
			this.tabDateTime = new System.Windows.Forms.TabPage();
			this.grbTime = new System.Windows.Forms.GroupBox();
			this.rdbPcTime = new System.Windows.Forms.RadioButton();
			this.rdbNetTime = new System.Windows.Forms.RadioButton();
			this.cmbTimeZone = new System.Windows.Forms.ComboBox();
			this.lblTimeZone = new System.Windows.Forms.Label();
			this.grbWorkdays = new System.Windows.Forms.GroupBox();
			this.chbSunday = new System.Windows.Forms.CheckBox();
			this.chbSaturday = new System.Windows.Forms.CheckBox();
			this.chbFriday = new System.Windows.Forms.CheckBox();
			this.chbThursday = new System.Windows.Forms.CheckBox();
			this.chbWednesday = new System.Windows.Forms.CheckBox();
			this.chbTuesday = new System.Windows.Forms.CheckBox();
			this.chbMonday = new System.Windows.Forms.CheckBox();
			this.tabCardSoft = new System.Windows.Forms.TabPage();
			this.grbPincodeSetup = new System.Windows.Forms.GroupBox();
			this.lblPrefixNotUsed = new System.Windows.Forms.Label();
			this.cmbUserPartLength = new System.Windows.Forms.ComboBox();
			this.cmbPrefixLength = new System.Windows.Forms.ComboBox();
			this.lblUserPartLength = new System.Windows.Forms.Label();
			this.lblPrefixLength = new System.Windows.Forms.Label();
			this.chkEnableUserFunctions = new System.Windows.Forms.GroupBox();
			this.lblRecipients = new System.Windows.Forms.Label();
			this.grbManageCardsoft = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tabSettings = new System.Windows.Forms.TabPage();
			this.grbSorting = new System.Windows.Forms.GroupBox();
			this.rdbSortAlphabetical = new System.Windows.Forms.RadioButton();
			this.rdbSortByIcon = new System.Windows.Forms.RadioButton();
			this.rdbSortByRoom = new System.Windows.Forms.RadioButton();
			this.rdbNoSorting = new System.Windows.Forms.RadioButton();
			this.tabBusses = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.pnlSubscriptionInfo = new System.Windows.Forms.FlowLayoutPanel();
			this.lblSubscriptionInfo = new System.Windows.Forms.Label();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.tabRGB = new System.Windows.Forms.TabPage();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.lsbColors = new System.Windows.Forms.ListBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.chkActivateUserFunctions = new System.Windows.Forms.CheckBox();
			this.intervalPicker1 = new be.cyladex.nbtbase.usercontrols.IntervalPicker();
			this.fncSelector2 = new be.cyladex.nbtbase.usercontrols.FncSelector();
			this.fncSelector1 = new be.cyladex.nbtbase.usercontrols.FncSelector();
			this.txbRecipients = new be.cyladex.nbtbase.usercontrols.InfoTextBox();
			this.autoBussesControl = new be.cyladex.nbtbase.usercontrols.AutoBussesControl();
			this.tabControl.SuspendLayout();
			this.tabSystems.SuspendLayout();
			this.grbSecurity.SuspendLayout();
			this.grbUser2.SuspendLayout();
			this.grbUser1.SuspendLayout();
			this.tabOption.SuspendLayout();
			this.grbService.SuspendLayout();
			this.grbSpecials.SuspendLayout();
			this.grbLanguage.SuspendLayout();
			this.tabSensor.SuspendLayout();
			this.grbEnery.SuspendLayout();
			this.grbOthers.SuspendLayout();
			this.grbTemperature.SuspendLayout();
			this.tbDayLight.SuspendLayout();
			this.tblMainLightColorSettings.SuspendLayout();
			this.tabDateTime.SuspendLayout();
			this.grbTime.SuspendLayout();
			this.grbWorkdays.SuspendLayout();
			this.tabCardSoft.SuspendLayout();
			this.grbPincodeSetup.SuspendLayout();
			this.chkEnableUserFunctions.SuspendLayout();
			this.grbManageCardsoft.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tabSettings.SuspendLayout();
			this.grbSorting.SuspendLayout();
			this.tabBusses.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.pnlSubscriptionInfo.SuspendLayout();
			this.tabRGB.SuspendLayout();
			base.SuspendLayout();
			this.tabControl.Controls.Add(this.tabSystems);
			this.tabControl.Controls.Add(this.tabOption);
			this.tabControl.Controls.Add(this.tabSensor);
			this.tabControl.Controls.Add(this.tbDayLight);
			this.tabControl.Controls.Add(this.tabDateTime);
			this.tabControl.Controls.Add(this.tabCardSoft);
			this.tabControl.Controls.Add(this.tabSettings);
			this.tabControl.Controls.Add(this.tabBusses);
			componentResourceManager.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabSystems.Controls.Add(this.grbSecurity);
			this.tabSystems.Controls.Add(this.grbUser2);
			this.tabSystems.Controls.Add(this.grbUser1);
			componentResourceManager.ApplyResources(this.tabSystems, "tabSystems");
			this.tabSystems.Name = "tabSystems";
			this.tabSystems.UseVisualStyleBackColor = true;
			this.grbSecurity.Controls.Add(this.btnChangePassword);
			this.grbSecurity.Controls.Add(this.chbEnableHardwarePwdReset);
			this.grbSecurity.Controls.Add(this.chbPasswordProtect);
			componentResourceManager.ApplyResources(this.grbSecurity, "grbSecurity");
			this.grbSecurity.Name = "grbSecurity";
			this.grbSecurity.TabStop = false;
			componentResourceManager.ApplyResources(this.btnChangePassword, "btnChangePassword");
			this.btnChangePassword.Name = "btnChangePassword";
			this.btnChangePassword.UseVisualStyleBackColor = true;
			this.btnChangePassword.Click += new System.EventHandler(btnChangePassword_Click);
			componentResourceManager.ApplyResources(this.chbEnableHardwarePwdReset, "chbEnableHardwarePwdReset");
			this.chbEnableHardwarePwdReset.Checked = true;
			this.chbEnableHardwarePwdReset.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chbEnableHardwarePwdReset.Name = "chbEnableHardwarePwdReset";
			this.chbEnableHardwarePwdReset.UseVisualStyleBackColor = true;
			this.chbEnableHardwarePwdReset.CheckedChanged += new System.EventHandler(chbEnableHardwarePwdReset_CheckedChanged);
			componentResourceManager.ApplyResources(this.chbPasswordProtect, "chbPasswordProtect");
			this.chbPasswordProtect.Name = "chbPasswordProtect";
			this.chbPasswordProtect.UseVisualStyleBackColor = true;
			this.chbPasswordProtect.CheckedChanged += new System.EventHandler(chbPasswordProtect_CheckedChanged);
			this.grbUser2.Controls.Add(this.txbAddress2);
			this.grbUser2.Controls.Add(this.txbName2);
			this.grbUser2.Controls.Add(this.lblAddress2);
			this.grbUser2.Controls.Add(this.lblName2);
			componentResourceManager.ApplyResources(this.grbUser2, "grbUser2");
			this.grbUser2.Name = "grbUser2";
			this.grbUser2.TabStop = false;
			componentResourceManager.ApplyResources(this.txbAddress2, "txbAddress2");
			this.txbAddress2.Name = "txbAddress2";
			this.txbAddress2.Leave += new System.EventHandler(txbAddress2_Leave);
			componentResourceManager.ApplyResources(this.txbName2, "txbName2");
			this.txbName2.Name = "txbName2";
			this.txbName2.Leave += new System.EventHandler(txbName2_Leave);
			componentResourceManager.ApplyResources(this.lblAddress2, "lblAddress2");
			this.lblAddress2.Name = "lblAddress2";
			componentResourceManager.ApplyResources(this.lblName2, "lblName2");
			this.lblName2.Name = "lblName2";
			this.grbUser1.Controls.Add(this.txbAddress1);
			this.grbUser1.Controls.Add(this.txbName1);
			this.grbUser1.Controls.Add(this.lblAddress1);
			this.grbUser1.Controls.Add(this.lblName1);
			componentResourceManager.ApplyResources(this.grbUser1, "grbUser1");
			this.grbUser1.Name = "grbUser1";
			this.grbUser1.TabStop = false;
			this.grbUser1.Enter += new System.EventHandler(grbUser1_Enter);
			componentResourceManager.ApplyResources(this.txbAddress1, "txbAddress1");
			this.txbAddress1.Name = "txbAddress1";
			this.txbAddress1.TextChanged += new System.EventHandler(txbAddress1_TextChanged);
			this.txbAddress1.Leave += new System.EventHandler(txbAddress1_Leave);
			componentResourceManager.ApplyResources(this.txbName1, "txbName1");
			this.txbName1.Name = "txbName1";
			this.txbName1.Leave += new System.EventHandler(txbName1_Leave);
			componentResourceManager.ApplyResources(this.lblAddress1, "lblAddress1");
			this.lblAddress1.Name = "lblAddress1";
			componentResourceManager.ApplyResources(this.lblName1, "lblName1");
			this.lblName1.Name = "lblName1";
			this.tabOption.Controls.Add(this.grbService);
			this.tabOption.Controls.Add(this.grbSpecials);
			this.tabOption.Controls.Add(this.grbLanguage);
			componentResourceManager.ApplyResources(this.tabOption, "tabOption");
			this.tabOption.Name = "tabOption";
			this.tabOption.UseVisualStyleBackColor = true;
			this.grbService.Controls.Add(this.intervalPicker1);
			this.grbService.Controls.Add(this.lblNoActAlarm);
			this.grbService.Controls.Add(this.lblNoActionTimer);
			this.grbService.Controls.Add(this.lblAutoStart);
			this.grbService.Controls.Add(this.fncSelector2);
			this.grbService.Controls.Add(this.fncSelector1);
			componentResourceManager.ApplyResources(this.grbService, "grbService");
			this.grbService.Name = "grbService";
			this.grbService.TabStop = false;
			componentResourceManager.ApplyResources(this.lblNoActAlarm, "lblNoActAlarm");
			this.lblNoActAlarm.Name = "lblNoActAlarm";
			componentResourceManager.ApplyResources(this.lblNoActionTimer, "lblNoActionTimer");
			this.lblNoActionTimer.Name = "lblNoActionTimer";
			componentResourceManager.ApplyResources(this.lblAutoStart, "lblAutoStart");
			this.lblAutoStart.Name = "lblAutoStart";
			this.grbSpecials.Controls.Add(this.chbEnableLogging);
			this.grbSpecials.Controls.Add(this.chbBlinkOnError);
			this.grbSpecials.Controls.Add(this.dudDirectLong);
			this.grbSpecials.Controls.Add(this.dudBusLong);
			this.grbSpecials.Controls.Add(this.dudRelDelay);
			this.grbSpecials.Controls.Add(this.lblDirectLong);
			this.grbSpecials.Controls.Add(this.lblBusLong);
			this.grbSpecials.Controls.Add(this.lblRelDelay);
			componentResourceManager.ApplyResources(this.grbSpecials, "grbSpecials");
			this.grbSpecials.Name = "grbSpecials";
			this.grbSpecials.TabStop = false;
			componentResourceManager.ApplyResources(this.chbEnableLogging, "chbEnableLogging");
			this.chbEnableLogging.Name = "chbEnableLogging";
			this.chbEnableLogging.UseVisualStyleBackColor = true;
			this.chbEnableLogging.CheckedChanged += new System.EventHandler(chbEnableLogging_CheckedChanged);
			componentResourceManager.ApplyResources(this.chbBlinkOnError, "chbBlinkOnError");
			this.chbBlinkOnError.Checked = true;
			this.chbBlinkOnError.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chbBlinkOnError.Name = "chbBlinkOnError";
			this.chbBlinkOnError.UseVisualStyleBackColor = true;
			this.chbBlinkOnError.CheckedChanged += new System.EventHandler(chbBlinkOnError_CheckedChanged);
			componentResourceManager.ApplyResources(this.dudDirectLong, "dudDirectLong");
			this.dudDirectLong.Name = "dudDirectLong";
			this.dudDirectLong.ReadOnly = true;
			this.dudDirectLong.SelectedItemChanged += new System.EventHandler(dudDirectLong_SelectedItemChanged);
			componentResourceManager.ApplyResources(this.dudBusLong, "dudBusLong");
			this.dudBusLong.Name = "dudBusLong";
			this.dudBusLong.SelectedItemChanged += new System.EventHandler(dudBusLong_SelectedItemChanged);
			componentResourceManager.ApplyResources(this.dudRelDelay, "dudRelDelay");
			this.dudRelDelay.Name = "dudRelDelay";
			this.dudRelDelay.ReadOnly = true;
			this.dudRelDelay.SelectedItemChanged += new System.EventHandler(dudRelDelay_SelectedItemChanged);
			componentResourceManager.ApplyResources(this.lblDirectLong, "lblDirectLong");
			this.lblDirectLong.Name = "lblDirectLong";
			componentResourceManager.ApplyResources(this.lblBusLong, "lblBusLong");
			this.lblBusLong.Name = "lblBusLong";
			componentResourceManager.ApplyResources(this.lblRelDelay, "lblRelDelay");
			this.lblRelDelay.Name = "lblRelDelay";
			this.grbLanguage.Controls.Add(this.lblUiInterfaceLanguage);
			this.grbLanguage.Controls.Add(this.lblProsoftSoftwareLanguage);
			this.grbLanguage.Controls.Add(this.cmbUiInterfaceLanguage);
			this.grbLanguage.Controls.Add(this.cmbLanguage);
			componentResourceManager.ApplyResources(this.grbLanguage, "grbLanguage");
			this.grbLanguage.Name = "grbLanguage";
			this.grbLanguage.TabStop = false;
			componentResourceManager.ApplyResources(this.lblUiInterfaceLanguage, "lblUiInterfaceLanguage");
			this.lblUiInterfaceLanguage.Name = "lblUiInterfaceLanguage";
			componentResourceManager.ApplyResources(this.lblProsoftSoftwareLanguage, "lblProsoftSoftwareLanguage");
			this.lblProsoftSoftwareLanguage.Name = "lblProsoftSoftwareLanguage";
			this.cmbUiInterfaceLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbUiInterfaceLanguage.FormattingEnabled = true;
			componentResourceManager.ApplyResources(this.cmbUiInterfaceLanguage, "cmbUiInterfaceLanguage");
			this.cmbUiInterfaceLanguage.Name = "cmbUiInterfaceLanguage";
			this.cmbUiInterfaceLanguage.SelectedIndexChanged += new System.EventHandler(cmbUiInterfaceLanguage_SelectedIndexChanged);
			this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLanguage.FormattingEnabled = true;
			componentResourceManager.ApplyResources(this.cmbLanguage, "cmbLanguage");
			this.cmbLanguage.Name = "cmbLanguage";
			this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(cmbLanguage_SelectedIndexChanged);
			this.tabSensor.Controls.Add(this.grbEnery);
			this.tabSensor.Controls.Add(this.grbOthers);
			this.tabSensor.Controls.Add(this.grbTemperature);
			componentResourceManager.ApplyResources(this.tabSensor, "tabSensor");
			this.tabSensor.Name = "tabSensor";
			this.tabSensor.UseVisualStyleBackColor = true;
			this.grbEnery.Controls.Add(this.btnCharts);
			this.grbEnery.Controls.Add(this.btnEnergyManagement);
			componentResourceManager.ApplyResources(this.grbEnery, "grbEnery");
			this.grbEnery.Name = "grbEnery";
			this.grbEnery.TabStop = false;
			componentResourceManager.ApplyResources(this.btnCharts, "btnCharts");
			this.btnCharts.Name = "btnCharts";
			this.btnCharts.UseVisualStyleBackColor = true;
			this.btnCharts.Click += new System.EventHandler(btnCharts_Click);
			componentResourceManager.ApplyResources(this.btnEnergyManagement, "btnEnergyManagement");
			this.btnEnergyManagement.Name = "btnEnergyManagement";
			this.btnEnergyManagement.UseVisualStyleBackColor = true;
			this.btnEnergyManagement.Click += new System.EventHandler(btnEnergyManagement_Click);
			this.grbOthers.Controls.Add(this.dudHysLight);
			this.grbOthers.Controls.Add(this.dudHysHum);
			this.grbOthers.Controls.Add(this.lblHyslight);
			this.grbOthers.Controls.Add(this.lblHysHum);
			componentResourceManager.ApplyResources(this.grbOthers, "grbOthers");
			this.grbOthers.Name = "grbOthers";
			this.grbOthers.TabStop = false;
			componentResourceManager.ApplyResources(this.dudHysLight, "dudHysLight");
			this.dudHysLight.Name = "dudHysLight";
			this.dudHysLight.SelectedItemChanged += new System.EventHandler(dudHysLight_SelectedItemChanged);
			this.dudHysLight.Leave += new System.EventHandler(dudHysLight_Leave);
			componentResourceManager.ApplyResources(this.dudHysHum, "dudHysHum");
			this.dudHysHum.Name = "dudHysHum";
			this.dudHysHum.SelectedItemChanged += new System.EventHandler(dudHysHum_SelectedItemChanged);
			this.dudHysHum.Leave += new System.EventHandler(dudHysHum_Leave);
			componentResourceManager.ApplyResources(this.lblHyslight, "lblHyslight");
			this.lblHyslight.Name = "lblHyslight";
			componentResourceManager.ApplyResources(this.lblHysHum, "lblHysHum");
			this.lblHysHum.Name = "lblHysHum";
			this.grbTemperature.Controls.Add(this.chbAutoZoneON);
			this.grbTemperature.Controls.Add(this.chbAutoModus);
			this.grbTemperature.Controls.Add(this.lblCoolCyclus);
			this.grbTemperature.Controls.Add(this.lblHeatCyclus);
			this.grbTemperature.Controls.Add(this.dudFrost);
			this.grbTemperature.Controls.Add(this.dudDelta);
			this.grbTemperature.Controls.Add(this.dudTemp);
			this.grbTemperature.Controls.Add(this.cmbCooling);
			this.grbTemperature.Controls.Add(this.cmbHeating);
			this.grbTemperature.Controls.Add(this.lblFrost);
			this.grbTemperature.Controls.Add(this.lblDelta);
			this.grbTemperature.Controls.Add(this.lblTemp);
			this.grbTemperature.Controls.Add(this.lblCooling);
			this.grbTemperature.Controls.Add(this.lblHeating);
			componentResourceManager.ApplyResources(this.grbTemperature, "grbTemperature");
			this.grbTemperature.Name = "grbTemperature";
			this.grbTemperature.TabStop = false;
			componentResourceManager.ApplyResources(this.chbAutoZoneON, "chbAutoZoneON");
			this.chbAutoZoneON.Name = "chbAutoZoneON";
			this.toolTip1.SetToolTip(this.chbAutoZoneON, componentResourceManager.GetString("chbAutoZoneON.ToolTip"));
			this.chbAutoZoneON.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.chbAutoModus, "chbAutoModus");
			this.chbAutoModus.Name = "chbAutoModus";
			this.chbAutoModus.CheckedChanged += new System.EventHandler(chbAutoModus_CheckedChanged);
			componentResourceManager.ApplyResources(this.lblCoolCyclus, "lblCoolCyclus");
			this.lblCoolCyclus.Name = "lblCoolCyclus";
			componentResourceManager.ApplyResources(this.lblHeatCyclus, "lblHeatCyclus");
			this.lblHeatCyclus.Name = "lblHeatCyclus";
			componentResourceManager.ApplyResources(this.dudFrost, "dudFrost");
			this.dudFrost.Name = "dudFrost";
			this.dudFrost.SelectedItemChanged += new System.EventHandler(dudFrost_SelectedItemChanged);
			this.dudFrost.Leave += new System.EventHandler(dudFrost_Leave);
			componentResourceManager.ApplyResources(this.dudDelta, "dudDelta");
			this.dudDelta.Name = "dudDelta";
			this.dudDelta.SelectedItemChanged += new System.EventHandler(dudDelta_SelectedItemChanged);
			this.dudDelta.Leave += new System.EventHandler(dudDelta_Leave);
			componentResourceManager.ApplyResources(this.dudTemp, "dudTemp");
			this.dudTemp.Name = "dudTemp";
			this.dudTemp.SelectedItemChanged += new System.EventHandler(dudTemp_SelectedItemChanged);
			this.dudTemp.Leave += new System.EventHandler(dudTemp_Leave);
			this.cmbCooling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCooling.FormattingEnabled = true;
			componentResourceManager.ApplyResources(this.cmbCooling, "cmbCooling");
			this.cmbCooling.Name = "cmbCooling";
			this.cmbCooling.SelectedIndexChanged += new System.EventHandler(cmbCooling_SelectedIndexChanged);
			this.cmbHeating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbHeating.FormattingEnabled = true;
			componentResourceManager.ApplyResources(this.cmbHeating, "cmbHeating");
			this.cmbHeating.Name = "cmbHeating";
			this.cmbHeating.SelectedIndexChanged += new System.EventHandler(cmbHeating_SelectedIndexChanged);
			componentResourceManager.ApplyResources(this.lblFrost, "lblFrost");
			this.lblFrost.Name = "lblFrost";
			componentResourceManager.ApplyResources(this.lblDelta, "lblDelta");
			this.lblDelta.Name = "lblDelta";
			componentResourceManager.ApplyResources(this.lblTemp, "lblTemp");
			this.lblTemp.Name = "lblTemp";
			componentResourceManager.ApplyResources(this.lblCooling, "lblCooling");
			this.lblCooling.Name = "lblCooling";
			componentResourceManager.ApplyResources(this.lblHeating, "lblHeating");
			this.lblHeating.Name = "lblHeating";
			this.tbDayLight.Controls.Add(this.tblMainLightColorSettings);
			componentResourceManager.ApplyResources(this.tbDayLight, "tbDayLight");
			this.tbDayLight.Name = "tbDayLight";
			this.tbDayLight.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.tblMainLightColorSettings, "tblMainLightColorSettings");
			this.tblMainLightColorSettings.Controls.Add(this.grbHumanCentricLighting, 0, 0);
			this.tblMainLightColorSettings.Name = "tblMainLightColorSettings";
			componentResourceManager.ApplyResources(this.grbHumanCentricLighting, "grbHumanCentricLighting");
			this.grbHumanCentricLighting.Name = "grbHumanCentricLighting";
			this.grbHumanCentricLighting.TabStop = false;
			this.tabDateTime.Controls.Add(this.grbTime);
			this.tabDateTime.Controls.Add(this.grbWorkdays);
			componentResourceManager.ApplyResources(this.tabDateTime, "tabDateTime");
			this.tabDateTime.Name = "tabDateTime";
			this.tabDateTime.UseVisualStyleBackColor = true;
			this.grbTime.Controls.Add(this.rdbPcTime);
			this.grbTime.Controls.Add(this.rdbNetTime);
			this.grbTime.Controls.Add(this.cmbTimeZone);
			this.grbTime.Controls.Add(this.lblTimeZone);
			componentResourceManager.ApplyResources(this.grbTime, "grbTime");
			this.grbTime.Name = "grbTime";
			this.grbTime.TabStop = false;
			componentResourceManager.ApplyResources(this.rdbPcTime, "rdbPcTime");
			this.rdbPcTime.Name = "rdbPcTime";
			this.rdbPcTime.TabStop = true;
			this.rdbPcTime.UseVisualStyleBackColor = true;
			this.rdbPcTime.CheckedChanged += new System.EventHandler(rdbPcTime_CheckedChanged);
			componentResourceManager.ApplyResources(this.rdbNetTime, "rdbNetTime");
			this.rdbNetTime.Name = "rdbNetTime";
			this.rdbNetTime.TabStop = true;
			this.rdbNetTime.UseVisualStyleBackColor = true;
			this.cmbTimeZone.FormattingEnabled = true;
			componentResourceManager.ApplyResources(this.cmbTimeZone, "cmbTimeZone");
			this.cmbTimeZone.Name = "cmbTimeZone";
			this.cmbTimeZone.SelectedIndexChanged += new System.EventHandler(cmbTimeZone_SelectedIndexChanged);
			componentResourceManager.ApplyResources(this.lblTimeZone, "lblTimeZone");
			this.lblTimeZone.Name = "lblTimeZone";
			this.grbWorkdays.Controls.Add(this.chbSunday);
			this.grbWorkdays.Controls.Add(this.chbSaturday);
			this.grbWorkdays.Controls.Add(this.chbFriday);
			this.grbWorkdays.Controls.Add(this.chbThursday);
			this.grbWorkdays.Controls.Add(this.chbWednesday);
			this.grbWorkdays.Controls.Add(this.chbTuesday);
			this.grbWorkdays.Controls.Add(this.chbMonday);
			componentResourceManager.ApplyResources(this.grbWorkdays, "grbWorkdays");
			this.grbWorkdays.Name = "grbWorkdays";
			this.grbWorkdays.TabStop = false;
			componentResourceManager.ApplyResources(this.chbSunday, "chbSunday");
			this.chbSunday.Name = "chbSunday";
			this.chbSunday.Tag = "6";
			this.chbSunday.CheckedChanged += new System.EventHandler(chbWorkday_CheckedChanged);
			componentResourceManager.ApplyResources(this.chbSaturday, "chbSaturday");
			this.chbSaturday.Name = "chbSaturday";
			this.chbSaturday.Tag = "5";
			this.chbSaturday.CheckedChanged += new System.EventHandler(chbWorkday_CheckedChanged);
			componentResourceManager.ApplyResources(this.chbFriday, "chbFriday");
			this.chbFriday.Name = "chbFriday";
			this.chbFriday.Tag = "4";
			this.chbFriday.CheckedChanged += new System.EventHandler(chbWorkday_CheckedChanged);
			componentResourceManager.ApplyResources(this.chbThursday, "chbThursday");
			this.chbThursday.Name = "chbThursday";
			this.chbThursday.Tag = "3";
			this.chbThursday.CheckedChanged += new System.EventHandler(chbWorkday_CheckedChanged);
			componentResourceManager.ApplyResources(this.chbWednesday, "chbWednesday");
			this.chbWednesday.Name = "chbWednesday";
			this.chbWednesday.Tag = "2";
			this.chbWednesday.CheckedChanged += new System.EventHandler(chbWorkday_CheckedChanged);
			componentResourceManager.ApplyResources(this.chbTuesday, "chbTuesday");
			this.chbTuesday.Name = "chbTuesday";
			this.chbTuesday.Tag = "1";
			this.chbTuesday.CheckedChanged += new System.EventHandler(chbWorkday_CheckedChanged);
			componentResourceManager.ApplyResources(this.chbMonday, "chbMonday");
			this.chbMonday.Name = "chbMonday";
			this.chbMonday.Tag = "0";
			this.chbMonday.CheckedChanged += new System.EventHandler(chbWorkday_CheckedChanged);
			this.tabCardSoft.BackColor = System.Drawing.Color.White;
			this.tabCardSoft.Controls.Add(this.grbPincodeSetup);
			this.tabCardSoft.Controls.Add(this.chkEnableUserFunctions);
			this.tabCardSoft.Controls.Add(this.grbManageCardsoft);
			componentResourceManager.ApplyResources(this.tabCardSoft, "tabCardSoft");
			this.tabCardSoft.Name = "tabCardSoft";
			this.grbPincodeSetup.Controls.Add(this.lblPrefixNotUsed);
			this.grbPincodeSetup.Controls.Add(this.cmbUserPartLength);
			this.grbPincodeSetup.Controls.Add(this.cmbPrefixLength);
			this.grbPincodeSetup.Controls.Add(this.lblUserPartLength);
			this.grbPincodeSetup.Controls.Add(this.lblPrefixLength);
			componentResourceManager.ApplyResources(this.grbPincodeSetup, "grbPincodeSetup");
			this.grbPincodeSetup.Name = "grbPincodeSetup";
			this.grbPincodeSetup.TabStop = false;
			componentResourceManager.ApplyResources(this.lblPrefixNotUsed, "lblPrefixNotUsed");
			this.lblPrefixNotUsed.Name = "lblPrefixNotUsed";
			this.cmbUserPartLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbUserPartLength.FormattingEnabled = true;
			this.cmbUserPartLength.Items.AddRange(new object[2]
			{
				componentResourceManager.GetString("cmbUserPartLength.Items"),
				componentResourceManager.GetString("cmbUserPartLength.Items1")
			});
			componentResourceManager.ApplyResources(this.cmbUserPartLength, "cmbUserPartLength");
			this.cmbUserPartLength.Name = "cmbUserPartLength";
			this.cmbPrefixLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPrefixLength.FormattingEnabled = true;
			this.cmbPrefixLength.Items.AddRange(new object[5]
			{
				componentResourceManager.GetString("cmbPrefixLength.Items"),
				componentResourceManager.GetString("cmbPrefixLength.Items1"),
				componentResourceManager.GetString("cmbPrefixLength.Items2"),
				componentResourceManager.GetString("cmbPrefixLength.Items3"),
				componentResourceManager.GetString("cmbPrefixLength.Items4")
			});
			componentResourceManager.ApplyResources(this.cmbPrefixLength, "cmbPrefixLength");
			this.cmbPrefixLength.Name = "cmbPrefixLength";
			componentResourceManager.ApplyResources(this.lblUserPartLength, "lblUserPartLength");
			this.lblUserPartLength.Name = "lblUserPartLength";
			componentResourceManager.ApplyResources(this.lblPrefixLength, "lblPrefixLength");
			this.lblPrefixLength.Name = "lblPrefixLength";
			this.chkEnableUserFunctions.Controls.Add(this.txbRecipients);
			this.chkEnableUserFunctions.Controls.Add(this.lblRecipients);
			componentResourceManager.ApplyResources(this.chkEnableUserFunctions, "chkEnableUserFunctions");
			this.chkEnableUserFunctions.Name = "chkEnableUserFunctions";
			this.chkEnableUserFunctions.TabStop = false;
			componentResourceManager.ApplyResources(this.lblRecipients, "lblRecipients");
			this.lblRecipients.Name = "lblRecipients";
			this.grbManageCardsoft.Controls.Add(this.tableLayoutPanel1);
			componentResourceManager.ApplyResources(this.grbManageCardsoft, "grbManageCardsoft");
			this.grbManageCardsoft.Name = "grbManageCardsoft";
			this.grbManageCardsoft.TabStop = false;
			componentResourceManager.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.checkBox1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.chkActivateUserFunctions, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tabSettings.Controls.Add(this.grbSorting);
			componentResourceManager.ApplyResources(this.tabSettings, "tabSettings");
			this.tabSettings.Name = "tabSettings";
			this.tabSettings.UseVisualStyleBackColor = true;
			this.grbSorting.Controls.Add(this.rdbSortAlphabetical);
			this.grbSorting.Controls.Add(this.rdbSortByIcon);
			this.grbSorting.Controls.Add(this.rdbSortByRoom);
			this.grbSorting.Controls.Add(this.rdbNoSorting);
			componentResourceManager.ApplyResources(this.grbSorting, "grbSorting");
			this.grbSorting.Name = "grbSorting";
			this.grbSorting.TabStop = false;
			componentResourceManager.ApplyResources(this.rdbSortAlphabetical, "rdbSortAlphabetical");
			this.rdbSortAlphabetical.Name = "rdbSortAlphabetical";
			this.rdbSortAlphabetical.Tag = "3";
			componentResourceManager.ApplyResources(this.rdbSortByIcon, "rdbSortByIcon");
			this.rdbSortByIcon.Name = "rdbSortByIcon";
			this.rdbSortByIcon.Tag = "2";
			componentResourceManager.ApplyResources(this.rdbSortByRoom, "rdbSortByRoom");
			this.rdbSortByRoom.Name = "rdbSortByRoom";
			this.rdbSortByRoom.Tag = "1";
			componentResourceManager.ApplyResources(this.rdbNoSorting, "rdbNoSorting");
			this.rdbNoSorting.Checked = true;
			this.rdbNoSorting.Name = "rdbNoSorting";
			this.rdbNoSorting.TabStop = true;
			this.rdbNoSorting.Tag = "0";
			this.tabBusses.Controls.Add(this.groupBox2);
			componentResourceManager.ApplyResources(this.tabBusses, "tabBusses");
			this.tabBusses.Name = "tabBusses";
			this.tabBusses.UseVisualStyleBackColor = true;
			this.groupBox2.Controls.Add(this.autoBussesControl);
			componentResourceManager.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			this.pnlSubscriptionInfo.Controls.Add(this.lblSubscriptionInfo);
			this.pnlSubscriptionInfo.Controls.Add(this.linkLabel1);
			componentResourceManager.ApplyResources(this.pnlSubscriptionInfo, "pnlSubscriptionInfo");
			this.pnlSubscriptionInfo.Name = "pnlSubscriptionInfo";
			componentResourceManager.ApplyResources(this.lblSubscriptionInfo, "lblSubscriptionInfo");
			this.lblSubscriptionInfo.Name = "lblSubscriptionInfo";
			componentResourceManager.ApplyResources(this.linkLabel1, "linkLabel1");
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.TabStop = true;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
			this.tabRGB.Controls.Add(this.btnDown);
			this.tabRGB.Controls.Add(this.btnUp);
			this.tabRGB.Controls.Add(this.btnRemove);
			this.tabRGB.Controls.Add(this.btnEdit);
			this.tabRGB.Controls.Add(this.btnAdd);
			this.tabRGB.Controls.Add(this.lsbColors);
			componentResourceManager.ApplyResources(this.tabRGB, "tabRGB");
			this.tabRGB.Name = "tabRGB";
			this.tabRGB.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.btnDown, "btnDown");
			this.btnDown.Name = "btnDown";
			this.btnDown.UseVisualStyleBackColor = true;
			this.btnDown.Click += new System.EventHandler(btnDown_Click);
			componentResourceManager.ApplyResources(this.btnUp, "btnUp");
			this.btnUp.Name = "btnUp";
			this.btnUp.UseVisualStyleBackColor = true;
			this.btnUp.Click += new System.EventHandler(btnUp_Click);
			componentResourceManager.ApplyResources(this.btnRemove, "btnRemove");
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(btnRemove_Click);
			componentResourceManager.ApplyResources(this.btnEdit, "btnEdit");
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new System.EventHandler(btnEdit_Click);
			componentResourceManager.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(btnAdd_Click);
			this.lsbColors.FormattingEnabled = true;
			componentResourceManager.ApplyResources(this.lsbColors, "lsbColors");
			this.lsbColors.Name = "lsbColors";
			this.lsbColors.SelectedIndexChanged += new System.EventHandler(lsbColors_SelectedIndexChanged);
			this.toolTip1.AutoPopDelay = 15000;
			this.toolTip1.InitialDelay = 500;
			this.toolTip1.ReshowDelay = 100;
			this.toolTip1.ShowAlways = true;
			componentResourceManager.ApplyResources(this.okCancelPanel1, "okCancelPanel1");
			this.okCancelPanel1.CancelVisible = true;
			this.okCancelPanel1.Name = "okCancelPanel1";
			this.okCancelPanel1.OKButtonText = "OK";
			componentResourceManager.ApplyResources(this.checkBox1, "checkBox1");
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.chkActivateUserFunctions, "chkActivateUserFunctions");
			this.chkActivateUserFunctions.Name = "chkActivateUserFunctions";
			this.chkActivateUserFunctions.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.intervalPicker1, "intervalPicker1");
			this.intervalPicker1.Name = "intervalPicker1";
			this.fncSelector2.ColorVisible = false;
			this.fncSelector2.DelayVisible = false;
			this.fncSelector2.FadeEnabled = false;
			this.fncSelector2.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.Normal;
			this.fncSelector2.Function = null;
			this.fncSelector2.InputSource = be.cyladex.nbtbase.constants.InputSource.Undifined;
			this.fncSelector2.LayOut = "Service";
			this.fncSelector2.LevelVisible = false;
			componentResourceManager.ApplyResources(this.fncSelector2, "fncSelector2");
			this.fncSelector2.Name = "fncSelector2";
			this.fncSelector2.ParentDevice = null;
			this.fncSelector2.RequiredCondition = null;
			this.fncSelector2.ValidDevices = null;
			this.fncSelector1.ColorVisible = false;
			this.fncSelector1.DelayVisible = false;
			this.fncSelector1.FadeEnabled = false;
			this.fncSelector1.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.Normal;
			this.fncSelector1.Function = null;
			this.fncSelector1.InputSource = be.cyladex.nbtbase.constants.InputSource.Undifined;
			this.fncSelector1.LayOut = "Service";
			this.fncSelector1.LevelVisible = false;
			componentResourceManager.ApplyResources(this.fncSelector1, "fncSelector1");
			this.fncSelector1.Name = "fncSelector1";
			this.fncSelector1.ParentDevice = null;
			this.fncSelector1.RequiredCondition = null;
			this.fncSelector1.ValidDevices = null;
			componentResourceManager.ApplyResources(this.txbRecipients, "txbRecipients");
			this.txbRecipients.BackColor = System.Drawing.SystemColors.Window;
			this.txbRecipients.InfoText = "Enter recipients, seperate multiple addresses by a ';'";
			this.txbRecipients.KeyPressedAction = null;
			this.txbRecipients.Name = "txbRecipients";
			this.txbRecipients.UsePasswordChar = false;
			this.autoBussesControl.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.autoBussesControl.CentralUnits = null;
			componentResourceManager.ApplyResources(this.autoBussesControl, "autoBussesControl");
			this.autoBussesControl.Name = "autoBussesControl";
			componentResourceManager.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.tabControl);
			base.Controls.Add(this.okCancelPanel1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "FormOption";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.tabControl.ResumeLayout(false);
			this.tabSystems.ResumeLayout(false);
			this.grbSecurity.ResumeLayout(false);
			this.grbSecurity.PerformLayout();
			this.grbUser2.ResumeLayout(false);
			this.grbUser2.PerformLayout();
			this.grbUser1.ResumeLayout(false);
			this.grbUser1.PerformLayout();
			this.tabOption.ResumeLayout(false);
			this.grbService.ResumeLayout(false);
			this.grbService.PerformLayout();
			this.grbSpecials.ResumeLayout(false);
			this.grbSpecials.PerformLayout();
			this.grbLanguage.ResumeLayout(false);
			this.grbLanguage.PerformLayout();
			this.tabSensor.ResumeLayout(false);
			this.grbEnery.ResumeLayout(false);
			this.grbOthers.ResumeLayout(false);
			this.grbOthers.PerformLayout();
			this.grbTemperature.ResumeLayout(false);
			this.grbTemperature.PerformLayout();
			this.tbDayLight.ResumeLayout(false);
			this.tblMainLightColorSettings.ResumeLayout(false);
			this.tabDateTime.ResumeLayout(false);
			this.grbTime.ResumeLayout(false);
			this.grbTime.PerformLayout();
			this.grbWorkdays.ResumeLayout(false);
			this.grbWorkdays.PerformLayout();
			this.tabCardSoft.ResumeLayout(false);
			this.grbPincodeSetup.ResumeLayout(false);
			this.grbPincodeSetup.PerformLayout();
			this.chkEnableUserFunctions.ResumeLayout(false);
			this.chkEnableUserFunctions.PerformLayout();
			this.grbManageCardsoft.ResumeLayout(false);
			this.grbManageCardsoft.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tabSettings.ResumeLayout(false);
			this.grbSorting.ResumeLayout(false);
			this.grbSorting.PerformLayout();
			this.tabBusses.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.pnlSubscriptionInfo.ResumeLayout(false);
			this.pnlSubscriptionInfo.PerformLayout();
			this.tabRGB.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
