/*
 * Drives the main window through a connected session: it adds two output modules to the
 * workspace's table, builds a new local mood in the mood dialog that sets one output per row, and
 * transmits. It then reads the unit's local.ini and checks the off lines written under that mood.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    // A new toggle local mood reaches the unit with its off lines.
    public class ToggleLocalMoodTests
    {
        // With a relay and a dimmer: Functions > Local mood > New (Toggle ticked), the relay ON
        // and the dimmer at 21 %, OK, Transmit: local.ini holds each row's off line.
        [Fact]
        public void ANewToggleLocalMoodIsSentWithItsOffLines()
        {
            // The using statement covers the whole window run, so the unit object still exists
            // when local.ini is read at the end.
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                foreach (var kind in new[] { 159, 204 })
                {
                    // Each module is created against the active central unit, and its load is
                    // named before it is added, so the mood dialog's load lists can be searched by
                    // those names further down.
                    var module = manager.CreateOutputInterface(kind, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                    // Only the relay module's first relay and the dimmer module's first dimmer get
                    // names; these are the texts picked in the two rows.
                    if (kind == 159) module.mRelays.Values[0].Name = "Lamp";
                    else module.mDimmers.Values[0].Name = "Spots";
                    manager.AddOutputInterface(module);
                }
                // The list form is disposed once the mood dialog's OK has run, so Transmit below
                // is started from the main window alone.
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.LMD, null);
                    FunctionGroupTests.Run(list, "btnNew_Click", "FormLMD", f =>
                    {
                        // The selector rows sit in a private SortedList keyed by int, so indexing
                        // with 0 and 1 looks up the entries with keys 0 and 1.
                        var rows = GuiDialogTests.Field<System.Collections.Generic.SortedList<int, FncSelector>>(f, "functionSelectors");
                        // The function kind is set before the load, action and level are picked by
                        // their text. The relay row gets level ON and the dimmer row gets 21, and
                        // both use the Dim Set Level action.
                        foreach (var (row, fnc, load, level) in new[] { (rows[0], Functions.REL, "Lamp", "ON"), (rows[1], Functions.DIM, "Spots", "21") })
                        {
                            ((TTComboBox)GuiDialogTests.Field<ComboBox>(row, "cmbFunction")).SelectKey((int)fnc);
                            MotionAndTimedFunctionTests.Pick(row, "cmbLoad", load);
                            MotionAndTimedFunctionTests.Pick(row, "cmbAction", "Dim Set Level");
                            MotionAndTimedFunctionTests.Pick(row, "cmbLevel", level);
                        }
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                }
                // The test stops here if the transmit did not complete, before any file is read.
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                // Carriage returns are dropped before splitting, so the comparisons hold whichever
                // line ending the file uses.
                var ini = File.ReadAllText(unit.Local("/cyladex/doip/config/local.ini")).Replace("\r", "").Split('\n');
                // The mood's lines run from its F;8; line to the next function's.
                var mood = Array.FindIndex(ini, x => x.StartsWith("F;8;"));
                // Lines are taken from the mood's own line up to the next one starting with F;
                // (the equality lets the mood's own line through). Only lines starting with -;o;
                // are kept, and exactly one is expected per row, in row order.
                Assert.Equal(new[] { "-;o;1;1;1;40;0", "-;o;2;1;1;40;0" }, ini.Skip(mood).TakeWhile(x => !x.StartsWith("F;") || x == ini[mood]).Where(x => x.StartsWith("-;o;")));
            }));
        }
    }
}
