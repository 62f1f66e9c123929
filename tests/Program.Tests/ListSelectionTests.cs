/*
 * Checks that a list's buttons act on the row it shows selected. The test runs with a
 * CentralUnitStandIn at VethAddress and a browser stub whose log file records the address it was
 * sent. After two output modules are saved and the project reopened, Edit in the Outputs list must
 * open the highlighted row's module. In the central-unit dialog, a unit found by Search and named
 * Annex must be the only selected row, and Configure must send the browser the unit's http
 * address.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.interfaces;
using Xunit;

namespace Program.Tests
{
    // The row a list shows selected is the one its buttons act on.
    public class ListSelectionTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        // Edit > Outputs after a project is opened: Edit, with no click on a row, opens the module of
        // the row shown selected. Extra > Central units, New, Search picks the unit at 10.55.0.1 and a
        // name is typed: only the new unit's row is selected, and Configure opens its page.
        [Fact]
        public void TheRowShownSelectedIsTheOneActedOn()
        {
            // A new file name on every run, so a log left by an earlier run cannot pass the check.
            var log = Path.Combine(Path.GetTempPath(), "browser-" + Guid.NewGuid().ToString("N") + ".txt");
            var tests = Path.GetDirectoryName(typeof(ListSelectionTests).Assembly.Location);
            // BROWSER points at the stub five directories above the test assembly; the address it
            // gets is later read from the BROWSER_LOG file.
            Environment.SetEnvironmentVariable("BROWSER", Path.GetFullPath(Path.Combine(tests, "../../../../../stubs/Browser/browser")));
            Environment.SetEnvironmentVariable("BROWSER_LOG", log);
            object highlighted = null, opened = null;
            string[] selected = null;
            using (new CentralUnitStandIn("", CentralUnitStandIn.VethAddress))
                MainWindow.Run(main =>
                {
                    main.NewNBT(SystemType.DOMUS, "House");
                    var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                    foreach (var name in new[] { "Hall", "Attic" })
                    {
                        // Two kind-159 output modules whose names tell their rows apart.
                        var relays = manager.CreateOutputInterface(159, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                        relays.Name = name;
                        manager.AddOutputInterface(relays);
                    }
                    // Saved and reopened before the Outputs list opens, so the selection shown is
                    // the one set on load.
                    EditingJobTests.SaveAndReopen(main);
                    using (GuiDialogTests.Answer("FormList", list =>
                    {
                        // Each row's tag pairs a number with an addressable object; Single
                        // requires exactly one selected row, and its object is kept.
                        highlighted = GuiDialogTests.Field<DataGridView>(list, "dtgList").SelectedRows.Cast<DataGridViewRow>().Select(r => ((Tuple<int, IAddressableObject>)r.Tag).Item2).Single();
                        // The editor's OutputInterface is compared with the row's object by their
                        // ToString text.
                        using (GuiDialogTests.Answer("FormOutputDef", f => { opened = f.GetType().GetProperty("OutputInterface", Any).GetValue(f); f.Close(); }))
                            Click(list, "btnEdit_Click");
                        list.Close();
                    }))
                        Click(main, "outputsToolStripMenuItem_Click");

                    using (GuiDialogTests.Answer("FormHardware", form =>
                    {
                        Click(form, "btnNew_Click");
                        // Held while Search runs so that the unit found is the one picked.
                        using (CentralUnitTests.SelectTheUnitFound())
                            Click(form, "btnSearch_Click");
                        GuiDialogTests.Field<TextBox>(form, "txbName").Text = "Annex";
                        Click(form, "txbName_Leave");
                        // Column 1 holds the unit's name, and only Annex may be selected.
                        selected = GuiDialogTests.Field<DataGridView>(form, "dtgCentralUnits").SelectedRows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray();
                        Click(form, "btnConfigure_Click");
                        form.Close();
                    }))
                        Click(main, "tsmCentralUnits_Click");
                });
            Assert.NotNull(opened);
            Assert.Equal(highlighted.ToString(), opened.ToString());
            Assert.Equal(new[] { "Annex" }, selected);
            // Waits up to about 10 s, 40 × 250 ms, for the browser stub to write its log, since it
            // runs outside the test.
            for (int i = 0; i < 40 && !File.Exists(log); i++)
                Thread.Sleep(250);
            Assert.Equal("http://" + CentralUnitStandIn.VethAddress, File.ReadAllText(log).Trim());
        }
    }
}
