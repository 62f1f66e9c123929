/*
 * Turns interface search responses into diagnostics grid rows, and opens a saved or received table
 * into the workspace. Each response becomes an InterfaceStatus keyed by its bus address. That
 * address is the shared key for mStatusList, mDtgvrList, the row Tag and the details view, so all
 * four are updated together. AddInterfaceSearchResponse appends a new light gray row, while
 * HandleInterfaceSearchResponses replaces a row in place with a white one, drops rows whose
 * response is invalid and leaves upgrading interfaces untouched. The small matcher classes hold
 * search values in fields and expose predicate methods for LINQ queries over function sets,
 * sensors, audio zones and central units. OpenDoipTable parses the file, copies cloud relay
 * endpoints into the central units, installs the table in the workspace and then refreshes the UI.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Resources;
using System.Text;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using be.cyladex.cloud.Models;
using be.cyladex.communication;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.guitable.guitable;
using be.cyladex.guitable;
using be.cyladex.irtable;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.exceptions;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.CSharp.RuntimeBinder;
using Renci.SshNet;
using Renci.SshNet.Sftp;
using Newtonsoft.Json;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormMain : Form
    {
        private sealed partial class FunctionAddressMatcher
        {
            /// <summary>
            /// Central number to match; FunctionSetMatchesAnyCentral treats -1 as any central,
            /// while the other predicates compare it exactly.
            /// </summary>
            public int cen;

            public short ld;

            public byte fnc;

            /// <summary>
            /// Extra condition applied after the address fields match; it must be set before any
            /// function-set predicate runs, since those call it directly.
            /// </summary>
            public System.Func<TTFncSet, bool> searchCriteria;

            /// <summary>
            /// Filled on first use by AnyFunctionSetMatches with a delegate bound to this instance,
            /// so the field values are still read at each call.
            /// </summary>
            private System.Func<TTFncSet, bool> cachedFunctionSetMatches;

            /// <summary>
            /// True when at least one function set of the curve passes FunctionSetMatches.
            /// </summary>
            internal bool AnyFunctionSetMatches(TTDaylightSinusCurveFunction x)
            {
                // The delegate is created once and cached in cachedFunctionSetMatches, so repeated
                // calls do not allocate a new one.
                return x.GetAllFunctionSets().Any(cachedFunctionSetMatches ?? (cachedFunctionSetMatches = FunctionSetMatches));
            }

            internal bool FunctionSetMatches(TTFncSet y)
            {
                // All three address parts must match, and searchCriteria is evaluated last, only
                // for a matching address, because && short-circuits.
                return y.Load == ld && y.mFnc == fnc && y.Centrale == cen && searchCriteria(y);
            }

            internal bool FunctionSetMatchesAnyCentral(TTFncSet x)
            {
                // Function and load must match first, then the central must match either exactly
                // or through the -1 wildcard. Example: cen = -1, fnc = 3, ld = 10 accepts function
                // 3, load 10 on every central, still filtered by searchCriteria.
                if (x.mFnc == fnc && x.Load == ld)
                {
                    bool sameCentral = x.Centrale == cen;
                    bool anyCentral = cen == -1;
                    if (sameCentral || anyCentral)
                    {
                        return searchCriteria(x);
                    }
                }
                return false;
            }

            internal bool SensorMatches(TTSensor x)
            {
                // Sensors and audio zones are matched by central and load only; fnc and
                // searchCriteria are not used here.
                return x.Load == ld && x.Centrale == cen;
            }

            internal bool AudioZoneMatches(TTAudioZone x)
            {
                return x.Load == ld && x.Centrale == cen;
            }

            /// <summary>
            /// Entry variants for dictionary queries compare the entry's value, not its key.
            /// </summary>
            internal bool AudioZoneEntryMatches(KeyValuePair<int, TTAudioZone> x)
            {
                return x.Value.Centrale == cen && x.Value.Load == ld;
            }

            internal bool SensorEntryMatches(KeyValuePair<int, TTSensor> x)
            {
                return x.Value.Centrale == cen && x.Value.Load == ld;
            }
        }

        /// <summary>
        /// Takes central and load from its own fields but reuses the function number and
        /// searchCriteria of the matcher in outer, which must be set before Matches is called.
        /// </summary>
        private sealed class CentralLoadSearch
        {
            public byte centralToSearch;

            public short loadToSearch;

            public FunctionAddressMatcher outer;

            internal bool Matches(TTFncSet x)
            {
                return x.mFnc == outer.fnc && x.Centrale == centralToSearch && x.Load == loadToSearch && outer.searchCriteria(x);
            }
        }

        private sealed class SensorAddressSearch
        {
            public TTAdres addresToFind;

            /// <summary>
            /// Matches an entry whose key equals the address's hash code, so it only finds sensors
            /// in a dictionary keyed that way.
            /// </summary>
            internal bool Matches(KeyValuePair<int, TTSensor> x)
            {
                return x.Key == addresToFind.GetHashCode();
            }
        }

        private sealed class DaylightCurveSearch
        {
            public TTDaylightSinusCurveFunction curvs;

            internal bool UsesCurve(TTFncSet x)
            {
                // Function sets without a daylight curve are rejected first; the rest are compared
                // with an address built from the curve's central, function and load.
                return x.GetDayLightCurve() != null && x.GetDayLightCurve() == new TTAdres(curvs.Centrale, curvs.Fnc, curvs.Load);
            }
        }

        private sealed class CentralUnitSearch
        {
            public CentralUnitInfo centralUnit;

            /// <summary>
            /// Matches the central-unit entry whose key is the installation unit's IdInProsoft.
            /// </summary>
            internal bool Matches(KeyValuePair<int, CentralUnit> x)
            {
                return x.Key == centralUnit.IdInProsoft;
            }
        }

        private async Task HandleInterfaceSearchResponses(InterfaceSearchInfo response)
        {
            // The bus address is the key shared by mStatusList, mDtgvrList and the row tags.
            var searchedInterface = new BusAdres((byte)response.BusAddress.CentralUnitNumber, response.BusAddress.BusNumber, response.BusAddress.AddressNumber);

            // An invalid response means the interface is no longer reported: its row is removed if
            // tracked, and nothing else changes.
            if (!response.IsValid)
            {
                if (this.mStatusList.ContainsKey(searchedInterface))
                {
                    this.RemoveDataGridViewRow(searchedInterface);
                }
                return;
            }

            var addrs = new BusAdres((byte)response.BusAddress.CentralUnitNumber, response.BusAddress.BusNumber, response.BusAddress.AddressNumber);
            // While an interface is upgrading (Upgrading == 1), responses are ignored so its row
            // and status stay as they are.
            if (this.mStatusList.ContainsKey(addrs))
            {
                if (this.mStatusList[addrs].Upgrading == 1)
                {
                    return;
                }
            }

            InterfaceStatus ifstatus;
            // Only the UpgradableParts case supplies a parts-to-upgrade list; otherwise null is
            // passed. InterfacePart is shifted by one, so part 0 becomes 1. Voltage is null when
            // the response carries no value.
            if (response.PartsCase == InterfaceSearchInfo.PartsOneofCase.UpgradableParts)
            {
                ifstatus = new InterfaceStatus((byte)response.BusAddress.CentralUnitNumber,
                                               (byte)response.BusAddress.BusNumber,
                                               (short)response.BusAddress.AddressNumber,
                                               (byte)response.Error,
                                               (short)response.TdsNumber,
                                               response.SoftwareVersions.Select(x => (byte)x).ToList(),
                                               response.PartsToUpgrade.PartsToUpgrade.Select(x => (byte)x).ToList(),
                                               (byte)(response.InterfacePart + 1),
                                               response.VoltageCase == InterfaceSearchInfo.VoltageOneofCase.VoltageValue ? response.VoltageValue : new float?());
            }
            else
            {
                ifstatus = new InterfaceStatus((byte)response.BusAddress.CentralUnitNumber,
                                                   (byte)response.BusAddress.BusNumber,
                                                   (short)response.BusAddress.AddressNumber,
                                                   (byte)response.Error,
                                                   (short)response.TdsNumber,
                                                   response.SoftwareVersions.Select(x => (byte)x).ToList(),
                                                   null,
                                                   (byte)(response.InterfacePart + 1),
                                                   response.VoltageCase == InterfaceSearchInfo.VoltageOneofCase.VoltageValue ? response.VoltageValue : new float?());
            }

            // The hardware version is set only when the response includes it; otherwise the
            // constructor's value stays.
            if (response.HardwareVersionCase == InterfaceSearchInfo.HardwareVersionOneofCase.HardwareVersionValue)
            {
                ifstatus.HWversion = (byte)response.HardwareVersionValue;
            }

            // Application info is fetched only for a nonzero TDS number, and the check and the
            // lookup use the same value cast to short. Because of the await, the grid update below
            // runs only after the lookup completes.
            if ((short)response.TdsNumber != 0)
            {
                var currentIf = ifstatus;
                var appInfos = await GetApplicationInfoAsync((short)response.TdsNumber);
                currentIf.ApplicationVersionInfo = appInfos;
            }
            // The device name is taken only in the Device case; otherwise the attached device is
            // set to null.
            ifstatus.SetAttachedDevice(response.AttachedDeviceCase == InterfaceSearchInfo.AttachedDeviceOneofCase.Device ? response.Device.DeviceName : null);

            // Interface data from the loaded table is attached when found; otherwise the status is
            // explicitly given null.
            var deviceData = this.dTabel.GetInterface(ifstatus.mAdres);
            if (deviceData != null)
            {
                ifstatus.SetInterface(deviceData);
            }
            else
            {
                ifstatus.SetInterface(null);
            }

            var dgvrst = ifstatus.GetDataGridViewRow();
            dgvrst.Tag = ifstatus.mAdres;

            // The old row is removed and the new one is inserted at the index
            // RemoveDataGridViewRow returns, so the interface keeps its grid position. Layout is
            // suspended around the swap.
            this.dtgDiagnostics.SuspendLayout();
            var idxRemoval = this.RemoveDataGridViewRow(ifstatus.mAdres);
            // Refreshed rows get a white background, while rows added by
            // AddInterfaceSearchResponse start light gray.
            dgvrst.DefaultCellStyle = new DataGridViewCellStyle
            {
                BackColor = Color.White,
                Tag = ifstatus.mAdres
            };

            this.dtgDiagnostics.Rows.Insert(idxRemoval, dgvrst);
            dgvrst.Selected = false;
            this.dtgDiagnostics.ResumeLayout();

            // Both lookups are either overwritten or filled, so the status and the row stored for
            // the address are the objects just built.
            if (this.mStatusList.ContainsKey(ifstatus.mAdres))
            {
                this.mStatusList[ifstatus.mAdres] = ifstatus;
            }
            else
            {
                this.mStatusList.Add(ifstatus.mAdres, ifstatus);
            }

            if (this.mDtgvrList.ContainsKey(ifstatus.mAdres))
            {
                this.mDtgvrList[ifstatus.mAdres] = dgvrst;
            }
            else
            {
                this.mDtgvrList.Add(ifstatus.mAdres, dgvrst);
            }

            // If the details view shows this address, it gets the new register list in place of
            // the replaced status.
            if (this.InterfaceStatusDetails != null && this.InterfaceStatusDetails.Adres.Equals(ifstatus.mAdres))
            {
                this.InterfaceStatusDetails.SetDataSource(ifstatus.GetRegisterStatusList());
            }
        }

        private async Task AddInterfaceSearchResponse(InterfaceSearchInfo response)
        {
            // Any exception ends the method with no message and no rethrow.
            try
            {
                InterfaceStatus ifstatus;
                if (response.PartsCase == InterfaceSearchInfo.PartsOneofCase.UpgradableParts)
                {
                    ifstatus = new InterfaceStatus((byte)response.BusAddress.CentralUnitNumber,
                                                   (byte)response.BusAddress.BusNumber,
                                                   (short)response.BusAddress.AddressNumber,
                                                   (byte)response.Error,
                                                   (short)response.TdsNumber,
                                                response.SoftwareVersions.Select(x => (byte)x).ToList(),
                                                response.PartsToUpgrade.PartsToUpgrade.Select(x => (byte)x).ToList(),
                                                (byte)(response.InterfacePart + 1),
                                                response.VoltageCase == InterfaceSearchInfo.VoltageOneofCase.VoltageValue ? response.VoltageValue : new float?());
                }
                else
                {
                    ifstatus = new InterfaceStatus((byte)response.BusAddress.CentralUnitNumber,
                                                   (byte)response.BusAddress.BusNumber,
                                                   (short)response.BusAddress.AddressNumber,
                                                   (byte)response.Error,
                                                   (short)response.TdsNumber,
                                                response.SoftwareVersions.Select(x => (byte)x).ToList(),
                                                null,
                                                (byte)(response.InterfacePart + 1),
                                                response.VoltageCase == InterfaceSearchInfo.VoltageOneofCase.VoltageValue ? response.VoltageValue : new float?());
                }

                if (response.HardwareVersionCase == InterfaceSearchInfo.HardwareVersionOneofCase.HardwareVersionValue)
                {
                    ifstatus.HWversion = (byte)response.HardwareVersionValue;
                }

                if ((short)response.TdsNumber != 0)
                {
                    InterfaceStatus currentIf = ifstatus;
                    var appInfos = await GetApplicationInfoAsync((short)response.TdsNumber);
                    currentIf.ApplicationVersionInfo = appInfos;
                }

                // Unlike HandleInterfaceSearchResponses, the lookup result goes straight to
                // SetInterface, including null.
                var deviceData = this.dTabel.GetInterface(ifstatus.mAdres);
                ifstatus.SetAttachedDevice(response.AttachedDeviceCase == InterfaceSearchInfo.AttachedDeviceOneofCase.Device ? response.Device.DeviceName : null);
                ifstatus.SetInterface(deviceData);

                var dgvrst = ifstatus.GetDataGridViewRow();
                dgvrst.Tag = ifstatus.mAdres;

                // New rows start light gray; HandleInterfaceSearchResponses later replaces them
                // with white rows.
                var dgvrstCellstyle = new DataGridViewCellStyle();
                dgvrstCellstyle.BackColor = Color.LightGray;
                dgvrstCellstyle.Tag = ifstatus.mAdres;
                dgvrst.DefaultCellStyle = dgvrstCellstyle;
                dgvrst.Visible = true;

                // The row is appended at the end of the grid before the lookups are filled.
                this.dtgDiagnostics.Rows.Add(dgvrst);
                dgvrst.Selected = false;

                // Add is used rather than assignment, so this path expects an address not yet in
                // mStatusList or mDtgvrList; replacing an entry is done by
                // HandleInterfaceSearchResponses.
                this.mStatusList.Add(ifstatus.mAdres, ifstatus);
                this.mDtgvrList.Add(ifstatus.mAdres, dgvrst);

                if (this.InterfaceStatusDetails != null && this.InterfaceStatusDetails.Adres.Equals(ifstatus.mAdres))
                {
                    this.InterfaceStatusDetails.SetDataSource(ifstatus.GetRegisterStatusList());
                }
                return;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// fromFile is true for a file opened from disk; when it is false, the table is treated as
        /// received, keeping the password and workspace and recording a received file name.
        /// </summary>
        private async Task OpenDoipTable(string filename, bool fromFile)
        {
            // Flags are reset before parsing, and ReadingFiles stays true until the table is
            // installed.
            this.mReceivedFile = false;
            this.ReadingFiles = true;
            if (fromFile)
            {
                // A file opened from disk starts without a password, and the workspace is cleaned
                // below; a received table keeps both.
                this.mPassWord = "";
            }
            DoipTable tabel = null;
            this.SetTechGuiInvisible();
            this.Filename = filename;

            var ctx = ProsoftWorkspaceContext.Current;
            ctx.WriteLog(new LogEntry(Origin.User, "Open nbt", this.ToString(), "Stopping connections for central units"));
            ctx.WriteLog(new LogEntry(Origin.User, "Open nbt", this.ToString(), "Successfully stopped connections for central units"));
            if (fromFile) ctx.CleanWorkspace();
            // Called before parsing, so it runs even when parsing then fails.
            this.InitializeProsoftForNewTable();

            try
            {
                tabel = await this.TableFromFile(filename);
            }
            catch (AggregateNbtParserException ex)
            {
                // A parser error that still carries a table shows every inner message on its own
                // line, and opening continues with that partial table.
                tabel = ex.DoipTable;
                var errormsg = "Errors occured during parsing of central unit.";
                foreach (var item in ex.InnerExceptions)
                {
                    errormsg += Environment.NewLine + item.Message;
                }

                MessageBox.Show(errormsg, "Error during opening old nbt file", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception ex)
            {
                string text;

                // Any other exception shows its message and stops opening.
                text = "Fatal error occured during opening file";
                MessageBox.Show(ex.Message, text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            tabel.NbtMetaData.ReceiveFileName = filename;
            if (fromFile)
            {
                this.mNew = false;
            }
            // When no central unit is active, the first central of the new table becomes active.
            if (ProsoftWorkspaceContext.Current.ActiveCentralUnit == null)
            {
                ProsoftWorkspaceContext.Current.ActiveCentralUnit = tabel.Centrales.Values.First();
            }

            ProsoftWorkspaceContext.Current.WriteLog(new LogEntry(Origin.User, "Open nbt", this.ToString(), "Successfully created new doip table"));
            // In cloud mode, each installation central unit is matched by IdInProsoft, and its SSH
            // relay server name and port become the central's public address and port.
            // FirstOrDefault yields a default pair with a null Value when nothing matches, so
            // unmatched units are skipped.
            if (ProsoftWorkspaceContext.Current.ConnectionMode == ConnectionMode.Cloud && ProsoftWorkspaceContext.Current.Installation != null)
            {
                foreach (CentralUnitInfo centralUnit in ProsoftWorkspaceContext.Current.Installation.CentralUnits)
                {
                    var cu = tabel.Centrales.FirstOrDefault(x => x.Key == centralUnit.IdInProsoft);

                    if (cu.Value != null)
                    {
                        cu.Value.PublicIp = centralUnit.SshRelayServerName;
                        cu.Value.PublicPort = centralUnit.SshRelayServerPort;
                    }
                }
            }
            if (tabel == null)
            {
                if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable == null)
                {
                    this.NewNBT((SystemType)this.mSystem);
                }
                else
                {
                    this.Filename = this.mOldFileName;
                }
            }
            else
            {
                // For a received table, the full received path is kept only if its directory
                // exists here; otherwise only the file name is used.
                if (!fromFile)
                {
                    var fi = new FileInfo(tabel.NbtMetaData.ReceiveFileName);
                    if (Directory.Exists(fi.DirectoryName))
                        this.Filename = tabel.NbtMetaData.ReceiveFileName;
                    else
                        this.Filename = fi.Name;
                    this.mReceivedFile = true;
                }
                // The table becomes the workspace table, and TDSSystem follows the type of its
                // first central unit.
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable = tabel;
                this.TDSSystem = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Values[0].Type;
            }

            this.ReadingFiles = false;
            // If the table lists GUI licenses, their codes are shown one per line after the
            // localized text; literal \n sequences in the resource strings become line breaks.
            if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GuiLicenties.Count > 0)
            {
                var licls = "\n\n " + this.RsmText.GetString("msbText44");
                foreach (var licl in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GuiLicenties)
                {
                    licls += "\n - " + licl.mLicCode;
                }

                var msblicesheld = this.RsmText.GetString("msbText25").Replace("\\n", "\n");
                MessageBox.Show(msblicesheld + "\n" + this.RsmText.GetString("msbText43").Replace("\\n", "\n") + licls, "CYLADEX " + this.RsmPro.GetString("Domotic_System"));
            }

            // Runs only after the table is installed in the workspace.
            this.FillCentralUnits(-1);
            this.SetTimeSoftOptions();

            // Only the trailing ".nbt" extension is changed, so "C:\old.nbt\plant.nbt" becomes
            // "C:\old.nbt\plant.nbt5". Saves therefore go to a
            // ".nbt5" name.
            if (this.Filename.EndsWith(".nbt"))
            {
                this.Filename = this.Filename + "5";
            }
            // The metadata keeps the final name, including the .nbt5 change.
            tabel.NbtMetaData.ReceiveFileName = this.Filename;

            // Posted with BeginInvoke, so the title update and the tsbProsoft_Click handler run
            // from the message loop after the current work finishes.
            this.BeginInvoke(new System.Action(() =>
            {
                this.Text = $"{System.Windows.Forms.Application.ProductName} - {this.Filename}";
                this.tsbProsoft_Click(this, new EventArgs());
            }));
            return;
        }
    }
}
