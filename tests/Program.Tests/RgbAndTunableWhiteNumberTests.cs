/*
 * Drives the edit forms by reflection to create DALI and ordinary dimmer modules and RGB and
 * tunable white functions. It checks the numbers these functions take, Copy and Delete on their
 * rows, that they survive save and reopen, and the lines Transmit writes to the
 * CentralUnitStandIn. The last two tests work on the DoipTableManager without a unit: removing a
 * tunable white returns the removed object, and deleting one from the list also takes it off a
 * daylight curve. Rows reads a function's list as number|name strings so that states can be
 * compared.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.forms.gui;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.devices;
using Xunit;

namespace Program.Tests
{
    // A new RGB and a new tunable white in a project whose DALI interface holds the RGB
    // and tunable white numbers of its dimmers.
    public class RgbAndTunableWhiteNumberTests
    {
        /// <summary>
        /// Instance members of either visibility, so designer-made private controls and handlers
        /// are found.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        /// <summary>
        /// Calls the handler with a null sender and empty arguments, in place of a real click.
        /// </summary>
        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// Picks the first cmbLoad item containing the text; with no match the index is -1, which
        /// clears the box.
        /// </summary>
        private static void Pick(FncSelector selector, string load)
        {
            var box = Field<ComboBox>(selector, "cmbLoad");
            box.SelectedIndex = box.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Contains(load));
        }

        // The list's rows of the function as "number|name".
        private static string[] Rows(FormList list, Functions fnc)
        {
            // The function's row is selected first so that the grid lists that function's entries.
            FunctionGroupTests.SelectRow(list, fnc, null);
            // Cell 0 holds the number and cell 3 the name, as the expected strings such as RGB
            // 65|Kleur show.
            return Field<DataGridView>(list, "dtgList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[3].Value).ToArray();
        }

        // Edit > Outputs > New TDS13621 with a dimmer supporting RGB, saved and reopened: Transmit
        // sends the dimmer with its ballast type 8.
        [Fact]
        public void ADaliRgbDimmerReachesTheUnitWithItsBallastType()
        {
            // Disposed after MainWindow.Run returns, so the unit is still there for the transmit.
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                using (var list = new FormList(main, 204))
                {
                    list.Show();
                    FunctionEditingTests.NewModule(list, 239, "FormOutputDef", f =>
                    {
                        Click(f, "btnAddDimmer_Click");
                        // Ticks the first cell of the third ballast row; Rows[2] throws if the
                        // grid has fewer than three rows.
                        Field<DataGridView>(f, "dtgBallasts").Rows[2].Cells[0].Value = true;
                        // The option checkbox is reached through the first control inside
                        // grbOption, found by position.
                        Field<CheckBox>(Field<GroupBox>(f, "grbOption").Controls[0], "chkRgbSupport").Checked = true;
                        Click(f, "btnOK_Click");
                    });
                }
                // Save, reopen and reconnect come before Transmit, so the sent files come from the
                // reopened project.
                EditingJobTests.SaveAndReopen(main);
                CentralUnitTests.ConnectReopened();
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                // Every file under the DALI config folder is read, recursively, and one of them
                // must carry the ballast type.
                var sent = Directory.GetFiles(unit.Local("/cyladex/dali/config"), "*", SearchOption.AllDirectories).Select(File.ReadAllText);
                Assert.Contains(sent, x => x.Contains("type=\"8\""));
            }));
        }

        // Edit > Outputs > New TDS13621 with a dimmer supporting RGB and tunable white, and New
        // TDS13609 with two named dimmers; Functions > Rgb and Tunable white > New on those dimmers:
        // both get the number after the DALI interface's range, Copy and Delete work on their rows,
        // and the numbers stay through two saves and opens and reach the unit at Transmit.
        [Fact]
        public void ANewRgbAndTunableWhiteTakeNumbersPastTheDaliRangesAndKeepThem()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                using (var list = new FormList(main, 204))
                {
                    list.Show();
                    FunctionEditingTests.NewModule(list, 239, "FormOutputDef", f =>
                    {
                        Click(f, "btnAddDimmer_Click");
                        Field<DataGridView>(f, "dtgBallasts").Rows[2].Cells[0].Value = true;
                        // Names the first load of the DALI list Hall through OutputLoadList's
                        // indexer.
                        Field<TextBox>(Field<OutputLoadList>(f, "daliOutputLoadList")[0], "txbName0").Text = "Hall";
                        Field<CheckBox>(Field<GroupBox>(f, "grbOption").Controls[0], "chkRgbSupport").Checked = true;
                        Field<CheckBox>(Field<GroupBox>(f, "grbOption").Controls[0], "chkCtSupport").Checked = true;
                        Click(f, "btnOK_Click");
                    });
                    FunctionEditingTests.NewModule(list, 204, "FormOutputDef", f =>
                    {
                        // The first two loads of the ordinary module are named Rood and Groen so
                        // the RGB and tunable white pickers can find them by text.
                        var loads = Field<OutputLoadList>(f, "normalOutputLoadList").GetOuptItems().ToList();
                        Field<TextBox>(loads[0], "txbName0").Text = "Rood";
                        Field<TextBox>(loads[1], "txbName0").Text = "Groen";
                        Click(f, "btnOK_Click");
                    });
                }
                // Single throws unless exactly one output interface has kind 239, the number the
                // first NewModule call was given.
                var dali = manager.DoipTable.OutputInterfaces.Values.Single(x => x.GetKind() == 239);
                // Start 1 with count 64 covers numbers 1 to 64 for RGB and for tunable white, so
                // the first free number for each is 65, as asserted below.
                Assert.Equal((1, 64, 1, 64), (dali.RgbStart, dali.RgbCount, dali.TcStart, dali.TcCount));

                using (var list = new FormList(main, 206))
                using (var yes = new Timer { Interval = 100 })
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.RGB, null);
                    FunctionGroupTests.Run(list, "btnNew_Click", "FormRGB", f =>
                    {
                        Field<TextBox>(f, "txbName").Text = "Kleur";
                        Pick(Field<FncSelector>(f, "fncSelectorRed"), "Rood");
                        Pick(Field<FncSelector>(f, "fncSelectorGreen"), "Groen");
                        // Blue reuses Rood, as only two named loads were made.
                        Pick(Field<FncSelector>(f, "fncSelectorBlue"), "Rood");
                        Click(f, "btnOK_Click");
                    });
                    FunctionGroupTests.SelectRow(list, Functions.BTW, null);
                    FunctionGroupTests.Run(list, "btnNew_Click", "FormTunableWhite", f =>
                    {
                        Field<TextBox>(f, "txbName").Text = "Wit";
                        // Unlike the RGB form above, this form's Leave handler is called right
                        // after the name is set.
                        f.GetType().GetMethod("txbName_Leave", Any).Invoke(f, new object[] { null, EventArgs.Empty });
                        Pick(Field<FncSelector>(f, "fncSelectorWarmWhite"), "Rood");
                        Pick(Field<FncSelector>(f, "fncSelectorColdWhite"), "Groen");
                        Click(f, "btnOK_Click");
                    });
                    // Copy and Delete of each new row: the copy is listed, and the delete, confirmed, takes it away.
                    yes.Tick += (s, e) =>
                    {
                        // MessageBoxForm is matched by its type name as a string, not by a
                        // referenced type.
                        var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                        if (box != null) box.DialogResult = DialogResult.Yes;
                    };
                    yes.Start();
                    foreach (var (fnc, name) in new[] { (Functions.RGB, "Kleur"), (Functions.BTW, "Wit") })
                    {
                        // before is read for the current function only, so the count check covers
                        // just that function's rows.
                        var before = Rows(list, fnc);
                        FunctionGroupTests.SelectRow(list, fnc, name);
                        Assert.True(Field<Button>(list, "btnDelete").Enabled && Field<Button>(list, "btnCopie").Enabled, name + ": Delete or Copy greyed");
                        Click(list, "btnCopie_Click");
                        var copied = Rows(list, fnc);
                        Assert.Equal(before.Length + 1, copied.Length);
                        // The copy is the one row whose number|name pair was not in before; Single
                        // throws if none or several rows are new.
                        var copy = Field<DataGridView>(list, "dtgList").Rows.Cast<DataGridViewRow>().Single(r => !before.Contains(r.Cells[0].Value + "|" + r.Cells[3].Value));
                        // Making a visible cell of the copy current selects that row, so Delete
                        // acts on the copy and not on the original.
                        Field<DataGridView>(list, "dtgList").CurrentCell = copy.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                        Click(list, "btnDelete_Click");
                        // After the confirmed delete, the list must equal before, in the same
                        // order.
                        Assert.Equal(before, Rows(list, fnc));
                    }
                }
                string[] shown = null;
                // Each call opens a fresh list and keeps only the Kleur and Wit rows, RGB first
                // and then tunable white, so results compare across reopens.
                Func<string[]> listed = () =>
                {
                    using (var list = new FormList(main, 206))
                    {
                        list.Show();
                        return Rows(list, Functions.RGB).Concat(Rows(list, Functions.BTW)).Where(x => x.EndsWith("|Kleur") || x.EndsWith("|Wit")).ToArray();
                    }
                };
                var made = listed();
                // Both take 65, the first number past the DALI interface's 1 to 64 ranges.
                Assert.Equal(new[] { "RGB 65|Kleur", "TC 65|Wit" }, made);
                // Two rounds, so the numbers must also survive saving a project that was itself
                // reopened.
                for (int i = 0; i < 2; i++)
                {
                    EditingJobTests.SaveAndReopen(main);
                    shown = listed();
                    Assert.Equal(made, shown);
                }
                CentralUnitTests.ConnectReopened();
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                var local = File.ReadAllText(unit.Local("/cyladex/doip/config/local.ini")).Replace("\r", "").Split('\n');
                // Exact lines in the unit's local.ini: both the RGB and the tunable white entry
                // carry number 65 and their names.
                Assert.Contains("F;217;65;1;Kleur;r", local);
                Assert.Contains("F;220;65;1;Wit;b", local);
            }));
        }

        // A tunable white deleted from the table: the removal hands back the device it took away.
        [Fact]
        public void RemovingATunableWhiteHandsBackTheRemovedOne()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                // The tunable white is built for the first central unit of the new project.
                var white = manager.AddTunableWithWithDimmers(new TTBasicTcDimmer("Wit", 0, manager.DoipTable.Centrales.Values[0].Nr));
                // Assert.Same: the object handed back must be the very one added, found by its
                // address.
                Assert.Same(white, manager.RemoveTunableWhite(white.Address));
                Assert.Empty(manager.DoipTable.TunableWhites);
            });
        }

        // A tunable white on the daylight curve, deleted in Edit > Functions > Tunable white and
        // confirmed: its row goes, and the curve no longer holds it.
        [Fact]
        public void ATunableWhiteOnTheDaylightCurveIsDeletedAndLeavesTheCurve()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var white = manager.AddTunableWithWithDimmers(new TTBasicTcDimmer("Wit", 0, manager.DoipTable.Centrales.Values[0].Nr));
                // A function set keyed by the tunable white's address is put on a daylight curve,
                // and the curve is added before the list opens.
                var curve = manager.AddDaylightCurveFunctionToProject(manager.AddTunableWhiteFunctionSetToDayLightCurve(new be.cyladex.nbtbase.classes.TTFncSet(white.Address)));
                using (var list = new FormList(main, 206))
                using (var yes = new Timer { Interval = 100 })
                {
                    list.Show();
                    yes.Tick += (s, e) =>
                    {
                        var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                        if (box != null) box.DialogResult = DialogResult.Yes;
                    };
                    yes.Start();
                    FunctionGroupTests.SelectRow(list, Functions.BTW, "Wit");
                    Click(list, "btnDelete_Click");
                    // Only the Wit row must be gone from the list; the table and the curve are
                    // checked after the list is disposed.
                    Assert.DoesNotContain(Rows(list, Functions.BTW), x => x.EndsWith("|Wit"));
                }
                Assert.Empty(manager.DoipTable.TunableWhites);
                // The curve object kept from before must no longer hold the tunable white's
                // function set.
                Assert.Empty(curve.TunableWhiteFunctions);
            });
        }
    }
}
