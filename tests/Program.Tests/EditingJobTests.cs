using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.Extensions;
using Xunit;

namespace Program.Tests
{
    // The editing jobs of the Extra and Edit menus and the voice assistance, driven from the main
    // window as a user drives them.
    public class EditingJobTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        // While a modal dialog runs, answers the newest open form of the given type (message boxes
        // are closed).
        private static Timer Answer(string formType, Action<Form> answer)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                {
                    if (f.GetType().Name == formType) { timer.Stop(); answer(f); return; }
                    if (f.GetType().Name.Contains("MessageBox")) { f.Close(); return; }
                }
            };
            timer.Start();
            return timer;
        }

        // Picks the module kind in the kind dialog (FormSelectInterface) and answers its OK.
        private static void PickKind(Form select, int kind)
        {
            var tree = Field<TreeView>(select, "trvTypes");
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => (int)n.Tag == kind);
            select.DialogResult = DialogResult.OK;
        }

        // Runs a list's New: the kind dialog gets the kind, then the editor is answered.
        private static void NewModule(FormList list, int kind, string editorType, Action<Form> edit)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var top = Application.OpenForms.Cast<Form>().Last();
                if (top is FormSelectInterface) PickKind(top, kind);
                else if (top.GetType().Name == editorType) { timer.Stop(); edit(top); }
            };
            timer.Start();
            Click(list, "btnNew_Click");
            timer.Dispose();
        }

        // Shows the list's sub-list with the given code and returns the rows' first two cells.
        private static string[] ListRows(FormList list, int code)
        {
            var combo = Field<ComboBox>(list, "cmbList");
            combo.SelectedItem = combo.Items.Cast<object>().First(x => x is CmbObject c && c.Index == code);
            return Field<DataGridView>(list, "dtgList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value).ToArray();
        }

        // File > Save to a new file, then the file opened again as the start opens one.
        internal static void SaveAndReopen(FormMain main)
        {
            var file = Path.Combine(Path.GetTempPath(), "editing-" + Guid.NewGuid().ToString("N") + ".nbt5");
            Pump((Task)typeof(FormMain).GetMethod("SaveNBT", Any).Invoke(main, new object[] { file }));
            main.NewNBT(SystemType.DOMUS, "Other");
            // The workspace's reader opens one file a minute; the tests share it, so its clock is
            // set back before and after this open.
            var reader = Field<object>(ProsoftWorkspaceContext.Current, "_fileReader");
            reader.GetType().GetField("timestamp", Any).SetValue(reader, DateTime.MinValue);
            Pump(main.OpenFile(file, true));
            reader.GetType().GetField("timestamp", Any).SetValue(reader, DateTime.MinValue);
            File.Delete(file);
        }

        private static void Pump(Task task)
        {
            for (int i = 0; i < 400 && !task.IsCompleted; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(25); }
            Assert.True(task.IsCompleted);
        }

        // Edit > Inputs & others > New: a digital input module (TDS12117) gets the bus the editor
        // offers, takes an address typed in, and its sixteen inputs are listed from input 1.
        [Fact]
        public void ANewInputModuleHasItsBusAndItsInputsAreListed()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                object bus = null;
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    NewModule(list, 63, "FormInputDef", f =>
                    {
                        bus = Field<ComboBox>(f, "cmbBusNr").SelectedItem;
                        Field<TextBox>(f, "txbAdress").Text = "7";
                        Click(f, "txbAdress_Leave");
                        Click(f, "btnOK_Click");
                    });
                    var inputs = ListRows(list, 214);
                    Assert.Equal("AUTOBUS 1", bus?.ToString());
                    Assert.Equal(7, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values.Single().BusAddress.AutobusAddress);
                    Assert.Equal(16, inputs.Length);
                    Assert.Contains("INP 1|", inputs.OrderBy(x => x.Length).First());
                }
            });
        }

        // Edit > Inputs & others > New TDS12142 (reader), TDS12117 (push buttons), TDS12150
        // (sensor), TDS12020 and TDS12401 (touch panels): the editor names the module's type and
        // shows none of the fields that only other modules show (number of addresses, RGB zone,
        // Modbus, HVAC, CP); the touch panel's Advanced tab names its LEDs' brightness "Leds On".
        [Fact]
        public void AnInputModuleShowsNoFieldsOfOtherModules()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var shown = new System.Collections.Generic.List<string>();
                string leds = null;
                var others = new[] { "cmbAantalAdr", "cmbRgbZone", "txbModbusId", "txbHvacType", "lblModbusSlaveType", "lblCPType", "btnEditHVACDevice" };
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    foreach (var kind in new[] { 35, 63, 67, 50, 71 })
                        NewModule(list, kind, "FormInputDef", f =>
                        {
                            var type = Field<ComboBox>(f, "cmbInterfaces").Text.Split(':')[0];
                            shown.Add(string.Join(" ", new[] { type }.Concat(others.Where(n => Field<Control>(f, n).Visible))));
                            if (type == "TDS12020")
                                leds = Field<Label>(f, "LblLedsOn").Text;
                            Click(f, "btnCancel_Click");
                        });
                }
                Assert.Equal(new[] { "TDS12142", "TDS12117", "TDS12150", "TDS12020", "TDS12401" }, shown);
                Assert.Equal("Leds On", leds);
            });
        }

        // Edit > Inputs & others > New TDS12117: input 1 shows the button's function tab, its short
        // press is given a relay and an action, and after save and reopen its editor shows them again.
        [Fact]
        public void AKeyInputIsGivenAFunctionThatIsKeptThroughSaveAndReopen()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var relays = manager.CreateOutputInterface(159, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                relays.mRelays.Values[0].Name = "Lamp";
                manager.AddOutputInterface(relays);
                string tabs = null, shown = null;
                Func<Form, be.cyladex.nbtbase.usercontrols.FncSelector> shortPress = f => Field<be.cyladex.nbtbase.userControls.DualFncSelector>(f, "dualFncSelectorButton").fncSelector1;
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    NewModule(list, 63, "FormInputDef", f =>
                    {
                        tabs = string.Join(",", Field<TabControl>(f, "TBC_functions").TabPages.Cast<TabPage>().Select(t => t.Name));
                        var selector = shortPress(f);
                        ((be.cyladex.nbtbase.usercontrols.TTComboBox)Field<ComboBox>(selector, "cmbFunction")).SelectKey((int)Functions.REL);
                        var loads = Field<ComboBox>(selector, "cmbLoad");
                        loads.SelectedIndex = loads.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Contains("Lamp"));
                        var action = Field<ComboBox>(selector, "cmbAction");
                        action.SelectedIndex = action.Items.Cast<object>().ToList().FindIndex(x => x.ToString() == "Dim Set Level");
                        Click(f, "btnOK_Click");
                    });
                }
                Assert.Contains("tab_buttonFncs", tabs);
                SaveAndReopen(main);
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    var inputs = ListRows(list, 214);
                    var rows = Field<DataGridView>(list, "dtgList");
                    rows.CurrentCell = rows.Rows[Array.FindIndex(inputs, x => x.Contains("INP 1|"))].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    using (Answer("FormInputDef", f =>
                    {
                        var selector = shortPress(f);
                        shown = Field<ComboBox>(selector, "cmbFunction").Text + "|" + Field<ComboBox>(selector, "cmbLoad").Text + "|" + Field<ComboBox>(selector, "cmbAction").Text;
                        Click(f, "btnCancel_Click");
                    }))
                        Click(list, "btnEdit_Click");
                }
                Assert.Matches("^Relay\\|.*Lamp\\|Dim Set Level$", shown);
            });
        }

        // Edit > Inputs & others > New TDS12150: its sensor input is made a temperature sensor, which
        // follows the project's heating and cooling types, and after save and reopen its editor
        // shows it again.
        [Fact]
        public void ANewTemperatureSensorIsDefinedAndKeptThroughSaveAndReopen()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var relays = ProsoftWorkspaceContext.Current.DoipTableManager.CreateOutputInterface(159, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                relays.mRelays.Values[0].Name = "Lamp";
                ProsoftWorkspaceContext.Current.DoipTableManager.AddOutputInterface(relays);
                Action<Form> sensorInput = f => f.GetType().GetMethod("BtnSensor_Click", Any).Invoke(f, new object[] { Field<System.Collections.Generic.List<Button>>(f, "mSensorButtons")[0], EventArgs.Empty });
                string shown = null;
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    NewModule(list, 67, "FormInputDef", f =>
                    {
                        sensorInput(f);
                        // Temp, Hum and Temp again: the compensation list is filled a second time.
                        var type = (be.cyladex.nbtbase.usercontrols.TTComboBox)Field<ComboBox>(f, "cmbSensorType");
                        foreach (var key in new[] { TTMemoryMap.SensType.TemperatureSensor, TTMemoryMap.SensType.HumiditySensor, TTMemoryMap.SensType.TemperatureSensor })
                            type.SelectKey((int)key);
                        // Heating by a standard relay (1) on the heating type "Heat air", cooling in two OR steps (141).
                        foreach (var (combo, value) in new[] { ("cmbArrangementH", 1), ("cmbArrangementC", 141), ("cmbHeating", 1) })
                            Field<ComboBox>(f, combo).SelectedItem = Field<ComboBox>(f, combo).Items.Cast<CmbObject>().Last(x => x.Index == value);
                        // The standard relay's output lists the relays: the lamp is chosen.
                        var loads = Field<ComboBox>(Field<be.cyladex.nbtbase.usercontrols.FncSelector>(f, "fncSelH1"), "cmbLoad");
                        loads.SelectedItem = loads.Items.Cast<object>().First(x => x.ToString().Contains("Lamp"));
                        Click(f, "btnOK_Click");
                    });
                }
                SaveAndReopen(main);
                var sensor = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values.Single().Sensors.Values.Single();
                Assert.True(sensor.IsCyladexTemperatureSensor() && !sensor.UseDefaultHeatingType && sensor.UseDeafultCoolingType);
                Assert.Equal("1|141|1", (int)sensor.HeatingControlMethode + "|" + (int)sensor.CoolingControlMethode + "|" + sensor.HeatingSystemType.Id);
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    var rows = Field<DataGridView>(list, "dtgList");
                    rows.CurrentCell = rows.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    using (Answer("FormInputDef", f =>
                    {
                        sensorInput(f);
                        shown = string.Join("|", new[] { "cmbSensorType", "cmbArrangementH", "cmbArrangementC", "cmbHeating", "cmbCooling" }.Select(c => Field<ComboBox>(f, c).Text))
                            + "|" + Field<ComboBox>(Field<be.cyladex.nbtbase.usercontrols.FncSelector>(f, "fncSelH1"), "cmbLoad").Text
                            + "|" + string.Join(",", Field<ComboBox>(f, "cmbHeating").Items.Cast<object>()) + "|" + string.Join(",", Field<ComboBox>(f, "cmbCooling").Items.Cast<object>());
                        Click(f, "btnCancel_Click");
                    }))
                        Click(list, "btnEdit_Click");
                }
                // The arrangements, the heating output and the heating type are selected again; cooling shows its list's own default.
                Assert.Matches("^Temp Sensor\\|Standard Relay\\|Steps 2 OR\\|Heat air\\|Default\\|.*Lamp\\|Default,Heat standard,Heat air,Heat radiator15,Heat radiator20,Heat underfloor,HVAC"
                    + "\\|Default,Cool standard,Cool air10,Cool air15,Cool floor20,Cool floor30,HVAC$", shown);
            });
        }

        // Edit > Inputs & others > New TDS12401: its third sensor, which has no input of its
        // number, is made a humidity sensor and named; after save and reopen the sensor list shows it.
        [Fact]
        public void ATouchPanelsSensorIsListedAfterSaveAndReopen()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    NewModule(list, 71, "FormInputDef", f =>
                    {
                        f.GetType().GetMethod("BtnSensor_Click", Any).Invoke(f, new object[] { Field<System.Collections.Generic.List<Button>>(f, "mSensorButtons")[2], EventArgs.Empty });
                        ((be.cyladex.nbtbase.usercontrols.TTComboBox)Field<ComboBox>(f, "cmbSensorType")).SelectKey((int)TTMemoryMap.SensType.HumiditySensor);
                        Field<TextBox>(f, "txbSensorName").Text = "Hall hum";
                        Click(f, "txbSensName_Leave");
                        Click(f, "btnOK_Click");
                    });
                }
                SaveAndReopen(main);
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    Assert.Equal(new[] { "SEN 3 RH|Hall hum" }, ListRows(list, 213));
                }
            });
        }

        // Edit > Inputs & others > New TDS12045: button 1's description panel is reached below its function
        // tabs (scrolled down to, as a user scrolls), and the description and engraving typed there are the
        // button's after OK.
        [Fact]
        public void APentusButtonsDescriptionIsReachedAndKept()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var reached = new System.Collections.Generic.List<bool>();
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    NewModule(list, 83, "FormInputDefPentus", f =>
                    {
                        Field<System.Collections.Generic.List<Button>>(f, "mSwitchButtons")[0].PerformClick();
                        var properties = Field<Panel>(f, "pnlInputProperties");
                        var description = Field<Control>(f, "inputDescription");
                        foreach (var name in new[] { "txbDescription", "txbEngraveTop" })
                        {
                            var box = Field<TextBox>(description, name);
                            properties.AutoScrollPosition = new System.Drawing.Point(0, properties.PointToClient(box.PointToScreen(System.Drawing.Point.Empty)).Y - properties.AutoScrollPosition.Y);
                            // Scrolled to, the box shows whole inside each control that holds it.
                            var area = box.RectangleToScreen(box.ClientRectangle);
                            var shown = box.Visible;
                            for (var c = box.Parent; c != null; c = c.Parent)
                                shown &= c.RectangleToScreen(c.ClientRectangle).Contains(area);
                            reached.Add(shown);
                            box.Text = name == "txbDescription" ? "Hall door" : "Hall";
                        }
                        Click(f, "txbInfo_Leave");
                        Click(f, "txbEngraveTop_Leave");
                        Click(f, "btnOK_Click");
                    });
                }
                var button = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values.Single().GetButtonAtIndex(0);
                Assert.Equal(new[] { true, true }, reached);
                Assert.Equal("Hall door|Hall", button.Comment + "|" + button.EngravingTop);
                // Reopened, the module has its eight keys again, from its first input on.
                SaveAndReopen(main);
                var pentus = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values.Single();
                Assert.Equal(Enumerable.Range(pentus.InpStart, 8), Enumerable.Range(0, pentus.GetButtonCount()).Select(i => (int)pentus.GetButtonAtIndex(i).Address.mNr));
            });
        }

        // Edit > Outputs > New: relay, dimmer, motor and fan-coil modules; the first load of each
        // named, with a room and (relay, dimmer) a category; the project saves and opens again
        // with them.
        [Fact]
        public void OutputModulesKeepTheirLoadsThroughSaveAndReopen()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var kitchen = manager.AddRoom(new TTRoom("Kitchen", 0));
                using (var list = new FormList(main, 204))
                {
                    list.Show();
                    foreach (var kind in new[] { 152, 204, 205 })
                        NewModule(list, kind, "FormOutputDef", f =>
                        {
                            if (kind != 205)
                            {
                                var load = Field<be.cyladex.nbtbase.forms.gui.OutputLoadList>(f, "normalOutputLoadList")[0];
                                Field<TextBox>(load, "txbName0").Text = "Load " + kind;
                                var icons = Field<ComboBox>(load, "cmbIcon0");
                                icons.SelectedItem = icons.Items.Cast<CmbObject>().FirstOrDefault(x => x.Index == (int)Icons.LIGHT);
                                var rooms = Field<ComboBox>(load, "cmbRoom0");
                                rooms.SelectedItem = rooms.Items.Cast<CmbObjectIdT<int, TTRoom>>().First(x => x.DataObject == kitchen);
                            }
                            if (kind == 204)
                            {
                                // A power typed too large for a number is not kept: the dimmer's power is shown again.
                                var options = Field<GroupBox>(f, "grbOption").Controls.OfType<be.cyladex.nbtbase.forms.gui.OutputOptions.DefaultDimmerOptions>().Single();
                                var power = Field<TextBox>(options, "txbPower");
                                var stored = power.Text;
                                power.Text = "99999999999";
                                Click(options, "txbPower_Leave");
                                Assert.Equal(stored, power.Text);
                            }
                            Click(f, "btnOK_Click");
                        });
                    Assert.Equal(3, ListRows(list, 207).Length);
                }
                SaveAndReopen(main);
                var table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                Assert.Equal(new[] { 152, 204, 205 }, table.OutputInterfaces.Values.Select(x => x.GetKind()).OrderBy(x => x));
                var loads = table.OutputInterfaces.Values.Where(x => x.GetKind() != 205).SelectMany(x => x.mRelays.Values.Cast<TTScreenDevice>().Concat(x.mDimmers.Values).Concat(x.mMotors.Values)).Where(x => x.Name != "").ToList();
                Assert.Equal(new[] { "Load 152", "Load 204" }, loads.Select(x => x.Name).OrderBy(x => x));
                Assert.All(loads, x => Assert.Equal("Kitchen", table.GetRoomName(x.Room)));
                Assert.Equal(new[] { (int)Icons.LIGHT, (int)Icons.LIGHT }, loads.Where(x => !(x is be.cyladex.nbtfile.doip.motors.TTMotorBase)).Select(x => x.Icon));
                // The reopened modules count their loads again: the hierarchic list shows the dimmer.
                Click(main, "hierarchiclistToolStripMenuItem_Click");
                var dims = Field<TreeView>(main, "trvList").Nodes.Cast<TreeNode>().Single(n => n.Text == main.RsmText.GetString("LIST_DIM")).Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
                Click(main, "hierarchiclistToolStripMenuItem_Click");
                Assert.Contains(dims, x => x.Contains("Load 204"));
            });
        }

        // Edit > Outputs > New > TDS13621 (DALI): a dimmer with a ballast, a name and RGB support; the
        // project saves and opens again, and Edit opens the interface on its DALI layout with them.
        // The option that follows the day's light curve reads "Human centric lighting".
        [Fact]
        public void ADaliInterfaceKeepsItsDimmerThroughSaveAndReopen()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                string option = null;
                using (var list = new FormList(main, 204))
                {
                    list.Show();
                    NewModule(list, 239, "FormOutputDef", f =>
                    {
                        Click(f, "btnAddDimmer_Click");
                        Field<DataGridView>(f, "dtgBallasts").Rows[2].Cells[0].Value = true;
                        Field<TextBox>(Field<be.cyladex.nbtbase.forms.gui.OutputLoadList>(f, "daliOutputLoadList")[0], "txbName0").Text = "Hall";
                        Field<CheckBox>(Field<GroupBox>(f, "grbOption").Controls[0], "chkRgbSupport").Checked = true;
                        option = Field<CheckBox>(Field<GroupBox>(f, "grbOption").Controls[0], "chkCTCoption").Text;
                        Click(f, "btnOK_Click");
                    });
                }
                SaveAndReopen(main);
                using (var list = new FormList(main, 204))
                {
                    list.Show();
                    string[] dimmers = null, ballast = null;
                    var rgb = false;
                    var rows = Field<DataGridView>(list, "dtgList");
                    rows.CurrentCell = rows.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    using (Answer("FormOutputDef", f =>
                    {
                        dimmers = Field<ListBox>(f, "lsbDaliDimmers").Items.Cast<object>().Select(x => x.ToString()).ToArray();
                        ballast = Field<DataGridView>(f, "dtgBallasts").Rows.Cast<DataGridViewRow>().Where(r => (bool)r.Cells[0].Value).Select(r => r.Cells[1].Value.ToString()).ToArray();
                        rgb = Field<CheckBox>(Field<GroupBox>(f, "grbOption").Controls[0], "chkRgbSupport").Checked;
                        Click(f, "btnCancel_Click");
                    }))
                        Click(list, "btnEdit_Click");
                    Assert.EndsWith("Hall", Assert.Single(dimmers));
                    Assert.Equal(new[] { "BAL  2" }, ballast);
                    Assert.True(rgb);
                    Assert.Equal("Human centric lighting", option);
                }
            });
        }

        // Edit > Outputs, the motor list of a TDS13526: each row carries its motor's load, which
        // Edit matches to open the module on that motor, as the relay and dimmer rows do.
        [Fact]
        public void TheMotorListRowsCarryTheLoadEditOpens()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                manager.AddOutputInterface(manager.CreateOutputInterface(206, ProsoftWorkspaceContext.Current.ActiveCentralUnit));
                using (var list = new FormList(main, 204))
                {
                    list.Show();
                    ListRows(list, 210);
                    var tags = Field<DataGridView>(list, "dtgList").Rows.Cast<DataGridViewRow>().Select(r => (Tuple<int, be.cyladex.nbtfile.interfaces.IAddressableObject>)r.Tag).ToList();
                    Assert.True(tags.Count > 1);
                    Assert.All(tags, t => Assert.Equal(((TTDevice)t.Item2).Load, t.Item1));
                }
            });
        }

        // Voice Assistance: rooms with a light relay, a device relay and a dimmer are offered, the
        // names given are exported to the clipboard and kept in the saved project; Delete asks
        // first and, confirmed, clears them.
        [Fact]
        public void VoiceNamesAreExportedSavedAndDeleted()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var kitchen = manager.AddRoom(new TTRoom("Kitchen", 0));
                var hall = manager.AddRoom(new TTRoom("Hall", 0));
                var cen = ProsoftWorkspaceContext.Current.ActiveCentralUnit;
                manager.AddOutputInterface(manager.CreateOutputInterface(152, cen));
                manager.AddOutputInterface(manager.CreateOutputInterface(204, cen));
                var outputs = manager.DoipTable.OutputInterfaces.Values;
                Set(outputs.First(x => x.GetKind() == 152).mRelays[0], "Kitchen light", kitchen, Icons.LIGHT);
                Set(outputs.First(x => x.GetKind() == 152).mRelays[1], "Hall socket", hall, Icons.DEVICE);
                Set(outputs.First(x => x.GetKind() == 204).mDimmers[0], "Hall spots", hall, Icons.LIGHT);

                Click(main, "tsbVoiceAssistance_click");
                var rooms = Field<BindingSource>(Field<object>(main, "ucVoiceAssistance"), "itemVoiceRoomItemViewModelBindingSource").Cast<ItemVoiceRoomItemViewModel>().ToList();
                Assert.Equal(new[] { "Hall", "Kitchen" }, rooms.Select(x => x.RoomName).OrderBy(x => x));
                foreach (var function in rooms.SelectMany(x => x.FuntionsForRooms))
                    function.VoiceFriendlyName = function.DefaultName.ToLower();
                using (Answer("none", f => { }))
                    Click(main, "ExportVoiceConfig_Click");
                var text = Clipboard.GetText();
                Assert.True(text.IndexOf("Kitchen") < text.IndexOf("kitchen light") && text.IndexOf("kitchen light") < text.IndexOf("Hall"), text);
                Assert.Contains("hall socket", text);
                Assert.Contains("hall spots", text);

                SaveAndReopen(main);
                Click(main, "tsbVoiceAssistance_click");
                var voice = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values.OfType<VoiceInterface<VoiceTable.VoiceTable>>().Single();
                Assert.Equal(new[] { "hall socket", "hall spots", "kitchen light" }, voice.Table.Rooms.SelectMany(x => x.Funtions).Select(x => x.Name).OrderBy(x => x));

                // Cancel leaves the names; OK clears them.
                using (Reply("Cancel"))
                    Click(main, "DeleteVoiceConfig_Click");
                Assert.Equal(3, voice.Table.Rooms.SelectMany(x => x.Funtions).Count(x => !string.IsNullOrEmpty(x.Name)));
                using (Reply("OK"))
                    Click(main, "DeleteVoiceConfig_Click");
                Assert.DoesNotContain(voice.Table.Rooms.SelectMany(x => x.Funtions), x => !string.IsNullOrEmpty(x.Name));
                Click(main, "tsbProsoft_Click");
            });
        }

        // Voice Assistance: Delete, confirmed with a room selected whose function is ticked and
        // named, clears the name and the program goes on.
        [Fact]
        public void VoiceConfigurationIsDeletedWithARoomSelected()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var kitchen = manager.AddRoom(new TTRoom("Kitchen", 0));
                manager.AddOutputInterface(manager.CreateOutputInterface(152, ProsoftWorkspaceContext.Current.ActiveCentralUnit));
                Set(manager.DoipTable.OutputInterfaces.Values.First(x => x.GetKind() == 152).mRelays[0], "Kitchen light", kitchen, Icons.LIGHT);

                Click(main, "tsbVoiceAssistance_click");
                var voice = Field<object>(main, "ucVoiceAssistance");
                var rooms = Field<DataGridView>(voice, "dgrRooms");
                var items = Field<DataGridView>(voice, "dgrItems");
                rooms.CurrentCell = rooms.Rows[0].Cells[0];
                var function = (ItemVoiceSelectionFunctionItemViewModel)items.Rows[0].DataBoundItem;
                function.IsEnabled = true;
                function.VoiceFriendlyName = "kitchen light";
                using (Reply("OK"))
                    Click(main, "DeleteVoiceConfig_Click");

                var table = manager.DoipTable.InputInterfaces.Values.OfType<VoiceInterface<VoiceTable.VoiceTable>>().Single().Table;
                Assert.DoesNotContain(table.Rooms.SelectMany(x => x.Funtions), x => !string.IsNullOrEmpty(x.Name));
                Click(main, "tsbProsoft_Click");
            });
        }

        // In the Voice Assistance tab the voice name of a room's function is shown whole beside
        // its Enabled box, a name typed there after ticking Enabled is the function's name, and the
        // tab opens again with it ticked.
        [Fact]
        public void AVoiceNameIsSeenAndTyped()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var kitchen = manager.AddRoom(new TTRoom("Kitchen", 0));
                manager.AddOutputInterface(manager.CreateOutputInterface(152, ProsoftWorkspaceContext.Current.ActiveCentralUnit));
                Set(manager.DoipTable.OutputInterfaces.Values.First(x => x.GetKind() == 152).mRelays[0], "Kitchen light", kitchen, Icons.LIGHT);

                Click(main, "tsbVoiceAssistance_click");
                Application.DoEvents();
                var voice = Field<object>(main, "ucVoiceAssistance");
                var grid = Field<DataGridView>(voice, "dgrItems");
                var rooms = Field<DataGridView>(voice, "dgrRooms");
                // The user picks the room.
                rooms.CurrentCell = rooms.Rows[0].Cells[0];
                Application.DoEvents();
                var name = Field<DataGridViewColumn>(voice, "voiceFriendlyNameDataGridViewTextBoxColumn");
                var enabled = Field<DataGridViewColumn>(voice, "isEnabledDataGridViewCheckBoxColumn");
                var shown = grid.GetCellDisplayRectangle(name.Index, 0, false);
                Assert.True(grid.ClientRectangle.Contains(shown) && shown.Width >= TextRenderer.MeasureText(name.HeaderText, grid.Font).Width,
                    "voice name shown " + shown + " in " + grid.ClientRectangle);

                grid.CurrentCell = grid.Rows[0].Cells[enabled.Index];
                grid.BeginEdit(false);
                ((IDataGridViewEditingCell)grid.CurrentCell).EditingCellFormattedValue = true;
                typeof(DataGridView).GetMethod("OnCellContentClick", Any).Invoke(grid, new object[] { new DataGridViewCellEventArgs(enabled.Index, 0) });
                Assert.Same(grid.Rows[0].Cells[name.Index], grid.CurrentCell);
                Assert.True(grid.BeginEdit(true));
                grid.EditingControl.Text = "ceiling";
                grid.EndEdit();
                var function = (ItemVoiceSelectionFunctionItemViewModel)grid.Rows[0].DataBoundItem;
                Assert.Equal("ceiling", function.VoiceFriendlyName);
                Assert.Equal("ceiling", ((VoiceTable.Function)function.Model).Name);
                // Back in the tab later, the named function is ticked.
                Click(main, "tsbProsoft_Click");
                Click(main, "tsbVoiceAssistance_click");
                Assert.Equal(true, grid.Rows[0].Cells[enabled.Index].Value);
                Click(main, "tsbProsoft_Click");
            });
        }

        private static void Set(TTScreenDevice output, string name, TTRoom room, Icons icon)
        {
            output.Name = name;
            output.Room = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms.First(x => x.Value == room).Key;
            output.Icon = (int)icon;
        }

        // Presses the button with the given text on the next message box.
        private static Timer Reply(string button)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box == null) return;
                timer.Stop();
                Controls(box).OfType<Button>().First(b => b.Text == button).PerformClick();
            };
            timer.Start();
            return timer;
        }

        private static System.Collections.Generic.IEnumerable<Control> Controls(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controls(x)));

        // Extra > Hierarchic list: fan coils, charging points and the PV and battery inverters stand
        // under their own nodes.
        [Fact]
        public void FanCoilsChargingPointsAndInvertersAreListedInTheHierarchicList()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var cen = ProsoftWorkspaceContext.Current.ActiveCentralUnit;
                var fanCoil = manager.CreateOutputInterface(205, cen);
                fanCoil.mFans.Values[0].Name = "Office coil";
                manager.AddOutputInterface(fanCoil);
                var modbus = (ModBusInterface)manager.CreateInputInterface(68, cen);
                modbus.SetCPConnector(0, new TTCPConnector("Garage charger", 1, cen.Nr, "", "", 0, PowerPhase.SINGLE_PHASE));
                modbus.SetSolarPanel(0, new TTSolarPanelDevice("Roof panels", 1, cen.Nr, PowerPhase.SINGLE_PHASE));
                modbus.SetSmartBattery(0, new TTSmartBatteryDevice("Cellar battery", 1, cen.Nr));
                manager.AddInputInterface(modbus);

                Click(main, "hierarchiclistToolStripMenuItem_Click");
                var nodes = Field<TreeView>(main, "trvList").Nodes.Cast<TreeNode>().ToDictionary(n => n.Text, n => n.Nodes.Cast<TreeNode>().Select(x => x.Text).ToList());
                Click(main, "hierarchiclistToolStripMenuItem_Click");
                Assert.Contains(nodes[main.RsmText.GetString("LIST_FANCOIL")], x => x.Contains("Office coil"));
                Assert.Contains(nodes[main.RsmText.GetString("LIST_CHARGEPOINT")], x => x.Contains("Garage charger"));
                Assert.Contains(nodes[main.RsmText.GetString("LIST_INVERTORS")], x => x.Contains("Roof panels"));
                Assert.Contains(nodes[main.RsmText.GetString("LIST_INVERTORS")], x => x.Contains("Cellar battery"));
            });
        }

        // Extra > Central units: New adds unit 2 to the grid and selects it; the toolbar combo then
        // lists both, and choosing the second makes it the active unit.
        [Fact]
        public void ANewCentralUnitIsListedAndCanBeMadeActive()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                string[] rows = null;
                using (Answer("FormHardware", f =>
                {
                    Field<Button>(f, "btnNew").PerformClick();
                    var grid = Field<DataGridView>(f, "dtgCentralUnits");
                    rows = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value as string).ToArray();
                    Assert.Equal(2, ((CmbObject)grid.SelectedRows[0].Cells[0].Value).Index);
                    f.Close();
                }))
                    Click(main, "tsmCentralUnits_Click");
                Assert.Equal(2, rows.Length);
                Assert.DoesNotContain(null, rows);

                var combo = Field<ToolStripComboBox>(main, "ListCentralUnits");
                Assert.Equal(2, combo.Items.Count);
                combo.SelectedIndex = 1;
                Assert.Equal(2, ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);

                // Each unit has its status strip, one a row, and the panel shows them all.
                Application.DoEvents();
                var panel = Field<ToolStripContainer>(main, "toolStripContainer1").BottomToolStripPanel;
                var strips = panel.Controls.OfType<StatusStrip>().ToList();
                Assert.Equal(new[] { "House - A", "House - B" }, strips.Select(x => x.Items[0].Text).OrderBy(x => x));
                Assert.True(panel.Height >= strips.Sum(x => x.Height), "status strips " + panel.Height);
            });
        }

        // Edit > Functions with two central units: each type of the combo lists its functions;
        // the ventilation system lists the fan functions and the Modbus ventilations.
        [Fact]
        public void EachFunctionTypeIsListedWithTwoCentralUnits()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                using (Answer("FormHardware", f => { Field<Button>(f, "btnNew").PerformClick(); f.Close(); }))
                    Click(main, "tsmCentralUnits_Click");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                manager.AddFanFunction(manager.CreateFanFunction(1));
                var modbus = (ModBusInterface)manager.CreateInputInterface((int)Interfaces.TDS15301, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                modbus.TypeOfModbusInterface = ModBusInterface.ModBusInterfaceType.VENTILATION;
                modbus.CreateVentilationEngine();
                manager.AddInputInterface(modbus);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    foreach (var type in Field<ComboBox>(list, "cmbList").Items.OfType<CmbObject>().ToList())
                        ListRows(list, type.Index);
                    Assert.Equal(new[] { "CSF A 1", "VNT A 2" }, ListRows(list, (int)Functions.VENTILATION_SYS).Select(x => x.Split('|')[0]).OrderBy(x => x));
                }
            });
        }

        // Edit > Inputs & others > New TDS15301: the device dialog picks a ventilation, the editor
        // adds a second engine; both are ventilation system functions after Save and reopen.
        [Fact]
        public void AModbusVentilationFromTheEditorKeepsItsEnginesThroughSaveAndReopen()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                using (var list = new FormList(main, 203))
                using (Answer("FrmSelectDevice", f =>
                {
                    Field<RadioButton>(f, "rdbVentilation").Checked = true;
                    Field<ListView>(f, "lsvBrandType").Items[0].Selected = true;
                    Field<be.cyladex.nbtbase.usercontrols.OKCancelPanel>(f, "okCancelPanel1").OKButton.PerformClick();
                }))
                {
                    list.Show();
                    NewModule(list, 68, "FormInputDef", f =>
                    {
                        Field<TextBox>(f, "txbIpAdres").Text = "127.0.0.1";
                        Click(f, "txbIpAdres_Leave");
                        Click(f, "btnAddExternalSensor_Click");
                        Click(f, "btnOK_Click");
                    });
                }
                SaveAndReopen(main);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    Assert.Equal(new[] { "VNT 01", "VNT 02" }, ListRows(list, (int)Functions.VENTILATION_SYS).Select(x => x.Split('|')[0]).OrderBy(x => x));
                }
            });
        }

        // Edit > Functions > Ventilation Engine > Edit, on the engine of a Modbus ventilation: its
        // output stays the ventilation (the selector is locked) and the name given is the ventilation's.
        [Fact]
        public void AModbusVentilationEngineKeepsItsOutputAndNamesTheVentilation()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var modbus = (ModBusInterface)manager.CreateInputInterface((int)Interfaces.TDS15301, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                modbus.TypeOfModbusInterface = ModBusInterface.ModBusInterfaceType.VENTILATION;
                modbus.CreateVentilationEngine();
                manager.AddInputInterface(modbus);
                var locked = false;
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    ListRows(list, (int)Functions.VENTILATION_ENGINE);
                    var rows = Field<DataGridView>(list, "dtgList");
                    rows.CurrentCell = rows.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    using (Answer("FormVentilationEngine", f =>
                    {
                        locked = !Field<Control>(f, "fncSelector1").Enabled;
                        var header = Field<Control>(f, "interfaceFunctionDisplayHeader1");
                        Field<TextBox>(header, "txbName0").Text = "Living";
                        Click(header, "txbName0_Lostfocus");
                        Click(f, "btnOk_Click");
                    }))
                        Click(list, "btnEdit_Click");
                }
                Assert.True(locked);
                Assert.Equal("Living", modbus.mVentilation.Values.Single().Name);
            });
        }

        // A Modbus ventilation with two ventilations, stored back as the editor stores its copy,
        // with the second taken out: that one's engine and air-quality sensor go, the first's
        // engine stays as it was.
        [Fact]
        public void AModbusVentilationTakenOutTakesItsEngineAndSensorAlong()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var modbus = (ModBusInterface)manager.CreateInputInterface((int)Interfaces.TDS15301, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                modbus.TypeOfModbusInterface = ModBusInterface.ModBusInterfaceType.VENTILATION;
                modbus.CreateVentilationEngine();
                modbus.CreateVentilationEngine();
                manager.AddInputInterface(modbus);
                var kept = modbus.mVentilation.Values[0].Address;
                var engine = manager.DoipTable.VentilationEngines.Values.Single(x => x.Output.GetSourceAdres().Equals(kept));
                var sensors = manager.DoipTable.Sensors.Count;
                var copy = (ModBusInterface)modbus.Clone();
                copy.mVentilation.RemoveAt(1);
                manager.AddInputInterface(copy);
                Assert.Same(engine, manager.DoipTable.VentilationEngines.Values.Single());
                Assert.Equal(sensors - 1, manager.DoipTable.Sensors.Count);
            });
        }

        // An input module stored back as a Modbus ventilation on the same address: the
        // ventilation gets its engine, though the module it replaced had none to take out.
        [Fact]
        public void AModuleReplacedByAModbusVentilationGetsItsEngine()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var module = manager.AddInputInterface(manager.CreateInputInterface(35, ProsoftWorkspaceContext.Current.ActiveCentralUnit));
                var modbus = (ModBusInterface)manager.CreateInputInterface((int)Interfaces.TDS15301, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                modbus.TypeOfModbusInterface = ModBusInterface.ModBusInterfaceType.VENTILATION;
                modbus.CreateVentilationEngine();
                modbus.Address = module.Address;
                manager.AddInputInterface(modbus);
                Assert.Same(modbus, manager.DoipTable.InputInterfaces[module.GetHashCode()]);
                Assert.Equal(modbus.mVentilation.Values.Single().Address, manager.DoipTable.VentilationEngines.Values.Single().Output.GetSourceAdres());
            });
        }

        // A sensor module that starts inside an airco gateway's sensor range, its sensor shown
        // on an OLED keypad: the table's fix on opening moves the module past the gateway, and
        // the keypad shows the moved sensor.
        [Fact]
        public void ASensorMovedPastAnAircoGatewayStaysOnItsDisplay()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var cen = ProsoftWorkspaceContext.Current.ActiveCentralUnit;
                var airco = manager.AddInputInterface(manager.CreateInputInterface((int)Interfaces.IR_CM, cen));
                var module = manager.CreateInputInterface(67, cen);
                var sensor = manager.CreateSensor(module, Sensors.TEMP, "Temp Salon");
                manager.AddInputInterface(module);
                var keypad = manager.AddInputInterface(manager.CreateInputInterface((int)Interfaces.AURUS_OLED, cen));
                keypad.SensorDisplayInfo.Add(new LcdInfo(sensor.GetHashCode(), true));
                airco.SensStart = module.SensStart;
                airco.SensCount = 8;
                be.cyladex.nbtbase.interfaces.Fix.FixTools.FixSensorZoneRangeOverlapsBecauseOfAircoIp(manager.DoipTable);
                Assert.Equal(airco.SensStart + 8, module.SensStart);
                Assert.Equal(sensor.GetHashCode(), keypad.SensorDisplayInfo.Single().mKey);
            });
        }

        // A regime and a regime group given another room and icon keep them in the copy of the
        // table that a transmission writes from.
        [Fact]
        public void ARegimeKeepsItsRoomAndIconInTheTransmittedCopy()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                var regime = table.Regimes.Values.First();
                regime.Room = 2;
                regime.Icon = 5;
                var group = table.RegimeGroups.First();
                group.Value.Room = 3;
                group.Value.Icon = 7;
                var clone = table.CloneHack();
                var copy = clone.Regimes[regime.GetHashCode()];
                Assert.Equal("2/5", copy.Room + "/" + copy.Icon);
                var groupCopy = clone.RegimeGroups[group.Key];
                Assert.Equal("3/7", groupCopy.Room + "/" + groupCopy.Icon);
            });
        }

        // Edit > Outputs > New TDS13522: its outputs are its two fans; the name given to the first
        // is the fan's, and the ceiling fan list shows it.
        [Fact]
        public void ACeilingFanModuleNamesItsFansAndListsThem()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                using (var list = new FormList(main, 204))
                {
                    list.Show();
                    NewModule(list, (int)Interfaces.CEILING_FAN, "FormOutputDef", f =>
                    {
                        Field<TextBox>(Field<be.cyladex.nbtbase.forms.gui.OutputLoadList>(f, "normalOutputLoadList")[0], "txbName0").Text = "Kitchen fan";
                        Click(f, "btnOK_Click");
                    });
                    ListRows(list, 219);
                    var names = Field<DataGridView>(list, "dtgList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value?.ToString());
                    Assert.Equal(new[] { "", "Kitchen fan" }, names.OrderBy(x => x));
                }
            });
        }

        // Edit > Inputs & others > New TDS12150, its sensor input made a light sensor: the sensor
        // zone list shows it, and Edit > Functions > new CLC offers it as the light sensor.
        [Fact]
        public void ALightSensorIsListedAndOfferedToAConstantLightControl()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                object[] offered = null;
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    NewModule(list, 67, "FormInputDef", f =>
                    {
                        f.GetType().GetMethod("BtnSensor_Click", Any).Invoke(f, new object[] { Field<System.Collections.Generic.List<Button>>(f, "mSensorButtons")[0], EventArgs.Empty });
                        ((be.cyladex.nbtbase.usercontrols.TTComboBox)Field<ComboBox>(f, "cmbSensorType")).SelectKey((int)TTMemoryMap.SensType.LightSensor);
                        Click(f, "btnOK_Click");
                    });
                    Assert.Single(ListRows(list, 213));
                }
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    ListRows(list, (int)Functions.CLC);
                    using (Answer("FormCLC", f =>
                    {
                        offered = Field<ComboBox>(f, "cmbLightSensor").Items.Cast<object>().ToArray();
                        Click(f, "btnCancel_Click");
                    }))
                        Click(list, "btnNew_Click");
                }
                Assert.Single(offered);
            });
        }

        // Edit > Functions > new timed function: the editor offers its icons by name.
        [Fact]
        public void TheTimedFunctionEditorNamesItsIcons()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                string[] icons = null;
                using (Answer("FormTwoFnc", f =>
                {
                    icons = Field<ComboBox>(f, "cmbIcon").Items.Cast<object>().Select(x => x.ToString()).ToArray();
                    f.Close();
                }))
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    var combo = Field<ComboBox>(list, "cmbList");
                    combo.SelectedItem = combo.Items.Cast<object>().First(x => x is CmbObject c && c.Index == (int)Functions.TIMFNC);
                    Click(list, "btnNew_Click");
                }
                Assert.Equal(new[] { "Lighting", "Heating", "Cooling", "External" }, icons);
            });
        }

        // Extra > Hierarchic list: a flag stands under the flags node.
        [Fact]
        public void AFlagIsListedInTheHierarchicList()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var flag = manager.CreateFlag(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                flag.Name = "Away";
                manager.AddFlag(flag);
                Click(main, "hierarchiclistToolStripMenuItem_Click");
                var flags = Field<TreeView>(main, "trvList").Nodes.Cast<TreeNode>().Single(n => n.Text == main.RsmText.GetString("LIST_FLAG"));
                var names = flags.Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
                Click(main, "hierarchiclistToolStripMenuItem_Click");
                Assert.Contains(names, n => n.Contains("Away"));
            });
        }

        // Edit > Functions > condition > New: the top row takes the flag "Absent" at OFF (its
        // level box lists ON and OFF); after save and open the condition shows it on the top row
        // at OFF again.
        [Fact]
        public void AFlagConditionKeepsItsLevelAndRow()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var flag = manager.CreateFlag(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                flag.Name = "Absent";
                manager.AddFlag(flag);
                string[] levels = null, shown = null;
                // The editor's five rows as they stand on screen, top first.
                Func<Form, be.cyladex.nbtbase.usercontrols.FncSelector[]> rows = f => Enumerable.Range(1, 5)
                    .Select(n => Field<be.cyladex.nbtbase.usercontrols.FncSelector>(f, "fncSelector" + n)).OrderBy(x => x.Top).ToArray();
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    ListRows(list, (int)Functions.CONDITION);
                    using (Answer("FormCondition", f =>
                    {
                        var top = rows(f)[0];
                        ((be.cyladex.nbtbase.usercontrols.TTComboBox)Field<ComboBox>(top, "cmbFunction")).SelectKey((int)Functions.FLAG);
                        var loads = Field<ComboBox>(top, "cmbLoad");
                        loads.SelectedIndex = loads.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Contains("Absent"));
                        var level = Field<ComboBox>(top, "cmbLevel");
                        levels = level.Items.Cast<object>().Select(x => x.ToString()).ToArray();
                        level.SelectedIndex = Array.IndexOf(levels, "OFF");
                        Click(f, "btnOK_Click");
                    }))
                        Click(list, "btnNew_Click");
                }
                SaveAndReopen(main);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    ListRows(list, (int)Functions.CONDITION);
                    using (Answer("FormCondition", f =>
                    {
                        shown = rows(f).Select(x => Field<ComboBox>(x, "cmbLoad").Text + "|" + Field<ComboBox>(x, "cmbLevel").Text).ToArray();
                        Click(f, "btnCancel_Click");
                    }))
                    {
                        var conditions = Field<DataGridView>(list, "dtgList");
                        conditions.CurrentCell = conditions.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                        Click(list, "btnEdit_Click");
                    }
                }
                Assert.Equal(new[] { "ON", "OFF" }, levels);
                Assert.EndsWith("Absent|OFF", shown[0]);
                Assert.All(shown.Skip(1), x => Assert.Equal("|", x));
            });
        }

        // Edit > Functions > local mood > New: the rows offer the project's relays, dimmers
        // and motors; a relay held ON, a dimmer at 40 % and a motor started are kept through OK
        // and through save and reopen. The mood toggles, so each row's level is shown paired with
        // the level sent when it is toggled off.
        [Fact]
        public void ALocalMoodHoldsARelayADimmerLevelAndAMotor()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                foreach (var kind in new[] { 159, 204, 201 })
                {
                    var module = manager.CreateOutputInterface(kind, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                    if (kind == 159) module.mRelays.Values[0].Name = "Lamp";
                    else if (kind == 204) module.mDimmers.Values[0].Name = "Spots";
                    else module.mMotors.Values[0].Name = "Shade";
                    manager.AddOutputInterface(module);
                }
                var rows = new[] { Tuple.Create((int)Functions.REL, "Lamp", "Dim Set Level", "ON / OFF"), Tuple.Create((int)Functions.DIM, "Spots", "Dim Set Level", "40 % / "), Tuple.Create((int)Functions.MOTOR, "Shade", "Start stop", "ON / ON") };
                using (Answer("FormLMD", f =>
                {
                    var selectors = Field<System.Collections.Generic.SortedList<int, be.cyladex.nbtbase.usercontrols.FncSelector>>(f, "functionSelectors");
                    for (int i = 0; i < rows.Length; i++)
                    {
                        ((be.cyladex.nbtbase.usercontrols.TTComboBox)Field<ComboBox>(selectors[i], "cmbFunction")).SelectKey(rows[i].Item1);
                        var loads = Field<ComboBox>(selectors[i], "cmbLoad");
                        loads.SelectedIndex = loads.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Contains(rows[i].Item2));
                        var action = Field<ComboBox>(selectors[i], "cmbAction");
                        action.SelectedIndex = action.Items.Cast<object>().ToList().FindIndex(x => x.ToString() == rows[i].Item3);
                        var level = Field<ComboBox>(selectors[i], "cmbLevel");
                        level.SelectedIndex = level.Items.Cast<object>().ToList().FindIndex(x => x.ToString() == rows[i].Item4);
                    }
                    Click(f, "btnOK_Click");
                }))
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    ListRows(list, (int)Functions.LMD);
                    Click(list, "btnNew_Click");
                    // The editor opened again shows the rows' actions and levels as they were picked.
                    string shown = null;
                    using (Answer("FormLMD", f =>
                    {
                        var selectors = Field<System.Collections.Generic.SortedList<int, be.cyladex.nbtbase.usercontrols.FncSelector>>(f, "functionSelectors");
                        shown = string.Join(",", Enumerable.Range(0, 3).Select(i => Field<ComboBox>(selectors[i], "cmbAction").Text + " " + Field<ComboBox>(selectors[i], "cmbLevel").Text));
                        Click(f, "btnOK_Click");
                    }))
                    {
                        var moods = Field<DataGridView>(list, "dtgList");
                        moods.CurrentCell = moods.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                        Click(list, "btnEdit_Click");
                    }
                    Assert.Equal(string.Join(",", rows.Select(r => r.Item3 + " " + r.Item4)), shown);
                }
                SaveAndReopen(main);
                var table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                var outputs = table.Localmoods.Values.Single().mOutput;
                Assert.Equal(new[] { "Lamp 255", "Spots 40", "Shade 255" }, outputs.Take(3).Select(x => table.GetDevice<TTScreenDevice>(x.GetSourceAdres()).Name + " " + x.Lvl));
            });
        }

        // Edit > Functions > general mood > New: a dimmer gets a level and a fade-in; OK keeps them,
        // the editor shows them again, and the project saves and opens again with them.
        [Fact]
        public void AGeneralMoodKeepsTheLevelOfADimmer()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var module = manager.CreateOutputInterface(204, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                module.mDimmers.Values[0].Name = "Spots";
                manager.AddOutputInterface(module);
                string error = null, shown = null;
                // An editor that fails shows its error in a message box.
                Action<Form> edit = null;
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var top = Application.OpenForms.Cast<Form>().Last();
                    if (top.GetType().Name.Contains("MessageBox")) { error = (string)top.GetType().GetField("msgbox_text", Any)?.GetValue(top); top.Close(); }
                    else if (top is FormGMD) { var answer = edit; edit = null; answer?.Invoke(top); }
                };
                using (timer)
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    timer.Start();
                    ListRows(list, (int)Functions.GMD);
                    edit = f =>
                    {
                        // The Dimmer tab shows its list (selecting the first row again), and the row is clicked.
                        Field<TabControl>(f, "tabGeneralMood").SelectedTab = Field<TabPage>(f, "tabDimmer");
                        Application.DoEvents();
                        Field<DataGridView>(f, "dtgDList").Rows[0].Selected = true;
                        // The arrows step from Uncoupled to ON first, then down to 40 %.
                        var level = Field<DomainUpDown>(f, "dudDLevel");
                        level.SelectedIndex = 1;
                        level.SelectedIndex = level.Items.IndexOf(level.Items.Cast<CmbObject>().First(x => x.Index == 40));
                        Field<ComboBox>(f, "cmbDimFadeIn").SelectedIndex = 3;
                        Click(f, "btnOK_Click");
                    };
                    Click(list, "btnNew_Click");
                    Assert.Null(error);
                    edit = f =>
                    {
                        var row = Field<DataGridView>(f, "dtgDList").Rows[0];
                        shown = ((CmbObject)row.Cells[0].Value).Index + "|" + ((CmbObject)row.Cells[1].Value).Index;
                        Click(f, "btnCancel_Click");
                    };
                    var moods = Field<DataGridView>(list, "dtgList");
                    moods.CurrentCell = moods.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    Click(list, "btnEdit_Click");
                }
                Assert.Null(error);
                Assert.Equal("40|" + 0x30, shown);
                SaveAndReopen(main);
                var set = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Generalmoods.Values.Single().DimmerFunctionSets.Single();
                Assert.Equal(new[] { 40, 0x30 }, new[] { (int)set.Lvl, (int)set.Opt });
            });
        }
    }
}
