using System;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.prosoft.usercontrols;
using Xunit;

namespace Program.Tests
{
    // A light sensor's Day and Night presets, set with the arrows, read the same when
    // its editor is opened again; Add protected item's New makes a flag and picks it.
    public class LightSensorPresetTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static void Input(Form f, int i) =>
            f.GetType().GetMethod("BtnSensor_Click", Any).Invoke(f, new object[] { GuiDialogTests.Field<System.Collections.Generic.List<Button>>(f, "mSensorButtons")[i], EventArgs.Empty });

        // The Day or Night up-down of the editor's presets.
        private static DomainUpDown Preset(Form f, string name) =>
            (DomainUpDown)typeof(DayNightPresetControl).GetField(name, Any).GetValue(GuiDialogTests.Field<Panel>(f, "pnlPresets").Controls[0]);

        private static string Shown(Form f) => Preset(f, "udPresetDay").Text + "|" + Preset(f, "udPresetNight").Text;

        // Edit > Inputs & others > New TDS12311, input 1 a "Light Sens Normal" whose Day preset
        // goes three steps up and its Night preset two; after OK, Edit shows the same presets.
        [Fact]
        public void ALightSensorsPresetsReadTheSameAfterOkAndReopen()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                string made = null, reopened = null;
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    FunctionEditingTests.NewModule(list, 258, "FormInputDef", f =>
                    {
                        Input(f, 0);
                        ((TTComboBox)GuiDialogTests.Field<ComboBox>(f, "cmbSensorType")).SelectKey((int)TTMemoryMap.SensType.LightSensor);
                        for (int i = 0; i < 3; i++) Preset(f, "udPresetDay").UpButton();
                        for (int i = 0; i < 2; i++) Preset(f, "udPresetNight").UpButton();
                        made = Shown(f);
                        DaliSoftTests.Click(f, "btnOK_Click");
                    });
                    FunctionEditingTests.EditFirst(list, "FormInputDef", f =>
                    {
                        Input(f, 0);
                        reopened = Shown(f);
                        DaliSoftTests.Click(f, "btnCancel_Click");
                    });
                }
                Assert.Equal("0.19 lux|0.12 lux", made);
                Assert.Equal(made, reopened);
            });
        }

        // CardSoft > Permissions > Add protected item, kind Flag in a project without flags:
        // New opens the flag editor, whose OK makes the flag the item picked; OK lists it.
        [Fact]
        public void AddProtectedItemsNewMakesAFlagAndPicksIt()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                typeof(FormMain).GetMethod("tsbCardsoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
                var soft = GuiDialogTests.Field<MainUserSoft>(main, "userSoft");
                typeof(MainUserSoft).GetMethod("btnNavPermissons_Click", Any).Invoke(soft, new object[] { null, EventArgs.Empty });
                string picked = null;
                using (GuiDialogTests.Answer(nameof(FormAddEditPermissionRules), form =>
                {
                    var selector = GuiDialogTests.Field<FncSelector>(form, "fncSelectorItem");
                    ((TTComboBox)GuiDialogTests.Field<ComboBox>(selector, "cmbFunction")).SelectKey((int)Functions.FLAG);
                    using (GuiDialogTests.Answer("FormFlag", flag => DaliSoftTests.Click(flag, "btnOK_Click")))
                        DaliSoftTests.Click(selector, "btnNew_Click");
                    picked = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevice<TTDevice>(((FormAddEditPermissionRules)form).Adres)?.Name;
                    ((Button)form.AcceptButton).PerformClick();
                }))
                    DaliSoftTests.Click(soft.protectedItems, "btnAddProtectedItem_Click");
                Assert.Equal("FLG 1", picked);
                Assert.Single(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Flags.Values);
            });
        }
    }
}
