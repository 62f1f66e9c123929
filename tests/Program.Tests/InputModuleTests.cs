/*
 * Creates input modules through Edit > Inputs & others > New as a user would, then checks them
 * after File > Save and reopen. The helpers run WinForms timers during the modal dialogs.
 * NewModule picks the module kind, hands the editor to the test once, records any message box text
 * and cancels an editor left open. Answer handles one dialog of a named type. Module settings are
 * set through private fields and Leave or click handlers called by reflection, and results are
 * read from the project's DoipTable.
 */
using System;
using System.Linq;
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
    // Edit > Inputs & others > New, one module of a kind, made in its editor as a user makes it and
    // read back after File > Save and reopen.
    public class InputModuleTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        // While a modal dialog runs, answers the newest open form of the given type.
        private static Timer Answer(string formType, Action<Form> answer)
        {
            // The timer stops itself before answering, so each Answer handles one form only. It is
            // returned so that a using block disposes of it.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Searched newest first, so a nested dialog of the same type is answered before
                // the one that opened it.
                foreach (var f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                    if (f.GetType().Name == formType) { timer.Stop(); answer(f); return; }
            };
            timer.Start();
            return timer;
        }

        // Runs the list's New: the kind dialog gets the kind, then the editor is answered; a message
        // box the editor shows is noted and closed.
        private static string NewModule(FormList list, int kind, Action<Form> edit)
        {
            string message = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var top = Application.OpenForms.Cast<Form>().Last();
                if (top is FormSelectInterface)
                {
                    var tree = Field<TreeView>(top, "trvTypes");
                    // The kind is matched against the Tag of a second-level tree node. An unknown
                    // kind makes First throw inside the tick.
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => (int)n.Tag == kind);
                    top.DialogResult = DialogResult.OK;
                }
                else if (top.GetType().Name.Contains("MessageBox"))
                {
                    // Box texts are appended. The null-conditional skips a box without
                    // msgbox_text. When no box appears, the method returns null.
                    message += top.GetType().GetField("msgbox_text", Any)?.GetValue(top);
                    top.Close();
                }
                else if (top.GetType().Name == "FormInputDef" && top.Tag == null) { top.Tag = "answered"; edit(top); }
                else if (top.GetType().Name == "FormInputDef" && top.Visible) Click(top, "btnCancel_Click");
            };
            timer.Start();
            Click(list, "btnNew_Click");
            timer.Dispose();
            return message;
        }

        private static DoipTable Table => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;

        // A TDS15301 made a charging point (Select Device: ABB Terra AC Wallbox) in a new project:
        // File > Save writes the project and the charging point is there after reopening.
        [Fact]
        public void ANewProjectWithAChargingPointIsSavedAndReopened()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                using (var list = new FormList(main, 203))
                using (Answer("FrmSelectDevice", f =>
                {
                    Field<RadioButton>(f, "rdbCPDevice").Checked = true;
                    Field<ListView>(f, "lsvBrandType").Items.Cast<ListViewItem>().First(x => x.Text == "Terra AC Wallbox").Selected = true;
                    Field<be.cyladex.nbtbase.usercontrols.OKCancelPanel>(f, "okCancelPanel1").OKButton.PerformClick();
                }))
                {
                    list.Show();
                    NewModule(list, 68, f =>
                    {
                        f.Tag = "answered";
                        Field<TextBox>(f, "txbIpAdres").Text = "127.0.0.1";
                        // The Leave handler is called directly so that the typed address is
                        // committed as leaving the box would.
                        Click(f, "txbIpAdres_Leave");
                        Field<TextBox>(f, "txbCPConnectorName").Text = "GarageCP";
                        Click(f, "btnOK_Click");
                    });
                }
                // Puts each module's kind and name into one string, plus the Modbus type,
                // connector count and connector names for ModBusInterface modules. Anything lost
                // in saving changes the string.
                Func<string> dump = () => string.Join(";", Table.InputInterfaces.Values.Select(x => x.Kind + ":" + x.Name + ":" + (x is ModBusInterface m ? m.TypeOfModbusInterface + ":" + m.NrOfCPConnectors + ":" + string.Join(",", Enumerable.Range(0, m.NrOfCPConnectors).Select(i => m.getCPConnector(i)?.Name)) : "")));
                var before = dump();
                EditingJobTests.SaveAndReopen(main);
                Assert.Equal(before, dump());
            });
        }

        // A TDS12070 is made with what its editor shows (a name, SIP video and a SIP server; it
        // shows no IP address) and a TDS15240 with its IP address: both are made and kept through
        // File > Save and reopen.
        [Fact]
        public void ATDS12070AndATDS15240AreMadeAndKept()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                string messages = "", ipShown = null;
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    messages += NewModule(list, 260, f =>
                    {
                        Field<TextBox>(f, "txbName").Text = "LoungePanel";
                        Click(f, "txbName_Leave");
                        var sip = Field<Control>(f, "opusSipSettingsControl");
                        Field<CheckBox>(sip, "chkUseSipVideo").Checked = true;
                        Field<TextBox>(sip, "txtSipServer").Text = "10.85.0.9";
                        Click(f, "btnOK_Click");
                    });
                    messages += NewModule(list, 240, f =>
                    {
                        Field<TextBox>(f, "txbName").Text = "KitchenAudio";
                        Click(f, "txbName_Leave");
                        // Recorded before the address is typed: the IP box is expected to be
                        // visible and the system number panel hidden.
                        ipShown = Field<TextBox>(f, "txbIpAdres").Visible + "|" + Field<Control>(f, "pnlSystemNumber").Visible;
                        Field<TextBox>(f, "txbIpAdres").Text = "10.85.0.30";
                        Click(f, "txbIpAdres_Leave");
                        Click(f, "btnOK_Click");
                    });
                }
                // Adding a null result to a string leaves it unchanged, so "" means no message box
                // appeared in either editor.
                Assert.Equal("", messages);
                Assert.Equal("True|False", ipShown);
                EditingJobTests.SaveAndReopen(main);
                // ToDictionary throws on a repeated kind, so this also requires exactly one module
                // of each kind.
                var modules = Table.InputInterfaces.Values.ToDictionary(x => x.GetKind());
                Assert.Equal("LoungePanel", modules[260].Name);
                // The SIP host is read from the TDS12070's OpusTable.
                Assert.Equal("10.85.0.9", ((OpusInterface<OpusTable.OpusTable>)modules[260]).Table.GetSipCredentials().HostName);
                Assert.Equal("KitchenAudio|10.85.0.30", modules[240].Name + "|" + modules[240].BusAddress.IpAddress);
            });
        }

        // A TDS12070 made before two rooms are added opens again in its editor with the new rooms,
        // numbered on in the rooms' order.
        [Fact]
        public void ATDS12070sRoomsAreNumberedInOrderAfterTwoRoomsAreAdded()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                System.Collections.Generic.List<int> rooms = null;
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    // Made with the editor's defaults, before any rooms exist.
                    NewModule(list, 260, f => Click(f, "btnOK_Click"));
                    ProsoftWorkspaceContext.Current.DoipTableManager.AddRoom(new TTRoom("Kitchen", 0));
                    ProsoftWorkspaceContext.Current.DoipTableManager.AddRoom(new TTRoom("Hall", 0));
                    // Records the SortOrder of each room the reopened editor holds, then cancels
                    // so that nothing is changed.
                    using (Answer("FormInputDef", f => { rooms = Field<OpusTable.OpusTable>(f, "_opusTable").Rooms.Select(x => x.SortOrder).ToList(); Click(f, "btnCancel_Click"); }))
                    {
                        var rows = Field<DataGridView>(list, "dtgList");
                        // The first visible cell is used because DataGridView will not make a
                        // hidden cell current.
                        rows.CurrentCell = rows.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                        Click(list, "btnEdit_Click");
                    }
                }
                // If Kitchen and Hall are the only rooms with non-zero keys, the expected orders
                // are [0, 1].
                Assert.Equal(Enumerable.Range(0, Table.Rooms.Keys.Count(x => x != 0)), rooms);
            });
        }

        // A TDS12026 shows on its display the temperature of another module's sensor (Customize:
        // "Other Sensor", a TDS12310's sensor); after File > Save and reopen its Customize dialog
        // shows that sensor again.
        [Fact]
        public void AnAurus4KeepsTheOtherSensorItShows()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                string shown = null;
                var answered = false;
                // Sets answered first, so the editor's wait loop can go on once this dialog is
                // handled.
                Action<Form> customize = f =>
                {
                    answered = true;
                    Field<RadioButton>(f, "rdbOtherSensor").Checked = true;
                    var zones = Field<be.cyladex.nbtbase.usercontrols.TTComboBox>(f, "cmbOtherSensorZones");
                    zones.SelectedItem = zones.Items.OfType<CmbObject>().First(x => x.ToString() == "FloorProbe");
                    Field<be.cyladex.nbtbase.usercontrols.OKCancelPanel>(f, "okCancelPanel1").OKButton.PerformClick();
                };
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    NewModule(list, 246, f =>
                    {
                        // Passes the first of mSensorButtons as the sender, as a click on that
                        // button would.
                        f.GetType().GetMethod("BtnSensor_Click", Any).Invoke(f, new object[] { Field<System.Collections.Generic.List<Button>>(f, "mSensorButtons")[0], EventArgs.Empty });
                        ((be.cyladex.nbtbase.usercontrols.TTComboBox)Field<ComboBox>(f, "cmbSensorType")).SelectKey((int)TTMemoryMap.SensType.TemperatureSensor);
                        Field<TextBox>(f, "txbSensorName").Text = "FloorProbe";
                        Click(f, "txbSensName_Leave");
                        Click(f, "btnOK_Click");
                    });
                    // A new TDS12026 asks which sensor its display shows as soon as its editor is shown.
                    using (Answer("FormAURUS_4_TEMP", customize))
                        NewModule(list, 54, f =>
                        {
                            // Pumps messages so that the Answer timer can handle the Customize
                            // dialog the editor opens. Only after that are the name and OK set.
                            while (!answered) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                            Field<TextBox>(f, "txbName").Text = "KitchenAurus4";
                            Click(f, "txbName_Leave");
                            Click(f, "btnOK_Click");
                        });
                }
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    var rows = Field<DataGridView>(list, "dtgList");
                    // Selects the first visible cell of the row whose text contains the module's
                    // name, so that Edit opens that module.
                    rows.CurrentCell = rows.Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => (c.Value?.ToString() ?? "").Contains("KitchenAurus4"))).Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    using (Answer("FormInputDef", f =>
                    {
                        // Nested inside the editor's answer because Customize opens its dialog
                        // modally. The outer timer has already stopped, so only this one answers.
                        using (Answer("FormAURUS_4_TEMP", d =>
                        {
                            shown = Field<RadioButton>(d, "rdbOtherSensor").Checked + "|" + Field<ComboBox>(d, "cmbOtherSensorZones").Text;
                            d.Close();
                        }))
                            Click(f, "btnCustomize_Click");
                        Click(f, "btnCancel_Click");
                    }))
                        Click(list, "btnEdit_Click");
                }
                // Expects the Other Sensor option still chosen and FloorProbe still shown.
                Assert.Equal("True|FloorProbe", shown);
            });
        }
    }
}
