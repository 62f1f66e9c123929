/*
 * Drives the program's list windows and their function and input editors by reflection on private
 * fields and click handlers, then checks what the project table keeps. A click handler that opens
 * a modal dialog blocks the UI thread until the dialog closes. A WinForms timer is therefore
 * started before the click, so its Tick runs inside the dialog's message loop, finds the dialog,
 * fills it and clicks OK or Cancel, which returns control to the handler. Each test starts a new
 * Domus project and may add outputs through the table manager. It creates items through FormList
 * 206 (functions) or 203 (inputs), calls EditingJobTests.SaveAndReopen, and reads DoipTable back.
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
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtfile.doip.Extensions;
using Xunit;

namespace Program.Tests
{
    // The function editors of Edit > Functions and an input module's sensors, driven from the main
    // window as a user drives them.
    public class FunctionEditingTests
    {
        /// <summary>
        /// Reaches both private and public instance members, so the forms' private fields and event
        /// handlers can be read and invoked.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Looks the field up on the object's runtime type. A missing name makes GetField return
        /// null, so the call fails with a NullReferenceException, and a wrong T fails the cast.
        /// </summary>
        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        /// <summary>
        /// Calls the handler as an event would, but with a null sender. An exception thrown inside
        /// it arrives wrapped in a TargetInvocationException.
        /// </summary>
        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// Starts and returns a timer that answers the first open form whose type name equals
        /// formType. The caller disposes it with using, after the click that opened the dialog has
        /// returned.
        /// </summary>
        internal static Timer Answer(string formType, Action<Form> answer)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Newest form first, and copied with ToList because closing a message box changes
                // Application.OpenForms during the loop.
                foreach (var f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                {
                    // Stopped before answer runs, so a tick raised while answer pumps messages or
                    // opens further windows cannot answer the same form a second time.
                    if (f.GetType().Name == formType) { timer.Stop(); answer(f); return; }
                    // A message box met before the wanted form is closed and the tick ends, so the
                    // editor under it is answered on a later tick.
                    if (f.GetType().Name.Contains("MessageBox")) { f.Close(); return; }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Shows the sub-list whose CmbObject.Index equals code, for example (int)Functions.TLM.
        /// First throws when the list offers no such entry.
        /// </summary>
        internal static void ShowList(FormList list, int code)
        {
            var combo = Field<ComboBox>(list, "cmbList");
            combo.SelectedItem = combo.Items.Cast<object>().First(x => x is CmbObject c && c.Index == code);
        }

        // Runs a list's New: the kind dialog gets the kind, the type dialog (where one opens) the
        // type, then the editor is answered.
        internal static void NewModule(FormList list, int kind, string editorType, Action<Form> edit, int type = 0)
        {
            // This tick looks only at the newest open form. It keeps running through the kind and
            // type dialogs and stops only once the editor named editorType appears.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var top = Application.OpenForms.Cast<Form>().Last();
                if (top is FormSelectInterface)
                {
                    var tree = Field<TreeView>(top, "trvTypes");
                    // Only second-level tree nodes are searched, for the one tagged with the kind.
                    // Setting DialogResult on the modal dialog closes it.
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => (int)n.Tag == kind);
                    top.DialogResult = DialogResult.OK;
                }
                else if (top is FormSelectInterfaceItem)
                {
                    // The type is matched on the TdsInterfaceTypeDefinition.Id held in each item's
                    // Tag, 0 when the caller gives none.
                    Field<ListView>(top, "lsvInterfaces").Items.Cast<ListViewItem>().First(i => ((TdsInterfaceTypeDefinition)i.Tag).Id == type).Selected = true;
                    Click(top, "buttonOK_Click");
                }
                else if (top.GetType().Name == editorType) { timer.Stop(); edit(top); }
            };
            timer.Start();
            // Returns only after the kind dialog, the type dialog and the editor have all closed,
            // so the timer can be disposed right after it.
            Click(list, "btnNew_Click");
            timer.Dispose();
        }

        // Opens the editor of the list's first row and answers it.
        internal static void EditFirst(FormList list, string editorType, Action<Form> answer)
        {
            // The answering timer must exist before btnEdit_Click opens the editor, and is
            // disposed once that handler returns.
            using (Answer(editorType, answer))
            {
                var rows = Field<DataGridView>(list, "dtgList");
                // Row 0 must exist. The first visible cell is used because the grid does not
                // accept a hidden cell as its current cell.
                rows.CurrentCell = rows.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Click(list, "btnEdit_Click");
            }
        }

        /// <summary>
        /// The box is cast to TTComboBox because that type offers SelectKey, which picks an entry
        /// by its key rather than its text.
        /// </summary>
        private static TTComboBox TypeBox(FncSelector selector) => (TTComboBox)Field<ComboBox>(selector, "cmbFunction");

        // Picks the function type and the load whose name holds the given text.
        private static void PickRelay(FncSelector selector, string load)
        {
            TypeBox(selector).SelectKey((int)Functions.REL);
            var loads = Field<ComboBox>(selector, "cmbLoad");
            // FindIndex gives -1 when no load name contains the text, and an index of -1 leaves
            // the combo with no selection.
            loads.SelectedIndex = loads.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Contains(load));
        }

        /// <summary>
        /// Adds one output interface to the active central unit, its first relays renamed in order.
        /// names must not hold more entries than the interface has relays.
        /// </summary>
        private static void AddRelays(params string[] names)
        {
            var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
            var relays = manager.CreateOutputInterface(159, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
            for (int i = 0; i < names.Length; i++)
                relays.mRelays.Values[i].Name = names[i];
            // The names are set before the interface is added to the table.
            manager.AddOutputInterface(relays);
        }

        // Edit > Functions > timed local mood and step function > New: two rows each take a
        // relay (the timed local mood's rows a delay of 2 and 1 min); after save and reopen both
        // functions keep their outputs and the delays.
        [Fact]
        public void ATimedLocalMoodAndAStepFunctionKeepTheirOutputs()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                AddRelays("Lamp", "Spot");
                // Each of the two kinds gets its own list window, and both are answered through
                // the same FormLMD editor.
                foreach (var type in new[] { (int)Functions.TLM, (int)Functions.STEP })
                    using (var list = new FormList(main, 206))
                    {
                        list.Show();
                        ShowList(list, type);
                        using (Answer("FormLMD", f =>
                        {
                            // The editor's rows come from a list sorted by an int key. Rows 0 and
                            // 1 get Lamp and Spot.
                            var selectors = Field<System.Collections.Generic.SortedList<int, FncSelector>>(f, "functionSelectors");
                            for (int i = 0; i < 2; i++)
                            {
                                PickRelay(selectors[i], i == 0 ? "Lamp" : "Spot");
                                // Only the timed local mood's rows take a delay. The step
                                // function's rows get just their relay.
                                if (type != (int)Functions.TLM) continue;
                                // Row 0 gets 00:02 and row 1 gets 00:01. The Leave handler is then
                                // called, and the saved delays (120 and 60 s) show that this is
                                // what takes the picker's value.
                                Field<DateTimePicker>(selectors[i], "dateTimePicker1").Value = new DateTime(2000, 1, 1, 0, 2 - i, 0);
                                Click(selectors[i], "dateTimePicker1_Leave");
                            }
                            Click(f, "btnOK_Click");
                        }))
                            Click(list, "btnNew_Click");
                    }
                EditingJobTests.SaveAndReopen(main);
                var table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                // Renders a function's first three outputs as names. An unused output (mFnc 0)
                // shows as "-", and a source address with no device shows as an empty name.
                Func<TTLocalMood, string> outputs = m => string.Join(",", m.mOutput.Take(3).Select(x => x.mFnc == 0 ? "-" : table.GetDevice<TTScreenDevice>(x.GetSourceAdres())?.Name));
                var timed = table.TimedLocalMoods.Values.Single();
                // The delays are in seconds: 2 min becomes 120, 1 min becomes 60, and the third
                // row, left unset, stays 0.
                Assert.Equal("Lamp,Spot,- 120,60,0", outputs(timed) + " " + string.Join(",", timed.mDelay.Take(3)));
                Assert.Equal("Lamp,Spot,-", outputs(table.Stepfuncties.Values.Single()));
            });
        }

        // Edit > Functions > transparent, motion, fan, process and if/else functions > New:
        // the first row given a relay as its type (if/else: its Then row) shows
        // it in its type box when the function is opened again with Edit.
        [Fact]
        public void AFunctionsTypeIsShownWhenItIsOpenedAgain()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                AddRelays("Lamp");
                var kinds = new[] { (int)Functions.TRANS, (int)Functions.MTN, (int)Functions.FANFNC, (int)Functions.PROCESFNC, (int)Functions.IF_ELSE };
                // The if/else dialog (FormTwoFnc with mType IF_ELSE) takes the relay in
                // fncSelector2, its Then row. Every other kind takes it in fncSelector1.
                Func<Form, FncSelector> row = f => Field<FncSelector>(f, f is FormTwoFnc && Field<int>(f, "mType") == (int)Functions.IF_ELSE ? "fncSelector2" : "fncSelector1");
                foreach (var kind in kinds)
                    using (var list = new FormList(main, 206))
                    {
                        list.Show();
                        ShowList(list, kind);
                        using (Answer("FormTwoFnc", f =>
                        {
                            PickRelay(row(f), "Lamp");
                            // A FormCalculation confirms through a differently named OK handler.
                            Click(f, f is FormCalculation ? "OKButton_Clicked" : "btnOK_Click");
                        }))
                            Click(list, "btnNew_Click");
                    }
                var shown = new System.Collections.Generic.List<string>();
                foreach (var kind in kinds)
                    using (var list = new FormList(main, 206))
                    {
                        list.Show();
                        ShowList(list, kind);
                        EditFirst(list, "FormTwoFnc", f =>
                        {
                            // Records the type box text and whether the load still names Lamp, for
                            // example "Relay|True".
                            shown.Add(TypeBox(row(f)).Text + "|" + Field<ComboBox>(row(f), "cmbLoad").Text.Contains("Lamp"));
                            // Cancelled, so the check leaves the stored function unchanged.
                            Click(f, f is FormCalculation ? "CancelButton_Click" : "btnCancel_Click");
                        });
                    }
                // One "Relay|True" per kind, in the order of kinds.
                Assert.Equal(Enumerable.Repeat("Relay|True", kinds.Length), shown);
            });
        }

        // Edit > Inputs & others > New TDS12311: input 1 is made a temperature sensor and input 2
        // an underfloor sensor; the project saves and opens again, and Edit opens both sensors.
        [Fact]
        public void AProbeBankTakesSensorsOfTwoTypes()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                // BtnSensor_Click is called with the i-th sensor button as its sender, not with
                // Click's null sender.
                Action<Form, int> input = (f, i) => f.GetType().GetMethod("BtnSensor_Click", Any).Invoke(f, new object[] { Field<System.Collections.Generic.List<Button>>(f, "mSensorButtons")[i], EventArgs.Empty });
                var types = new[] { TTMemoryMap.SensType.TemperatureSensor, TTMemoryMap.SensType.UnderTiles };
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    // Kind 258 is looked for among the second-level nodes of the kind tree. When a
                    // type dialog opens, the default type 0 is taken.
                    NewModule(list, 258, "FormInputDef", f =>
                    {
                        Field<TextBox>(f, "txbName").Text = "ProbeBank";
                        for (int i = 0; i < 2; i++)
                        {
                            // Each input is selected before its sensor type is set, and the pair
                            // is done once per input.
                            input(f, i);
                            ((TTComboBox)Field<ComboBox>(f, "cmbSensorType")).SelectKey((int)types[i]);
                        }
                        Click(f, "btnOK_Click");
                    });
                }
                // The sensors are read back only after the project has been saved and opened
                // again.
                EditingJobTests.SaveAndReopen(main);
                string shown = null;
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    EditFirst(list, "FormInputDef", f =>
                    {
                        // For inputs 0 and 1 in turn, it selects the input and then reads the
                        // sensor type box.
                        shown = string.Join(",", Enumerable.Range(0, 2).Select(i => { input(f, i); return Field<ComboBox>(f, "cmbSensorType").Text; }));
                        // Cancelled, so reading the sensors changes nothing.
                        Click(f, "btnCancel_Click");
                    });
                }
                Assert.Equal("Temp Sensor,Underfloor Sensor", shown);
            });
        }
    
    
        // Edit > Functions > fan function > New: "Delayed" shows its delay, which is kept after
        // OK; a process function's options are named in words.
        [Fact]
        public void AFanFunctionsDelayIsShownAndKeptAndTheProcessOptionsReadInWords()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                string delay = null, labels = null;
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    ShowList(list, (int)Functions.FANFNC);
                    using (Answer("FormTwoFnc", f =>
                    {
                        var start = Field<ComboBox>(f, "cmbSetting0");
                        // Picks the start setting whose CmbObject.Index is 1, the "Delayed" entry.
                        start.SelectedIndex = start.Items.Cast<CmbObject>().ToList().FindIndex(x => x.Index == 1);
                        var picker = Field<DateTimePicker>(f, "dateTimePicker1");
                        // MinDate plus 90 s gives a delay of 1 min 30 s. Its text is read at once,
                        // before OK.
                        picker.Value = picker.MinDate.AddSeconds(90);
                        delay = picker.Text;
                        Click(f, "btnOK_Click");
                    }))
                        Click(list, "btnNew_Click");
                    // The same list window is switched to the process function sub-list. That
                    // dialog is only read and then cancelled.
                    ShowList(list, (int)Functions.PROCESFNC);
                    using (Answer("FormTwoFnc", f =>
                    {
                        labels = Field<Label>(f, "lblOption0").Text + "|" + Field<Label>(f, "lblOption1").Text;
                        Click(f, "btnCancel_Click");
                    }))
                        Click(list, "btnNew_Click");
                }
                // The picker shows the 90 s as hours, minutes and seconds, ending in a space.
                Assert.Equal("00h 01m 30s ", delay);
                // Kept in seconds: 90 for the 1 min 30 s chosen.
                Assert.Equal(90, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.FanFncs.Values.Single().mDelayedOn);
                Assert.Equal("Operation on activate|Deactivate mode", labels);
            });
        }
    }
}
