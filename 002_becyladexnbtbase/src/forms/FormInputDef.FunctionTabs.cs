/*
 * Builds the function tab strip of the input definition form and holds small lookups the rest of
 * the form shares. FillTabsFunctions empties TBC_functions and then adds shared tab page
 * instances. For NINPUT and IINPUT inputs it picks them from the list of configurable functions
 * the input interface reports; for other inputs it picks them from the type code of CurrentSensor.
 * It then shows or hides pnlFunctions according to the resulting tab count. Device name, device
 * and next latch offsets are read from the current workspace's DOIP table, so a workspace must be
 * current before these helpers run.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
namespace be.cyladex.nbtbase.forms
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Resources;
    using System.Drawing;
   



    public partial class FormInputDef
    {       
        /// <summary>
        /// Returns Centrale unchanged; fnc plays no part in the result.
        /// </summary>
        int GetCentrale(int fnc, int Centrale)
        {
            return Centrale;
        }

        string GetDeviceName(TTFncSet fs)
        {            
            return WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetName(fs);
        }

        TTDevice GetDevice(TTFncSet fs)
        {
            return WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevice<TTDevice>(fs.GetSourceAdres(), false);
        }

        InputStartOffsets GetNextLatch(int kind, bool addMInterface)
        {            
            int[] ilatch;
            
            // With an interface, the caller's addMInterface choice and the interface's own central
            // unit go to GetNextILatch. Without one, addMInterface is forced to false and the
            // form's mCentrale number supplies the central unit.
            if (InputInterface != null)
            {
                ilatch = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetNextILatch(kind, addMInterface,
                        InputInterface, InputInterface.BusAddress.CentralUnit);
            }
            else
            {
                ilatch = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetNextILatch(kind, false, null, mCentrale.Nr);
            }

            // The raw int array from the table is wrapped as start offsets.
            return new InputStartOffsets(ilatch);
        }

        /// <summary>
        /// Add all tabs to the TBC_functions (change the number of tabs from the switch-case based on the switch case found in GetSelectionCount)
        /// </summary>
        void FillTabsFunctions()
        {
            // Clearing first lets the method run again without duplicating pages. The same TabPage
            // objects are added again below, and the order in which they are added is the tab
            // order.
            TBC_functions.Controls.Clear();

            if (mInputType == DefForm.NINPUT || mInputType == DefForm.IINPUT)
            {
                //Tweak for Ceiling Sensor
                pnlFunctions.MinimumSize = new System.Drawing.Size(511, 235);
                // InputInterface is dereferenced without a check, so this branch needs an
                // interface.
                List<ConfigurableInputFunctions> inputFunctions = InputInterface.ConfigurableFunctionsForInput(mInputNr, mInputType);
                
                // These three interface classes get a taller panel than the 235 set above.
                if (InputInterface is CEILING_SENSOR_Interface || InputInterface is RADIUS_Interface || InputInterface is AURUS_SENSE_Interface)
                {
                    pnlFunctions.MinimumSize = new System.Drawing.Size(511, 260);
                }

                if (inputFunctions.Contains(ConfigurableInputFunctions.Galaxy)) TBC_functions.TabPages.Add(tab_galaxy);

                if (inputFunctions.Contains(ConfigurableInputFunctions.AURUS_SENSE)) TBC_functions.TabPages.Add(tabAURUS_SENSE);
                if (inputFunctions.Contains(ConfigurableInputFunctions.BUTTON)) TBC_functions.TabPages.Add(tab_buttonFncs);
                // Ventilation brings two pages, in this order.
                if (inputFunctions.Contains(ConfigurableInputFunctions.VENTILATION))
                {
                    TBC_functions.TabPages.Add(tab_hvac);
                    TBC_functions.TabPages.Add(tabHVACModeAndSpeed);
                }
                if (inputFunctions.Contains(ConfigurableInputFunctions.HEATING)) TBC_functions.TabPages.Add(tab_heat);
                if (inputFunctions.Contains(ConfigurableInputFunctions.HUMIDITY)) TBC_functions.TabPages.Add(tab_humidity);
                if (inputFunctions.Contains(ConfigurableInputFunctions.COOLING)) TBC_functions.TabPages.Add(tab_cool);
                if (inputFunctions.Contains(ConfigurableInputFunctions.SETTINGS))
                {
                    TBC_functions.TabPages.Add(tab_settings);
                    // TDS-29 TDS Aanpassing unit
                    txbUnit.Enabled = true;
                }
                if (inputFunctions.Contains(ConfigurableInputFunctions.PULSE_COUNTERS)) TBC_functions.TabPages.Add(tab_pulse);
                



                // Runs before the tab count check below, so any page it adds keeps the panel
                // visible.
                ShowHidExtraFunctionsTab();
            }
            else
            {
                pnlFunctions.MinimumSize = new System.Drawing.Size(511, 182);


                // With no current sensor nothing is added and the panel ends up hidden. The case
                // numbers are type codes from GetSensType, and cases that share a body get the
                // same pages.
                if (CurrentSensor != null)
                    switch (CurrentSensor.GetSensType())
                {
                    // These types get no pages, so the panel is hidden.
                    case 40:
                    case 41:
                    case 42:
                    case 43:
                    case 44:
                    case 106:
                            break;
                    case 1:
                    case 12:
                    case 105:
                            TBC_functions.TabPages.Add(tab_heat);
                            TBC_functions.TabPages.Add(tab_cool);
                            break;
                    case 6:
                    case 101:
                    case 104:
                            TBC_functions.TabPages.Add(tab_hvac);
                            TBC_functions.TabPages.Add(tabHVACModeAndSpeed);
                            break;
                    case 11:
                            TBC_functions.TabPages.Add(tab_settings);
                            TBC_functions.TabPages.Add(tab_humidity);
                            //DIW5.1                           
                            ShowDetailedSettings(false);
                            // An empty or null unit is written back to the sensor as well, so the
                            // sensor and the text box agree.
                            if (String.IsNullOrEmpty(CurrentSensor.mUnit))
                            {
                                txbUnit.Text = "L";
                                CurrentSensor.mUnit = "L";
                            }
                            else
                            {
                                txbUnit.Text = CurrentSensor.mUnit.Trim();
                            }                            
                            // Unlike types 7 and 102 below, the unit cannot be edited for this
                            // type.
                            txbUnit.Enabled = false;
                            break;
                    case 7:
                    case 102:
                            TBC_functions.TabPages.Add(tab_settings);
                            TBC_functions.TabPages.Add(tab_humidity);
                            //DIW5.1                           
                            ShowDetailedSettings(true);                            
                            txbUnit.Text = CurrentSensor.mUnit.Trim();
                            txbUnit.Enabled = true;
                            break;
                    case 107: //DIW5.1
                            TBC_functions.TabPages.Add(tab_humidity);
                            break;
                    // The brightness combo is filled first; the three setters after it apply the
                    // sensor's values to the page.
                    case 50:
                            TBC_functions.TabPages.Add(tab_airquality);
                            FillAirQualityBrightnessCombo();
                            SetAirQualityBrightness(CurrentSensor);
                            SetAirQualityBlinking(CurrentSensor);
                            SetAirQualityBuzzer(CurrentSensor);
                            break;
                    // For the two IR response interface kinds these types get no pages and the
                    // panel is hidden. InputInterface must be non-null to reach the kind check.
                    case 8:
                    case 9:
                    case 21:
                    case 23:
                    case 24:
                    case 25:
                    case 26:
                    case 27:
                    case 28:
                    case 29:
                        // 0x35 SWITCH_IR_RESPONSE 0x35 SWITCH_IR_RESPONSE and 0x36 LUNOS_IR_RESPONSE 0x36 LUNOS_IR_RESPONSE omdat de pulse counters nog niet ondersteund worden!!
                            if ((InputInterface.Kind == constants.Interfaces.SWITCH_IR_RESPONSE ) || 
                                (InputInterface.Kind == constants.Interfaces.LUNOS_IR_RESPONSE))
                            { }
                            else
                            {
                                TBC_functions.TabPages.Add(tab_pulse);
                                TBC_functions.TabPages.Add(tab_humidity);
                            }
                            break;
                        // Any type not listed above gets the humidity page only.
                        default:
                            TBC_functions.TabPages.Add(tab_humidity);
                            break;
                }
            }
            // Selecting index 0 puts the first added page in front each time the tabs are rebuilt.
            if (TBC_functions.TabCount == 0)
            {
                pnlFunctions.Visible = false;
            }
            else
            {
                TBC_functions.SelectedIndex = 0;
                pnlFunctions.Visible = true;
            }
        }

        /// <summary>
        /// Shows or hides the decimals control and the resolution, minimum and maximum preview
        /// labels as one group. Cases 11, 7 and 102 above choose the state.
        /// </summary>
        void ShowDetailedSettings(bool visible)
        {
            lblDecimals.Visible = visible;
            udDecimals.Visible = visible;
            lblResolution1.Visible = visible;
            lblResolution.Visible = visible;
            lblMinPreview1.Visible = visible;
            lblMinPreview.Visible = visible;
            lblMaxPreview1.Visible = visible;
            lblMaxPreview.Visible = visible;
        }

        // TDS-31 add MODBUS sensors
        bool checkChargingPointNameUniqueness(InputInterface selected)
        {
            // Only ModBus interfaces are checked. Another ModBus interface in the DOIP table with
            // an equal name but a different Address makes this show a message and return false.
            // The selected interface is excluded by its own address; for example, two interfaces
            // with the same name at addresses 5 and 6 clash.
            if (selected is ModBusInterface &&
                WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values.OfType<ModBusInterface>()
                .Where(x => x.Name.Equals(selected.Name) && x.Address != selected.Address).ToList().Count > 0)
            {
                MessageBox.Show(this.RsmInt.GetString("msbText20"), "CYLADEX " + this.RsmPro.GetString("Domotic_System"));
                return false;
            }

            return true;
        }
    }
}
