/*
 * Drives two main-window workflows end to end by invoking private handlers and reading private
 * fields through reflection: permission rules for protected items in CardSoft, and importing a GUI
 * image pair whose name is already stored in the Lights library. Each handler that opens a dialog
 * runs inside an armed answer, a timer that finds the dialog among the open forms, sets its
 * controls and clicks OK. The permission test compares the bound view list after adding, after
 * editing, and after saving and reopening. AddProtectedItem is internal static, so
 * ProtectedItemDeleteTests reuses it to build its items.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.guitable.guilibrary;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.prosoft.usercontrols;
using be.cyladex.prosoft.usercontrols.ViewModels;
using Xunit;

namespace Program.Tests
{
    public class PermissionEditAndDuplicateIconTests
    {
        /// <summary>
        /// Matches public and non-public instance members alike, so one constant reaches private
        /// handlers, fields and public members.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // Add protected item: the flag picked, the group's Allow unticked, OK.
        internal static void AddProtectedItem(MainUserSoft soft, TTDevice flag, string denied)
        {
            // The answer is armed before the Add handler is invoked, because that handler opens
            // the dialog; the using disposes it once the handler returns.
            using (GuiDialogTests.Answer(nameof(FormAddEditPermissionRules), form =>
            {
                var selector = GuiDialogTests.Field<FncSelector>(form, "fncSelectorItem");
                selector.setFncSet(new TTFncSet(flag.Address.mFnc, flag.Address.mNr, flag.Address.CentralUnit, Actions.ALL, 0xFF, 0), -1, true, false);
                // The change handler is called by hand so the form takes up the item set on the
                // selector.
                typeof(FormAddEditPermissionRules).GetMethod("FncSelectorItem_Changed", Any).Invoke(form, new object[] { selector });
                // Single fails the test if the denied group is missing from the grid or listed
                // twice.
                GuiDialogTests.Field<DataGridView>(form, "dgrGroups").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == denied).Cells[1].Value = false;
                ((Button)form.AcceptButton).PerformClick();
            }))
                typeof(ProtectedItems).GetMethod("btnAddProtectedItem_Click", Any).Invoke(soft.protectedItems, new object[] { null, EventArgs.Empty });
        }

        // CardSoft > Permissions: a flag added with Family's Allow unticked is listed at once as
        // denied to Family; its Edit, Family allowed and Friends denied, shows at once, and so
        // the list comes back after the project is saved and opened again.
        [Fact]
        public void AddedAndEditedPermissionsShowAtOnceAndAnUntickedAllowIsDenied()
        {
            MainWindow.Run(main =>
            {
                // The flag and both groups exist before CardSoft opens, so the permissions page
                // and its dialog list them.
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var flag = manager.CreateFlag(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                manager.AddFlag(flag);
                manager.DoipTable.UserTable.AddGroup("Family");
                manager.DoipTable.UserTable.AddGroup("Friends");
                typeof(FormMain).GetMethod("tsbCardsoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
                // The control is read only after the CardSoft click, which fills this field.
                var soft = (MainUserSoft)typeof(FormMain).GetField("userSoft", Any).GetValue(main);
                typeof(MainUserSoft).GetMethod("btnNavPermissons_Click", Any).Invoke(soft, new object[] { null, EventArgs.Empty });
                // Only Family and Friends are kept, ordered by name, so the array is always
                // {Family, Friends}; for example {false, true} reads as Family denied and Friends
                // allowed.
                bool[] Shown() => GuiDialogTests.Field<BindingSource>(soft.protectedItems, "itemPermissionsViewBindingSource").OfType<ItemPermissionsView>()
                    .Where(x => x.GroupName == "Family" || x.GroupName == "Friends").OrderBy(x => x.GroupName).Select(x => x.IsAllowed).ToArray();
                // The dialog's OK with the given cells (Allow 1, Deny 2) set for the groups.
                Timer Answer(Action<FormAddEditPermissionRules, Func<string, DataGridViewRow>> set) => GuiDialogTests.Answer(nameof(FormAddEditPermissionRules), f =>
                {
                    var form = (FormAddEditPermissionRules)f;
                    var groups = GuiDialogTests.Field<DataGridView>(form, "dgrGroups");
                    set(form, name => groups.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == name));
                    ((Button)form.AcceptButton).PerformClick();
                });
                AddProtectedItem(soft, flag, "Family");
                // An unticked Allow for Family is listed at once as denied, while Friends stays
                // allowed.
                Assert.Equal(new[] { false, true }, Shown());

                var grid = GuiDialogTests.Field<DataGridView>(soft.protectedItems, "dgrRulesPerItem");
                // Row 0 is the only item, the flag just added.
                grid.Rows[0].Selected = true;
                // Ticks Family's Allow and Friends' Deny; the left click on column 3 of row 0 is
                // passed to the grid's cell-click handler, which opens this dialog.
                using (Answer((form, row) =>
                {
                    row("Family").Cells[1].Value = true;
                    row("Friends").Cells[2].Value = true;
                }))
                    typeof(ProtectedItems).GetMethod("dgrRulesPerItem_CellMouseClick", Any).Invoke(soft.protectedItems,
                        new object[] { grid, new DataGridViewCellMouseEventArgs(3, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                // The edit swaps the two: {true, false}.
                Assert.Equal(new[] { true, false }, Shown());

                EditingJobTests.SaveAndReopen(main);
                // After reopening, the page is opened again so the binding source is refilled from
                // the loaded project.
                typeof(MainUserSoft).GetMethod("btnNavPermissons_Click", Any).Invoke(soft, new object[] { null, EventArgs.Empty });
                Assert.Equal(new[] { true, false }, Shown());
                // Switches the main window back to Prosoft before the run ends.
                typeof(FormMain).GetMethod("tsbProsoft_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
            });
        }

        // File > Import GUI images > Lights, twice with a pair of one name and other images: the
        // duplicate form's Rename adds the pair under the next free name beside the stored one,
        // its Overwrite replaces the stored pair; the icon library lists what was written.
        [Theory]
        [InlineData("rdbRenameAndImport", "Ampoule1")]
        [InlineData("rdbImportAndOverwrite", "Ampoule")]
        public void ADuplicateIconIsRenamedOrOverwritten(string choice, string written)
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                // Guisoft on a screen of this project, whose icon list the import refreshes.
                var gui = new DoipGuiTable((byte)ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr) { TDS = 15105 };
                gui.SetName("Kitchen");
                gui.mPages.Add(new GuiPage("Page", gui.GetNextPageIndex()));
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.AddGUI(gui);
                typeof(FormMain).GetMethod("tsbGuisoft_Click", Any).Invoke(main, new object[] { main, EventArgs.Empty });
                GuiDialogTests.Field<ToolStripComboBox>(main, "ListGuitoolStripComboBox").SelectedIndex = 0;
                // A path prefix without the state suffix; "-on.gif" or "-off.gif" is appended
                // where used.
                var spot = Path.Combine(Application.StartupPath, "GUI Icons", "Cyladex", "Lights", "SpotLight001-S");
                var library = GuiImageLibrary.GetLibraryPathForIcon("Lights");
                // A unique temporary folder keeps concurrent or earlier runs from sharing source
                // files.
                var folder = Path.Combine(Path.GetTempPath(), "dup-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                // Imports Ampoule-on.gif / -off.gif, made of the shipped spot light or drawn red,
                // through the file dialog.
                void Import(bool red)
                {
                    foreach (var state in new[] { "-on.gif", "-off.gif" })
                        if (red)
                            using (var image = new Bitmap(32, 32))
                            {
                                // Red fill makes the second pair's bytes differ from the shipped
                                // spot light, so the asserts can tell which pair the library
                                // holds.
                                using (var g = Graphics.FromImage(image)) g.Clear(Color.Red);
                                image.Save(Path.Combine(folder, "Ampoule" + state), ImageFormat.Gif);
                            }
                        else
                            File.Copy(spot + state, Path.Combine(folder, "Ampoule" + state), true);
                    // Stays false unless the duplicate form appears; only the second import
                    // collides, which the final assert checks.
                    var answered = false;
                    using (var timer = new Timer { Interval = 100 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            // The list is copied because closing a message box while enumerating
                            // would change OpenForms.
                            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                            {
                                // Guarded by answered so the choice and OK are given once, even if
                                // the form is still open on a later tick.
                                if (form is FormDuplicateImage duplicate && !answered)
                                {
                                    answered = true;
                                    GuiDialogTests.Field<RadioButton>(duplicate, choice).Checked = true;
                                    // After this tick, so the next one can close a message box it opens.
                                    duplicate.BeginInvoke((Action)(() => duplicate.GetType().GetMethod("btnOK_Click", Any).Invoke(duplicate, new object[] { null, EventArgs.Empty })));
                                }
                                else if (form.GetType().Name.Contains("MessageBox"))
                                    form.Close();
                                // Any open form holding an OpenFileDialog in a field gets the file
                                // typed into the dialog's private combo box and its open button
                                // clicked.
                                var dialog = form.GetType().GetFields(Any).Select(x => x.GetValue(form)).OfType<OpenFileDialog>().FirstOrDefault();
                                if (dialog == null) continue;
                                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = Path.Combine(folder, "Ampoule-on.gif");
                                ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
                            }
                        };
                        timer.Start();
                        // The timer runs before this call, which returns only after the import
                        // finishes, and is disposed afterwards.
                        typeof(FormMain).GetMethod("lightsToolStripMenuItem_Click", Any).Invoke(main, new object[] { main, EventArgs.Empty });
                    }
                    Assert.Equal(red, answered);
                }
                try
                {
                    Import(false);
                    // The first import stores the spot light as Ampoule; the red pair then meets
                    // that name.
                    Import(true);
                    // The red image is the last written to the temporary folder, since Save
                    // overwrote the copied spot light.
                    var drawn = File.ReadAllBytes(Path.Combine(folder, "Ampoule-on.gif"));
                    Assert.Equal(drawn, File.ReadAllBytes(Path.Combine(library, written + "-on.gif")));
                    // The off image is compared with the on bytes because both red images are
                    // identical.
                    Assert.Equal(drawn, File.ReadAllBytes(Path.Combine(library, written + "-off.gif")));
                    // With Rename, Ampoule-on.gif keeps the spot light's bytes; with Overwrite it
                    // holds the red ones.
                    Assert.Equal(written == "Ampoule" ? drawn : File.ReadAllBytes(spot + "-on.gif"), File.ReadAllBytes(Path.Combine(library, "Ampoule-on.gif")));
                    // Ampoule1 exists only after Rename.
                    Assert.Equal(written == "Ampoule1", File.Exists(Path.Combine(library, "Ampoule1-on.gif")));
                    Assert.Contains(GuiDialogTests.Field<System.Collections.Generic.SortedList<string, GuiIcon>>(main, "mGuiIcons").Values, i => i.mName == written && !i.mCyladex);
                }
                finally
                {
                    // Deleting every stored Ampoule file matters: a leftover pair would make the
                    // first import collide and fail the check on answered.
                    Directory.Delete(folder, true);
                    foreach (var f in Directory.GetFiles(library, "Ampoule*")) File.Delete(f);
                }
            });
        }
    }
}
