/*
 * Three tests open one dialog each over the main window, non-modally so the test keeps control,
 * and drive it through its own controls. A refused choice is read as DialogResult staying None and
 * the dialog open. An accepted one is read as DialogResult OK or as the value the dialog returns.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.forms;
using be.cyladex.prosoft.Classes;
using be.cyladex.prosoft.forms;
using Xunit;

namespace Program.Tests
{
    public class DialogRuleTests
    {
        // New asks the project's name, which becomes the file name: blank or a character a file
        // name cannot hold is refused; the name is taken trimmed.
        [Theory]
        [InlineData("", null)]
        [InlineData("   ", null)]
        [InlineData("a/b", null)]
        [InlineData(" Villa Rosa ", "Villa Rosa")]
        public void TheProjectNameMustMakeAFileName(string typed, string taken)
        {
            MainWindow.Run(main =>
            {
                using (var dialog = new MessageBoxProjectname { ProjectName = typed })
                {
                    // Show, not ShowDialog, so the test goes on and presses the accept button as
                    // Enter would.
                    dialog.Show(main);
                    ((Button)dialog.AcceptButton).PerformClick();
                    // For example "a/b" leaves None, while " Villa Rosa " gives OK with "Villa
                    // Rosa" as the name.
                    Assert.Equal(taken != null ? DialogResult.OK : DialogResult.None, dialog.DialogResult);
                    if (taken != null)
                        Assert.Equal(taken, dialog.ProjectName);
                }
            });
        }

        // Only a type, not its category, can be chosen; the choice is the type's number.
        [Fact]
        public void AnInterfaceTypeIsChosenNotItsCategory()
        {
            var relay = new InterfaceGroup(true, "Relay");
            // One type, 159, under the single category node.
            relay.AddData(159, "TDS13504");
            MainWindow.Run(main =>
            {
                using (var dialog = new FormSelectInterface(new List<InterfaceGroup> { relay }, "Select", "Types", 0))
                {
                    // Find with true also searches nested controls.
                    var tree = (TreeView)dialog.Controls.Find("trvTypes", true)[0];
                    var ok = (Button)dialog.Controls.Find("btnOk", true)[0];
                    dialog.Show(main);
                    // The category node alone gives -1 and keeps OK disabled.
                    tree.SelectedNode = tree.Nodes[0];
                    Assert.Equal(-1, dialog.GetInterfaceType());
                    Assert.False(ok.Enabled);
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    Assert.Equal(159, dialog.GetInterfaceType());
                    Assert.True(ok.Enabled);
                }
            });
        }

        // A unit of another type is listed grey and cannot be bound; one of the asked type can.
        [Fact]
        public void OnlyAUnitOfTheAskedTypeCanBeSelected()
        {
            MainWindow.Run(main =>
            {
                using (var dialog = new FormSearchCU())
                {
                    // Cleared so only the two entries added here are listed, the disabled one at
                    // index 0.
                    dialog.cuList.Items.Clear();
                    dialog.cuList.Items.Add(new CUDiscoveryResult { Ip = "127.0.0.2", SerialNumber = "SN2", TdsNumber = "99999", Enabled = false, Model = new BusAdres(0) });
                    dialog.cuList.Items.Add(new CUDiscoveryResult { Ip = "127.0.0.1", SerialNumber = "SN1", TdsNumber = "10309", Enabled = true, Model = new BusAdres(0) });
                    dialog.Show(main);
                    // The button is forced on so the click reaches its handler, and the refusal
                    // comes from the disabled entry, not from the button.
                    dialog.selectButton.Enabled = true;
                    dialog.cuList.SelectedIndex = 0;
                    dialog.selectButton.PerformClick();
                    Assert.Equal(DialogResult.None, dialog.DialogResult);
                    dialog.cuList.SelectedIndex = 1;
                    dialog.selectButton.PerformClick();
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }
            });
        }
    }
}
