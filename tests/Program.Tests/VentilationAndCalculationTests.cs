using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using Xunit;

namespace Program.Tests
{
    // Edit > Functions > Ventilation System > Edit on a TDS13522 fan, and Edit > Functions
    // > Calculation > New on two sensors, through their dialogs, the unit and a reopened project.
    public class VentilationAndCalculationTests
    {
        /// <summary>
        /// Public and non-public instance members, so the helpers below reach designer fields and
        /// private handlers alike; static members are not found with these flags.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Looks the field up on the object's runtime type and casts its value. A wrong name gives
        /// a null FieldInfo and so a NullReferenceException, and a wrong T gives an
        /// InvalidCastException.
        /// </summary>
        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        /// <summary>
        /// Calls the handler with a null sender and EventArgs.Empty, so the handler runs without
        /// its control being clicked and must not rely on the sender.
        /// </summary>
        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// Selects the first item whose text contains the given part, e.g. "Four steps". If none
        /// matches, FindIndex gives -1, which clears the selection instead of failing here.
        /// </summary>
        private static void Pick(ComboBox box, string text) => box.SelectedIndex = box.Items.Cast<object>().ToList().FindIndex(x => x.ToString().Contains(text));

        // Edit > Outputs > New TDS13522, its fans given "Four steps"; Edit > Functions >
        // Ventilation System > Edit on a fan opens with "Four steps" and its three speed rows, and
        // OK keeps the fans' relays.
        [Fact]
        public void AVentilationSystemOpensWithItsSpeedsAndKeepsThem()
        {
            MainWindow.Run(main =>
            {
                // A fresh Domus project, so the module added below is the only output module and
                // Single further down finds it.
                main.NewNBT(SystemType.DOMUS, "House");
                using (var list = new FormList(main, 204))
                {
                    list.Show();
                    FunctionEditingTests.NewModule(list, 203, "FormOutputDef", f =>
                    {
                        var module = (be.cyladex.nbtfile.doip.interfaces.OutputInterface)f.GetType().GetProperty("OutputInterface", Any).GetValue(f);
                        foreach (var each in module.mFans.Values)
                        {
                            // Each fan is made the active output before the speed box in grbOption
                            // is set, so that one box sets every fan's mode in turn.
                            f.GetType().GetProperty("ActiveOutput", Any).SetValue(f, each);
                            Pick(Field<ComboBox>(Field<GroupBox>(f, "grbOption").Controls[0], "cmbDimmableFan"), "Four steps");
                        }
                        Click(f, "btnOK_Click");
                    });
                }
                // Renders each fan's function set as key:load pairs, with fans separated by
                // spaces, so the whole relay map compares as one string before and after the
                // ventilation dialog.
                Func<string> relays = () => string.Join(" ", ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces.Values.Single()
                    .mFans.Values.Select(x => string.Join(",", x.FunctionSetList.Select(y => y.Key + ":" + y.Value.Load))));
                // Taken before FormVentilation opens, so the last assertion shows whether its OK
                // changed any relay.
                var before = relays();
                string shown = null;
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionEditingTests.ShowList(list, (int)Functions.VENTILATION_SYS);
                    FunctionEditingTests.EditFirst(list, "FormVentilation", f =>
                    {
                        // The speed box text, a bar, then the captions of the visible speed labels
                        // among lblSpeed1 to lblSpeed4; hidden labels are left out, so only the
                        // speeds the chosen mode shows are counted.
                        shown = Field<ComboBox>(f, "cmbSpeeds").Text + "|" + string.Join(",", Enumerable.Range(1, 4).Select(n => Field<Label>(f, "lblSpeed" + n)).Where(l => l.Visible).Select(l => l.Text));
                        Click(f, "btnOk_Click");
                    });
                }
                // Each fan drives three relays of the module, one a speed.
                Assert.Matches("^1:[1-9][0-9]*,2:[1-9][0-9]*,4:[1-9][0-9]* ", before);
                Assert.Equal("Four steps|Dim Fan Low,Dim Fan Med,Dim Fan Full", shown);
                Assert.Equal(before, relays());
            });
        }

