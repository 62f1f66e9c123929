/*
 * A panel for one IP output of the ALBENOR form. It adds a serial AV device to the output and
 * shows a row for each device already on it. Adding runs the base class's device picker, then
 * registers the new device's zones, sources or other functions in the doip table, runs a
 * driver-specific setup dialog for dedicated drivers, and names the interface and first zone after
 * the device's UUID. ReCalChilds rebuilds the rows from mOutput.mDevices whenever that list
 * changes. Dedicated amplifier rows carry a button that reopens the driver's setup dialog or runs
 * a UPnP search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtbase.albenor.albenor
{
    /// <summary>
    /// Used to describe an ip serial port and lets the user add the attached serial devices
    /// </summary>
    public class ucIP : ucAudioOutput
    {
        /// <summary>
        /// Set only by the three-argument constructor. That constructor is also the only one that
        /// hooks the add button, so the add flow needs it.
        /// </summary>
        private IDoipTableManager _doipTableManager;
        private System.Windows.Forms.Label lblID;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.Button btnAddDevice;
        private System.Windows.Forms.TableLayoutPanel tlpZonesSources;
        private System.Windows.Forms.Panel pnlTop;
        
        #region CONSTRUCTOR
        /// <summary>
        ///  Default constructor	that accepts no parameters
        /// </summary>
        public ucIP()
        {
        }
        
        /// <summary>
        /// 
        /// </summary>
        /// <param name="r"></param>
        /// <param name="parent"></param>
        /// <param name="doipTableManager"></param>
        public ucIP(IPOutput r, FrmALBENOR parent, IDoipTableManager doipTableManager) : base(r, parent)
        {
            _doipTableManager = doipTableManager;
            lblID.Text = "IP connection";
            btnAddDevice.Click += new System.EventHandler(this.btnAddDevice_Click);

            // A new panel with no devices opens the device picker straight away, so the installer
            // starts with a selection instead of an empty panel. It opens once the panel is in place:
            // the picker may rebuild the outputs, which then reuse this panel instead of making another.
            if (mOutput.mDevices.Count == 0)
                formAV_Soft.BeginInvoke(new EventHandler(this.btnAddDevice_Click), btnAddDevice, EventArgs.Empty);
        }
        #endregion

        // .............................................................................................
        //	btnAddDevice_Click
        // .............................................................................................
        private void btnAddDevice_Click(object sender, EventArgs e)
        {
            // The interface selected in the main form is read before the picker opens; every later
            // step of the add works on it.
            InputInterface ii = formAV_Soft.GetSelectedInterface();
            DialogResult result = this.ShowFormSelectDevice();
            if (result != DialogResult.OK)
                return;
            // The new device is taken as the last entry of mDevices, the one the picker appended
            // when it returned OK.
            TTSerialDevice device = mOutput.mDevices[mOutput.mDevices.Count - 1];
            var brand = SerialLibrary.mSerialBrands[device.mBrand];
            SerialTypeAV type = (SerialTypeAV)brand.mTypes[device.mType];
            // This check runs before anything is written to the doip table, so a refused device
            // leaves the table unchanged.
            if (!CheckCanAddDevice(ii, type))
                return;
            // The license check is made for every brand except CYLADEX, keyed on the interface
            // kind.
            if (device.mBrand != "CYLADEX")
                _doipTableManager.DoipTable.CheckLicense((int)ii.Kind);
            // The button is hidden once a device is committed; ReCalChilds shows it again only
            // when the device list is empty.
            btnAddDevice.Visible = false;
            AlbeNorInterface albeNorInterface = ii as AlbeNorInterface;
            if (albeNorInterface != null)
                _doipTableManager.FillAlbeNorInterface(albeNorInterface);
            else
                _doipTableManager.AddAudioZones(
                    albeNorInterface,
                    brand, type, device);
            // Sources are generated only when the device brings no list of its own.
            if (device.mSources == null || !device.mSources.Any())
                _doipTableManager.AddAudioSources(
                    ii as AlbeNorInterface,
                    brand,
                    type,
                    mOutput,
                    "IP");

            if (type is SerialTypeOther)
                _doipTableManager.AddOtherDevices(
                    ii,
                    brand,
                    type,
                    mOutput,
                    "IP");
            // Only dedicated-protocol devices with one of these six drivers get a setup dialog at
            // add time; other dedicated drivers get none.
            if (type.mProtocolAsString.Equals("DEDICATED"))
            {
                if (type.mDriver == DedicatedDriver.DENON_HEOS || type.mDriver == DedicatedDriver.SONOS ||
                    type.mDriver == DedicatedDriver.BOSE || type.mDriver == DedicatedDriver.NUVO_PX ||
                    type.mDriver == DedicatedDriver.ARTSOUND || type.mDriver == DedicatedDriver.CYLADEX)
                    this.IpDeviceSetup(ref ii, type.mDriver);
            }

            albeNorInterface.Name = "AV " + brand.mName + " " + type.mName;
            // The base name is capped at 44 characters before the UUID suffix is added. For
            // example, a 50-character "AV brand type" keeps its first 44, then " (1234)" is
            // appended for a UUID "1234:abcd", using the part before the first colon.
            albeNorInterface.Name = albeNorInterface.Name.Substring(0,
                albeNorInterface.Name.Length > 44 ? 44 : albeNorInterface.Name.Length);
            albeNorInterface.Name = albeNorInterface.Name + " (" + ii.BusAddress.UUID.Split(':')[0] + ")";
            var devzonelist = (formAV_Soft.DoipTableManager.DoipTable
                    .GetFunctionList<TTAudioZone>(Functions.AUDZONE))
                .CreateGenericTTDeviceList<TTAudioZone>();
            // The first zone of the first device is given the same UUID prefix as its name.
            devzonelist[mOutput.mDevices[0].mZones[0]].Name = ii.BusAddress.UUID.Split(':')[0];

            // Rows are rebuilt first so the new device shows, then the interface view is refreshed
            // and the project is marked unsaved.
            ReCalChilds();
            formAV_Soft.UpdateActiveInterface(albeNorInterface);
            formAV_Soft.SetSaved(false);
        }

        /// <summary>
        /// Shows the UPnP discovery dialog and writes its outcome into ii's bus address. Cancel on
        /// a new device rolls the add back: the add button reappears, the last device is removed
        /// and the IP address is set to null; for an existing device, Cancel changes nothing. OK
        /// copies the chosen player's address, port and UUID. Ignore, which the dialog returns when
        /// nothing was found, writes a fixed loopback address and UUID. Both OK and Ignore end by
        /// refreshing the active interface.
        /// </summary>
        private void UpnPDiscoverySetup(ref InputInterface ii, bool isNewDevice, DedicatedDriver driver)
        {
            FrmUPnPDiscovery frm = new FrmUPnPDiscovery();
            frm.ShowDialog();
            if (frm.DialogResult != DialogResult.OK && frm.DialogResult != DialogResult.Ignore)
            {
                if (isNewDevice)
                {
                    btnAddDevice.Visible = true;
                    mOutput.mDevices.RemoveAt(mOutput.mDevices.Count - 1);
                    ii.BusAddress.IpAddress = null;
                }

                return;
            }

            if (frm.DialogResult == DialogResult.OK)
            {
                ii.BusAddress.IpAddress = frm.SelectedUPnPDevice.IpAddress;
                ii.BusAddress.IpPort = frm.SelectedUPnPDevice.IpPort;
                ii.BusAddress.UUID = frm.SelectedUPnPDevice.UUID;
            }
            else
            {
                ii.BusAddress.IpAddress = "127.0.0.1";
                ii.BusAddress.UUID = "bogus";
            }

            formAV_Soft.UpdateActiveInterface(ii);
        }

        /// <summary>
        /// Opens the setup dialog that matches the driver. DENON_HEOS gets FrmDenonConfig and BOSE
        /// gets FrmBoseConfig. SONOS, NUVO_PX, ARTSOUND and CYLADEX share FrmSonosConfig and are
        /// told apart by the name passed in. Whatever the dialog returns, and for any driver, even
        /// one with no dialog, the bus address's IP address is then cleared and the active
        /// interface refreshed.
        /// </summary>
        private void IpDeviceSetup(ref InputInterface ii, DedicatedDriver driver)
        {
            if (driver == DedicatedDriver.DENON_HEOS)
            {
                var denon = new forms.FrmDenonConfig(ii.BusAddress);
                denon.ShowDialog();
            }

            else if (driver == DedicatedDriver.SONOS || driver == DedicatedDriver.NUVO_PX ||
                     driver == DedicatedDriver.ARTSOUND || driver == DedicatedDriver.CYLADEX)
            {
                string ipinterfacename;
                // ARTSOUND falls to the default branch and so is configured under the name
                // "ARTSOUND".
                switch (driver)
                {
                    case DedicatedDriver.SONOS:
                        ipinterfacename = "SONOS";
                        break;
                    case DedicatedDriver.NUVO_PX:
                        ipinterfacename = "NUVO";
                        break;
                    case DedicatedDriver.CYLADEX:
                        ipinterfacename = "CYLADEX";
                        break;
                    default:
                        ipinterfacename = "ARTSOUND";
                        break;
                }

                var sonos = new forms.FrmSonosConfig(ii.BusAddress, ipinterfacename);
                sonos.ShowDialog();
            }
            else if (driver == DedicatedDriver.BOSE)
            {
                var bose = new forms.FrmBoseConfig(ii.BusAddress);
                bose.ShowDialog();
            }

            ii.BusAddress.IpAddress = "";
            formAV_Soft.UpdateActiveInterface(ii);
        }


        /// <summary>
        /// Rebuilds the rows from scratch. It clears the table, then adds one row per device whose
        /// brand and type are both set, choosing an amplifier, source or other row from the type's
        /// class. An empty device list shows the add button and returns before UpdateSources is
        /// called.
        /// </summary>
        public override void ReCalChilds()
        {
            this.tlpZonesSources.Controls.Clear();
            tlpZonesSources.RowCount = 0;
            if (mOutput.mDevices.Count == 0)
            {
                btnAddDevice.Visible = true;
                this.Refresh();
                return;
            }
            
            // Built once and shared by every amplifier row in this pass.
            TTDeviceList<int, TTAudioSource> sourceList = formAV_Soft.DoipTableManager.DoipTable.GetFunctionList<TTAudioSource>(Functions.AUDSOURCE).CreateGenericTTDeviceList<TTAudioSource>();

            for (int i = 0; i < mOutput.mDevices.Count; i++)
            {
                // Devices with an empty brand or type get no row and leave the add button as it
                // is.
                if (!mOutput.mDevices[i].mBrand.Equals("") && !mOutput.mDevices[i].mType.Equals(""))
                {
                    btnAddDevice.Visible = false;
                    try
                    {
                        SerialTypeAV avType = (SerialTypeAV) SerialLibrary.mSerialBrands[mOutput.mDevices[i].mBrand]
                            .mTypes[mOutput.mDevices[i].mType];

                        if (avType is SerialTypeAmplifier)
                        {
                            ucAmpDevice sp = null;
                            // Dedicated amplifiers get a row with a search button, wired to
                            // UPnPSearchBtnClicked. For the six drivers that have a setup dialog,
                            // the button's text becomes the configuration label.
                            if (avType.mProtocolAsString.Equals("DEDICATED"))
                            {
                                sp = new ucAmpDevice(mOutput, sourceList,
                                    formAV_Soft, i, true);
                                sp.SearchBtnClicked += this.UPnPSearchBtnClicked;
                                if (avType.mDriver == DedicatedDriver.DENON_HEOS || avType.mDriver == DedicatedDriver.SONOS ||
                                    avType.mDriver == DedicatedDriver.BOSE || avType.mDriver == DedicatedDriver.NUVO_PX ||
                                    avType.mDriver == DedicatedDriver.ARTSOUND || avType.mDriver == DedicatedDriver.CYLADEX)
                                {
                                    var rm = new System.Resources.ResourceManager(
                                        "be.cyladex.prosoft.albenor.resources.albenor",
                                        typeof(be.cyladex.nbtbase.albenor.resources.albenor).Assembly);
                                    sp.SearchButton.Text = rm.GetString("INTERFACE_CONFIG");
                                }
                            }
                            else
                            {
                                sp = new ucAmpDevice(mOutput, sourceList,
                                    formAV_Soft, i, false);
                            }

                            // The row count is raised before each Add so every device control
                            // lands in its own row.
                            tlpZonesSources.RowCount = tlpZonesSources.RowCount+1;
                            this.tlpZonesSources.Controls.Add(sp);
                            sp.Dock = DockStyle.Fill;
                        }
                        else if (avType is SerialTypeSource)
                        {
                            ucSrcDevice sp = new ucSrcDevice(mOutput, formAV_Soft, i);
                            tlpZonesSources.RowCount = tlpZonesSources.RowCount + 1;
                            this.tlpZonesSources.Controls.Add(sp);
                            sp.Dock = DockStyle.Fill;
                        }
                        else
                        {
                            ucOtherDevice sp = new ucOtherDevice(mOutput, formAV_Soft, i);
                            tlpZonesSources.RowCount = tlpZonesSources.RowCount + 1;
                            this.tlpZonesSources.Controls.Add(sp);
                            sp.Dock = DockStyle.Fill;
                        }
                    }
                    catch (KeyNotFoundException)
                    {
                        // A brand or type missing from the serial library drops the device. Then i
                        // is stepped back so the device that slides into this index is not
                        // skipped. For example, with devices A, B and C where B is unknown: at i =
                        // 1, B is removed, i becomes 0, and the loop moves on to 1, which is now
                        // C.
                        mOutput.mDevices.RemoveAt(i);
                        i--;
                    }
                }
            }
            
            // Reached only when at least one device exists.
            formAV_Soft.UpdateSources();
            this.Refresh();
        }

        /// <summary>
        /// Handles the search button of a dedicated amplifier row. The row's mIndex picks the
        /// device, and the interface is the one selected in the main form's interface list. The six
        /// drivers with a setup dialog go to IpDeviceSetup. Any other driver goes to the UPnP
        /// search with isNewDevice false, so a cancelled search keeps the device.
        /// </summary>
        private void UPnPSearchBtnClicked(object sender, EventArgs e)
        {
            ucAmpDevice sp = (ucAmpDevice)sender;
            TTSerialDevice device = mOutput.mDevices[sp.mIndex];
            SerialTypeAV type = (SerialTypeAV)SerialLibrary.mSerialBrands[device.mBrand].mTypes[device.mType];
            InputInterface ii = formAV_Soft.DoipTableManager.DoipTable.InputInterfaces[((CmbObject)formAV_Soft.lsbAudInterfaces.SelectedItem).Index];
            if (type.mDriver == DedicatedDriver.DENON_HEOS || type.mDriver == DedicatedDriver.SONOS ||
                type.mDriver == DedicatedDriver.BOSE || type.mDriver == DedicatedDriver.NUVO_PX ||
                type.mDriver == DedicatedDriver.ARTSOUND || type.mDriver == DedicatedDriver.CYLADEX)
                this.IpDeviceSetup(ref ii, type.mDriver);
            else
                this.UpnPDiscoverySetup(ref ii, false, type.mDriver);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        public override void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucIP));
            this.lblID = new System.Windows.Forms.Label();
            this.btnAddDevice = new System.Windows.Forms.Button();
            this.tlpZonesSources = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblID
            // 
            resources.ApplyResources(this.lblID, "lblID");
            this.lblID.Name = "lblID";
            // 
            // btnAddDevice
            // 
            resources.ApplyResources(this.btnAddDevice, "btnAddDevice");
            this.btnAddDevice.Name = "btnAddDevice";
            this.btnAddDevice.UseVisualStyleBackColor = true;
            // 
            // tlpZonesSources
            // 
            resources.ApplyResources(this.tlpZonesSources, "tlpZonesSources");
            this.tlpZonesSources.Name = "tlpZonesSources";
            // 
            // pnlTop
            // 
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Controls.Add(this.lblID);
            this.pnlTop.Controls.Add(this.btnAddDevice);
            this.pnlTop.Name = "pnlTop";
            // 
            // ucIP
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.tlpZonesSources);
            this.Controls.Add(this.pnlTop);
            this.MinimumSize = new System.Drawing.Size(350, 0);
            this.Name = "ucIP";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
