/*
 * Tests a climate gateway input by driving the main window's forms through reflection, reading
 * private fields and calling event handlers by name. Each test opens the input list form, starts a
 * 100 ms timer and then clicks New or Edit. Those clicks only return once their dialogs close, so
 * the timer's ticks act on whichever form is topmost. The first test creates a gateway, saves,
 * reopens and reads it back; the second checks which zone is added after a delete. Values are
 * captured in locals inside the ticks and asserted only after every dialog has closed.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtfile.doip.Definitions;
using Xunit;

namespace Program.Tests
{
    // Edit > Inputs & others > New > TDS15200: the climate gateway's type chosen from its list, its IP
    // address and zones given in its editor, and all read back after File > Save and reopen.
    public class ClimateGatewayTests
    {
        /// <summary>
        /// Reaches the designer's private controls and handlers as well as public members.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Looks a field up by name on the object's runtime type; a wrong name makes GetField
        /// return null, so the call fails with an exception rather than returning a default.
        /// </summary>
        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        /// <summary>
        /// Calls a handler as the control would, with a null sender and EventArgs.Empty, so
        /// handlers that read the sender cannot be driven this way.
        /// </summary>
        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        // Types a zone id into the zone box and leaves it, as a user does.
        private static string Zone(Form f, string id)
        {
            Field<Control>(f, "txbDaikinZoneNr").Text = id;
            Click(f, "txbDaikinZoneNr_Leave");
            // Returns the box's text after the Leave handler has run, so a rejected or rewritten
            // id shows up as whatever the handler left there.
            return Field<Control>(f, "txbDaikinZoneNr").Text;
        }

        /// <summary>
        /// Keeps only the text before each item's first space, so an item starting "L1.100 " yields
        /// "L1.100"; the ids are joined with commas.
        /// </summary>
        private static string Zones(Form f) => string.Join(",", Field<ListBox>(f, "lsbExternalSensors").Items.Cast<object>().Select(i => i.ToString().Split(' ')[0]));

        // A new TDS15200 asks for its type ("TDS15200: CoolMasterNet climate gateway"), shows its
        // IP address and zones; the CoolMaster driver takes "L1.100" and "L1.101" and refuses "X1",
        // whose box then shows the zone's own id again; type, IP and zones are kept on reopen, where a
        // zone chosen in the list shows its id.
        [Fact]
        public void ATDS15200KeepsItsTypeIpAndZones()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                string offered = null, refused = null, shown = null;
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    // The timer must be started before the click, because the click blocks in the
                    // modal dialogs and only the timer's ticks can act on them.
                    var timer = new Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        // Taken as the active dialog, the last entry being the most recently
                        // opened form.
                        var top = Application.OpenForms.Cast<Form>().Last();
                        if (top is FormSelectInterface)
                        {
                            var tree = Field<TreeView>(top, "trvTypes");
                            // Searches only second-level nodes; the cast fails if a child's Tag is
                            // not an int.
                            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => (int)n.Tag == 256);
                            // Setting DialogResult closes this modal dialog and lets the next step
                            // open.
                            top.DialogResult = DialogResult.OK;
                        }
                        else if (top is FormSelectInterfaceItem)
                        {
                            var types = Field<ListView>(top, "lsvInterfaces");
                            // Records every offered type name, joined by "|", for the assertion
                            // after the dialogs close.
                            offered = string.Join("|", types.Items.Cast<ListViewItem>().Select(i => i.Text));
                            types.Items.Cast<ListViewItem>().First(i => ((TdsInterfaceTypeDefinition)i.Tag).Id == 56).Selected = true;
                            Click(top, "buttonOK_Click");
                        }
                        else if (top.GetType().Name == "FormInputDef")
                        {
                            // Stopped first so that no later tick repeats these steps on this
                            // editor or on a form opened after it.
                            timer.Stop();
                            Field<TextBox>(top, "txbName").Text = "Airco";
                            Click(top, "txbName_Leave");
                            Assert.True(Field<Control>(top, "txbIpAdres").Visible);
                            Field<Control>(top, "txbIpAdres").Text = "10.55.0.20";
                            Click(top, "txbIpAdres_Leave");
                            Click(top, "btnAddExternalSensor_Click");
                            Zone(top, "L1.100");
                            Click(top, "btnAddExternalSensor_Click");
                            // Typed into the same box after a second add; the value read back is
                            // what the box holds once "X1" has been handled.
                            refused = Zone(top, "X1");
                            Zone(top, "L1.101");
                            Click(top, "btnOK_Click");
                        }
                    };
                    timer.Start();
                    Click(list, "btnNew_Click");
                    // Reached only after all dialogs opened by the click have closed.
                    timer.Dispose();
                }
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    var rows = Field<DataGridView>(list, "dtgList");
                    // Moves to the "Airco" row by making its first visible cell current, since a
                    // hidden cell cannot be made current.
                    rows.CurrentCell = rows.Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => (c.Value?.ToString() ?? "").Contains("Airco"))).Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    var timer = new Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        var top = Application.OpenForms.Cast<Form>().Last();
                        // Ticks that arrive before the editor opens do nothing.
                        if (top.GetType().Name != "FormInputDef") return;
                        timer.Stop();
                        // Choosing the second zone should put its id into the zone box, which
                        // forms the last part of the string below.
                        Field<ListBox>(top, "lsbExternalSensors").SelectedIndex = 1;
                        // Built as type|IP|zones|zone box text, matching the expected value
                        // asserted at the end.
                        shown = Field<ComboBox>(top, "cmbModbusSlave").Text + "|" + Field<Control>(top, "txbIpAdres").Text + "|" + Zones(top) + "|" + Field<Control>(top, "txbDaikinZoneNr").Text;
                        // Cancel closes the editor without saving, so the read-back leaves the
                        // file unchanged.
                        Click(top, "btnCancel_Click");
                    };
                    timer.Start();
                    Click(list, "btnEdit_Click");
                    timer.Dispose();
                }
                Assert.Equal("TDS15200: CoolMasterNet climate gateway|TDS15200: CoolMaster HUB climate gateway|TDS15200: Daikin climate gateway|TDS15200: Mitsubishi Electric climate gateway", offered);
                Assert.Equal("L1.101", refused);
                Assert.Equal("CoolMasterNet climate gateway|10.55.0.20|L1.100,L1.101|L1.101", shown);
            });
        }

        // A new TDS15200 (CoolMasterNet) gets zones "L1.100" and "L1.101"; the first is chosen in
        // the list and deleted, and a zone added again takes the freed "L1.100" before "L1.101".
        [Fact]
        public void ATDS15200AddsAZoneAfterOneIsDeleted()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                string zones = null;
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    var timer = new Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        var top = Application.OpenForms.Cast<Form>().Last();
                        if (top is FormSelectInterface)
                        {
                            var tree = Field<TreeView>(top, "trvTypes");
                            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => (int)n.Tag == 256);
                            top.DialogResult = DialogResult.OK;
                        }
                        else if (top is FormSelectInterfaceItem)
                        {
                            var types = Field<ListView>(top, "lsvInterfaces");
                            types.Items.Cast<ListViewItem>().First(i => ((TdsInterfaceTypeDefinition)i.Tag).Id == 56).Selected = true;
                            Click(top, "buttonOK_Click");
                        }
                        else if (top.GetType().Name == "FormInputDef")
                        {
                            timer.Stop();
                            Click(top, "btnAddExternalSensor_Click");
                            Zone(top, "L1.100");
                            Click(top, "btnAddExternalSensor_Click");
                            Zone(top, "L1.101");
                            // The first zone, "L1.100", is chosen so the delete frees the lower
                            // id.
                            Field<ListBox>(top, "lsbExternalSensors").SelectedIndex = 0;
                            Click(top, "btnDeleteDaikin_Click");
                            Click(top, "btnAddExternalSensor_Click");
                            // Read before Cancel, because cancelling closes the form and its list.
                            zones = Zones(top);
                            Click(top, "btnCancel_Click");
                        }
                    };
                    timer.Start();
                    Click(list, "btnNew_Click");
                    timer.Dispose();
                }
                Assert.Equal("L1.100,L1.101", zones);
            });
        }
    }
}
