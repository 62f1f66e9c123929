/*
 * Builds a fan function in the function editor by setting the editor's private fields and calling
 * its handlers through reflection. It then saves and reopens the project, reads the fan output
 * back from the editor, transmits, and checks the function's lines in the configuration file the
 * unit received. The dimmer, flag and named relay are added before the editor opens, so that its
 * load boxes can offer them.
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
    // A function with a dimmer output is written whole, to the project file and to the
    // unit.
    public class DimmerOutputBindingTests
    {
        /// <summary>
        /// Covers instance members of any visibility, so the forms' designer fields and private
        /// handlers can be reached.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// If no field has that name, GetField returns null and the call throws
        /// NullReferenceException.
        /// </summary>
        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        /// <summary>
        /// Calls the handler with a null sender and EventArgs.Empty.
        /// </summary>
        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        // Picks the selector's function type, then in each box the entry whose text holds the text.
        private static void Output(FncSelector selector, Functions fnc, params (string box, string text)[] picks)
        {
            ((TTComboBox)Field<ComboBox>(selector, "cmbFunction")).SelectKey((int)fnc);
            // Each pick is made after the function type is chosen, since the load and action boxes
            // are filled for that type.
            foreach (var (box, text) in picks)
            {
                var combo = Field<ComboBox>(selector, box);
                // Selects the first entry whose text contains the given text. If none does,
                // FindIndex gives -1, which clears the selection instead of failing, and only a
                // later assertion shows it.
                combo.SelectedIndex = combo.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Contains(text));
            }
        }

        // Edit > Functions > Fan function > New "Afzuig15B", Light the dimmer "Dim15B" ON and
        // Fan the relay "Rel15D" ON, OK; after save and reopen Edit shows the fan, and Transmit
        // gives the unit the light's binding and the fan's lines.
        [Fact]
        public void AFanFunctionWithADimmerLightKeepsItsFanThroughSaveAndTransmit()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                ConditionTests.AddDimmerAndFlag("Dim15B", "Nacht15");
                var relays = manager.CreateOutputInterface(159, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                // Index 3 is the fourth relay of the module. Its name is what fncSelector2's load
                // box is matched on.
                relays.mRelays.Values[3].Name = "Rel15D";
                manager.AddOutputInterface(relays);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.FANFNC, null);
                    FunctionGroupTests.Run(list, "btnNew_Click", "FormTwoFnc", f =>
                    {
                        Field<TextBox>(f, "txbName").Text = "Afzuig15B";
                        Click(f, "txbName_Leave");
                        Output(Field<FncSelector>(f, "fncSelector1"), Functions.DIM, ("cmbLoad", "Dim15B"), ("cmbAction", "ON"));
                        Output(Field<FncSelector>(f, "fncSelector2"), Functions.REL, ("cmbLoad", "Rel15D"), ("cmbLevel", "ON"));
                        Click(f, "btnOK_Click");
                    });
                }
                // Reopening replaces the table, so the next list and editor read only what the
                // file kept.
                EditingJobTests.SaveAndReopen(main);
                string fan = null;
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.FANFNC, "Afzuig15B");
                    FunctionGroupTests.Run(list, "btnEdit_Click", "FormTwoFnc", f =>
                    {
                        var output = Field<FncSelector>(f, "fncSelector2");
                        // Joins the type and the load, so that one pattern checks both, for
                        // example "Relay|…Rel15D".
                        fan = Field<ComboBox>(output, "cmbFunction").Text + "|" + Field<ComboBox>(output, "cmbLoad").Text;
                        Click(f, "btnCancel_Click");
                    });
                }
                CentralUnitTests.ConnectReopened();
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                // Carriage returns are removed before splitting on line feeds, so lines compare
                // the same whatever the line ending.
                var lines = File.ReadAllText(unit.Local("/cyladex/doip/config/local.ini")).Replace("\r", "").Split('\n');
                // Takes the lines after the function's header (starting "F;7;" and containing
                // ";Afzuig15B;") up to the next "F;" line. If no such header exists, the list is
                // empty.
                var function = lines.SkipWhile(x => !(x.StartsWith("F;7;") && x.Contains(";Afzuig15B;"))).Skip(1).TakeWhile(x => !x.StartsWith("F;")).ToList();
                Assert.Matches("^Relay\\|.*Rel15D$", fan);
                Assert.Contains(function, x => x.StartsWith("-;al;2;"));
                Assert.Contains(function, x => x.StartsWith("-;bl;2;"));
                Assert.Contains(function, x => x.StartsWith("-;am;1;"));
            }));
        }
    }
}
