/*
 * Exercises the main window's user import and export menu handlers, and its CardSoft tab, by
 * calling their private handlers through reflection. The file dialogs and message box that these
 * handlers open modally are answered by a WinForms timer. The timer keeps ticking while the modal
 * loops run: it scans the open forms, fills a file dialog's name box and presses its button, or
 * captures and closes the message box. Each test starts from a new DOMUS project.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    public class UserImportMenuTests
    {
        /// <summary>
        /// Covers private, protected and public instance members, used to reach form fields and
        /// handlers that are not public.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // Users > Import: the file is picked, the warnings are shown, then the users are in the
        // table. The open dialog and message box are answered through Mono's own forms.
        [Fact]
        public void ImportedUsersAreAddedAfterTheWarningsAreShown()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var users = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.UserTable;
                users.AddGroup("Family");
                var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
                // Carl's e-mail value has no @ sign, which gives the warning checked below; Anna's
                // row uses the group added above.
                File.WriteAllLines(path, new[]
                {
                    "Name;ProximityTag;ProximityCard;GroupId;AllowAccessLogging;Email;CloudRole;IsSystemIntegrator;HasPin;PrefixPincode;Pincode;ExpireDate",
                    "Anna;12;34;0-249-1;True;anna@example.org;;False;False;;;0",
                    "Carl;;;0-249-1;False;carl-at-example;;False;False;;;0",
                });
                // Set inside the timer callback, which runs on the UI thread during the modal
                // loops, so it can be read after the handler returns.
                string warning = null;
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // ToList copies the open forms first, because closing a message box inside
                        // the loop changes Application.OpenForms.
                        foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                        {
                            // Any open form holding an OpenFileDialog in one of its instance
                            // fields is treated as the open dialog.
                            var dialog = form.GetType().GetFields(Any).Select(x => x.GetValue(form)).OfType<OpenFileDialog>().FirstOrDefault();
                            if (dialog != null)
                            {
                                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = path;
                                ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
                            }
                            else if (form.GetType().Name == "MessageBoxForm")
                            {
                                // The text is read from the box's private field before Close,
                                // which ends that box's modal loop.
                                warning = (string)form.GetType().GetField("msgbox_text", Any).GetValue(form);
                                form.Close();
                            }
                        }
                    };
                    timer.Start();
                    // Invoke returns only after the handler and all its dialogs are done; the
                    // timer is disposed when the using block ends, after that.
                    typeof(FormMain).GetMethod("importUsersToolStripMenuItem_Click", Any).Invoke(main, new object[] { main, EventArgs.Empty });
                }
                File.Delete(path);

                Assert.Contains("User Carl's email is removed", warning);
                // The guest user is already in a new project. Carl is still added, with his e-mail
                // cleared, and both users follow the guest in file order.
                Assert.Equal(new[] { "Guest ", "Anna anna@example.org", "Carl " }, users.Users.Values.Select(x => x.Name + " " + x.EmailAddress));
            });
        }

        // Users > Export: the file chosen in the save dialog holds a row for each user but the
        // guest (user 0), under the import's header.
        [Fact]
        public void ExportedUsersAreWrittenToTheChosenFile()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                foreach (var name in new[] { "Anna", "Carl" })
                {
                    var user = manager.CreateUser();
                    user.Name = name;
                    manager.AddUser(user);
                }
                var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                        {
                            var dialog = form.GetType().GetFields(Any).Select(x => x.GetValue(form)).OfType<SaveFileDialog>().FirstOrDefault();
                            // Forms without a SaveFileDialog are skipped; no message box is
                            // answered in this test.
                            if (dialog == null) continue;
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = path;
                            ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
                        }
                    };
                    timer.Start();
                    typeof(FormMain).GetMethod("exportUsersToolStripMenuItem_Click", Any).Invoke(main, new object[] { main, EventArgs.Empty });
                }
                // The handler has already returned, so the file is complete when read, and it is
                // deleted before the asserts.
                var lines = File.ReadAllLines(path);
                File.Delete(path);

                Assert.StartsWith("Name;", lines[0]);
                // Only the first column is checked: the guest is absent and the users appear in
                // the order they were added.
                Assert.Equal(new[] { "Anna", "Carl" }, lines.Skip(1).Select(x => x.Split(';')[0]));
            });
        }

        // The CardSoft tab shows the Edit menu with the users' import and export items.
        [Fact]
        public void TheCardSoftTabShowsTheUsersImportAndExportItems()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                // Calling the tab button's handler directly, with a null sender, switches the
                // window to CardSoft.
                typeof(FormMain).GetMethod("tsbCardsoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
                // Available is checked rather than Visible, since it reports whether an item is
                // meant to show even while its menu is closed; the name is passed as the failure
                // message.
                foreach (var name in new[] { "editToolStripMenuItem", "importUsersMenuItem", "exportUsersMenuItem" })
                    Assert.True(((ToolStripItem)typeof(FormMain).GetField(name, Any).GetValue(main)).Available, name);
                // The Prosoft tab's handler is called last, returning the window to that tab
                // before the run ends.
                typeof(FormMain).GetMethod("tsbProsoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
            });
        }
    }
}
