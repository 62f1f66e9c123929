/*
 * Drives the main window's forms by reflection to build a condition and a constant light control,
 * then transmits them to a CentralUnitStandIn. It then saves and reopens the project, transmits
 * again and compares the local.ini the unit received each time. The private helpers read
 * non-public fields, call event handlers directly and pick combo box items by text. A renamed
 * control or handler therefore breaks the test at run time, not at build.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    // A condition and a constant light control, transmitted, saved, opened again and
    // transmitted again, reach the unit as they did before.
    public class ReopenedTransmitTests
    {
        /// <summary>
        /// Instance members of either visibility, so designer-made private controls and handlers
        /// are found; static members are not.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// A missing field makes GetField return null, and GetValue on it throws a
        /// NullReferenceException instead of giving a clear assertion.
        /// </summary>
        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        /// <summary>
        /// Runs the handler with a null sender and empty arguments, as a click would, without going
        /// through the control.
        /// </summary>
        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// Selects the first item whose text contains the given text; with no match FindIndex gives
        /// -1, which clears the selection instead of failing.
        /// </summary>
        private static void Pick(ComboBox box, string text) => box.SelectedIndex = box.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Contains(text));

        // In a project with a TDS13609 dimmer, a flag, a ventilation engine and a light sensor:
        // Functions > Condition > New (a dimmer row and a flag row) and Functions > Clc > New (the
        // sensor, Default Target 420, Area 1 the dimmer); the unit's local.ini after save, reopen
        // and Transmit is the one it got before, with the condition once.
        [Fact]
        public void AReopenedConditionAndConstantLightControlAreTransmittedAsBefore()
        {
            // The CentralUnitStandIn is disposed only when MainWindow.Run returns, so the same
            // unit receives both transmits.
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                ConditionTests.AddDimmerAndFlag("Spot12A", "Nacht12");
                manager.AddVentilationEngine(manager.CreateVentilationEngine(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr));
                FunctionGroupTests.NewLightSensor(main);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.CONDITION, null);
                    FunctionGroupTests.Run(list, "btnNew_Click", "FormCondition", f =>
                    {
                        // The five selectors are sorted by their Top position, so rows[0] and
                        // rows[1] are the first two on screen whatever their field numbers.
                        var rows = Enumerable.Range(1, 5).Select(n => Field<FncSelector>(f, "fncSelector" + n)).OrderBy(x => x.Top).ToArray();
                        // Each tuple gives a row, the function key to select and the texts to pick
                        // in its load and level lists.
                        foreach (var (row, fnc, name, level) in new[] { (rows[0], Functions.DIM, "Spot12A", "95"), (rows[1], Functions.FLAG, "Nacht12", "OFF") })
                        {
                            ((TTComboBox)Field<ComboBox>(row, "cmbFunction")).SelectKey((int)fnc);
                            Pick(Field<ComboBox>(row, "cmbLoad"), name);
                            Pick(Field<ComboBox>(row, "cmbLevel"), level);
                        }
                        Click(f, "btnOK_Click");
                    });
                    FunctionGroupTests.SelectRow(list, Functions.CLC, null);
                    FunctionGroupTests.Run(list, "btnNew_Click", "FormCLC", f =>
                    {
                        Pick(Field<ComboBox>(f, "cmbLightSensor"), "Light10");
                        var target = Field<DomainUpDown>(f, "upDefaultTarget");
                        target.Text = "420";
                        // The LostFocus handler runs with the up-down as sender right after its
                        // Text is set, as if focus had left it.
                        f.GetType().GetMethod("upDefaultTarget_LostFocus", Any).Invoke(f, new object[] { target, EventArgs.Empty });
                        var area = Field<Control>(f, "fncArea1");
                        var fnc = Field<ComboBox>(area, "cmbFnc");
                        // The function is chosen by the item's Index, not by its text; Single
                        // throws if no item, or more than one, carries the DIM index.
                        fnc.SelectedItem = fnc.Items.Cast<CmbObject>().Single(x => x.Index == (int)Functions.DIM);
                        Pick(Field<ComboBox>(area, "cmbLoad"), "Spot12A");
                        Click(f, "btnOk_Click");
                    });
                }
                // Each call transmits and reads the unit's local.ini. Carriage returns are
                // stripped so that lines compare equal whatever line endings were written.
                Func<string[]> transmit = () =>
                {
                    Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                    return File.ReadAllText(unit.Local("/cyladex/doip/config/local.ini")).Replace("\r", "").Split('\n');
                };
                // Taken before the save, so it is the reference the reopened project must
                // reproduce.
                var before = transmit();
                EditingJobTests.SaveAndReopen(main);
                CentralUnitTests.ConnectReopened();
                var after = transmit();
                // Assert.Single requires exactly one F;60; line after reopening, so a duplicated
                // condition fails here even before the full comparison.
                Assert.Single(after, x => x.StartsWith("F;60;"));
                // Makes sure the first transmit already held the -;O;25; line, so the comparison
                // below covers it.
                Assert.Contains(before, x => x.StartsWith("-;O;25;"));
                // Array equality is element by element, so the line order must match as well as
                // the content.
                Assert.Equal(before, after);
            }));
        }
    }
}
