/*
 * Drives the main window through reflection to test the output editor and the GUI designer from
 * start to finish. Private controls and handlers are reached by name, and handlers are invoked
 * directly as if clicked. Modal dialogs block the click that opens them, so NewModule starts a
 * WinForms timer before clicking New, and its ticks answer whichever form has opened last. Tests
 * that change the project call EditingJobTests.SaveAndReopen before reading the result from the
 * workspace's DoipTable, so each check covers both the editor and what was stored.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.constants;
using be.cyladex.dalitable.dalitable;
using be.cyladex.nbtfile.doip;
using Xunit;

namespace Program.Tests
{
    // The output editor's and the GUI designer's jobs, driven from the main window as a user drives them.
    public class OutputAndGuiTests
    {
        /// <summary>
        /// Binding flags for instance members of any visibility, so private form fields and event
        /// handlers can be looked up by name.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// If no field has that name, GetField returns null and the GetValue call throws, which
        /// fails the test at that lookup.
        /// </summary>
        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        /// <summary>
        /// Handlers get a null sender and EventArgs.Empty, so a handler that reads its sender sees
        /// null.
        /// </summary>
        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        // Runs a list's New: the kind dialog gets the kind, then the editor is answered.
        private static void NewModule(FormList list, int kind, string editorType, Action<Form> edit)
        {
            // The tick interval sets how often the open forms are polled while the modal dialogs
            // run.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The most recently opened form is taken to be the dialog that needs an answer.
                var top = Application.OpenForms.Cast<Form>().Last();
                if (top is FormSelectInterface)
                {
                    var tree = Field<TreeView>(top, "trvTypes");
                    // Kinds sit one level below group nodes, so only second-level nodes are
                    // searched for a Tag equal to the kind; First throws if the tree does not
                    // offer that kind.
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => (int)n.Tag == kind);
                    // Setting DialogResult closes the modal kind dialog with OK, which lets the
                    // list go on to open the editor.
                    top.DialogResult = DialogResult.OK;
                }
                else if (top.GetType().Name == editorType) { timer.Stop(); edit(top); }
            };
            // The timer must run before the click, because btnNew_Click returns only once the
            // modal dialogs have closed; the ticks fire inside their message loops.
            timer.Start();
            Click(list, "btnNew_Click");
            // The timer is stopped only when the editor type is matched, so disposing it here also
            // ends polling if the editor never appeared.
            timer.Dispose();
        }

        // Edit > Outputs > New > TDS13620 (DALI, discontinued): with the range set to 20, "Use For DSI",
        // then DALI, then DMX are chosen in turn; the project saves and opens again with DMX.
        [Fact]
        public void ADaliInterfaceTakesDsiDaliAndDmxInTurnAndKeepsTheLast()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                // An exception thrown inside the timer callback would not reach this method, so it
                // is kept here and asserted after the dialogs close.
                Exception error = null;
                using (var list = new FormList(main, 204))
                {
                    list.Show();
                    NewModule(list, 242, "FormOutputDef", f =>
                    {
                        try
                        {
                            // The range is set before the three protocol radio buttons are checked
                            // in turn; only the last choice, DMX, is expected to be stored.
                            Field<DomainUpDown>(f, "dudDaliRange").SelectedItem = 20;
                            Field<RadioButton>(f, "rdbUseForDSI").Checked = true;
                            Field<RadioButton>(f, "rdbUseForDali").Checked = true;
                            Field<RadioButton>(f, "rdbUseForDmx").Checked = true;
                            Click(f, "btnOK_Click");
                        }
                        catch (Exception e) { error = e; Click(f, "btnCancel_Click"); }
                    });
                }
                // If any editor step threw, the catch has already closed the editor with Cancel,
                // and this assert reports the exception.
                Assert.Null(error);
                EditingJobTests.SaveAndReopen(main);
                // Single fails unless exactly one module of kind 242 exists after reopening.
                var dali = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces.Values.Single(x => x.GetKind() == 242);
                Assert.Equal((int)DaliProtocols.DMX, dali.mDaliTable.mProtocol);
            });
        }

        // The motor editor's Advanced tabs (All levels, Limit switches, Sun sensor, Wind sensor): each
        // label stands beside its field, not down in a stretched row.
        [Fact]
        public void TheMotorTabsShowEachLabelBesideItsField()
        {
            MainWindow.Run(main =>
            {
                // The motor control fills a 700x500 host form, and Show creates handles and runs
                // layout, so Top values are real positions.
                using (var f = new Form { Size = new Size(700, 500) })
                {
                    var motor = new be.cyladex.nbtbase.usercontrols.MotorDefinition { Dock = DockStyle.Fill };
                    f.Controls.Add(motor);
                    f.Show();
                    var tabs = Field<TabControl>(motor, "tabMotor");
                    var misplaced = new System.Collections.Generic.List<string>();
                    foreach (TabPage tab in tabs.TabPages)
                    {
                        // Each tab is selected so its page is laid out before any positions are
                        // read.
                        tabs.SelectedTab = tab;
                        // The cast throws if a page's first control is not a TableLayoutPanel.
                        var table = (TableLayoutPanel)tab.Controls[0];
                        foreach (var label in table.Controls.OfType<Label>().Where(l => l.Text != ""))
                        {
                            // The field is whatever sits in column 1 of the label's row; an empty
                            // cell gives null, and field.Top then throws.
                            var field = table.GetControlFromPosition(1, table.GetRow(label));
                            // A gap of more than 10 px counts as misplaced: a label at Top 12
                            // beside a field at 40 differs by 28 and adds "text 12/40".
                            if (Math.Abs(label.Top - field.Top) > 10) misplaced.Add(label.Text + " " + label.Top + "/" + field.Top);
                        }
                    }
                    Assert.Empty(misplaced);
                }
            });
        }

        // G GuiSoft: on a two-page panel (TDS15105), Edit Gui Item makes a placed item "Go to page"
        // "Lights"; after save and a fresh start, Edit Gui Item opens it again as "Go to page" with
        // that page.
        [Fact]
        public void AGoToPageItemOpensAgainWithItsPage()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var hall = manager.AddRoom(new TTRoom("Hall", 0));
                var relay = manager.AddOutputInterface(manager.CreateOutputInterface(152, ProsoftWorkspaceContext.Current.ActiveCentralUnit)).mRelays[0];
                relay.Name = "Spot";
                // Room takes the key of the dictionary entry whose value is the TTRoom that
                // AddRoom returned.
                relay.Room = manager.DoipTable.Rooms.First(x => x.Value == hall).Key;
                relay.Icon = (int)Icons.LIGHT;
                var gui = new DoipGuiTable((byte)ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr) { TDS = 15105 };
                gui.SetName("Panel");
                gui.mPages.Add(new GuiPage("Controls", gui.GetNextPageIndex()));
                gui.mPages.Add(new GuiPage("Lights", gui.GetNextPageIndex()));
                manager.DoipTable.AddGUI(gui);
                OpenPanel(main);
                var panel = Field<Control>(main, "pnlGUI");
                var spot = Field<ListView>(main, "lsvGuiRoomItems").Items.Cast<ListViewItem>().Select(i => (GuiButton)i.Tag).First(b => b.ButtonText == "Spot");
                // DragEventArgs carries screen coordinates, so the point (100, 30) inside the
                // panel is converted before the drop.
                var at = panel.PointToScreen(new Point(100, 30));
                // Calling panel_DragDrop directly places Spot on the current page without a real
                // drag.
                main.panel_DragDrop(panel, new DragEventArgs(new DataObject(spot), 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.Copy));
                EditItem(main, f =>
                {
                    var types = Field<ComboBox>(f, "cmbFunctionType");
                    types.SelectedItem = types.Items.Cast<CmbObject>().First(x => x.Index == GuiButton.FNC_TYPE_GOTO);
                    var pages = Field<ComboBox>(f, "cmbPages");
                    pages.SelectedItem = pages.Items.Cast<GuiPage>().First(x => x.mName == "Lights");
                    Click(f, "btnOK_Click");
                });
                EditingJobTests.SaveAndReopen(main);
                OpenPanel(main);
                string type = null, page = null;
                EditItem(main, f =>
                {
                    type = Field<ComboBox>(f, "cmbFunctionType").Text;
                    page = Field<ComboBox>(f, "cmbPages").Text;
                    // The dialog is closed instead of confirmed, so reading the values changes
                    // nothing.
                    f.Close();
                });
                // The GOTO_FNC resource text and the page name are joined, so one assert reports
                // both values on failure.
                Assert.Equal(main.RsmGui.GetString("GOTO_FNC") + " Lights", type + " " + page);
            });
        }

        // G GuiSoft, window at 1600x1000: a two-page panel's page area takes the room the window gives
        // it, so the whole 1024-px page (with Left, Right and the page name) shows beside the room list.
        [Fact]
        public void TheGuiPageAreaShowsTheWholePage()
        {
            MainWindow.Run(main =>
            {
                // The window size is restored in finally even when an assert fails.
                var size = main.Size;
                try
                {
                    main.Size = new Size(1600, 1000);
                    main.NewNBT(SystemType.DOMUS, "House");
                    var gui = new DoipGuiTable((byte)ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr) { TDS = 15105 };
                    gui.SetName("Panel");
                    gui.mPages.Add(new GuiPage("Controls", gui.GetNextPageIndex()));
                    gui.mPages.Add(new GuiPage("Lights", gui.GetNextPageIndex()));
                    ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.AddGUI(gui);
                    OpenPanel(main);
                    // DoEvents lets pending layout run before any sizes are read.
                    Application.DoEvents();
                    var area = Field<SplitContainer>(main, "spcGuisoft").Panel2;
                    var page = Field<Control>(main, "pnlGuiWithIconsRooms");
                    var list = Field<ListView>(main, "lsvGuiRoomItems");
                    // The page's right edge must fit inside the split panel: a page ending at 1300
                    // in an area 1200 px wide fails with "1300 > 1200".
                    Assert.True(page.Right <= area.ClientSize.Width, page.Right + " > " + area.ClientSize.Width);
                    Assert.True(list.Width > 100 && list.Height > 100, list.Size.ToString());
                }
                finally { main.Size = size; }
            });
        }

        // Opens the GUI designer on the project's panel.
        private static void OpenPanel(FormMain main)
        {
            // This handler gets main as its sender, unlike the null that Click passes.
            typeof(FormMain).GetMethod("tsbGuisoft_Click", Any).Invoke(main, new object[] { main, EventArgs.Empty });
            var screens = Field<ToolStripComboBox>(main, "ListGuitoolStripComboBox");
            // The last entry in the screen list is selected.
            screens.SelectedIndex = screens.Items.Count - 1;
        }

        // Edit Gui Item on the first page's item, the dialog answered.
        private static void EditItem(FormMain main, Action<Form> answer)
        {
            // Single throws unless page 0 holds exactly one item, so this works only after a
            // single item has been dropped there.
            typeof(FormMain).GetField("mActiveButton", Any).SetValue(main, main.GetActiveGui().mPages[0].mItems.Single());
            // The Answer scope covers the click, so the FormGuiItem dialog that opens during the
            // click gets the callback.
            using (GuiDialogTests.Answer("FormGuiItem", answer))
                Click(main, "tsmEditGuiItem_Click");
        }
    }
}
