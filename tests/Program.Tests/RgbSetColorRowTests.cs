using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.forms.gui;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip.Extensions;
using Xunit;

namespace Program.Tests
{
    // An RGB light's "Set Color" on a push button takes a colour, keeps it and sends it;
    // a tunable white's row in a local mood takes a kelvin, keeps it and sends it.
    public class RgbSetColorRowTests
    {
        // Edit > Outputs > New TDS13609 with three named dimmers, Functions > Rgb > New "Kleur" on
        // them, Inputs & others > New TDS12020 whose button 2 short press sets Kleur's colour to
        // 200, 40, 10 through the colour button; after save and reopen Edit shows the colour, and
        // Transmit sends the row with its R;G;B.
        [Fact]
        public void AnRgbSetColorRowKeepsItsColourAndSendsIt()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                Func<Form, FncSelector> shortPress = f => GuiDialogTests.Field<be.cyladex.nbtbase.userControls.DualFncSelector>(f, "dualFncSelectorButton").fncSelector1;
                Func<FncSelector, string> shown = s => s.ColorVisible + "|" + GuiDialogTests.Field<ComboBox>(s, "cmbAction").Text + "|" + GuiDialogTests.Field<PictureBox>(s, "picColorPrev").BackColor.ToArgb().ToString("X");
                string made = null, kept = null;
                using (var list = new FormList(main, 204))
                {
                    list.Show();
                    FunctionEditingTests.NewModule(list, 204, "FormOutputDef", f =>
                    {
                        var loads = GuiDialogTests.Field<OutputLoadList>(f, "normalOutputLoadList").GetOuptItems().ToList();
                        for (int i = 0; i < 3; i++)
                            GuiDialogTests.Field<TextBox>(loads[i], "txbName0").Text = new[] { "Rood", "Groen", "Blauw" }[i];
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                }
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.RGB, null);
                    FunctionGroupTests.Run(list, "btnNew_Click", "FormRGB", f =>
                    {
                        GuiDialogTests.Field<TextBox>(f, "txbName").Text = "Kleur";
                        MotionAndTimedFunctionTests.Pick(GuiDialogTests.Field<FncSelector>(f, "fncSelectorRed"), "cmbLoad", "Rood");
                        MotionAndTimedFunctionTests.Pick(GuiDialogTests.Field<FncSelector>(f, "fncSelectorGreen"), "cmbLoad", "Groen");
                        MotionAndTimedFunctionTests.Pick(GuiDialogTests.Field<FncSelector>(f, "fncSelectorBlue"), "cmbLoad", "Blauw");
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                }
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    MotionAndTimedFunctionTests.Run(list, "btnNew_Click", "FormInputDef", f =>
                    {
                        GuiDialogTests.Field<System.Collections.Generic.List<Button>>(f, "mSwitchButtons")[1].PerformClick();
                        var selector = shortPress(f);
                        ((TTComboBox)GuiDialogTests.Field<ComboBox>(selector, "cmbFunction")).SelectKey((int)Functions.RGB);
                        MotionAndTimedFunctionTests.Pick(selector, "cmbLoad", "Kleur");
                        var actions = GuiDialogTests.Field<ComboBox>(selector, "cmbAction");
                        actions.SelectedIndex = actions.Items.Cast<object>().Select(x => x.ToString()).ToList().IndexOf("Set Color");
                        using (GuiDialogTests.Answer("DialogForm", d =>
                        {
                            var dialog = GuiDialogTests.Field<ColorDialog>(d, "owner");
                            dialog.Color = Color.FromArgb(200, 40, 10);
                            DaliSoftTests.Click(dialog, "OnClickOkButton");
                        }))
                            GuiDialogTests.Field<Button>(selector, "btnColor").PerformClick();
                        made = shown(selector);
                        DaliSoftTests.Click(f, "btnOK_Click");
                    }, 50);
                }
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    FunctionEditingTests.EditFirst(list, "FormInputDef", f =>
                    {
                        GuiDialogTests.Field<System.Collections.Generic.List<Button>>(f, "mSwitchButtons")[1].PerformClick();
                        kept = shown(shortPress(f));
                        DaliSoftTests.Click(f, "btnCancel_Click");
                    });
                }
                CentralUnitTests.ConnectReopened();
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                var sent = File.ReadAllLines(unit.Local("/cyladex/doip/config/local.ini"));
                Assert.Equal("True|Set Color|FFC8280A", made);
                Assert.Equal(made, kept);
                Assert.Contains("-;k;217;1;1;40;254;200;40;10", sent);
            }));
        }

        // Functions > Tunable white "Wit" (as FunctionGroupTests makes one), Local mood > New
        // whose first row is Wit's "Tune White" at 3500 K through the colour button; after
        // save and reopen Edit shows the row with its kelvin, and Transmit sends it with "c;c;3500".
        [Fact]
        public void ATunableWhiteRowInALocalMoodKeepsItsKelvinAndSendsIt()
        {
            var (made, kept, sent) = KelvinRow("Wit", "Tune White", 3500);
            Assert.Matches("^True\\|Tunable white\\|.*Wit\\|Tune White\\|3500\\|", made);
            Assert.Equal(made, kept);
            Assert.Contains("-;a;220;1;1;40;100\nc;f;1;3\nc;c;3500", sent);
        }

        // The same with "Set daylight schedule" at 5222 K: the row shows its type, kelvin
        // and preview after save and reopen, and Transmit sends it with "c;c;5222"; the
        // new mood toggles (Toggle is ticked by default), so its off line is sent at once too.
        [Fact]
        public void ADaylightScheduleRowKeepsItsKelvinAndSendsIt()
        {
            var (made, kept, sent) = KelvinRow("Wit", "Set daylight schedule", 5222);
            Assert.Matches("^True\\|Tunable white\\|.*Wit\\|Set daylight schedule\\|5222\\|", made);
            Assert.Equal(made, kept);
            Assert.Contains("-;a;220;1;1;164;100\nc;c;5222\nc;i;0\n-;o;220;1;1;164;0\nc;c;5222", sent);
        }

        // A tunable white of the name given, a new local mood whose first row is its action given at
        // the kelvin given through the colour button, save and reopen, Edit, Transmit: the row as
        // shown when made and when kept (colour button, type, load, action, kelvin, preview) and
        // the file sent.
        private static (string made, string kept, string sent) KelvinRow(string name, string action, short kelvin)
        {
            string made = null, kept = null, sent = null;
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var tw = manager.CreateBasicTcDimmer(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                tw.Name = name;
                manager.AddTunableWithWithDimmers(tw);
                Func<Form, FncSelector> row = f => GuiDialogTests.Field<System.Collections.Generic.SortedList<int, FncSelector>>(f, "functionSelectors")[0];
                Func<FncSelector, string> shown = s => s.ColorVisible + "|" + string.Join("|", new[] { "cmbFunction", "cmbLoad", "cmbAction" }.Select(x => GuiDialogTests.Field<ComboBox>(s, x).Text))
                    + "|" + s.GetTTFncSet().GetTemperatureColor() + "|" + GuiDialogTests.Field<PictureBox>(s, "picColorPrev").BackColor.ToArgb().ToString("X");
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FanCoilAndSensorTests.ListRows(list, (int)Functions.LMD);
                    using (GuiDialogTests.Answer("FormLMD", f =>
                    {
                        var selector = row(f);
                        ((TTComboBox)GuiDialogTests.Field<ComboBox>(selector, "cmbFunction")).SelectKey((int)Functions.LIST_RGBW);
                        MotionAndTimedFunctionTests.Pick(selector, "cmbLoad", name);
                        MotionAndTimedFunctionTests.Pick(selector, "cmbAction", action);
                        using (GuiDialogTests.Answer("TunableWhiteConfigurationDialog", d =>
                        {
                            var dialog = (be.cyladex.nbtbase.userControls.TunableWhiteConfigurationDialog)d;
                            dialog.IsSetColorTemperatureEnabled = true;
                            dialog.ColorTemperatureInKelvin = kelvin;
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
                sent = string.Join("\n", File.ReadAllLines(unit.Local("/cyladex/doip/config/local.ini")));
            }));
            return (made, kept, sent);
        }
    }
}
