using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using Xunit;

namespace Program.Tests
{
    public class InputAndOptionDialogTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        private static DoipTable Table => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;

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
                else if (top.GetType().Name == "FormInputDef" && top.Tag == null) { top.Tag = "answered"; edit(top); }
            };
            timer.Start();
            Click(list, "btnNew_Click");
            timer.Dispose();
        }

        // Opens Extra > Options and hands the dialog to answer; a Yes/No box it opens is answered Yes.
        private static void Options(FormMain main, Action<FormOption> answer)
        {
            using (var timer = new Timer { Interval = 100 })
            {
                var answered = false;
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null) { box.DialogResult = DialogResult.Yes; return; }
                    var form = Application.OpenForms.OfType<FormOption>().FirstOrDefault();
                    if (form == null || !form.Visible || answered) return;
                    answered = true;
                    // Answered after this tick, so that the tick answers a box the answer opens.
                    form.BeginInvoke((Action)(() => answer(form)));
                };
                timer.Start();
                typeof(FormMain).GetMethod("Options_Click", Any).Invoke(main, new object[] { null, null });
            }
        }

        // Edit > Inputs & others > New > TDS12070: each box and tick box of its SIP settings lies
        // whole inside the panels that hold it, down to the editor's Interface Data tab.
        [Fact]
        public void TheSipSettingsOfATDS12070ShowEveryField()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var cut = new List<string>();
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    NewModule(list, 260, f =>
                    {
                        var sip = Field<Control>(f, "opusSipSettingsControl");
                        var tab = Field<TabPage>(f, "tabInterfaceData");
                        foreach (var field in new[] { "chkUseSipVideo", "chbDirectSip", "txtSipServer", "txtSipPort", "txtUserID", "txtPassword" })
                        {
                            Control box = Field<Control>(sip, field);
                            for (var c = box; c != tab; c = c.Parent)
                                if (!c.Parent.ClientRectangle.Contains(c.Bounds)) cut.Add(field + " in " + c.Parent.Name);
                        }
                        Click(f, "btnCancel_Click");
                    });
                }
                Assert.Empty(cut);
            });
        }

        // Edit > Inputs & others > New > TDS12311 (Analog inputs): the module is named after its
        // type, as a TDS12310 is.
        [Fact]
        public void ANewTDS12311IsNamedAfterItsType()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                using (var list = new FormList(main, 203))
                {
                    list.Show();
                    NewModule(list, 258, f => Click(f, "btnOK_Click"));
                }
                var module = Table.InputInterfaces.Values.Single();
                Assert.Equal(12311, module.GetTDS());
                Assert.StartsWith("TDS12311 ", module.Name);
            });
        }

        // Extra > Options > Card Soft: a user part length of 3 is the project's after OK, is shown
        // again after File > Save and reopen, and a new user's PIN is then checked against it.
        [Fact]
        public void AUserPartLengthIsSetKeptAndCheckedInAUsersPin()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                Options(main, form =>
                {
                    Field<ComboBox>(form, "cmbUserPartLength").SelectedItem = "3";
                    ((Button)form.AcceptButton).PerformClick();
                });
                EditingJobTests.SaveAndReopen(main);
                string shown = null;
                Options(main, form =>
                {
                    shown = Field<ComboBox>(form, "cmbUserPartLength").Text;
                    form.Close();
                });
                Assert.Equal("3", shown);
                using (var user = new FormAddEditUser(new List<be.cyladex.nbtfile.users.User>()))
                {
                    Field<CheckBox>(user, "chkEnablePin").Checked = true;
                    Field<TextBox>(user, "txtPrefix").Text = "12";
                    var check = new object[] { null };
                    Field<TextBox>(user, "txtPostfix").Text = "45";
                    Assert.True((bool)typeof(FormAddEditUser).GetMethod("CheckPincodeInUse", Any).Invoke(user, check));
                    Assert.EndsWith(" 3", (string)check[0]);
                    Field<TextBox>(user, "txtPostfix").Text = "456";
                    Assert.False((bool)typeof(FormAddEditUser).GetMethod("CheckPincodeInUse", Any).Invoke(user, check));
                }
            });
        }
    }
}
