using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.forms.gui;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using Xunit;

namespace Program.Tests
{
    // Output modules made from Edit > Outputs, driven from the main window as a user drives them.
    public class OutputModuleTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        private static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        // Runs a list's New: the kind dialog gets the kind, message boxes are noted and closed, then
        // the editor is answered.
        private static void NewModule(FormList list, int kind, string editorType, List<string> messages, Action<Form> edit)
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
                else if (top.GetType().Name == "MessageBoxForm") { messages.Add(Field<string>(top, "msgbox_text")); top.Close(); }
                else if (top.GetType().Name == editorType) { timer.Stop(); edit(top); }
            };
            timer.Start();
            Click(list, "btnNew_Click");
            timer.Dispose();
        }

        // Edit > Outputs > New > Dimmers > TDS13611: the editor opens with no message, each of its
        // loads (eight dimmers, eight relays) shows a type and a room, and a name typed for the
        // first dimmer is kept through save and reopen.
        [Fact]
        public void ANewTds13611ShowsItsOutputsAndKeepsTheirNames()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var messages = new List<string>();
                string[] blank = null;
                using (var list = new FormList(main, 204))
                {
                    list.Show();
                    NewModule(list, 259, "FormOutputDef", messages, f =>
                    {
                        var loads = Field<OutputLoadList>(f, "normalOutputLoadList").GetOuptItems().ToList();
                        blank = loads.Where(l => Field<ComboBox>(l, "cmbIcon0").SelectedItem == null || Field<ComboBox>(l, "cmbRoom0").SelectedItem == null).Select(l => l.LoadLabel).ToArray();
                        Field<TextBox>(loads[0], "txbName0").Text = "Porch";
                        Click(f, "btnOK_Click");
                    });
                }
                Assert.Empty(messages);
                Assert.Empty(blank);
                EditingJobTests.SaveAndReopen(main);
                var module = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces.Values.Single(x => x.GetKind() == 259);
                Assert.Equal("Porch", module.mDimmers.Values[0].Name);
            });
        }

        // Edit > Outputs > New > TDS13621: a dimmer added while the first one has Ct Support takes
        // it too (the module's rule); once Ct Support is unticked on both, Add Dimmer gives a dimmer
        // with the defaults it is made with: Ct Support unticked, no tunable-white function.
        [Fact]
        public void ADaliDimmerAddedAfterCtSupportIsUntickedHasNone()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var messages = new List<string>();
                bool second = false, third = true;
                using (var list = new FormList(main, 204))
                {
                    list.Show();
                    NewModule(list, 239, "FormOutputDef", messages, f =>
                    {
                        CheckBox Ct() => Field<CheckBox>(Field<GroupBox>(f, "grbOption").Controls[0], "chkCtSupport");
                        var dimmers = Field<ListBox>(f, "lsbDaliDimmers");
                        Click(f, "btnAddDimmer_Click");
                        Ct().Checked = true;
                        Click(f, "btnAddDimmer_Click");
                        second = Ct().Checked;
                        Ct().Checked = false;
                        dimmers.SelectedIndex = 0;
                        Ct().Checked = false;
                        Click(f, "btnAddDimmer_Click");
                        third = Ct().Checked;
                        Click(f, "btnOK_Click");
                    });
                }
                Assert.Empty(messages);
                Assert.True(second);
                Assert.False(third);
                Assert.Empty(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TunableWhites);
            });
        }

        // G GuiSoft: a "Go to page" item given the image SunShade001-S (Change Image, folder
        // "(all)"), a motor picture with no on/off states, opens again with it after save and a
        // fresh start, with no message that the installation is corrupt or an image is missing.
        [Fact]
        public void AGoToPageItemWithAMotorImageOpensWithNoMessage()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var hall = manager.AddRoom(new TTRoom("Hall", 0));
                var relay = manager.AddOutputInterface(manager.CreateOutputInterface(152, ProsoftWorkspaceContext.Current.ActiveCentralUnit)).mRelays[0];
                relay.Name = "Spot";
                relay.Room = manager.DoipTable.Rooms.First(x => x.Value == hall).Key;
                relay.Icon = (int)Icons.LIGHT;
                var gui = new DoipGuiTable((byte)ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr) { TDS = 15105 };
                gui.SetName("Panel");
                gui.mPages.Add(new GuiPage("Controls", gui.GetNextPageIndex()));
                gui.mPages.Add(new GuiPage("Lights", gui.GetNextPageIndex()));
                manager.DoipTable.AddGUI(gui);
                var messages = new List<string>();
                var boxes = new Timer { Interval = 100 };
                boxes.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList())
                    {
                        messages.Add(Field<string>(box, "msgbox_text"));
                        box.Close();
                    }
                };
                boxes.Start();
                try
                {
                    OpenPanel(main);
                    var panel = Field<Control>(main, "pnlGUI");
                    var entry = Field<ListView>(main, "lsvGuiRoomItems").Items.Cast<ListViewItem>().Select(i => (GuiButton)i.Tag).First(b => b.ButtonText == "Spot");
                    var at = panel.PointToScreen(new Point(100, 30));
                    main.panel_DragDrop(panel, new DragEventArgs(new DataObject(entry), 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.Copy));
                    var item = main.GetActiveGui().mPages[0].mItems.Single();
                    main.IconButton_MouseDown(item, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
                    using (GuiDialogTests.Answer(nameof(FormImage), f =>
                    {
                        Field<ComboBox>(f, "cmbFolder").SelectedItem = "(all)";
                        Field<ListView>(f, "lsvIcons").Items.Cast<ListViewItem>().First(i => i.Text == "SunShade001-S").Selected = true;
                        Field<Button>(f, "btnOK").PerformClick();
                    }))
                        Field<ToolStripMenuItem>(main, "changeImageToolStripMenuItem").PerformClick();
                    Field<ContextMenuStrip>(main, "cmsGuiItem").Close();
                    typeof(FormMain).GetField("mActiveButton", Any).SetValue(main, item);
                    using (GuiDialogTests.Answer("FormGuiItem", f =>
                    {
                        var types = Field<ComboBox>(f, "cmbFunctionType");
                        types.SelectedItem = types.Items.Cast<CmbObject>().First(x => x.Index == GuiButton.FNC_TYPE_GOTO);
                        var pages = Field<ComboBox>(f, "cmbPages");
                        pages.SelectedItem = pages.Items.Cast<GuiPage>().First(x => x.mName == "Lights");
                        Click(f, "btnOK_Click");
                    }))
                        Click(main, "tsmEditGuiItem_Click");
                    EditingJobTests.SaveAndReopen(main);
                    OpenPanel(main);
                    Application.DoEvents();
                    Assert.Equal("SunShade001-S", main.GetActiveGui().mPages[0].mItems.Single().mName);
                }
                finally { boxes.Dispose(); }
                Assert.Empty(messages);
            });
        }

        // A relay module with sensor and a programmable relay module made by kind: each is built
        // with its eight relays and the catalogue name of its number.
        [Fact]
        public void RelayModulesWithSensorOrProgramAreMadeWithTheirRelays()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var made = new[] { Interfaces.RELAYPLUSENSOR, Interfaces.RELAYPLUPROG }
                    .Select(k => manager.CreateOutputInterface((int)k, ProsoftWorkspaceContext.Current.ActiveCentralUnit))
                    .Select(m => m.TdsNumber + "|" + m.mRelays.Count);
                Assert.Equal(new[] { "TDS13511|8", "TDS13610|8" }, made);
            });
        }

        // Opens the GUI designer on the project's last screen.
        private static void OpenPanel(FormMain main)
        {
            typeof(FormMain).GetMethod("tsbGuisoft_Click", Any).Invoke(main, new object[] { main, EventArgs.Empty });
            var screens = Field<ToolStripComboBox>(main, "ListGuitoolStripComboBox");
            screens.SelectedIndex = screens.Items.Count - 1;
        }
    }
}
