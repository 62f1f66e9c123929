/*
 * Builds two items of each of four function kinds in a fresh house project with New, then a copy
 * of the first, plus a copy of a dimmer group added directly. It then saves, reopens and reads
 * back each kind's rows. Each kind brings its editor's form name and an answer that types the name
 * and confirms it. The shared FunctionGroupTests helpers select the type and row and run New with
 * that answer. The expected strings show each copy under the next number with its source's name.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    // Edit > Functions: two items of a kind made one after the other with New, and Copy of one,
    // each listed under a number of its own through save and reopen.
    public class FunctionNewAndCopyTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        /// <summary>
        /// Invokes the handler with a null sender and empty event args.
        /// </summary>
        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        // The list's rows of a kind as "number|name", in number order (the list keeps the user's
        // sort column).
        private static string Rows(FormList list, Functions fnc)
        {
            // Shows the kind's rows; null is passed as the row name.
            FunctionGroupTests.SelectRow(list, fnc, null);
            // Cells[0] holds the number and the "name" column the name; sorting makes the result
            // independent of the grid's sort, e.g. "TRA 01|Trans14A, TRA 02|Trans14B, TRA
            // 03|Trans14A".
            return string.Join(", ", Field<DataGridView>(list, "dtgList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells["name"].Value).OrderBy(x => x));
        }

        // Ventilation engine, transparent function, fan function and motor group: New "A", New
        // "B", Copy of "A"; and Copy of a dimmer group.
        [Fact]
        public void TwoNewItemsAndACopyOfEachKindAreListedWithTheirOwnNumbers()
        {
            // Filled inside Run and asserted only after Run returns.
            var shown = new string[5];
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                // Added through the table manager rather than New, so only its copy goes through
                // the list.
                var group = manager.CreateDimmerGroup(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                group.Name = "Dimmers14";
                manager.AddDimmerGroup(group);
                Action<Form, string> twoFnc = (f, name) =>
                {
                    Field<TextBox>(f, "txbName").Text = name;
                    // Setting Text doesn't move focus, so the Leave handler is invoked by hand, as
                    // if the user left the name box.
                    Click(f, "txbName_Leave");
                    Click(f, "btnOK_Click");
                };
                var kinds = new (Functions fnc, string form, string name, Action<Form, string> answer)[]
                {
                    (Functions.VENTILATION_ENGINE, "FormVentilationEngine", "Vent14", (f, name) =>
                    {
                        // The ventilation engine keeps its name box in a header control, typed as
                        // object since only its fields are reached.
                        var header = Field<object>(f, "interfaceFunctionDisplayHeader1");
                        Field<TextBox>(header, "txbName0").Text = name;
                        Click(header, "txbName0_Lostfocus");
                        Click(f, "btnOk_Click");
                    }),
                    (Functions.TRANS, "FormTwoFnc", "Trans14", twoFnc),
                    (Functions.FANFNC, "FormTwoFnc", "Afzuig14", twoFnc),
                    (Functions.MTG, "FormMotorGroup", "Luiken14", (f, name) =>
                    {
                        Field<TextBox>(f, "txbName").Text = name;
                        Click(f, "btnOK_Click");
                    }),
                };
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    foreach (var kind in kinds)
                    {
                        // A and B are made one after the other, with the type selected again
                        // before each New.
                        foreach (var name in new[] { kind.name + "A", kind.name + "B" })
                        {
                            FunctionGroupTests.SelectRow(list, kind.fnc, null);
                            FunctionGroupTests.Run(list, "btnNew_Click", kind.form, f => kind.answer(f, name));
                        }
                        // The source row "…A" is picked by name; Copy is clicked without an
                        // answering timer, so it does its work without a modal dialog.
                        FunctionGroupTests.SelectRow(list, kind.fnc, kind.name + "A");
                        Click(list, "btnCopie_Click");
                    }
                    FunctionGroupTests.SelectRow(list, Functions.DIMG, "Dimmers14");
                    Click(list, "btnCopie_Click");
                }
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    // The first four kinds in array order, then the dimmer groups, matching the
                    // expected array.
                    for (int i = 0; i < 4; i++)
                        shown[i] = Rows(list, kinds[i].fnc);
                    shown[4] = Rows(list, Functions.DIMG);
                }
            });
            // Each copy takes the next number (03, 1003, DMG 1002) and keeps its source's name.
            Assert.Equal(new[]
            {
                "VTC 01|Vent14A, VTC 02|Vent14B, VTC 03|Vent14A",
                "TRA 01|Trans14A, TRA 02|Trans14B, TRA 03|Trans14A",
                "FAN 01|Afzuig14A, FAN 02|Afzuig14B, FAN 03|Afzuig14A",
                "MTG 1001|Luiken14A, MTG 1002|Luiken14B, MTG 1003|Luiken14A",
                "DMG 1001|Dimmers14, DMG 1002|Dimmers14",
            }, shown);
        }
    }
}
