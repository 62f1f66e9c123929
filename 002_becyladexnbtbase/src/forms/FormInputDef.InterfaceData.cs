/*
 * Builds and displays the input-interface settings in the FormInputDef dialog, and checks whether
 * a chosen bus address is usable. GetOrCreateHVACDeviceAndCreateInterface lets the user pick an IR
 * device, sets mType from that device's function type, and asks the DoipTableManager to create the
 * interface. FillInterfaceData copies the current InputInterface into the form controls and
 * finishes with deserializeCPInterface, so the Modbus labels are set last. CheckAdres accepts an
 * occupied address when it is the original address (IsOwnAddress, via OldKey) or lies inside the
 * range the edited interface already covers (AddressFromInterface). OnCurrentSensorChanged picks
 * one of two control layouts from the interface kind.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using be.cyladex.connection;
using be.cyladex.connection.Interfaces;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.albenor;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.nbtfile.interfaces;
using Renci.SshNet;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtbase.forms
{
    // ReSharper disable InconsistentNaming
    // ReSharper disable UnusedMember.Local
    // ReSharper disable RedundantTypeArgumentsOfMethod
    // ReSharper disable ClassNeverInstantiated.Local
  
    public partial class FormInputDef
    {
        #region Create And Fill Interface

        /// <summary>
        /// The dialog writes the chosen device into serialOutput. The function type stored for that
        /// device's brand and type then sets the mType field: AV gives Tk4_ProsoftIR, HVAC gives
        /// Tk4_AC_IR, and any other type cancels. A cancelled dialog and an unsupported type both
        /// throw CancelInterfaceCreationException, so the caller has to catch it to abort creation.
        /// </summary>
        private InputInterface GetOrCreateHVACDeviceAndCreateInterface(int InterfType)
        {
            var serialFunctionType = SerialFunctionType.HVAC;
            // After the dialog closes, the selected device is read back from this object as
            // mDevices[0].
            var serialOutput = new Flasher(1, SerialOutputType.IR);

            // Maps each central unit number to its TdsCentralUnitService for the dialog. Two
            // services with the same unit number would make ToDictionary throw.
            var dictCentraleConnection = WorkspaceContext
                                                     .ProsoftWorkspaceContext.Current
                                                     .GetCentralConnectionServices()
                                                     .ToDictionary(x => x.CentralUnit.Nr,
                                                                   x => x.TdsCentralUnitService);
            
            var frm = new FrmSelectDevice(serialOutput, 1, serialFunctionType, dictCentraleConnection, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager);
            // Whenever the dialog raises SaveIRDBNeeded, the IR database is saved through a new
            // SerialLibrary instance.
            frm.SaveIRDBNeeded += (o, i) => 
            {
                var serialLibrary = new SerialLibrary();
                serialLibrary.SaveIRDB("", false);
            };
            // Only Cancel aborts here. Every other dialog result goes on to read the selected
            // device.
            if (frm.ShowDialog() == DialogResult.Cancel)
            {
                throw new CancelInterfaceCreationException();
            }
            // The type's own SerialFunctionType decides the interface kind, not the HVAC filter
            // that was passed to the dialog.
            var serialType = SerialLibrary.mSerialBrands[serialOutput.mDevices[0].mBrand].mTypes[serialOutput.mDevices[0].mType];
            if (serialType.SerialFunctionType == SerialFunctionType.AV)
            {
                mType = (int)Interfaces.Tk4_ProsoftIR;
            }
            else if (serialType.SerialFunctionType == SerialFunctionType.HVAC)
            {
                mType = (int)Interfaces.Tk4_AC_IR;
            }            
            else
            {
                throw new CancelInterfaceCreationException();
            }
            // The interface is created on the central unit held in mCentrale, with the kind just
            // stored in mType.
            var interfaceToReturn = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateInputInterface(mType, mCentrale);
            // Only an HVAC cookie stores the chosen device. An AV interface gets no device
            // attached here.
            if(interfaceToReturn is IR_Cookie_HVAC)
            {
                ((IR_Cookie_HVAC)interfaceToReturn).SetHVAC(serialOutput.mDevices[0]);
            }
            return interfaceToReturn;
        }

        /// <summary>
        /// Loads every control from InputInterface. The central unit combo is filled and then
        /// locked, so the central can't be changed. The bus combo lists only the autobus numbers
        /// still available on that central. When a stored value matches no combo item, that combo
        /// keeps its previous selection.
        /// </summary>
        private void FillInterfaceData()
        {
            txbName.Text = InputInterface.Name;
            // Centrales is read by position through Keys[i] and Values[i], so the combo items
            // follow the table's order.
            for (var i = 0; i < WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Count; i++)
            {
                cmbCentrale.Items.Add(
                    new CmbObject(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Keys[i],
                                  WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Values[i].ToLongString()));
            }
            for (var i = 0; i < cmbCentrale.Items.Count; i++)
            {
                if (((CmbObject)cmbCentrale.Items[i]).Index == InputInterface.BusAddress.CentralUnit)
                {
                    cmbCentrale.SelectedIndex = i;
                    break;
                }
            }
            // The white background keeps the locked combo looking like a normal field.
            cmbCentrale.Enabled = false;
            cmbCentrale.BackColor = Color.White;
            // Indexing Centrales with the interface's unit number assumes that central exists in
            // the table.
            var availableBuses = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales[InputInterface.BusAddress.CentralUnit].GetAvailableAutobusNumbers();
            foreach (var availableBus in availableBuses)
            {
                cmbBusNr.Items.Add(
                    new CmbObject(availableBus, "AUTOBUS " + availableBus));
            }
            
            for (var i = 0; i < cmbBusNr.Items.Count; i++)
            {
                if (InputInterface.BusAddress.Autobus == ((CmbObject)cmbBusNr.Items[i]).Index)
                {
                    cmbBusNr.SelectedIndex = i;
                    break;
                }
            }
            txbAdress.Text = InputInterface.BusAddress.AutobusAddress.ToString() ?? "";
            txbIpAdres.Text = InputInterface.BusAddress.IpAddress;
            txbPortNr.Text = InputInterface.BusAddress.IpPort.ToString() ?? "";
            // The Modbus slave id is shown only for ModBusInterface instances. For other kinds the
            // box keeps its text.
            if (InputInterface is ModBusInterface mbi)
            {
                txbModbusId.Text = mbi.SlaveId.ToString();
            }

  
            // Each zone combo gets a "None" item with key 0 plus the named devices of that
            // function. The stored zone is selected, or None when it is absent.
            FillCmbIRZones(cmbAudioZone, DoipTableEx.CreateGenericTTDeviceList((WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTAudioZone>(Functions.AudioZone, false))), InputInterface.mAudiozone);
            FillCmbIRZones(cmbSensorZone, DoipTableEx.CreateGenericTTDeviceList((WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTSensor>(Functions.Sensor, false))), InputInterface.mSensorzone);
            FillCmbIRZones(cmbRgbZone, DoipTableEx.CreateGenericTTDeviceList(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTRGBDimmerBase>(Functions.RgbDimmer, false)), InputInterface.mRgbZone);

            // With IR off, the remote-control and beep boxes are disabled and beep is shown
            // unchecked whatever the stored flag says. The stored beep flag is loaded only when IR
            // is on.
            chbIREnable.Checked = InputInterface.GetIREnable();
            if (!InputInterface.GetIREnable())
            {
                inputDescription.chbRemoteControl.Enabled = false;
                chbBeepOnIR.Enabled = false;
                chbBeepOnIR.Checked = false;
            }
            else
            {
                chbBeepOnIR.Checked = InputInterface.GetBeepOnIR();
            }
            for (var i = 0; i < cmbLedsOn.Items.Count; i++)
            {
                if (((CmbObject)cmbLedsOn.Items[i]).Index == InputInterface.getLedsOn())
                {
                    cmbLedsOn.SelectedIndex = i;
                    break;
                }
            }
            for (var i = 0; i < cmbLedsNight.Items.Count; i++)
            {
                if (((CmbObject)cmbLedsNight.Items[i]).Index == InputInterface.getLedsNight())
                {
                    cmbLedsNight.SelectedIndex = i;
                    break;
                }
            }
            // The TFT brightness combo is set from the same stored value as the LEDs-on combo.
            cmbTftBrightness.SelectedKey = InputInterface.getLedsOn();
            // For Radius interfaces the LED combo reads getLedsNight. FirstOrDefault yields null
            // when no item matches, which clears that combo's selection.
            if (InputInterface is RADIUS_Interface radiusInterface)
            {
                cmbRadiusLed.SelectedItem = cmbRadiusLed.Items
                                                        .OfType<CmbObject>()
                                                        .FirstOrDefault(x => x.Index == radiusInterface.getLedsNight());
                cmbRadiusImmunity.SelectedItem = cmbRadiusImmunity.Items
                                                        .OfType<CmbObject>()
                                                        .FirstOrDefault(x => x.Index == radiusInterface.Immunity);
                cmbRadiusSensitivity.SelectedItem = cmbRadiusSensitivity.Items
                                                        .OfType<CmbObject>()
                                                        .FirstOrDefault(x => x.Index == radiusInterface.Sensitivity);
            }

            chbAuditiveFeedback.Checked = InputInterface.GetAuditiveFeedback();
            if (InputInterface is AURUS_SENSE_Interface)
            {
                chbMotionDetectorFeedBackOnIRLed.Checked = ((AURUS_SENSE_Interface)InputInterface).MotionDetectorFeedbackOnIRLed;
            }
            else if(InputInterface is CardInputInterface)
            {
                chbPorta.Checked = ((CardInputInterface)InputInterface).PortaEnabled;
            }
            SelectDisplayOffTimeout();
            chbOledLedsOff.Checked = InputInterface.mFeedBackLedsOFF;
            // Sets PowerPhases Inputinterface
            if (InputInterface is DigitalInputInterface digitalInputInterface)
            {
                cmbPowerPhases.SelectedKey =(int) digitalInputInterface.PowerPhase;
            }
            // The ID code joins TeltoNummer elements from index 5 down to 0, with no separator.
            // For example, elements 1,2,3,4,5,6 at indexes 0 to 5 give "654321". Each element adds
            // its full decimal text, so an element of 10 or more makes the code longer.
            txbIDCode.Text = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.TeltoNummer[5].ToString() +
                             WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.TeltoNummer[4].ToString() +
                             WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.TeltoNummer[3].ToString() +
                             WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.TeltoNummer[2].ToString() +
                             WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.TeltoNummer[1].ToString() +
                             WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.TeltoNummer[0].ToString();
            SetMitsubishiSpeedTable();
            FillModes();
            cmbModbusSlave.SelectedKey = InputInterface.Option;
            deserializeCPInterface();
        }

        /// <summary>
        /// Only Modbus interfaces are handled. The type label shows brand and serial type. The
        /// group title and connector label depend on the Modbus type: inverters change only the
        /// title, and any other Modbus type leaves both texts as they were.
        /// </summary>
        private void deserializeCPInterface()
        {
            if (InputInterface is ModBusInterface modBusInterface)
            {
                lblCPTypeValue.Text = modBusInterface.BrandType + " " + modBusInterface.SerialType;
                if (modBusInterface.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.Sungrow_Inverter ||
                    modBusInterface.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.SMA_Inverter)
                {
                    grbCPDefinition.Text = RsmInputDefForm.GetString("InverterDefinition");
                }
                else if (modBusInterface.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.Ventilation)
                {
                    grbCPDefinition.Text = RsmInputDefForm.GetString("VentilationDefinition");
                    lblCPConnector.Text = RsmInputDefForm.GetString("VentilationName");
                }
                else if (modBusInterface.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.ChargingPoint)
                {
                    grbCPDefinition.Text = RsmInputDefForm.GetString("CpDefinition");
                    lblCPConnector.Text = RsmInputDefForm.GetString("ChargingPointName");
                }
            }

        }

        /// <summary>
        /// The combo holds a single item, built from mType and the interface's own TDS name, and
        /// stays disabled.
        /// </summary>
        private void FillCmbInterfaces()
        {
            cmbInterfaces.Items.Clear();
            var txt = InputInterface.GetInterfaceTDSName();
            cmbInterfaces.Items.Add(new CmbObject(mType, txt));
            SelectInterface(mType);
            cmbInterfaces.Enabled = false;
        }

        /// <summary>
        /// For an existing interface (mNewII false), the index argument is replaced by the stored
        /// kind of the table entry at mKey. If no item carries that index, item 0 is selected. A
        /// list with one item also disables the combo.
        /// </summary>
        private void SelectInterface(int index)
        {
            if (mNewII == false)
            {
                index = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces[mKey].GetKind();
            }
            for (var i = 0; i < cmbInterfaces.Items.Count; i++)
            {
                if (((CmbObject)cmbInterfaces.Items[i]).Index == index)
                {
                    cmbInterfaces.SelectedIndex = i;
                    break;
                }
            }
            if (cmbInterfaces.SelectedIndex == -1)
            {
                cmbInterfaces.SelectedIndex = 0;
            }
            if (cmbInterfaces.Items.Count == 1)
            {
                cmbInterfaces.Enabled = false;
            }
        }

        /// <summary>
        /// Item 0 is always "None" with key 0. Devices with an empty name are left out, so a stored
        /// zone that points at an unnamed device falls back to None. For example, with keys 3
        /// ("Kitchen") and 5 (""), a stored zone of 5 selects None.
        /// </summary>
        private void FillCmbIRZones<T>(ComboBox cmbIRzone, TTDeviceList<int, T> list, int IRzone) where T : TTScreenDevice
        {
            cmbIRzone.Items.Clear();
            cmbIRzone.Items.Add(new CmbObject(0, RsmInt.GetString("None")));
            for (var i = 0; i < list.Count; i++)
            {
                if (!list.Values[i].Name.Equals(""))
                {
                    cmbIRzone.Items.Add(new CmbObject(list.Keys[i], list.Values[i].Name));
                }
            }
            for (var i = 0; i < cmbIRzone.Items.Count; i++)
            {
                if (IRzone == ((CmbObject)cmbIRzone.Items[i]).Index)
                {
                    cmbIRzone.SelectedIndex = i;
                    return;
                }
            }
            cmbIRzone.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns 0 for the touch kinds, 2 for the input-module kinds and 1 for all others. With
        /// Old set, the kind is taken from mType; otherwise it comes from InputInterface.Kind.
        /// </summary>
        private int GetICount(bool Old)
        {
            if (Old)
            {
                switch (mType)
                {
                    case (int)Interfaces.Touch:
                    case (int)Interfaces.Tk4_RDM_Up_F2F_LCD:
                    case (int)Interfaces.VirtualTouch:
                        return 0;
                    case (int)Interfaces.InputModule:
                    case (int)Interfaces.InputModule_2F:
                    case (int)Interfaces.Tk4_RDM_UpDown_F2F_LCD:
                        return 2;
                    default:
                        return 1;
                }
            }
            var kind = this.InputInterface.Kind;

            switch (kind)
            {
                case Interfaces.Touch:
                case Interfaces.Tk4_RDM_Up_F2F_LCD:
                case Interfaces.VirtualTouch:
                    return 0;
                case Interfaces.InputModule:
                case Interfaces.InputModule_2F:
                case Interfaces.Tk4_RDM_UpDown_F2F_LCD:
                    return 2;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Returns false for null, and also for an address the interface reports as invalid, which
        /// shows a message first. An address passes when the table reports its hash as free, when
        /// it is the original address, or when it is inside this interface's own range. Kinds that
        /// take two addresses also need the next address. For example, with the interface at bus 2
        /// address 10, checking 10 while 11 is taken still succeeds, because 11 equals 10+1.
        /// Checking 20 while 21 is taken fails.
        /// </summary>
        private bool CheckAdres(BusAdres ba, bool CountThis)
        {
            if (ba == null)
            {
                return false;
            }
            // The table identifies interface slots by the address's hash code, so InterfaceFree
            // and NextInterfaceFree both receive the hash rather than the address.
            int hashCode = ba.GetHashCode();
            if (!InputInterface.IsValidAddress(ba))
            {
                TTMessageBox.Show("This type of interface can not work on this address");
                return false;
            }
            if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InterfaceFree(hashCode, CountThis) || IsOwnAddress(ba) || AddressFromInterface(ba))
            {
                switch (InputInterface.Kind)
                {
                    case Interfaces.InputModule:
                    case Interfaces.InputModule_2F:
                    case Interfaces.Tk4_RDM_UpDown_F2F_LCD:
                        // The next-address check is skipped when ba is the interface's original
                        // address.
                        if (!WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NextInterfaceFree(hashCode, CountThis) && !IsOwnAddress(ba))
                        {
                            return AddressFromInterface(new BusAdres(ba.CentralUnit, ba.Autobus, ba.AutobusAddress + 1));

                        }
                        break;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares against the address stored in the table under OldKey, not the edited one.
        /// Returns false when OldKey isn't in the table.
        /// </summary>
        private bool IsOwnAddress(BusAdres ba)
        {
            BusAdres busAdres = GetOriginalBusAddress();
            if (busAdres == null)
            {
                return false;
            }

            return busAdres.Equals(ba);
        }

        private BusAdres GetOriginalBusAddress()
        {
            if (!WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.TryGetValue(OldKey, out var inputInterface))
            {
                return null;
            }
            return inputInterface.BusAddress;
        }

        /// <summary>
        /// Tells whether ba falls inside the span covered by the interface's current, edited
        /// address. Input-module kinds cover their address and the next one, and the 2F kinds cover
        /// their address and the previous one. For example, at address 10 an InputModule accepts 10
        /// and 11, and an RDM2F accepts 9 and 10. Every other kind returns false.
        /// </summary>
        private bool AddressFromInterface(BusAdres ba)
        {
            var busAdres = InputInterface.BusAddress;
            switch (InputInterface.Kind)
            {
                case Interfaces.InputModule:
                case Interfaces.InputModule_2F:
                case Interfaces.Tk4_RDM_UpDown_F2F_LCD:
                    if (ba.CentralUnit == busAdres.CentralUnit && ba.Autobus == busAdres.Autobus && (ba.AutobusAddress == busAdres.AutobusAddress + 1 || ba.AutobusAddress == busAdres.AutobusAddress))
                    {
                        return true;
                    }
                    break;

                case Interfaces.RDM2F:
                case Interfaces.RDMCOOKIE2F:
                case Interfaces.CENSOR2F:
                    if (ba.CentralUnit == busAdres.CentralUnit && ba.Autobus == busAdres.Autobus && (ba.AutobusAddress == busAdres.AutobusAddress - 1 || ba.AutobusAddress == busAdres.AutobusAddress))
                    {
                        return true;
                    }
                    break;
                default:
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Runs the Opus or Pentus setup for those interface types. Then any interface that
        /// implements IDummyOpusInterface&lt;ISipCredentials&gt; pushes its SIP credentials into
        /// the settings control. An interface can match both steps.
        /// </summary>
        private void OnInputInterfaceChange()
        {
            if (InputInterface == null)
            {
                 return;
            }

            if (InputInterface is OpusInterface<OpusTable.OpusTable>)
            {
                InitializeOpusInterfaceConfiguration();
            }
            else if (InputInterface is PentusInterface)
            {
                InitializePentusInterfaceConfiguration();
            }
            
            var dummyOpusInterfaceInfo = InputInterface as IDummyOpusInterface<ISipCredentials>;
            if (dummyOpusInterfaceInfo != null)
            {
                var sipCredentials = dummyOpusInterfaceInfo.GetTable().GetSipCredentials();
                opusSipSettingsControl.setOpusSipSettings(sipCredentials.ToOpusSipSettings());
            }
        }

        /// <summary>
        /// TCNet interfaces, and Modbus interfaces that aren't charging points, use the
        /// checked-list layout. All other interfaces use the sensor-detail layout, with
        /// compensation shown only for Cyladex temperature sensors and sensor type 12.
        /// </summary>
        private void OnCurrentSensorChanged()
        {
            // Because of short-circuiting, the cast to ModBusInterface runs only when Kind is
            // Tk4_ModBus_Interface.
            if (InputInterface.Kind == Interfaces.TCNet_Interface || (InputInterface.Kind == Interfaces.Tk4_ModBus_Interface && ((ModBusInterface)InputInterface).TypeOfModbusInterface != ModBusInterface.ModBusInterfaceType.ChargingPoint))
            {
                if (CurrentSensor == null)
                {
                    _checkedListP1.Visible = false;
                    txbSensorName.Text = "";
                    txbSensorName.Enabled = false;
                }
                else
                {
                    _checkedListP1.Visible = true;
                    if (string.IsNullOrEmpty(CurrentSensor.PostFix))
                    {
                        txbSensorName.Text = CurrentSensor.Name;
                    }
                    else
                    {
                        // Replace removes every occurrence of the postfix, and TrimEnd drops the
                        // trailing space. For example, "Meter 1 kWh" with postfix "kWh" shows as
                        // "Meter 1".
                        txbSensorName.Text = CurrentSensor.Name.Replace(CurrentSensor.PostFix, "").TrimEnd();
                    }
                    txbSensorName.Enabled = true;
                }
                // TCNet interfaces stop after the name box, as does any case without a sensor.
                // Only Modbus sensors rebuild the type combo and the list.
                if (InputInterface.Kind == Interfaces.TCNet_Interface || CurrentSensor == null)
                {
                    return;
                }
                cmbSensorType.Items.Clear();
                _checkedListP1.Items.Clear();
                // ConsumerCategory 1 lists injection entries, and every other category lists
                // consumption entries. Both use sensor type key 9.
                if (CurrentSensor.ConsumerCategory == 1)
                {
                    cmbSensorType.AddItem(new CmbObject(9, "Injection"));
                    // The real-time entry sits at MasterIndexOnInterface and is shown
                    // Indeterminate. The total entry at the next index is checked only when that
                    // sensor exists and has at least one room.
                    _checkedListP1.Items.Add(
                        new ResourceCmbObjectT<be.cyladex.nbtbase.Classes.ResourceKeyWrapper>(
                            CurrentSensor.MasterIndexOnInterface, "Injection RT",
                            new be.cyladex.nbtbase.Classes.ResourceKeyWrapper("be.cyladex.resources.Resources.InputDefForm", "InjectionRealTimeShort.Text"),
                            WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService), CheckState.Indeterminate);
                    _checkedListP1.Items.Add(
                        new ResourceCmbObjectT<be.cyladex.nbtbase.Classes.ResourceKeyWrapper>(
                            CurrentSensor.MasterIndexOnInterface + 1, "Injection Total",
                            new be.cyladex.nbtbase.Classes.ResourceKeyWrapper("be.cyladex.resources.Resources.InputDefForm", "InjectionTotal.Text"),
                            WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService),
                            InputInterface.Sensors.ContainsKey(CurrentSensor.MasterIndexOnInterface + 1) &&
                            InputInterface.Sensors[CurrentSensor.MasterIndexOnInterface + 1].Room.Any());
                }
                else
                {
                    cmbSensorType.AddItem(new CmbObject(9, "Consumption"));
                    _checkedListP1.Items.Add(
                        new ResourceCmbObjectT<be.cyladex.nbtbase.Classes.ResourceKeyWrapper>(
                            CurrentSensor.MasterIndexOnInterface, "Consumption RT",
                            new be.cyladex.nbtbase.Classes.ResourceKeyWrapper("be.cyladex.resources.Resources.InputDefForm", "ConsumptionRealTimeShort.Text"),
                            WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService), CheckState.Indeterminate);
                    _checkedListP1.Items.Add(
                        new ResourceCmbObjectT<be.cyladex.nbtbase.Classes.ResourceKeyWrapper>(
                            CurrentSensor.MasterIndexOnInterface + 1, "Consumption Total",
                            new be.cyladex.nbtbase.Classes.ResourceKeyWrapper("be.cyladex.resources.Resources.InputDefForm", "ConsumptionTotal.Text"),
                            WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService),
                            InputInterface.Sensors.ContainsKey(CurrentSensor.MasterIndexOnInterface + 1) &&
                            InputInterface.Sensors[CurrentSensor.MasterIndexOnInterface + 1].Room.Any());
                }
                cmbSensorType.SelectedIndex = 0;
                // The list is added to the panel only once, then brought to the front over the
                // other property controls.
                if (!pnlInputProperties.Controls.Contains(_checkedListP1))
                    pnlInputProperties.Controls.Add(_checkedListP1);
                _checkedListP1.BringToFront();
            }
            else
            {
                ToonDataSensor();
                SetCoolHeatMode(CurrentSensor);
                SetUserControlPresetType();
                FillTabsFunctions();
                lblCompensation.Visible = false;
                udCompensation.Visible = false;
                udCompensation.Enabled = false;
                if (CurrentSensor != null)
                {
                    // The early return skips the external-sensor visibility step for compensated
                    // sensors.
                    if (CurrentSensor.IsCyladexTemperatureSensor() || CurrentSensor.GetSensType() == 12)
                    {
                        udCompensation.Visible = true;
                        udCompensation.Enabled = true;
                        SetCompensation();
                        return;
                    }
                }
                if (CurrentSensor != null)
                {
                    if (CurrentSensor.GetSensType() == 101 || CurrentSensor.GetSensType() == 104)
                    {
                        // Inside this branch the first argument is false, because the type is 101
                        // or 104. The second and third arguments tell which of the two it is, and
                        // the fourth is true.
                        SetExternalSensVisibility(CurrentSensor.GetSensType() == 6, CurrentSensor.GetSensType() == 104, CurrentSensor.GetSensType() == 101, CurrentSensor.GetSensType() == 104 || CurrentSensor.GetSensType() == 101);
                    }
                }
            }
        }
        #endregion Create And Fill Interface
    }
}
