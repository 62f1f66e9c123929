using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    // Issue 134: a new toggle local mood reaches the unit with its off lines.
    public class ToggleLocalMoodTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        private static void Pick(ComboBox box, string text) => box.SelectedIndex = box.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Contains(text));

        // B4 with a relay and a dimmer: Functions > Local mood > New (Toggle ticked), the relay ON
        // and the dimmer at 21 %, OK, Transmit: local.ini holds each row's off line.
        [Fact]
        public void ANewToggleLocalMoodIsSentWithItsOffLines()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                foreach (var kind in new[] { 159, 204 })
                {
                    var module = manager.CreateOutputInterface(kind, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                    if (kind == 159) module.mRelays.Values[0].Name = "Lamp";
                    else module.mDimmers.Values[0].Name = "Spots";
                    manager.AddOutputInterface(module);
                }
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.LMD, null);
                    FunctionGroupTests.Run(list, "btnNew_Click", "FormLMD", f =>
                    {
                        var rows = Field<System.Collections.Generic.SortedList<int, FncSelector>>(f, "functionSelectors");
                        foreach (var (row, fnc, load, level) in new[] { (rows[0], Functions.REL, "Lamp", "ON"), (rows[1], Functions.DIM, "Spots", "21") })
                        {
                            ((TTComboBox)Field<ComboBox>(row, "cmbFunction")).SelectKey((int)fnc);
                            Pick(Field<ComboBox>(row, "cmbLoad"), load);
                            Pick(Field<ComboBox>(row, "cmbAction"), "Dim Set Level");
                            Pick(Field<ComboBox>(row, "cmbLevel"), level);
                        }
                        f.GetType().GetMethod("btnOK_Click", Any).Invoke(f, new object[] { null, EventArgs.Empty });
                    });
                }
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                var ini = File.ReadAllText(unit.Local("/cyladex/doip/config/local.ini")).Replace("\r", "").Split('\n');
                // The mood's lines run from its F;8; line to the next function's.
                var mood = Array.FindIndex(ini, x => x.StartsWith("F;8;"));
                Assert.Equal(new[] { "-;o;1;1;1;40;0", "-;o;2;1;1;40;0" }, ini.Skip(mood).TakeWhile(x => !x.StartsWith("F;") || x == ini[mood]).Where(x => x.StartsWith("-;o;")));
            }));
        }
    }
}