        // Edit > Inputs & others > New TDS12311 with two temperature sensors; Edit > Functions >
        // Calculation > New offers them in its rows and takes one in each; the unit gets the
        // calculation with its unit line and both rows, and Edit shows both rows after save and open.
        [Fact]
        public void ACalculationOfTwoSensorsIsTransmittedAndKeptThroughSaveAndOpen()
        {
            using (var unit = new CentralUnitStandIn())
            MainWindow.Run(main => CentralUnitTests.Connected(main, connection =>
            {
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    FunctionEditingTests.NewModule(list, 258, "FormInputDef", f =>
                    {
                        // For the first two sensor buttons: select button i, make it a temperature
                        // sensor and name it Temp14A or Temp14B ("AB"[i] picks the letter). The
                        // Leave handler is invoked so that the name is taken as if the box lost
                        // focus.
                        for (int i = 0; i < 2; i++)
                        {
                            f.GetType().GetMethod("BtnSensor_Click", Any).Invoke(f, new object[] { Field<System.Collections.Generic.List<Button>>(f, "mSensorButtons")[i], EventArgs.Empty });
                            ((TTComboBox)Field<ComboBox>(f, "cmbSensorType")).SelectKey((int)TTMemoryMap.SensType.TemperatureSensor);
                            Field<TextBox>(f, "txbSensorName").Text = "Temp14" + "AB"[i];
                            Click(f, "txbSensName_Leave");
                        }
                        Click(f, "btnOK_Click");
                    });
                }
                // The calculation dialog's two rows; the same read is used before OK and after
                // reopening, so both results line up row by row.
                Func<Form, FncSelector[]> rows = f => new[] { Field<FncSelector>(f, "fncSelector1"), Field<FncSelector>(f, "fncSelector2") };
                Func<FncSelector, string> shown = r => Field<ComboBox>(r, "cmbFunction").Text + "|" + Field<ComboBox>(r, "cmbLoad").Text;
                string[] before = null, after = null;
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionEditingTests.ShowList(list, (int)Functions.CALC);
                    // The answer for FormCalculation is set up before the New click that opens the
                    // dialog, and the using limits it to that click.
                    using (FunctionEditingTests.Answer("FormCalculation", f =>
                    {
                        var row = rows(f);
                        for (int i = 0; i < 2; i++)
                        {
                            ((TTComboBox)Field<ComboBox>(row[i], "cmbFunction")).SelectKey((int)Functions.SensorZone);
                            Pick(Field<ComboBox>(row[i], "cmbLoad"), "Temp14" + "AB"[i]);
                        }
                        // Read inside the dialog before OK, because the rows are not reachable
                        // once the form has closed.
                        before = row.Select(shown).ToArray();
                        Click(f, "OKButton_Clicked");
                    }))
                        Click(list, "btnNew_Click");
                }
                Assert.Equal("Transmit completed.", CentralUnitTests.Communicate(main, true));
                // Carriage returns are removed so the split gives the same lines whatever line
                // ending the file was written with.
                var sent = File.ReadAllText(unit.Local("/cyladex/doip/config/local.ini")).Replace("\r", "").Split('\n');
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionEditingTests.ShowList(list, (int)Functions.CALC);
                    // Cancel closes the reopened calculation without storing anything, so only
                    // what was read from the file is compared.
                    FunctionEditingTests.EditFirst(list, "FormCalculation", f =>
                    {
                        after = rows(f).Select(shown).ToArray();
                        Click(f, "CancelButton_Click");
                    });
                }
                Assert.Equal(new[] { "Sensor zone| 01  Temp14A", "Sensor zone| 02  Temp14B" }, before);
                // The unit line of a temperature sensor (kind 0, one decimal), then each row: the
                // sensor (written as 17) with the calculation action, and its operator, Set then Subtract.
                var sensors = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values.Single().Sensors.Values.OrderBy(x => x.Load).ToArray();
                // SkipWhile finds the first line starting "F;23;", and the six lines from it are
                // compared in order: the header, the unit line, then a source line and an operator
                // line for each row.
                Assert.Equal(new[]
                {
                    "F;23;1;254;CAL 1", "c;u;0;0;1;0",
                    "-;m;17;" + sensors[0].Centrale + ";" + sensors[0].Load + ";180;254", "c;i;0;0",
                    "-;m;17;" + sensors[1].Centrale + ";" + sensors[1].Load + ";180;254", "c;i;1;2",
                }, sent.SkipWhile(x => !x.StartsWith("F;23;")).Take(6));
                Assert.Equal(before, after);
            }));
        }
    }
}
