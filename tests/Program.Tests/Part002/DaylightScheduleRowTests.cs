using System;
using System.IO;
using System.Windows.Forms;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip.Extensions;
using Xunit;

namespace Program.Tests
{
    // Issue 141: a tunable white's "Set daylight schedule" row takes a kelvin, keeps it and sends it.
    public class DaylightScheduleRowTests
    {
        // Functions > Tunable white "Wit141" (as RgbSetColorRowTests makes one), Local mood > New
        // whose first row is Wit141's "Set daylight schedule" at 5222 K through the colour button;
        // after save and reopen Edit shows the row with its type and kelvin, and Transmit sends it
        // with "c;c;5222".
        [Fact]
        public void ADaylightScheduleRowKeepsItsKelvinAndSendsIt()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var tw = manager.CreateBasicTcDimmer(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                tw.Name = "Wit141";
                manager.AddTunableWithWithDimmers(tw);
                Func<Form, FncSelector> row = f => GuiDialogTests.Field<System.Collections.Generic.SortedList<int, FncSelector>>(f, "functionSelectors")[0];
                Func<FncSelector, string> shown = s => s.ColorVisible + "|" + GuiDialogTests.Field<ComboBox>(s, "cmbFunction").Text + "|" + GuiDialogTests.Field<ComboBox>(s, "cmbLoad").Text + "|" + GuiDialogTests.Field<ComboBox>(s, "cmbAction").Text + "|" + s.GetTTFncSet().GetTemperatureColor() + "|" + GuiDialogTests.Field<PictureBox>(s, "picColorPrev").BackColor.ToArgb().ToString("X");
                string made = null, kept = null;
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FanCoilAndSensorTests.ListRows(list, (int)Functions.LMD);
                    using (GuiDialogTests.Answer("FormLMD", f =>
                    {
                        var selector = row(f);
                        ((TTComboBox)GuiDialogTests.Field<ComboBox>(selector, "cmbFunction")).SelectKey((int)Functions.LIST_RGBW);
                        MotionAndTimedFunctionTests.Pick(selector, "cmbLoad", "Wit141");
                        MotionAndTimedFunctionTests.Pick(selector, "cmbAction", "Set daylight schedule");
                        using (GuiDialogTests.Answer("TunableWhiteConfigurationDialog", d =>
                        {
                            var dialog = (be.cyladex.nbtbase.userControls.TunableWhiteConfigurationDialog)d;
                            dialog.IsSetColorTemperatureEnabled = true;
                            dialog.ColorTemperatureInKelvin = 5222;
                            DaliSoftTests.Click(dialog, "btnOk_Click");
                        }))
                            GuiDialogTests.Field<Button>(selector, "btnColor").PerformClick();
                        made = shown(selector);
                        DaliSoftTests.Click(f, "btnOK_Click");
                    }))
                        DaliSoftTests.Click(list, "btnNew_Click");
                }
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FanCoilAndSensorTests.ListRows(list, (int)Functions.LMD);
                    FunctionEditingTests.EditFirst(list, "FormLMD", f =>
                    {
                        kept = shown(row(f));
                        DaliSoftTests.Click(f, "btnCancel_Click");
                    });
                }
                CentralUnitTests.ConnectReopened();
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                var sent = string.Join("\n", File.ReadAllLines(unit.Local("/cyladex/doip/config/local.ini")));
                Assert.Matches("^True\\|Tunable white\\|.*Wit141\\|Set daylight schedule\\|5222\\|", made);
                Assert.Equal(made, kept);
                Assert.Matches("-;a;220;1;1;164;[0-9]+\nc;c;5222", sent);
            }));
        }
    }
}
