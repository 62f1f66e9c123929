/*
 * Four tests build a project in code through DoipTableManager, open Extra > Hierarchic list by
 * clicking its menu item, and inspect trvList's nodes by text or by the first element of an int[]
 * Tag. All walks the whole tree and DoubleClick selects a node before invoking the private
 * double-click handler. Dialogs expected during a step are answered through GuiDialogTests.Answer.
 * Each test clicks the menu item again at the end of its callback and stores what it found in
 * locals asserted once MainWindow.Run returns.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    // Extra > Hierarchic list: a TDS13526's motor output under the motors node.
    public class HierarchicMotorNodeTests
    {
        /// <summary>
        /// Yields every node before its descendants, recursively: roots A and D with A holding B,
        /// which holds C, give A, B, C, D.
        /// </summary>
        private static IEnumerable<TreeNode> All(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));

        /// <summary>
        /// The handler is invoked with null sender and arguments, so the node to act on must be set
        /// as SelectedNode first.
        /// </summary>
        private static void DoubleClick(FormMain main, TreeNode node)
        {
            GuiDialogTests.Field<TreeView>(main, "trvList").SelectedNode = node;
            typeof(FormMain).GetMethod("trvList_NodeMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, null });
        }

        // A double-click on the motor output opens nothing, as on a relay or a dimmer (a dialog left
        // open would fail the test), and a mood's node then still opens its editor.
        [Fact]
        public void AMotorOutputOpensNothingAndAMoodAfterItOpensItsEditor()
        {
            string opened = null;
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var cen = ProsoftWorkspaceContext.Current.ActiveCentralUnit;
                var module = manager.CreateOutputInterface(206, cen);
                // The module's first motor gets a name the tree search can match.
                module.mMotors.Values[0].Name = "Sluis";
                manager.AddOutputInterface(module);
                // A local mood gives the tree a node tagged LMD to double-click after the motor.
                manager.AddLocalMood(manager.CreateLocalMood(cen.Nr));

                GuiDialogTests.Field<ToolStripMenuItem>(main, "hierarchiclistToolStripMenuItem").PerformClick();
                var tree = GuiDialogTests.Field<TreeView>(main, "trvList");
                // The motors group is a root node whose text equals the LIST_MOTOR resource
                // string; Single fails if it is missing or repeated.
                var motors = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == main.RsmText.GetString("LIST_MOTOR"));
                // This double-click runs with no Answer in place for any form.
                DoubleClick(main, motors.Nodes.Cast<TreeNode>().Single(n => n.Text.Contains("Sluis")));
                using (GuiDialogTests.Answer("FormLMD", f => { opened = f.Text; f.Close(); }))
                    DoubleClick(main, All(tree.Nodes).First(n => n.Tag is int[] t && t[0] == (int)Functions.LMD));
                GuiDialogTests.Field<ToolStripMenuItem>(main, "hierarchiclistToolStripMenuItem").PerformClick();
            });
            Assert.NotNull(opened);
        }

        // A tunable white on the daylight curve: its node shows the curve once, without a loop
        // (red nodes and a loop warning).
        [Fact]
        public void ATunableWhiteOnTheDaylightCurveShowsTheCurveWithoutALoop()
        {
            // Set only if a MessageBoxForm shows while the list is built; the callback clicks its
            // OK button so the build can go on.
            bool warned = false;
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                // Adds a tunable white named "Wit" on the table's first central unit.
                var white = manager.AddTunableWithWithDimmers(new be.cyladex.nbtfile.devices.TTBasicTcDimmer("Wit", 0, manager.DoipTable.Centrales.Values[0].Nr));
                // Its function set is added to the daylight curve, and that curve function is then
                // added to the project.
                manager.AddDaylightCurveFunctionToProject(manager.AddTunableWhiteFunctionSetToDayLightCurve(new be.cyladex.nbtbase.classes.TTFncSet(white.Address)));
                using (GuiDialogTests.Answer("MessageBoxForm", f => { warned = true; f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick(); }))
                    GuiDialogTests.Field<ToolStripMenuItem>(main, "hierarchiclistToolStripMenuItem").PerformClick();
                var node = All(GuiDialogTests.Field<TreeView>(main, "trvList").Nodes).Single(n => n.Text.Contains("Wit"));
                Assert.DoesNotContain(All(node.Nodes), n => n.ForeColor == System.Drawing.Color.Red);
                // Exactly one direct child of the "Wit" node may carry the CTC tag, so the curve
                // is not repeated under it.
                Assert.Single(node.Nodes.Cast<TreeNode>(), n => n.Tag is int[] t && t[0] == (int)Functions.CTC);
                GuiDialogTests.Field<ToolStripMenuItem>(main, "hierarchiclistToolStripMenuItem").PerformClick();
            });
            Assert.False(warned);
        }

        // A ventilation engine driven by a condition on a motor shows under that condition.
        [Fact]
        public void AVentilationEngineShowsUnderTheConditionItRefersTo()
        {
            List<TreeNode> found = null;
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var cen = ProsoftWorkspaceContext.Current.ActiveCentralUnit;
                var module = manager.CreateOutputInterface(206, cen);
                module.mMotors.Values[0].Name = "Sluis";
                manager.AddOutputInterface(module);
                // A condition on the active central unit; output 0 is given a function set built
                // from the first motor's load.
                var condition = manager.AddCondition(manager.CreateCondition((byte)cen.Nr));
                condition.SetOutput(0, new be.cyladex.nbtbase.classes.TTFncSet(6, module.mMotors.Values[0].Load, (byte)cen.Nr));
                // The ventilation engine's output refers to the condition by its address, which is
                // what should place the engine under the condition's node.
                manager.AddVentilationEngine(manager.CreateVentilationEngine((byte)cen.Nr)).Output = new be.cyladex.nbtbase.classes.TTFncSet(condition.Address);
                GuiDialogTests.Field<ToolStripMenuItem>(main, "hierarchiclistToolStripMenuItem").PerformClick();
                // Gathers the direct children of every node tagged 60, wherever it sits in the
                // tree.
                found = All(GuiDialogTests.Field<TreeView>(main, "trvList").Nodes).Where(n => n.Tag is int[] t && t[0] == 60).SelectMany(n => n.Nodes.Cast<TreeNode>()).ToList();
                GuiDialogTests.Field<ToolStripMenuItem>(main, "hierarchiclistToolStripMenuItem").PerformClick();
            });
            // Exactly one of those children may be tagged 18.
            Assert.Single(found, n => n.Tag is int[] t && t[0] == 18);
        }

        // A constant light control on the second of two light sensors shows under that sensor
        // only, and the sensor's search goes on past it.
        [Fact]
        public void AConstantLightControlShowsUnderItsOwnLightSensor()
        {
            List<TreeNode> first = null, second = null;
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                // Two input modules, each with one SUN sensor; ToList creates them at once,
                // "Licht1" first and "Licht2" second.
                var sensors = new[] { "Licht1", "Licht2" }.Select(name =>
                {
                    var module = manager.CreateInputInterface(67, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                    var sensor = manager.CreateSensor(module, Sensors.SUN, name);
                    manager.AddInputInterface(module);
                    return sensor;
                }).ToList();
                // The constant light control is made on the second sensor's central unit and
                // points at that sensor through its function, load and central unit.
                var clc = manager.CreateCLCFunction(sensors[1].Centrale);
                clc.LightSensor = new be.cyladex.nbtbase.classes.TTFncSet(sensors[1].Fnc, sensors[1].Load, sensors[1].Centrale);
                manager.AddCLCFunction(clc);
                GuiDialogTests.Field<ToolStripMenuItem>(main, "hierarchiclistToolStripMenuItem").PerformClick();
                // The sensors group is the root node whose text equals the LIST_SENSOR resource
                // string.
                var senNode = GuiDialogTests.Field<TreeView>(main, "trvList").Nodes.Cast<TreeNode>().Single(n => n.Text == main.RsmText.GetString("LIST_SENSOR"));
                // "Licht1" is not a substring of "Licht2", so each list holds only the children of
                // its own sensor's node.
                first = senNode.Nodes.Cast<TreeNode>().Where(n => n.Text.Contains("Licht1")).SelectMany(n => n.Nodes.Cast<TreeNode>()).ToList();
                second = senNode.Nodes.Cast<TreeNode>().Where(n => n.Text.Contains("Licht2")).SelectMany(n => n.Nodes.Cast<TreeNode>()).ToList();
                GuiDialogTests.Field<ToolStripMenuItem>(main, "hierarchiclistToolStripMenuItem").PerformClick();
            });
            // The first sensor may have no CLC child and the second exactly one.
            Assert.DoesNotContain(first, n => n.Tag is int[] t && t[0] == (int)Functions.CLC);
            Assert.Single(second, n => n.Tag is int[] t && t[0] == (int)Functions.CLC);
        }
    }
}
