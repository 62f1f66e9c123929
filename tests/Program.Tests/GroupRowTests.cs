using System;
using System.Drawing;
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
    // A dimmer group and an RGB group can be picked in a local mood's rows.
    public class GroupRowTests
    {
        // Functions > Dimmer group "Dimmers" and RGB group "Kleur" (made as FunctionGroupTests
        // makes them), Local mood > New whose first row sets Dimmers to 40 % and whose second
        // sets Kleur's colour to 200, 40, 10 through the colour button; after save and reopen
        // Edit shows both rows, and Transmit sends them.
        [Fact]
        public void ALocalMoodKeepsAndSendsADimmerGroupRowAndAnRgbGroupRow()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                byte cu = ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr;
                // Both groups are added before the mood dialog opens, so the rows' load combos can
                // offer "Dimmers" and "Kleur".
                var dimmers = manager.CreateDimmerGroup(cu);
                dimmers.Name = "Dimmers";
                manager.AddDimmerGroup(dimmers);
                var colours = manager.CreateRgbGroup(cu);
                colours.Name = "Kleur";
                manager.AddRgbGroup(colours);
                // Reads the dialog's private functionSelectors list; keys 0 and 1 are the first
                // two rows.
                Func<Form, System.Collections.Generic.SortedList<int, FncSelector>> rows = f => GuiDialogTests.Field<System.Collections.Generic.SortedList<int, FncSelector>>(f, "functionSelectors");
                // Builds "load|action|value" for each of the first two rows, joined by a comma.
                // The value is the colour preview's ARGB in hex when the colour is visible,
                // otherwise the level text. For example, 200, 40, 10 gives 0xFFC8280A, shown as
                // "FFC8280A".
                Func<Form, string> shown = f => string.Join(",", rows(f).Values.Take(2).Select(s => GuiDialogTests.Field<ComboBox>(s, "cmbLoad").Text + "|" + GuiDialogTests.Field<ComboBox>(s, "cmbAction").Text + "|"
                    + (s.ColorVisible ? GuiDialogTests.Field<PictureBox>(s, "picColorPrev").BackColor.ToArgb().ToString("X") : GuiDialogTests.Field<ComboBox>(s, "cmbLevel").Text)));
                string made = null, kept = null;
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.LMD, null);
                    FunctionGroupTests.Run(list, "btnNew_Click", "FormLMD", f =>
                    {
                        var dim = rows(f)[0];
                        ((TTComboBox)GuiDialogTests.Field<ComboBox>(dim, "cmbFunction")).SelectKey((int)Functions.DIM);
                        MotionAndTimedFunctionTests.Pick(dim, "cmbLoad", "Dimmers");
                        MotionAndTimedFunctionTests.Pick(dim, "cmbAction", "Dim Set Level");
                        MotionAndTimedFunctionTests.Pick(dim, "cmbLevel", "40");
                        var rgb = rows(f)[1];
                        ((TTComboBox)GuiDialogTests.Field<ComboBox>(rgb, "cmbFunction")).SelectKey((int)Functions.RGB);
                        MotionAndTimedFunctionTests.Pick(rgb, "cmbLoad", "Kleur");
                        MotionAndTimedFunctionTests.Pick(rgb, "cmbAction", "Set Color");
                        // While the colour button's modal dialog runs, the timer answers the
                        // "DialogForm" by setting the colour on the ColorDialog held in its owner
                        // field and pressing OK.
                        using (GuiDialogTests.Answer("DialogForm", d =>
                        {
                            var dialog = GuiDialogTests.Field<ColorDialog>(d, "owner");
                            dialog.Color = Color.FromArgb(200, 40, 10);
                            DaliSoftTests.Click(dialog, "OnClickOkButton");
                        }))
                            GuiDialogTests.Field<Button>(rgb, "btnColor").PerformClick();
                        made = shown(f);
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                }
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FanCoilAndSensorTests.ListRows(list, (int)Functions.LMD);
                    // The new mood is the only row listed, so the first row's Edit opens it.
                    FunctionEditingTests.EditFirst(list, "FormLMD", f =>
                    {
                        kept = shown(f);
                        DaliSoftTests.Click(f, "btnCancel_Click");
                    });
                }
                // The project was reopened, so the connection is made again before Transmit.
                CentralUnitTests.ConnectReopened();
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                var sent = File.ReadAllLines(unit.Local("/cyladex/doip/config/local.ini"));
                // FFC8280A is the hex of the colour set at 251.
                Assert.Matches("^.*Dimmers\\|Dim Set Level\\|40 .*,.*Kleur\\|Set Color\\|FFC8280A$", made);
                Assert.Equal(made, kept);
                Assert.Contains("-;a;13;1;1001;40;40", sent);
                Assert.Contains("-;a;41;1;1001;40;254;200;40;10", sent);
            }));
        }
    }
}
