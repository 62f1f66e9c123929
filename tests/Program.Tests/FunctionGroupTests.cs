/*
 * Makes group functions and constant light controls in a new Domus project and checks that they
 * survive save and reopen. Some are built directly through the table manager's Create and Add
 * calls, others through the function list window (FormList 206), whose dialogs are answered by
 * reflection. Run starts a 100 ms timer before invoking a list button, so the timer ticks inside
 * the modal loop of the dialog that button opens. SelectRow picks the sub-list and the row that
 * Edit acts on, and Edit chains the two. NewLightSensor builds an input module on FormList 203
 * with its own timer, walking the kind dialog and then the input editor. Results are read from
 * DoipTable after EditingJobTests.SaveAndReopen.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using Xunit;

namespace Program.Tests
{
    // Edit > Functions: the group functions and the constant light control, made, confirmed,
    // saved, opened again and edited from the function list as a user does.
    public class FunctionGroupTests
    {
        /// <summary>
        /// Reaches both private and public instance members, so private fields and handlers can be
        /// used.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// A missing field name fails with a NullReferenceException, and a wrong T fails the cast.
        /// </summary>
        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        /// <summary>
        /// The handler gets a null sender. An exception inside it arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// Evaluated on every access, so a read after SaveAndReopen goes to whatever table the
        /// workspace context holds at that moment, not to one captured earlier.
        /// </summary>
        private static DoipTable Table => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;

        // Runs a list button; while its dialog is open, the newest open form of the given type is
        // answered (message boxes are closed).
        internal static void Run(FormList list, string button, string formType, Action<Form> answer)
        {
            // The timer is disposed when the button handler returns, which is after its dialog has
            // closed.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Newest form first, copied with ToList because closing a message box changes
                    // Application.OpenForms while it is being read.
                    foreach (var f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                    {
                        // Stopped before answer runs. An answer that pumps messages, as the
                        // options check does with Application.DoEvents, then cannot be ticked into
                        // a second time.
                        if (f.GetType().Name == formType) { timer.Stop(); answer(f); return; }
                        // A message box above the wanted form is closed and the tick ends, so the
                        // form is answered on a later tick.
                        if (f.GetType().Name.Contains("MessageBox")) { f.Close(); return; }
                    }
                };
                timer.Start();
                // Blocks until the dialog opened by the button has closed.
                Click(list, button);
            }
        }

        // Shows the function list's sub-list of the function and selects the row of the given name.
        internal static void SelectRow(FormList list, Functions fnc, string name)
        {
            // Switches to the sub-list whose CmbObject.Index is the function code. First throws
            // when no such entry is offered.
            var combo = Field<ComboBox>(list, "cmbList");
            combo.SelectedItem = combo.Items.Cast<object>().First(x => x is CmbObject c && c.Index == (int)fnc);
            var rows = Field<DataGridView>(list, "dtgList");
            // A null name only switches the sub-list, which is all that New needs.
            if (name == null)
                return;
            // A row matches when any of its cells shows exactly the given text.
            var row = rows.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells.Cast<DataGridViewCell>().Any(c => c.Value?.ToString() == name));
            // On failure, the message lists every row's cell values, with cells joined by "|" and
            // rows by ",".
            Assert.True(row != null, name + " not in " + string.Join(",", rows.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value)))));
            // The current cell is set to the row's first visible cell, because the grid does not
            // accept a hidden one, and Edit acts on the current row.
            rows.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        // What a group dialog shows: its name, ticked members and category.
        private static string Shown(Form f, string members)
        {
            // members names the dialog's BindingSource field. Its items are read through their
            // IsSelected and Name properties by reflection, whatever their type.
            var ticked = Field<BindingSource>(f, members).List.Cast<object>()
                .Where(x => (bool)x.GetType().GetProperty("IsSelected").GetValue(x))
                .Select(x => (string)x.GetType().GetProperty("Name").GetValue(x));
            // For example "Kleur10|1 Strip A,2 Strip B|None": the name, the ticked members joined
            // by ",", then the category text.
            return Field<TextBox>(f, "txbName").Text + "|" + string.Join(",", ticked) + "|" + Field<ComboBox>(f, "cmbIcon").Text;
        }

        // Functions > Rgbg and Twg > New: each opens with a category chosen (the Twg member grid
        // showing no class name); two members ticked, OK;
        // after save and reopen each group opens with its members and category, and OK on it
        // confirms again.
        [Fact]
        public void NewRgbAndTunableWhiteGroupsAreConfirmedKeptAndConfirmedAgain()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                byte cu = ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr;
                // Two RGB functions are added directly, so the RGB group dialog has members to
                // offer.
                foreach (var name in new[] { "Strip A", "Strip B" })
                {
                    var rgb = manager.CreateRgbFunction(cu);
                    rgb.Name = name;
                    manager.AddRgbDimmer(rgb);
                }
                // Two tunable white dimmers are added directly, so the Twg dialog has members to
                // offer.
                foreach (var name in new[] { "White A", "White B" })
                {
                    var tw = manager.CreateBasicTcDimmer(cu);
                    tw.Name = name;
                    manager.AddTunableWithWithDimmers(tw);
                }
                // For each group kind: its function code, its dialog's type name, the name of the
                // dialog's member BindingSource field, and the name to give the group.
                var groups = new[] { (Functions.RGBG, "FormRgbGroup", "rgbSelectionItemBindingSource", "Kleur10"), (Functions.TWG, "FormTWGroup", "twSelectionItemcsBindingSource", "Wit10") };
                // made holds what each dialog showed just before OK, and cells holds the displayed
                // grid text of each dialog. Only cells[1], from the Twg dialog, is checked.
                var made = new string[2];
                var cells = new string[2];
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    for (int i = 0; i < 2; i++)
                    {
                        var (fnc, form, members, name) = groups[i];
                        // A null name only switches the sub-list, with no row selected, before
                        // New.
                        SelectRow(list, fnc, null);
                        Run(list, "btnNew_Click", form, f =>
                        {
                            Field<TextBox>(f, "txbName").Text = name;
                            // Every member offered is ticked, which here means both dimmers added
                            // above.
                            foreach (var item in Field<BindingSource>(f, members).List.Cast<object>())
                                item.GetType().GetProperty("IsSelected").SetValue(item, true);
                            made[i] = Shown(f, members);
                            // Single requires exactly one DataGridView directly on the form.
                            // FormattedValue is the text the grid displays, checked below for a
                            // class name.
                            cells[i] = string.Join(",", f.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Where(c => c.Visible).Select(c => c.FormattedValue));
                            Click(f, "btnOK_Click");
                        });
                    }
                }
                EditingJobTests.SaveAndReopen(main);
                var shown = new string[2];
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    for (int i = 0; i < 2; i++)
                    {
                        var (fnc, form, members, name) = groups[i];
                        // After reopen, the group is found by the name it was given and opened
                        // with Edit.
                        SelectRow(list, fnc, name);
                        Run(list, "btnEdit_Click", form, f =>
                        {
                            shown[i] = Shown(f, members);
                            // OK on the unchanged dialog confirms the group a second time. The RGB
                            // group's member count is checked after this.
                            Click(f, "btnOK_Click");
                        });
                    }
                }
                // The ".*" before each member name allows text in front of the name. The category
                // stays None because none was chosen.
                Assert.Matches("^Kleur10\\|.*Strip A,.*Strip B\\|None$", made[0]);
                Assert.Matches("^Wit10\\|.*White A,.*White B\\|None$", made[1]);
                Assert.DoesNotContain("be.cyladex", cells[1]);
                // Each dialog shows after reopen exactly what it showed before the first OK.
                Assert.Equal(made, shown);
                // Single also requires that only one RGB group exists.
                Assert.Equal(2, Table.RgbGroups.Values.Single().RgbDimmers.Count);
            });
        }

        // Functions > Twg > a group holding a named and an unnamed dimmer > Edit, OK: both
        // dimmers stay in the group.
        [Fact]
        public void ATunableWhiteGroupKeepsItsUnnamedDimmerWhenConfirmed()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                byte cu = ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr;
                // The group and its dimmers are built directly, so the unnamed dimmer never passes
                // through a dialog before the edit.
                var group = manager.CreateTwGroup(cu);
                group.Name = "Wit10";
                // The second dimmer gets an empty name. This is the unnamed dimmer the test keeps.
                foreach (var name in new[] { "White A", "" })
                {
                    var tw = manager.CreateBasicTcDimmer(cu);
                    tw.Name = name;
                    manager.AddTunableWithWithDimmers(tw);
                    // Each dimmer is added to the table and to the group before the group itself
                    // is added.
                    group.TcDimmers.Add(tw);
                }
                manager.AddTwGroup(group);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    // OK is clicked without changing anything, so any drop in member count comes
                    // from the confirmation alone.
                    Edit(list, Functions.TWG, "Wit10", "FormTWGroup", f => Click(f, "btnOK_Click"));
                }
                Assert.Equal(2, Table.TunableWhiteGroups.Values.Single().TcDimmers.Count);
            });
        }

        // Edits the list's row of the given name with the dialog's answer.
        private static void Edit(FormList list, Functions fnc, string name, string form, Action<Form> answer)
        {
            // Selects the row first, because btnEdit_Click acts on the list's current row.
            SelectRow(list, fnc, name);
            Run(list, "btnEdit_Click", form, answer);
        }

        // Functions > DIMG and Clc > a row > Edit, a new name, OK: both names are kept through save
        // and reopen.
        [Fact]
        public void AnEditedDimmerGroupAndConstantLightControlKeepTheirNewNames()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                byte cu = ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr;
                // Both functions are created directly, with names that are then changed through
                // their dialogs.
                var group = manager.CreateDimmerGroup(cu);
                group.Name = "Dimmers10";
                manager.AddDimmerGroup(group);
                var clc = manager.CreateCLCFunction(cu);
                clc.Name = "Constant10";
                manager.AddCLCFunction(clc);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    Edit(list, Functions.DIMG, "Dimmers10", "FormDimGroup", f =>
                    {
                        Field<TextBox>(f, "txbName").Text = "Dimmers11";
                        Click(f, "btnOK_Click");
                    });
                    // The CLC dialog's OK handler is spelled btnOk_Click, unlike the other
                    // dialogs' btnOK_Click.
                    Edit(list, Functions.CLC, "Constant10", "FormCLC", f =>
                    {
                        // The CLC's name is in its display header, taken when the box loses focus.
                        var header = Field<object>(f, "displayHeader");
                        Field<TextBox>(header, "txbName0").Text = "Constant11";
                        Click(header, "txbName0_Lostfocus");
                        Click(f, "btnOk_Click");
                    });
                }
                // Both names are read back only after the project has been saved and opened again.
                EditingJobTests.SaveAndReopen(main);
                Assert.Equal("Dimmers11", Table.DimmerGroups.Values.Single().Name);
                Assert.Equal("Constant11", Table.ConstantLightControls.Values.Single().Name);
            });
        }

        // Edit > Inputs & others > New TDS12160 (kind 65): sensor 1 is made a light sensor
        // ("Light Sens Normal") named "Light10".
        internal static void NewLightSensor(FormMain main)
        {
            // The list window and the timer are both disposed when the New handler returns.
            using (var list = new FormList(main, 203))
            using (var timer = new Timer { Interval = 100 })
            {
                list.Show();
                timer.Tick += (s, e) =>
                {
                    // This tick looks only at the newest form. It keeps running past the kind
                    // dialog and stops at the input editor.
                    var top = Application.OpenForms.Cast<Form>().Last();
                    if (top is FormSelectInterface)
                    {
                        var tree = Field<TreeView>(top, "trvTypes");
                        // Kind 65 is looked for among the second-level tree nodes. Setting
                        // DialogResult closes the dialog.
                        tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => (int)n.Tag == 65);
                        top.DialogResult = DialogResult.OK;
                    }
                    else if (top.GetType().Name == "FormInputDef")
                    {
                        timer.Stop();
                        // Sensor 1 is selected by passing its button as the handler's sender,
                        // before its type and name are set.
                        top.GetType().GetMethod("BtnSensor_Click", Any).Invoke(top, new object[] { Field<System.Collections.Generic.List<Button>>(top, "mSensorButtons")[0], EventArgs.Empty });
                        ((be.cyladex.nbtbase.usercontrols.TTComboBox)Field<ComboBox>(top, "cmbSensorType")).SelectKey((int)TTMemoryMap.SensType.LightSensor);
                        Field<TextBox>(top, "txbSensorName").Text = "Light10";
                        // The Leave handler is called after the name is typed, so the editor takes
                        // the name before OK.
                        Click(top, "txbSensName_Leave");
                        Click(top, "btnOK_Click");
                    }
                };
                timer.Start();
                // Blocks until the kind dialog and the input editor have both closed.
                Click(list, "btnNew_Click");
            }
        }

        // Functions > Clc > New: the light sensor made first is offered and chosen, Area 1 is the
        // dimmer group "Dimmers10"; after save and reopen the CLC has that sensor and that group.
        [Fact]
        public void AConstantLightControlKeepsADimmerGroupAsItsArea()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                // The sensor must exist before the CLC dialog opens, so that the dialog can offer
                // it.
                NewLightSensor(main);
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var group = manager.CreateDimmerGroup(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                group.Name = "Dimmers10";
                manager.AddDimmerGroup(group);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    // A null name only switches to the CLC sub-list, ready for New.
                    SelectRow(list, Functions.CLC, null);
                    Run(list, "btnNew_Click", "FormCLC", f =>
                    {
                        var sensor = Field<ComboBox>(f, "cmbLightSensor");
                        // Single requires exactly one offered sensor whose text contains
                        // "Light10".
                        sensor.SelectedItem = sensor.Items.Cast<object>().Single(x => x.ToString().Contains("Light10"));
                        // Area 1 is a nested control that has its own function and load combos.
                        var area = Field<Control>(f, "fncArea1");
                        var fnc = Field<ComboBox>(area, "cmbFnc");
                        // The area's function is set to the dimmer group code, then its load to
                        // the group named Dimmers10.
                        fnc.SelectedItem = fnc.Items.Cast<CmbObject>().Single(x => x.Index == (int)Functions.DIMG);
                        var load = Field<ComboBox>(area, "cmbLoad");
                        load.SelectedItem = load.Items.Cast<object>().Single(x => x.ToString().Contains("Dimmers10"));
                        Click(f, "btnOk_Click");
                    });
                }
                EditingJobTests.SaveAndReopen(main);
                var clc = Table.ConstantLightControls.Values.Single();
                // After reopen, Single requires exactly one input interface and one sensor named
                // Light10.
                var light = Table.InputInterfaces.Values.Single().Sensors.Values.Single(x => x.Name == "Light10");
                // Compares function and load of both the sensor and area 1, for example "sensor
                // fnc|sensor load|DIMG|group load". group.Load is read from the object made before
                // reopen.
                Assert.Equal(light.Fnc + "|" + light.Load + "|" + (int)Functions.DIMG + "|" + group.Load,
                    clc.LightSensor.mFnc + "|" + clc.LightSensor.Load + "|" + clc.LightSourceArea1.mFnc + "|" + clc.LightSourceArea1.Load);
            });
        }

        // Functions > Clc > New > Options, with Active Safety Mode ticked: every label and field of
        // the tab stands whole inside its frame, each label's text fits it, and the times read as
        // times.
        [Fact]
        public void TheConstantLightControlsOptionsShowWhole()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var faults = new System.Collections.Generic.List<string>();
                // Walks every visible control below parent and records a fault when a control lies
                // outside its parent's client area, when a label or check box is narrower than its
                // preferred width (so its text is cut), or when a date picker shows no text.
                void Check(Control parent)
                {
                    // Laid out first, so the bounds read below are current.
                    parent.PerformLayout();
                    foreach (Control child in parent.Controls)
                    {
                        if (!child.Visible) continue;
                        if (!new System.Drawing.Rectangle(System.Drawing.Point.Empty, parent.ClientSize).Contains(child.Bounds))
                            faults.Add(child.Name + " " + child.Bounds + " outside " + parent.Name + " " + parent.ClientSize);
                        if (child is Label || child is CheckBox)
                            if (child.PreferredSize.Width > child.Width) faults.Add(child.Name + " cut: " + child.Width + " < " + child.PreferredSize.Width);
                        if (child is DateTimePicker && child.Text == "") faults.Add(child.Name + " empty");
                        // Recurses into every visible child, not only containers.
                        Check(child);
                    }
                }
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    SelectRow(list, Functions.CLC, null);
                    Run(list, "btnNew_Click", "FormCLC", f =>
                    {
                        var tabs = Field<TabControl>(f, "tabMain");
                        tabs.SelectedTab = Field<TabPage>(f, "tbPageOptions");
                        // Ticked before the check, so the tab is measured in that state.
                        Field<CheckBox>(f, "chkActiveSafetyMode").Checked = true;
                        // Lets the tab change and the tick take effect before the bounds are read.
                        // The timer is already stopped, so this cannot re-enter Run's tick.
                        Application.DoEvents();
                        Check(tabs.SelectedTab);
                        // Cancelled, so no CLC is created.
                        Click(f, "btnCancel_Click");
                    });
                }
                // All faults are joined into the failure message, so one run reports every fault.
                Assert.True(faults.Count == 0, string.Join("; ", faults));
            });
        }
    }
}
