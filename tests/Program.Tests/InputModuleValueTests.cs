using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using Xunit;

namespace Program.Tests
{
    // Edit > Inputs & others > New, a module's input given a value in its editor as a user gives it,
    // and the value read back after File > Save and reopen.
    public class InputModuleValueTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        private static void Press(Form f, string handler, string buttons, int index) =>
            f.GetType().GetMethod(handler, Any).Invoke(f, new object[] { Field<System.Collections.Generic.List<Button>>(f, buttons)[index], EventArgs.Empty });

        // While a modal dialog runs, answers the newest open form of the given type.
        private static Timer Answer(string formType, Action<Form> answer)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                    if (f.GetType().Name == formType) { timer.Stop(); answer(f); return; }
            };
            timer.Start();
            return timer;
        }

        // Runs the list's New: the kind dialog gets the kind, then the editor is answered.
        private static void NewModule(FormList list, int kind, Action<Form> edit)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var top = Application.OpenForms.Cast<Form>().Last();
                if (top is FormSelectInterface)
                {
                    var tree = Field<TreeView>(top, "trvTypes");
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => (int)n.Tag == kind);
                    top.DialogResult = DialogResult.OK;
                }
                else if (top.GetType().Name == "FormInputDef") { timer.Stop(); edit(top); }
            };
            timer.Start();
            Click(list, "btnNew_Click");
            timer.Dispose();
        }

        // Edits the module whose row names it, in a list opened from the main window.
        private static void EditModule(FormMain main, string name, Action<Form> read)
        {
            using (var list = new FormList(main, 203))
            {
                list.Show();
                var rows = Field<DataGridView>(list, "dtgList");
                rows.CurrentCell = rows.Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => (c.Value?.ToString() ?? "").Contains(name))).Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                using (Answer("FormInputDef", f => { read(f); Click(f, "btnCancel_Click"); }))
                    Click(list, "btnEdit_Click");
            }
        }

        // A TDS12301's sensor S is made a light sensor ("Light Sens Normal"), offered as "Sensor 1"
        // and named "LoungeLight"; after File > Save and reopen its editor shows that sensor again.
        [Fact]
        public void ATDS12301KeepsItsLightSensor()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                string shown = null, named = null;
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    NewModule(list, 207, f =>
                    {
                        Field<TextBox>(f, "txbName").Text = "LoungeInputs";
                        Click(f, "txbName_Leave");
                        Press(f, "BtnSensor_Click", "mSensorButtons", 0);
                        ((be.cyladex.nbtbase.usercontrols.TTComboBox)Field<ComboBox>(f, "cmbSensorType")).SelectKey((int)TTMemoryMap.SensType.LightSensor);
                        named = Field<TextBox>(f, "txbSensorName").Text;
                        Field<TextBox>(f, "txbSensorName").Text = "LoungeLight";
                        Click(f, "txbSensName_Leave");
                        Click(f, "btnOK_Click");
                    });
                }
                EditingJobTests.SaveAndReopen(main);
                EditModule(main, "LoungeInputs", f =>
                {
                    Press(f, "BtnSensor_Click", "mSensorButtons", 0);
                    shown = Field<ComboBox>(f, "cmbSensorType").Text + "|" + Field<TextBox>(f, "txbSensorName").Text;
                });
                Assert.Equal("Sensor 1", named);
                Assert.Equal("Light Sens Normal|LoungeLight", shown);
            });
        }

        // New TDS12301, TDS12134 and TDS12310 modules name their type in their default names.
        [Fact]
        public void NewCookieAndAnalogModulesNameTheirType()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var shown = new System.Collections.Generic.List<string>();
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    foreach (var kind in new[] { 207, 220, 246 })
                        NewModule(list, kind, f =>
                        {
                            shown.Add(Field<TextBox>(f, "txbName").Text);
                            Click(f, "btnCancel_Click");
                        });
                }
                Assert.Equal(new[] { "TDS12301 (i1 / s1)", "TDS12134 (1 - 4)", "TDS12310 (1 - 8)" }, shown);
            });
        }

        // A new TDS12340's meter buttons (both rows) stand wholly inside the panel that shows them.
        [Fact]
        public void ATDS12340ShowsEveryMeterButton()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                string cut = null;
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    NewModule(list, 66, f =>
                    {
                        var panel = Field<GroupBox>(f, "grbTypeInterface");
                        cut = string.Join(",", panel.Controls.OfType<Button>().Where(b => b.Visible && b.Bottom > panel.ClientSize.Height).Select(b => b.Text));
                        Click(f, "btnCancel_Click");
                    });
                }
                Assert.Equal("", cut);
            });
        }

        // A new TDS12263 names its air quality button in words.
        [Fact]
        public void ATDS12263NamesItsSensorsInWords()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                string shown = null;
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    NewModule(list, 161, f =>
                    {
                        var buttons = Field<System.Collections.Generic.List<Button>>(f, "mSensorButtons");
                        shown = buttons.Last().Text;
                        Click(f, "btnCancel_Click");
                    });
                }
                Assert.Equal("Air Quality", shown);
            });
        }
    }
}
