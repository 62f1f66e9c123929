/*
 * Handles the diagnostics toolbar, the "other functions" context menu and the bus interface
 * search. Most handlers only store a numeric category code in ActiveFunctionType. The interface
 * search checks btnSearchInterfaces and then runs three Rx subscriptions on the UI thread: the
 * active search stream, a found/lost stream and an interface listener for upgrade and program
 * memory reports. These share the bus progress (currentBus), a set of confirmed addresses and a
 * label text that two timers refresh and clear. Each new search disposes the previous
 * subscriptions before building new ones, and isUpgrading, set from InterfaceSearchResponse, keeps
 * the controls locked while an interface upgrade runs.
 */
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.WorkspaceContext;
using Google.Protobuf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Forms;
namespace be.cyladex.nbtbase.forms
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Builds a new menu on every click and shows it at the cursor. The separators group the
		/// entries, and each entry is wired to one of the handlers below.
		/// </summary>
		private void btnOther_Click(object sender, EventArgs e)//Click Other
		{
			var mnuFunctions = new ContextMenuStrip();
			// Disposal goes through BeginInvoke, so it runs from the message loop later and not
			// while the menu is still raising its own Closed event.
			mnuFunctions.Closed += (s, args) => BeginInvoke(new System.Action(mnuFunctions.Dispose));

			var tsMnilmd = new ToolStripMenuItem(RsmPS.GetString("IDS_LMD"));
			tsMnilmd.Click += tmiLmd_Click;
			mnuFunctions.Items.Add(tsMnilmd);

			var tsMnitlm = new ToolStripMenuItem(RsmPS.GetString("IDS_TLM"));
			tsMnitlm.Click += tmiTlm_Click;
			mnuFunctions.Items.Add(tsMnitlm);

			var tsMnigmd = new ToolStripMenuItem(RsmPS.GetString("IDS_GMD"));
			tsMnigmd.Click += tmiGmd_Click;
			mnuFunctions.Items.Add(tsMnigmd);

			var tsMnistep = new ToolStripMenuItem(RsmPS.GetString("IDS_STEP"));
			tsMnistep.Click += tmiStep_Click;
			mnuFunctions.Items.Add(tsMnistep);

			mnuFunctions.Items.Add(new ToolStripSeparator());

			var tsMnirgb = new ToolStripMenuItem(RsmPS.GetString("IDS_RGB"));
			tsMnirgb.Click += tmiRgb_Click;
			mnuFunctions.Items.Add(tsMnirgb);

			var tsMnirtc = new ToolStripMenuItem(RsmPS.GetString("IDS_TC"));
			tsMnirtc.Click += tmiTc_Click;
			mnuFunctions.Items.Add(tsMnirtc);

			mnuFunctions.Items.Add(new ToolStripSeparator());

			var tsMniclc = new ToolStripMenuItem(RsmPS.GetString("IDS_CLC"));
			tsMniclc.Click += tmiClc_Click;
			mnuFunctions.Items.Add(tsMniclc);

			var timVentilationEngine = new ToolStripMenuItem(RsmPS.GetString("IDS_Ventilation_control"));
			timVentilationEngine.Click += tmiVentilationEngine_Click;
			mnuFunctions.Items.Add(timVentilationEngine);

			var tsMnictc = new ToolStripMenuItem(RsmPS.GetString("IDS_CTC"));
			tsMnictc.Click += tmiCtc_Click;
			mnuFunctions.Items.Add(tsMnictc);

			mnuFunctions.Items.Add(new ToolStripSeparator());

			var tsMnitthd = new ToolStripMenuItem(RsmPS.GetString("IDS_Timed"));
			tsMnitthd.Click += tmiTimed_Click;
			mnuFunctions.Items.Add(tsMnitthd);

			var tMnimotion = new ToolStripMenuItem(RsmPS.GetString("IDS_Motion"));
			tMnimotion.Click += tmiMotion_Click;
			mnuFunctions.Items.Add(tMnimotion);

			var tMnimessages = new ToolStripMenuItem(RsmPS.GetString("IDS_Messages"));
			tMnimessages.Click += tmiMessage_Click;
			mnuFunctions.Items.Add(tMnimessages);

			var tMnialarms = new ToolStripMenuItem(RsmPS.GetString("IDS_Alarms"));
			tMnialarms.Click += tmiAlarm_Click;
			mnuFunctions.Items.Add(tMnialarms);

			var tMniEmail = new ToolStripMenuItem(RsmPS.GetString("IDS_Emails"));
			tMniEmail.Click += tmiEmail_Click;
			mnuFunctions.Items.Add(tMniEmail);

			mnuFunctions.Items.Add(new ToolStripSeparator());

			var tsMnipresetcontrol = new ToolStripMenuItem(RsmPS.GetString("Preset_control"));
			tsMnipresetcontrol.Click += tmiPresetControl_Click;
			mnuFunctions.Items.Add(tsMnipresetcontrol);

			mnuFunctions.Items.Add(new ToolStripSeparator());

			var tsMnifan = new ToolStripMenuItem(RsmPS.GetString("IDS_FanFnc"));
			tsMnifan.Click += tmiFan_Click;
			mnuFunctions.Items.Add(tsMnifan);

			var tsMnivent = new ToolStripMenuItem(RsmPS.GetString("IDS_VENTILATION"));
			tsMnivent.Click += tmiVent_Click;
			mnuFunctions.Items.Add(tsMnivent);

			var tMnicond = new ToolStripMenuItem(RsmPS.GetString("IDS_Cond"));
			tMnicond.Click += tmiCond_Click;
			mnuFunctions.Items.Add(tMnicond);

			// tmiCalc_Click and tmiCalculation_Click both set code 23, so this entry and the
			// "Calculation" entry below select the same category.
			var tMnicalc = new ToolStripMenuItem(RsmPS.GetString("IDS_CALC"));
			tMnicalc.Click += tmiCalc_Click;
			mnuFunctions.Items.Add(tMnicalc);

			var tMniifelse = new ToolStripMenuItem(RsmPS.GetString("IDS_IfElseFnc"));
			tMniifelse.Click += tmiIfElseFnc_Click;
			mnuFunctions.Items.Add(tMniifelse);

			var tMniproces = new ToolStripMenuItem(RsmPS.GetString("IDS_ProcesFnc"));
			tMniproces.Click += tmiProces_Click;
			mnuFunctions.Items.Add(tMniproces);

			var tMnicalculation = new ToolStripMenuItem(RsmPS.GetString("Calculation"));
			tMnicalculation.Click += tmiCalculation_Click;
			mnuFunctions.Items.Add(tMnicalculation);

			mnuFunctions.Items.Add(new ToolStripSeparator());

			var tsMniflag = new ToolStripMenuItem(RsmPS.GetString("IDS_Flag"));
			tsMniflag.Click += tmiFlag_Click;
			mnuFunctions.Items.Add(tsMniflag);

			var tsMniregime = new ToolStripMenuItem(RsmPS.GetString("IDS_ClockFunction"));
			tsMniregime.Click += tmiRegime_Click;
			mnuFunctions.Items.Add(tsMniregime);

			// Control.MousePosition is in screen coordinates, which is what Show(Point) expects
			// for a ContextMenuStrip.
			mnuFunctions.Show(Control.MousePosition);
		}

		/// <summary>
		/// Each of these handlers only assigns a category code to ActiveFunctionType. Any change to
		/// panels or data beyond storing the code is left to that property.
		/// </summary>
		private void btnCPControl_Click(object sender, EventArgs e)//Click CPControl
		{
			ActiveFunctionType = 80;
		}

		private void btnInverterControl_Click(object sender, EventArgs e)//Click Inverter Control
		{
			ActiveFunctionType = 81;
		}

		private void btnRelais_Click(object sender, EventArgs e)//Click Relays
		{
			ActiveFunctionType = 1;
		}

		private void btnDimmer_Click(object sender, EventArgs e)//Click Dimmers
		{
			ActiveFunctionType = 2;
		}

		private void btnMotor_Click(object sender, EventArgs e)//Click Motors
		{
			ActiveFunctionType = 6;
		}

		private void btnDigInp_Click(object sender, EventArgs e)//Click DigitalInputs
		{
			ActiveFunctionType = 28;
		}

		private void btnAnaInp_Click(object sender, EventArgs e)//Click AnaInputs
		{
			ActiveFunctionType = 20;
		}

		private void btnAudioZones_Click(object sender, EventArgs e)//Click AudioZones
		{
			ActiveFunctionType = 31;
		}

		private void tmiCalculation_Click(object sender, EventArgs e)//Click Calculations
		{
			ActiveFunctionType = 23;
		}

		private void tmiMessage_Click(object sender, EventArgs e)//Click Messages
		{
			ActiveFunctionType = 54;
		}

		private void tmiAlarm_Click(object sender, EventArgs e)//Click Alarms
		{
			ActiveFunctionType = 59;
		}

		private void tmiEmail_Click(object sender, EventArgs e)//Click Emails
		{
			ActiveFunctionType = 62;
		}

		private void tmiFan_Click(object sender, EventArgs e)//Click FanFunctions
		{
			ActiveFunctionType = 7;
		}

		private void tmiVent_Click(object sender, EventArgs e)//Click Ventilation
		{
			ActiveFunctionType = 19;
		}

		private void tmiProces_Click(object sender, EventArgs e)//Click ProcessFunctions
		{
			ActiveFunctionType = 3;

		}

		private void tmiIfElseFnc_Click(object sender, EventArgs e)//Click IfElseFunctions
		{
			ActiveFunctionType = 4;
		}

		private void tmiCond_Click(object sender, EventArgs e)//Click Cond
		{
			ActiveFunctionType = 60;
		}

		private void tmiCalc_Click(object sender, EventArgs e)//Click Calculation
		{
			ActiveFunctionType = 23;
		}

		private void tmiTimed_Click(object sender, EventArgs e)//Click TimedFunctions
		{
			ActiveFunctionType = 5;
		}

		private void tmiMotion_Click(object sender, EventArgs e)//Click Motion
		{
			ActiveFunctionType = 12;
		}

		private void tmiVentilationEngine_Click(object sender, EventArgs e)//Click VentilationEngine
		{
			ActiveFunctionType = 18;
		}

		private void tmiFlag_Click(object sender, EventArgs e)//Click FlagFunction
		{
			ActiveFunctionType = 15;
		}

		private void tmiRegime_Click(object sender, EventArgs e)//Click RegimeFunction
		{
			ActiveFunctionType = 14;
		}

		private void tmiClockTable_Click(object sender, EventArgs e)//Click Clock Table
		{
			ActiveFunctionType = 75;
		}

		private void tmiGmd_Click(object sender, EventArgs e)//Click GMD
		{
			ActiveFunctionType = 10;
		}

		private void tmiStep_Click(object sender, EventArgs e)//Click Step
		{
			ActiveFunctionType = 118;
		}

		private void tmiTc_Click(object sende, EventArgs e)//Click TC
		{
			ActiveFunctionType = 220;
		}

		private void tmiRgb_Click(object sende, EventArgs e)//Click RGB
		{
			ActiveFunctionType = 217;
		}

		private void tmiClc_Click(object sende, EventArgs e)//Click CLC
		{
			ActiveFunctionType = 25;
		}

		private void tmiCtc_Click(object sende, EventArgs e)//Click CTC
		{
			ActiveFunctionType = 26;
		}

		private void tmiTlm_Click(object sender, EventArgs e)//Click TLM
		{
			ActiveFunctionType = 9;
		}

		private void tmiLmd_Click(object sender, EventArgs e)//Click LMD
		{
			ActiveFunctionType = 8;
		}

		/// <summary>
		/// Climate and preset control share code 17 and are told apart only by _isClimate, so the
		/// flag must be set before 17 is assigned. Assigning 0 first makes the property get a
		/// different value even when 17 is already active.
		/// </summary>
		private void tmiClimateControl_Click(object sender, EventArgs e)//Click ClimateControl
		{
			_isClimate = true;
			ActiveFunctionType = 0;
			ActiveFunctionType = 17;
		}

		/// <summary>
		/// Same sequence as climate control, with the flag cleared.
		/// </summary>
		private void tmiPresetControl_Click(object sender, EventArgs e)//Click PresetControl
		{
			_isClimate = false;
			ActiveFunctionType = 0;
			ActiveFunctionType = 17;
		}

		/// <summary>
		/// While an upgrade runs, both search buttons are disabled and the paused message is shown.
		/// When the upgrade ends, the label is cleared only if it still holds that exact message,
		/// so any other diagnostics text is kept. Both branches leave btnStopSearch checked.
		/// </summary>
		private void SetInterfaceSearchButtons(InterfaceSearchResponse interfaceSearch)
		{
			btnSearchInterfaces.Enabled = !interfaceSearch.IsInterfaceUpgrading;
			btnStopSearch.Enabled = !interfaceSearch.IsInterfaceUpgrading;
			isUpgrading = interfaceSearch.IsInterfaceUpgrading;
			if (interfaceSearch.IsInterfaceUpgrading)
			{
				lblDiagnostics.Text = "Search paused due to upgrade in progress.";
				btnStopSearch.Checked = true;
				return;
			}
			if (lblDiagnostics.Text == "Search paused due to upgrade in progress.")
			{
				lblDiagnostics.Text = "";
				btnStopSearch.Checked = true;
			}
		}

		private void btnInterfaces_Click(object sender, EventArgs e)
		{
			if (btnInterfaces.Checked)
			{
				// Subscribes the active central unit to one device address, built from the unit
				// number and fixed component type and load values.
				WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService.State.SetSubscriptions(new DeviceAddress[1]
				{
					new DeviceAddress
					{
						CentralUnitNumber = ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr,
						ComponentType = 53,
						Load = 5
					}
				});
				// If no search is running, the view is reset first: both combos go to their first
				// entry, only the bus combo stays editable, the item list is emptied and only the
				// interfaces panel is shown. Checking btnSearchInterfaces is the last step, after
				// this reset.
				if (!btnSearchInterfaces.Checked)
				{
					cmbBussen.SelectedIndex = 0;
					cmbInOuts.SelectedIndex = 0;
					cmbBussen.Enabled = true;
					cmbInOuts.Enabled = false;
					ActiveFunctionType = -1;
					pnlItems.Controls.Clear();
					pnlInterfaces.Visible = true;
					pnlLogs.Visible = false;
					pnlItems.Visible = false;
					btnSearchInterfaces.Checked = true;
				}
			}
			else
			{
				// When the button is unchecked, the upgrade lock is dropped and the search is
				// unchecked. The right-hand panel is then repainted under a wait cursor, and
				// DoEvents lets pending messages run before returning.
				isUpgrading = false;
				Cursor = Cursors.WaitCursor;
				btnSearchInterfaces.Checked = false;
				spcDiagnosticsV.Panel2.Refresh();
				Cursor = Cursors.Default;
				Application.DoEvents();
			}
		}

		/// <summary>
		/// The code -1 is set first, whether the search is starting or stopping. If the selected
		/// bus entry has Index -1, the method returns early and leaves the combos enabled.
		/// </summary>
		private async void btnSearchInterfaces_CheckChanged(object sender, EventArgs e)
		{
			ActiveFunctionType = -1;
			if (btnSearchInterfaces.Checked)
			{
				SearchedBus = ((CmbObject)cmbBussen.SelectedItem).Index;
				if (SearchedBus == -1)
				{
					return;
				}
				cmbBussen.Enabled = false;
				cmbInOuts.Enabled = false;
				dtgDiagnostics.Rows.Clear();
				// The old subscriptions are disposed before any new stream is attached, so results
				// from an earlier search stop reaching the grid. The composites are replaced
				// because a disposed CompositeDisposable disposes anything added to it later. The
				// upgrade subscription is reassigned further down.
				_activeInterfaceSubscription.Dispose();
				_activeInterfaceSubscription = new CompositeDisposable();
				_passiveInterfaceSubscription.Dispose();
				_passiveInterfaceSubscription = new CompositeDisposable();
				_upgradeStreamSubscription.Dispose();
				List<byte> busses = GetBusses();
				// cmbInOuts index 0 searches any interface, index 1 inputs only and index 2
				// outputs only.
				InterfaceType searchInterfaceTypes = InterfaceType.Any;
				if (cmbInOuts.SelectedIndex == 1)
				{
					searchInterfaceTypes = InterfaceType.Input;
				}
				else if (cmbInOuts.SelectedIndex == 2)
				{
					searchInterfaceTypes = InterfaceType.Output;
				}
				// The preview is awaited before the active search starts.
				await GenerateInterfacePreview((byte)SearchedBus, busses, searchInterfaceTypes);
				IObservable<InterfaceSearchInfo> activeStream = await WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService.Project.StartActiveInterfaceSearchAsync(busses, searchInterfaceTypes);
				// currentBus starts at the lowest selected bus and is -1 if none are selected. For
				// example, busses {3, 1} give orderedBusses [1, 3] and currentBus 1.
				List<int> orderedBusses = ((IEnumerable<int>)from b in busses
																 select (int)b into b
																 orderby b
																 select b).ToList();
				int currentBus = ((orderedBusses.Count > 0) ? orderedBusses[0] : (-1));
				HashSet<BusAdres> confirmedByActiveSearch = new HashSet<BusAdres>();
				// Stream handlers only write pendingLabelText. This timer copies it to the label
				// at most every 150 ms and skips the write when the text is unchanged.
				string pendingLabelText = lblDiagnostics.Text;
				System.Windows.Forms.Timer labelRefreshTimer = new System.Windows.Forms.Timer
				{
					Interval = 150
				};
				labelRefreshTimer.Tick += delegate
				{
					if (lblDiagnostics.Text != pendingLabelText)
					{
						lblDiagnostics.Text = pendingLabelText;
					}
				};
				labelRefreshTimer.Start();
				// Both timers are disposed through the active composite, so the next search or a
				// teardown stops them.
				_activeInterfaceSubscription.Add(Disposable.Create(delegate
				{
					labelRefreshTimer.Dispose();
				}));
				int? lastReportedAddressKey = null;
				// If no new address has been reported for 10 seconds and no upgrade is running,
				// the pending label text is cleared. The 150 ms timer then applies the change.
				System.Windows.Forms.Timer labelTimeoutTimer = new System.Windows.Forms.Timer
				{
					Interval = 10000
				};
				labelTimeoutTimer.Tick += delegate
				{
					labelTimeoutTimer.Stop();
					if (!isUpgrading)
					{
						pendingLabelText = "";
					}
				};
				_activeInterfaceSubscription.Add(Disposable.Create(delegate
				{
					labelTimeoutTimer.Dispose();
				}));
				// Input means address numbers below 100 and Output means 100 and above. The second
				// Where drops reports for buses after currentBus until the search reaches them.
				_activeInterfaceSubscription.Add(activeStream.ObserveOn(this).Where((InterfaceSearchInfo x) => (searchInterfaceTypes == InterfaceType.Any || (searchInterfaceTypes == InterfaceType.Input && x.BusAddress.AddressNumber < 100 || searchInterfaceTypes == InterfaceType.Output && x.BusAddress.AddressNumber >= 100)) && busses.Contains((byte)x.BusAddress.BusNumber)).Where((InterfaceSearchInfo x) => x.BusAddress.BusNumber <= currentBus).Do(delegate (InterfaceSearchInfo x)
				{
					pendingLabelText = BuildActiveSearchLabelText(x.BusAddress);
				})
					.Do(delegate (InterfaceSearchInfo x)
					{
						// The key puts the bus number in the high 16 bits and ORs in the address.
						// For example, bus 2 with address 5 gives 0x20005, which is 131077. The
						// key is unique only while address numbers stay below 65536. The timeout
						// restarts only when the key changes, so repeated reports of one address
						// do not extend it.
						int num = (x.BusAddress.BusNumber << 16) | x.BusAddress.AddressNumber;
						int? num2 = lastReportedAddressKey;
						int num3 = num;
						if (!(num2.GetValueOrDefault() == num3 && num2.HasValue))
						{
							lastReportedAddressKey = num;
							labelTimeoutTimer.Stop();
							labelTimeoutTimer.Start();
						}
					})
					.Do(delegate (InterfaceSearchInfo x)
					{
						// Records each address the active search reached, so the found/lost stream
						// below can accept events for it.
						confirmedByActiveSearch.Add(new BusAdres((byte)x.BusAddress.CentralUnitNumber, x.BusAddress.BusNumber, x.BusAddress.AddressNumber));
					})
					.Do(delegate (InterfaceSearchInfo x)
					{
						// This step runs after the filters for the current item, so a bus switch
						// only affects later items. When the current bus reaches its maximum
						// address for the chosen type, the search moves to the next bus in the
						// ordered list.
						if (x.BusAddress.BusNumber == currentBus && x.BusAddress.AddressNumber >= GetSearchMaxAddress(currentBus, searchInterfaceTypes))
						{
							currentBus = GetNextBus(orderedBusses, currentBus);
						}
					}).Subscribe(async delegate (InterfaceSearchInfo x)
					{
						await TryCreateActiveSearchResult(x);
					}, (Exception x) => { }));
				IObservable<InterfaceSearchInfo> obs = await WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService.Project.GetInterfaceInfoOfFoundOrLostAsync();
				// Applies the same type and bus filter. Found/lost events are then accepted only
				// for buses the active search has already passed, or for addresses it has
				// confirmed. Events for buses not yet scanned are dropped.
				_passiveInterfaceSubscription.Add(obs.ObserveOn(this).Where((InterfaceSearchInfo x) => (searchInterfaceTypes == InterfaceType.Any || (searchInterfaceTypes == InterfaceType.Input && x.BusAddress.AddressNumber < 100 || searchInterfaceTypes == InterfaceType.Output && x.BusAddress.AddressNumber >= 100)) && busses.Contains((byte)x.BusAddress.BusNumber)).Where((InterfaceSearchInfo x) => x.BusAddress.BusNumber < currentBus || confirmedByActiveSearch.Contains(new BusAdres((byte)x.BusAddress.CentralUnitNumber, x.BusAddress.BusNumber, x.BusAddress.AddressNumber)))
					.Subscribe(async delegate (InterfaceSearchInfo x)
					{
						await TryCreateActiveSearchResult(x);
					}, (Exception x) => { }));
				// Listens to all interface messages and forwards upgrade reports and program
				// memory reports that match the selected input/output range. The bus is not
				// checked here, and other message types are ignored.
				_upgradeStreamSubscription = (await WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService.TdsInterface.ListenAsync()).ObserveOn(this).Subscribe(delegate (IMessage x)
				{
					if (x is UpgradeReport interfaceUpgradeReport && (searchInterfaceTypes == InterfaceType.Any || (searchInterfaceTypes == InterfaceType.Input && interfaceUpgradeReport.Address.AddressNumber < 100 || searchInterfaceTypes == InterfaceType.Output && interfaceUpgradeReport.Address.AddressNumber >= 100)))
					{
						OnUpgradeReport(interfaceUpgradeReport);
					}
					else if (x is ProgramMemoryReport programMemoryReport && (searchInterfaceTypes == InterfaceType.Any || (searchInterfaceTypes == InterfaceType.Input && programMemoryReport.Address.AddressNumber < 100 || searchInterfaceTypes == InterfaceType.Output && programMemoryReport.Address.AddressNumber >= 100)))
					{
						OnProgramMemoryReport(programMemoryReport);
					}
				}, (Exception x) => { });
				return;
			}
			// When the search is stopped and no upgrade is running, the combos are unlocked and
			// the label is set to a single space.
			if (!isUpgrading)
			{
				Cursor = Cursors.WaitCursor;
				lblDiagnostics.Text = " ";
				cmbInOuts.Enabled = true;
				cmbBussen.Enabled = true;
				Cursor = Cursors.Default;
			}
		}
	}
}
