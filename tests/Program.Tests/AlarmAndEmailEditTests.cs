using System;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    // Edit > Functions > Touch panel display: an alarm and an email, made with the Message dialog,
    // are opened again by the list's Edit after a save and a fresh open.
    public class AlarmAndEmailEditTests
    {
        // The list's New: the Message dialog gets the type and the values, then OK.
        private static void New(FormList list, string type, Action<Form> fill) =>
            FunctionGroupTests.Run(list, "btnNew_Click", "FormMessage", f =>
            {
                GuiDialogTests.Field<RadioButton>(f, type).Checked = true;
                fill(f);
                DaliSoftTests.Click(f, "btnOk_Click");
            });

        private static void Set(Form f, string field, string text) => GuiDialogTests.Field<Control>(f, field).Text = text;

        // Edit on the row of the name: the type and the fields' texts the dialog opens with; the
        // change is then made and confirmed with OK. Null when no dialog opened.
        private static string Edit(FormList list, string name, string[] fields, Action<Form> change)
        {
            string shown = null;
            FunctionGroupTests.SelectRow(list, Functions.MAPS, name);
            FunctionGroupTests.Run(list, "btnEdit_Click", "FormMessage", f =>
            {
                var type = new[] { "rdbMessage", "rdbAlarm", "rdbEmail" }.Single(x => GuiDialogTests.Field<RadioButton>(f, x).Checked);
                shown = type + "|" + string.Join("|", fields.Select(x => GuiDialogTests.Field<Control>(f, x).Text));
                change(f);
                DaliSoftTests.Click(f, "btnOk_Click");
            });
            return shown;
        }

        // An alarm "Bericht20B" (1 beep, two lines) and an email "Mail20" (two addresses,
        // subject, body); after save and open, Edit shows each with its values, a changed line and
        // subject are kept after another save and open, and each stays one function.
        [Fact]
        public void AnAlarmAndAnEmailReopenedByEditKeepTheirValues()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionEditingTests.ShowList(list, (int)Functions.MAPS);
                    New(list, "rdbAlarm", f =>
                    {
                        Set(f, "txbName", "Bericht20B");
                        GuiDialogTests.Field<DomainUpDown>(f, "dudBeeps").SelectedItem = 1;
                        Set(f, "txbLine1", "Line20");
                        Set(f, "txbLine2", "Deux20");
                    });
                    New(list, "rdbEmail", f =>
                    {
                        Set(f, "txbName", "Mail20");
                        Set(f, "txtTo", "a@example.com; b@example.com");
                        Set(f, "txbSubject", "Lek20");
                        Set(f, "txbMailBody", "Water20");
                    });
                }
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    Assert.Equal("rdbAlarm|Bericht20B|1|Line20|Deux20",
                        Edit(list, "Bericht20B", new[] { "txbName", "dudBeeps", "txbLine1", "txbLine2" }, f => Set(f, "txbLine1", "Line21")));
                    Assert.Equal("rdbEmail|Mail20|a@example.com; b@example.com|Lek20|Water20",
                        Edit(list, "Mail20", new[] { "txbName", "txtTo", "txbSubject", "txbMailBody" }, f => Set(f, "txbSubject", "Lek21")));
                }
                EditingJobTests.SaveAndReopen(main);
                var table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                Assert.Equal("Bericht20B|1|Line21|Deux20", string.Join(";", table.Alarms.Values.Where(a => a.Name == "Bericht20B").Select(a => string.Join("|", a.Name, a.Beeps, a.Line1, a.Line2))));
                Assert.Equal("Mail20|a@example.com,b@example.com|Lek21|Water20", string.Join(";", table.Emails.Values.Where(m => m.Name == "Mail20").Select(m => string.Join("|", m.Name, string.Join(",", m.EMailAdressen), m.Subject, m.Body))));
            });
        }

        // Two new emails take the emails' next free numbers, not the alarms': each is kept under its
        // own number after save and open.
        [Fact]
        public void TwoNewEmailsKeepTheirOwnNumbers()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionEditingTests.ShowList(list, (int)Functions.MAPS);
                    New(list, "rdbEmail", f => Set(f, "txbName", "Mail22A"));
                    New(list, "rdbEmail", f => Set(f, "txbName", "Mail22B"));
                }
                EditingJobTests.SaveAndReopen(main);
                var emails = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Emails.Values;
                Assert.Equal("1 Mail22A;2 Mail22B", string.Join(";", emails.Where(m => m.Name.StartsWith("Mail22")).OrderBy(m => m.Load).Select(m => m.Load + " " + m.Name)));
            });
        }

        // An email that Edit turns into an alarm is kept as an alarm of that name: the email had
        // no beep count selected in the dialog.
        [Fact]
        public void AnEmailTurnedIntoAnAlarmByEditBecomesAnAlarm()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    FunctionEditingTests.ShowList(list, (int)Functions.MAPS);
                    New(list, "rdbEmail", f => Set(f, "txbName", "Mail24"));
                }
                EditingJobTests.SaveAndReopen(main);
                using (var list = new FormList(main, 206))
                {
                    list.Show();
                    Assert.Equal("rdbEmail|Mail24", Edit(list, "Mail24", new[] { "txbName" }, f => GuiDialogTests.Field<RadioButton>(f, "rdbAlarm").Checked = true));
                }
                EditingJobTests.SaveAndReopen(main);
                var table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                Assert.Equal("Mail24|0", string.Join(";", table.Alarms.Values.Where(a => a.Name == "Mail24").Select(a => a.Name + "|" + a.Beeps)));
                Assert.DoesNotContain(table.Emails.Values, m => m.Name == "Mail24");
            });
        }
    }
}
