/*
 * Each test starts a new DOMUS project and drives the Edit > Functions dialogs through reflection
 * on their private fields and handlers. The first two record what a New dialog shows just before
 * OK, save and reopen the project, then read the same controls in Edit and compare. The third
 * works on the DOIP table manager directly, without any dialog.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using Xunit;

namespace Program.Tests
{
    // Edit > Functions: an RGB group's category and room, and a constant light control's default
    // target, given in their dialogs, kept through save and reopen.
    public class GroupAndLightControlTests
    {
        /// <summary>
        /// Covers private as well as public instance members, so the helpers reach designer fields
        /// and event handlers.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field ends in a
        /// NullReferenceException; a field of another type fails the cast.
        /// </summary>
        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        /// <summary>
        /// The handler is called directly with a null sender and EventArgs.Empty, so it must not
        /// read its sender.
        /// </summary>
        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        // Functions > Rgbg > New: a member ticked, category RGB and room "Kitchen", OK; after
        // save and reopen Edit shows that category and room.
        [Fact]
        public void AnRgbGroupKeepsItsCategoryAndRoom()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                // The room exists before the dialog opens, which lets FindStringExact find
                // "Kitchen" in cmbRooms.
                manager.AddRoom(new TTRoom("Kitchen", 0));
                // An RGB dimmer named "Strip A" gives the group dialog a member to tick.
                var rgb = manager.CreateRgbFunction(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                rgb.Name = "Strip A";
                manager.AddRgbDimmer(rgb);
                string made = null, shown = null;
                // Joins the icon and room texts with "|", for example "<icon text>|Kitchen", so
                // one comparison covers both choices.
                Func<Form, string> choice = f => Field<ComboBox>(f, "cmbIcon").Text + "|" + Field<ComboBox>(f, "cmbRooms").Text;
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.RGBG, null);
                    FunctionGroupTests.Run(list, "btnNew_Click", "FormRgbGroup", f =>
                    {
                        Field<TextBox>(f, "txbName").Text = "Kleur12";
                        foreach (var item in Field<BindingSource>(f, "rgbSelectionItemBindingSource").List.Cast<object>())
                            item.GetType().GetProperty("IsSelected").SetValue(item, true);
                        var icons = Field<ComboBox>(f, "cmbIcon");
                        // Single throws unless exactly one item has the index (int)Icons.RGB.
                        icons.SelectedItem = icons.Items.Cast<CmbObject>().Single(x => x.Index == (int)Icons.RGB);
                        // FindStringExact returns -1 when the room is missing, which clears the
                        // selection and fails the EndsWith check.
                        Field<ComboBox>(f, "cmbRooms").SelectedIndex = Field<ComboBox>(f, "cmbRooms").FindStringExact("Kitchen");
                        made = choice(f);
                        Click(f, "btnOK_Click");
                    });
                }
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    // Selecting the row by its name, "Kleur12", makes Edit open the group saved
                    // above.
                    FunctionGroupTests.SelectRow(list, Functions.RGBG, "Kleur12");
                    FunctionGroupTests.Run(list, "btnEdit_Click", "FormRgbGroup", f =>
                    {
                        shown = choice(f);
                        Click(f, "btnCancel_Click");
                    });
                }
                Assert.EndsWith("|Kitchen", made);
                Assert.Equal(made, shown);
            });
        }

        // Functions > Clc > New: the light sensor chosen and "350" typed as Default Target, OK;
        // after save and reopen Edit shows the target it was given.
        [Fact]
        public void AConstantLightControlKeepsItsDefaultTarget()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                FunctionGroupTests.NewLightSensor(main);
                string made = null, shown = null;
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionGroupTests.SelectRow(list, Functions.CLC, null);
                    FunctionGroupTests.Run(list, "btnNew_Click", "FormCLC", f =>
                    {
                        var sensor = Field<ComboBox>(f, "cmbLightSensor");
                        // Single throws if no sensor, or more than one, has "Light10" in its text.
                        sensor.SelectedItem = sensor.Items.Cast<object>().Single(x => x.ToString().Contains("Light10"));
                        var target = Field<DomainUpDown>(f, "upDefaultTarget");
                        target.Text = "350";
                        // Setting Text moves no focus, so the LostFocus handler is called by hand
                        // with the control as sender; whatever it does to the typed value shows in
                        // made.
                        f.GetType().GetMethod("upDefaultTarget_LostFocus", Any).Invoke(f, new object[] { target, EventArgs.Empty });
                        made = target.Text;
                        Click(f, "btnOk_Click");
                    });
                }
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    // Only one constant light control exists, so its name picks the row.
                    FunctionGroupTests.SelectRow(list, Functions.CLC, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ConstantLightControls.Values.Single().Name);
                    FunctionGroupTests.Run(list, "btnEdit_Click", "FormCLC", f =>
                    {
                        shown = Field<DomainUpDown>(f, "upDefaultTarget").Text;
                        Click(f, "btnCancel_Click");
                    });
                }
                // StartsWith("35") leaves room for what the LostFocus handler did to "350"; the
                // equality checks that the value survived save and reopen.
                Assert.StartsWith("35", made);
                Assert.Equal(made, shown);
            });
        }

        // A constant light control made on the first unit and still pending, then one made on a
        // second unit: the second unit's one takes that unit's first number, 1.
        [Fact]
        public void AConstantLightControlOnASecondUnitTakesThatUnitsFirstNumber()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var first = manager.DoipTable.Centrales.Values[0];
                // Unit 2 takes the first unit's type.
                manager.DoipTable.AddCentralUnit(2, new CentralUnit(2, first.Type, "PALAS"));
                // Created on unit 1 but never added to the table, so it stays pending; the one
                // created on unit 2 must still get Load 1.
                manager.CreateCLCFunction(first.Nr);
                Assert.Equal(1, manager.CreateCLCFunction(2).Load);
            });
        }
    }
}
