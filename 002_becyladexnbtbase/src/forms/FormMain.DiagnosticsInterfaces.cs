/*
 * Handles the diagnostics view's interface grid and module upgrades in the main form. Upgrade and
 * program memory reports from the central unit are matched by bus address to an InterfaceStatus,
 * either a grid entry in mStatusList or the open upgrade dialog's status, and update its queue,
 * progress and boot phase. Grid clicks open a status detail dialog or the upgrade dialog, whose
 * start and cancel events are forwarded to the central unit only while it is shown. Other helpers
 * build the device panels for the active function type, choose the buses and address ranges to
 * search, label the search and keep grid rows ordered by bus address.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.diagnostics.Views;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.forms.diagnostics;
using be.cyladex.nbtbase.forms.diagnostics.Components;
using be.cyladex.nbtbase.WorkspaceContext;
using Encoding = System.Text.Encoding;

namespace be.cyladex.nbtbase.forms
{
	public partial class FormMain : Form
	{
		#region Methods

		private void OnUpgradeReport(global::be.cyladex.g3.proto.endpoints.UpgradeReport upgradeReport)
		{
			try
			{
				// The report's address is rebuilt as a BusAdres so it can be looked up in
				// mStatusList and compared with the dialog's status address.
				BusAdres adres = new BusAdres((byte)upgradeReport.Address.CentralUnitNumber, upgradeReport.Address.BusNumber, upgradeReport.Address.AddressNumber);
				
				bool shownInDialog = currentUpgradeForm != null && currentUpgradeForm.Status.mAdres.Equals(adres);

				// Reports for addresses not in the grid are ignored, but not those of the open
				// upgrade dialog: its module may be lost from the grid while it restarts at the
				// end of its upgrade, and the search reports that apart from the upgrade reports.
				if (!mStatusList.ContainsKey(adres) && !shownInDialog)
				{
					return;
				}

				// Null when the address is only known to the open dialog; the next step then swaps
				// in the dialog's status, so every later branch works on a status.
				InterfaceStatus status = mStatusList.ContainsKey(adres) ? mStatusList[adres] : null;

				if (shownInDialog)
				{
					status = currentUpgradeForm.Status;
				}

				if (upgradeReport.InfoCase == global::be.cyladex.g3.proto.endpoints.UpgradeReport.InfoOneofCase.QueueInfo)
				{
					// A non-negative position is shifted up by one, so a reported 0 is shown as 1.
					// A negative value is passed on unchanged, for example -1 stays -1.
					int nQueuePosition = upgradeReport.QueueInfo.Position;
					if (nQueuePosition >= 0)
					{
						nQueuePosition++;
					}
					
					status.QueuePosition = nQueuePosition;
				}

				// A queue report also reaches the last branch of this chain, so it both records
				// its position above and resets the phases below.
				if (upgradeReport.InfoCase == global::be.cyladex.g3.proto.endpoints.UpgradeReport.InfoOneofCase.ProgressInfo)
				{

					// Progress is kept per file part. The part is the first whose PartNr matches
					// the report's FilePart.
					InterfaceUpgradePartInfo part = status.UpgradeParts.Where(x => x.PartNr == upgradeReport.ProgressInfo.FilePart).FirstOrDefault();

					if (part != null)
					{
						part.TotalToSend = (int)upgradeReport.ProgressInfo.TotalBytesToReceive;
						part.Send = (int)upgradeReport.ProgressInfo.BytesReceived;

						// Overall progress counts only parts included in the upgrade. Parts of
						// 1000 and 2000 bytes with 500 and 0 received give 500 / 3000 * 100, so 16
						// percent after truncation.
						int nSendBytes = status.UpgradeParts.Where(x => x.IncludeInUpgrade).Select(x => x.Send).Sum();
						float fSendBytes = status.UpgradeParts.Where(x => x.IncludeInUpgrade).Select(x => x.TotalToSend).Sum();

						int nPercentageDone = (int)(nSendBytes / fSendBytes * 100F);
						// A negative result is not stored, so the last valid percentage stays
						// shown.
						if (nPercentageDone >= 0)
						{
							status.TotalUpgradeProgress = nPercentageDone;
						}

						// The first progress report for a status that is not marked as upgrading
						// marks it as an application upgrade.
						if (status.Upgrading == (int)BootloaderUpgradeType.None)
						{
							status.Upgrading = (int)BootloaderUpgradeType.Application;
						}
						
					}
					else
					{
						// With no matching part, the report's own byte counts give the percentage,
						// for example 250 of 1000 gives 25.
						int nPercentageDone = (int)((upgradeReport.ProgressInfo.BytesReceived / (double)upgradeReport.ProgressInfo.TotalBytesToReceive) * 100);
						status.TotalUpgradeProgress = nPercentageDone;
					}
				
				}
				else if (upgradeReport.InfoCase == global::be.cyladex.g3.proto.endpoints.UpgradeReport.InfoOneofCase.EraseInfo)
				{
					// An erase report for an unknown part is dropped. Otherwise the sector being
					// erased is stored on the part.
					InterfaceUpgradePartInfo part = status.UpgradeParts.Where(x => x.PartNr == upgradeReport.EraseInfo.FilePart).FirstOrDefault();

					if (part == null)
					{
						return;
					}

					part.EreaseSector = upgradeReport.EraseInfo.Sector;
					if (status.Upgrading == (int)BootloaderUpgradeType.None)
					{
						status.Upgrading = (int)BootloaderUpgradeType.Application;
					}
				}
				else if (upgradeReport.InfoCase == global::be.cyladex.g3.proto.endpoints.UpgradeReport.InfoOneofCase.CompleteInfo)
				{
					// Each completion result is mapped onto a boot phase of the matching part.
					InterfaceUpgradePartInfo part = status.UpgradeParts.Where(x => x.PartNr == upgradeReport.CompleteInfo.FilePart).FirstOrDefault();

					if (upgradeReport.CompleteInfo.UpgradeResult == global::be.cyladex.g3.proto.endpoints.CompletedInfo.Types.UpgradeResultType.Ok)
					{
						part.SetBootPhase(Bootloader.BOOT_FINISH);
						// The upgrade has finished once every part of it has: its dialog closes.
						if (status.UpgradeParts.All(x => x.UpgradeFinished()))
						{
							status.FireFinishEvent(adres);
						}
					}
					else if (upgradeReport.CompleteInfo.UpgradeResult == global::be.cyladex.g3.proto.endpoints.CompletedInfo.Types.UpgradeResultType.WrongDataSizeError)
					{
						part.SetBootPhase(Bootloader.BOOT_RES_DATASIZE);
					}
					else if (upgradeReport.CompleteInfo.UpgradeResult == global::be.cyladex.g3.proto.endpoints.CompletedInfo.Types.UpgradeResultType.WrongFileSizeError)
					{
						part.SetBootPhase(Bootloader.BOOT_RES_WRONGSIZE);
					}
					else if (upgradeReport.CompleteInfo.UpgradeResult == global::be.cyladex.g3.proto.endpoints.CompletedInfo.Types.UpgradeResultType.ChecksumError)
					{
						part.SetBootPhase(Bootloader.BOOT_RES_WRONGCHSUM);
					}
					else if (upgradeReport.CompleteInfo.UpgradeResult == global::be.cyladex.g3.proto.endpoints.CompletedInfo.Types.UpgradeResultType.Cancelled && currentUpgradeForm != null)
					{
						currentUpgradeForm.Close();
						currentUpgradeForm = null;
						status.Cancel();
					}
				}
				else if (upgradeReport.InfoCase == global::be.cyladex.g3.proto.endpoints.UpgradeReport.InfoOneofCase.QueueInfo)
				{
					// A queued module is not being upgraded, so each part goes back to BOOT_NONE
					// and the status loses its upgrade type.
					foreach (var part in status.UpgradeParts)
					{
						part.SetBootPhase(Bootloader.BOOT_NONE);
					}
					
					if (status.Upgrading != (int)BootloaderUpgradeType.None)
					{
						status.Upgrading = (int)BootloaderUpgradeType.None;
					}
				}

			}
			catch (Exception)
			{
			}

		}

		/// <summary>
		/// Unlike upgrade reports, memory reports need the address in the grid, even when the
		/// upgrade dialog shows it. The dialog's status then takes the report instead of the
		/// grid's.
		/// </summary>
		private void OnProgramMemoryReport(global::be.cyladex.g3.proto.endpoints.ProgramMemoryReport programMemoryReport)
		{
			try
			{
				BusAdres busAdres = new BusAdres((byte)programMemoryReport.Address.CentralUnitNumber, programMemoryReport.Address.BusNumber, programMemoryReport.Address.AddressNumber);

				if (!mStatusList.ContainsKey(busAdres))
				{
					return;
				}

				InterfaceStatus intStatus = mStatusList[busAdres];

				if (currentUpgradeForm != null && currentUpgradeForm.Status.mAdres.Equals(busAdres))
				{
					intStatus = currentUpgradeForm.Status;
				}

				if (programMemoryReport.InfoCase == global::be.cyladex.g3.proto.endpoints.ProgramMemoryReport.InfoOneofCase.ProgressInfo)
				{
					// Byte counts are narrowed to int before being passed to the status.
					intStatus.DoUpdateMemoryReport((int)programMemoryReport.ProgressInfo.TotalBytesToReceive, (int)programMemoryReport.ProgressInfo.BytesReceived);
					
				}

				if (programMemoryReport.InfoCase == global::be.cyladex.g3.proto.endpoints.ProgramMemoryReport.InfoOneofCase.CompleteInfo)
				{
					intStatus.DoFinishedMemoryReport(programMemoryReport.CompleteInfo.ProgramMemoryResultTypeResult);
				}

			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Row tags hold each row's BusAdres, which is the key into mStatusList. Clicks on the
		/// header row (index -1) are ignored.
		/// </summary>
		private void dtgDiagnostics_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex == -1)
			{
				return;
			}

			switch (e.ColumnIndex)
			{
				case 6:
					if (mStatusList.ContainsKey((BusAdres)dtgDiagnostics.Rows[e.RowIndex].Tag))
					{
						var status = mStatusList[(BusAdres)dtgDiagnostics.Rows[e.RowIndex].Tag];

						// The detail dialog is modal. InterfaceStatusDetails refers to it only
						// while it is open.
						InterfaceStatusDetails = new FormErrorDetail(status.GetRegisterStatusList(), null, "Interface status details", status.mTDS, status.mAdres);
						InterfaceStatusDetails.ShowDialog();
						InterfaceStatusDetails = null;

					}
					break;

				case 4:
					if (mStatusList.ContainsKey((BusAdres)dtgDiagnostics.Rows[e.RowIndex].Tag))
					{
						var status = mStatusList[(BusAdres)dtgDiagnostics.Rows[e.RowIndex].Tag];

						// An upgrade dialog opens only for a status whose mTDS is not zero, that
						// has no error and that reports an available upgrade.
						if (status.mTDS == 0)
						{
							return;
						}
						else if (status.mError != (byte)Error.NoError)
						{
							return;
						}
						else
						{
							if (!status.UpgradeAvailable(false))
							{
								return;
							}
						}

						// The handlers stay subscribed only while the modal dialog is open.
						// ShowDialog blocks, so they are removed once it closes and later events
						// from this status reach no form.
						status.UpgradeStartEvent += UpgradeInterface;
						status.UpgradeCancelEvent += CancelUpgradeInterface;

						// currentUpgradeForm points at the open dialog so incoming reports for its
						// address update the dialog's status.
						currentUpgradeForm = new be.cyladex.nbtbase.diagnostics.Views.FormUpgrade(status);
						currentUpgradeForm.ShowDialog();
						currentUpgradeForm = null;

						status.UpgradeStartEvent -= UpgradeInterface;
						status.UpgradeCancelEvent -= CancelUpgradeInterface;
					}
					break;
			}
		}

		/// <summary>
		/// Runs when the upgrade dialog raises UpgradeStartEvent. It converts the BusAdres into the
		/// protocol's BusAddress and asks the active central unit's service to upgrade the given
		/// parts.
		/// </summary>
		internal async void UpgradeInterface(BusAdres adres, List<byte> parts)
		{
			await ProsoftWorkspaceContext.Current.GetCentralConnectionService(ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService.TdsInterface.StartApplicationUpgradeAsync(new BusAddress {CentralUnitNumber = adres.CentralUnit, BusNumber = adres.Autobus, AddressNumber = adres.AutobusAddress }, parts);
		}

		/// <summary>
		/// Runs when the dialog raises UpgradeCancelEvent and sends a cancel for the same address
		/// to the active central unit.
		/// </summary>
		internal async void CancelUpgradeInterface(BusAdres adres)
		{
			await ProsoftWorkspaceContext.Current.GetCentralConnectionService(ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService.TdsInterface.CancelApplicationUpgradeAsync(new BusAddress { CentralUnitNumber = adres.CentralUnit, BusNumber = adres.Autobus, AddressNumber = adres.AutobusAddress });
		}

		/// <summary>
		/// Switching to monitor mode empties the device panel and shows only the log panel.
		/// </summary>
		private void btnMonitor_CheckedChanged(object sender, EventArgs e)
		{
			if (btnMonitor.Checked)
			{
				ActiveFunctionType = (int)DeviceType.Monitor;
				pnlItems.Controls.Clear();
				pnlInterfaces.Visible = false;
				pnlItems.Visible = false;
				pnlLogs.Visible = true;
			}
		}

		/// <summary>
		/// Fills pnlItems with the device controls whose mFnc matches ActiveFunctionType and
		/// returns the ones that are IDiagDevices. It returns null when dTabel is null or an
		/// exception occurs.
		/// </summary>
		private IEnumerable<IDiagDevices> SetItems()
		{
			try
			{
				if (this.dTabel != null)
				{
					this.pnlItems.Controls.Clear();
					// The left panel stays disabled and layout suspended while controls are
					// swapped, and both are restored after AddRange.
					spcDiagnosticsV.Panel1.Enabled = false;
					pnlLogs.Visible = false;    //just to be sure !
					pnlInterfaces.Visible = false;    //just to be sure !
					pnlItems.Visible = true;
					pnlItems.SuspendLayout();
					IEnumerable<UserControl> allDeviceControls;

					if (ActiveFunctionType == (int)DeviceType.Whisperer || ActiveFunctionType == (int)DeviceType.Speaker || ActiveFunctionType == (int)DeviceType.TV)
					{
						allDeviceControls = (from x in this.dTabel.GetDevices() where x.Address.mFnc == ActiveFunctionType select x).OfType<UserControl>().ToArray();
					}
					else if (ActiveFunctionType == (int)DeviceType.IR)
					{
						// Each group type also shows the devices of its general type, for example
						// DaliGroup also takes DaliGeneral devices.
						allDeviceControls = (from x in this.dTabel.GetDevices() where x.Address.mFnc == ActiveFunctionType || x.Address.mFnc == (int)DeviceType.IRGeneral select x).OfType<UserControl>().ToArray();
					}
					else if (ActiveFunctionType == (int)DeviceType.DaliGroup)
					{
						allDeviceControls = (from x in this.dTabel.GetDevices() where x.Address.mFnc == ActiveFunctionType || x.Address.mFnc == (int)DeviceType.DaliGeneral select x).OfType<UserControl>().ToArray();
					}
					else if (ActiveFunctionType == (int)DeviceType.OpusGroup)
					{
						allDeviceControls = (from x in this.dTabel.GetDevices() where x.Address.mFnc == ActiveFunctionType || x.Address.mFnc == (int)DeviceType.OpusGeneral select x).OfType<UserControl>().ToArray();
					}
					else if (ActiveFunctionType == (int)DeviceType.OledGroup)
					{
						allDeviceControls = (from x in this.dTabel.GetDevices() where x.Address.mFnc == ActiveFunctionType || x.Address.mFnc == (int)DeviceType.OledGeneral select x).OfType<UserControl>().ToArray();
					}
					else if (ActiveFunctionType == (int)DeviceType.TFTGroup)
					{
						allDeviceControls = (from x in this.dTabel.GetDevices() where x.Address.mFnc == ActiveFunctionType || x.Address.mFnc == (int)DeviceType.TFTGeneral select x).OfType<UserControl>().ToArray();
					}
					else if (ActiveFunctionType == (int)DeviceType.Climate)
					{
						allDeviceControls = (from x in this.dTabel.GetDevices() where x.Address.mFnc == ActiveFunctionType || x.Address.mFnc == (int)DeviceType.Humidity select x).OfType<UserControl>().ToArray();
					}
					else if (ActiveFunctionType == (int)DeviceType.Sensor)
					{
						var sensorControls = (from x in this.dTabel.GetDevices() where x.Address.mFnc == ActiveFunctionType || x.Address.mFnc == (int)DeviceType.Sensor select x).OfType<UserControl>().ToArray();

						// Sensor devices are narrowed by control type: climate controls when
						// _isClimate is set, preset controls otherwise.
						if (_isClimate)
						{
							allDeviceControls = sensorControls.OfType<TTClimateControlDiagDevice>().ToArray();
						}
						else
						{
							allDeviceControls = sensorControls.OfType<TTPresetControlDiagDevice>().ToArray();
						}
					}
					else if (ActiveFunctionType == (int)DeviceType.Preset)
					{
						var presets = from x in this.dTabel.GetDevices() where x.Address.mFnc == (int)DeviceType.Preset select x;
						allDeviceControls = presets.ToArray().OfType<UserControl>().ToArray();
					}
					else
					{
						// Any other function type keeps only devices numbered below 5001, sorted
						// by number.
						allDeviceControls = (from x in this.dTabel.GetDevices() where x.Address.mFnc == ActiveFunctionType where x.Address.mNr < 5001 orderby x.Address.mNr select x).OfType<UserControl>().ToArray();
					}


					this.pnlItems.Controls.AddRange(allDeviceControls.ToArray());
					this.pnlItems.ResumeLayout();
					spcDiagnosticsV.Panel1.Enabled = true;

					var allDevices = allDeviceControls.OfType<IDiagDevices>().ToArray();

					return allDevices;
				}
			}
			catch (Exception)
			{
			}
			return null;

		}

		/// <summary>
		/// Returns the 1-based numbers of the buses to search. With SearchedBus 0 every bus flagged
		/// in dTabel.mBussen is used, so flags {true, false, true} give [1, 3]. Otherwise only
		/// SearchedBus is returned, so 3 gives [3]. That value must lie between 1 and 5 to fit the
		/// five-slot array.
		/// </summary>
		private List<byte> GetBusses()
		{
			bool[] busList;

			if (this.SearchedBus == 0)
			{
				busList = this.dTabel.mBussen;
			}
			else
			{
				busList = new bool[5];

				for (int i = 0; i < 5; i++)
				{
					busList[i] = false;
				}

				busList[SearchedBus - 1] = true;
			}

			List<byte> busses = new List<byte>();

			for (byte i = 1; i < busList.Length + 1; i++)
			{
				if (busList[i - 1])
				{
					busses.Add(i);
				}
			}

			return busses;
		}

		/// <summary>
		/// Clears both address maps and the grid, then asks the central unit for the project's
		/// interface infos on the given buses. Each one is added through AddInterfaceSearchResponse
		/// while grid layout is suspended.
		/// </summary>
		private async Task GenerateInterfacePreview(byte bus, List<byte> busses, InterfaceType interfaceType)
		{
			this.mStatusList.Clear();
			this.mDtgvrList.Clear();

			lblDiagnostics.Text = "Getting previous information";
			this.dtgDiagnostics.Rows.Clear();

			var response = await ProsoftWorkspaceContext.Current.GetCentralConnectionService(ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService.Project.GetProjectInterfaceInfosAsync(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr, busses, interfaceType);

			this.dtgDiagnostics.Visible = true;
			this.dtgDiagnostics.SuspendLayout();

			foreach (var interfaceSearchResult in response.InterfaceInfoList)
			{
				await this.AddInterfaceSearchResponse(interfaceSearchResult);
			}


			this.dtgDiagnostics.ResumeLayout();

			this.dtgDiagnostics.Refresh();
		}

		/// <summary>
		/// Highest address searched on a bus: 99 on bus 5 or for InterfaceType.Add, 199 otherwise.
		/// </summary>
		private int GetSearchMaxAddress(int busNumber, InterfaceType interfaceType)
		{
			if (busNumber == 5)
			{
				return 99;
			}

			if (interfaceType == InterfaceType.Add)
			{
				return 99;
			}

			return 199;
		}

		/// <summary>
		/// Returns the bus after currentBus in the list. The last bus or one not in the list
		/// returns itself, so [1, 2, 4] gives 4 for 2 and 4 for 4.
		/// </summary>
		private int GetNextBus(List<int> orderedBusses, int currentBus)
		{
			int nextBusIndex = orderedBusses.IndexOf(currentBus);

			if (nextBusIndex >= 0 && nextBusIndex < orderedBusses.Count - 1)
			{
				return orderedBusses[nextBusIndex + 1];
			}

			return currentBus;
		}

		/// <summary>
		/// Builds the search status text from translated resources, unless an upgrade is running.
		/// </summary>
		private string BuildActiveSearchLabelText(BusAddress response)
		{
			if (isUpgrading)
			{
				return "Search paused due to upgrade in progress.";
			}

			var resourceManager = ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm");

			if (response.BusNumber == 5)
			{
				return string.Format(resourceManager.GetString("SearchingInterfaceDoip"), response.AddressNumber);
			}
			else
			{
				var searchingInterface = resourceManager.GetString("SearchingInterface");

				string interfaceType;

				// Addresses below 100 are shown with "I" and the number. From 100 on they are
				// shown with "O" and the number minus 100, so 105 gives "O5".
				if (response.AddressNumber < 100)
				{
					interfaceType = "I" + response.AddressNumber.ToString();
				}
				else
				{
					interfaceType = "O" + (response.AddressNumber - 100).ToString();
				}

				return string.Format(searchingInterface, interfaceType, response.BusNumber);
			}
		}

		/// <summary>
		/// Version infos for all applications are fetched once and cached in versionInfos, then
		/// looked up by TDS number. The result is null when none exists for it.
		/// </summary>
		private async Task<IDictionary<int, ApplicationInfo>> GetApplicationInfoAsync(short tdsNumber)
		{
			if (versionInfos == null)
			{
				versionInfos = await ProsoftWorkspaceContext.Current.GetCentralConnectionService(ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService.TdsInterface.GetApplicationsVersionInfoAsync();
			}

			if (versionInfos.ContainsKey(tdsNumber))
			{
				return versionInfos[tdsNumber];
			}

			return null;
		}

		/// <summary>
		/// A failure while handling one search result is logged as fatal with the interface's
		/// address and does not propagate to the caller.
		/// </summary>
		private async Task TryCreateActiveSearchResult(InterfaceSearchInfo response)
		{
			try
			{
				await HandleInterfaceSearchResponses(response);
			}
			catch (Exception ex)
			{
				ProsoftWorkspaceContext.Current.WriteLog(new LogEntry(
					Origin.Tcpip,
					"Diagnostics",
					"FormMainDiagNostics",
					"Failed to process search result of interface " + response.BusAddress + ". " + ex.GetFullMessage(),
					ex.GetStackTraceIfUnexpected(),
					be.cyladex.nbtbase.classes.LogLevel.Fatal));
			}
		}

		/// <summary>
		/// Removes a known address from both maps and the grid and returns the row's former index,
		/// so a replacement row can take its place. For an unknown address, or if removal throws,
		/// it returns the insertion index that keeps rows sorted by BusAdres. With rows A1, A3 and
		/// A5, A4 gives 2, and a larger address than all gives Rows.Count.
		/// </summary>
		private int RemoveDataGridViewRow(BusAdres busAdres)
		{
			if (mDtgvrList.ContainsKey(busAdres))
			{
				var drg=mDtgvrList[busAdres];
				try
				{
					mDtgvrList.Remove(busAdres);
					mStatusList.Remove(busAdres);
					var index = dtgDiagnostics.Rows.IndexOf(drg);
					dtgDiagnostics.Rows.Remove(drg);
					return index;
				}
				catch (System.Exception)
				{
				}
			}
			

			for (int i = 0; i < dtgDiagnostics.Rows.Count; i++)
			{
				if (((BusAdres)dtgDiagnostics.Rows[i].Tag).CompareTo(busAdres) > 0)
				{
					return i;
				}
			}

			return dtgDiagnostics.Rows.Count;
		}



		/// <summary>
		/// May be called off the UI thread. In that case it re-queues itself on the form's thread
		/// with BeginInvoke, without waiting, before unchecking the search button.
		/// </summary>
		internal void SetBtnSearchInterfaces()
		{
			if (this.InvokeRequired)
			{
				DoEventsEventHandler d = new DoEventsEventHandler(SetBtnSearchInterfaces);
				this.BeginInvoke(d);
			}
			else
			{
				btnSearchInterfaces.Checked = false;
			}
		}

		#endregion
	}
}
