using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.guitable.guilibrary;
using be.cyladex.guitable.guitable;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.forms.gui;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using Xunit;

namespace Program.Tests
{
    // The dialogs of the main window's GUI and library jobs, driven as the main window drives them.
    public class GuiDialogTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        internal static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        // While a modal dialog runs, answers the newest open form of the given type (message boxes
        // are closed).
        internal static Timer Answer(string formType, Action<Form> answer)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                {
                    if (f.GetType().Name == formType) { timer.Stop(); answer(f); return; }
                    if (f.GetType().Name.Contains("MessageBox")) { f.Close(); return; }
                }
            };
            timer.Start();
            return timer;
        }

        // A new screen is stored in the project under its name and listed in the main window; a
        // name another screen has, or no name, leaves the dialog open and the project as it was.
        [Theory]
        [InlineData("Kitchen", true)]
        [InlineData("Living", false)]
        [InlineData(" ", false)]
        public void FormGuiStoresANewScreenOnlyUnderAFreeName(string name, bool stored)
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var guis = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis;
                var living = new DoipGuiTable((byte)ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                living.SetName("Living");
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.AddGUI(living);

                using (var form = new FormGui(main, 15100))
                using (Answer("none", f => { }))
                {
                    form.Show();
                    Field<TextBox>(form, "txbGuiName").Text = name;
                    Field<Button>(form, "btnNew").PerformClick();
                    Field<Button>(form, "btnOK").PerformClick();
                    Application.DoEvents();

                    Assert.Equal(stored ? 2 : 1, guis.Count);
                    Assert.Equal(stored, guis.Values.Any(g => g.GetName() == name && g.mPages.Count == 1));
                    Assert.Equal(stored ? DialogResult.OK : DialogResult.None, form.DialogResult);
                    // The main window's screen list shows every stored screen.
                    typeof(FormMain).GetMethod("fillGuiList", Any).Invoke(main, null);
                    Assert.Equal(guis.Count, Field<ToolStripComboBox>(main, "ListGuitoolStripComboBox").Items.Count);
                }
            });
        }

        // A screen's custom address may be a host name that this PC cannot look up while it has
        // no network: the name is stored as typed, with the port.
        [Fact]
        public void AHostNameThatCannotBeLookedUpOfflineIsStoredAsTyped()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                using (var form = new FormGui(main, 15100))
                using (Answer("none", f => { }))
                {
                    form.Show();
                    var setter = Field<Control>(form, "connectionSetter1");
                    Field<TextBox>(form, "txbGuiName").Text = "Hall";
                    Field<Button>(form, "btnNew").PerformClick();
                    Field<ComboBox>(setter, "cmbIPSettings").SelectedIndex = 1;
                    Field<TextBox>(setter, "txbIpAddress").Text = "hall-panel.invalid";
                    Field<TextBox>(setter, "txbPortNr").Text = "55960";
                    Field<Button>(form, "btnOK").PerformClick();
                    Application.DoEvents();

                    var address = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Values.Single().GetIPInfo();
                    Assert.Equal("hall-panel.invalid", address.HostName);
                    Assert.Equal(55960, address.PortNr);
                }
            });
        }

        // The image dialog leaves animated icons out for the smart screens (TDS 15101, 15102) and
        // puts the icon chosen on OK on the GUI item.
        [Theory]
        [InlineData(15100, 2)]
        [InlineData(15101, 1)]
        public void FormImagePutsTheChosenIconOnTheItem(int tds, int offered)
        {
            var icons = new SortedList<string, GuiIcon>
            {
                { @"C:\GUI Icons\Cyladex\Lights\Lamp-S-on.gif", new GuiIcon("Lamp-S-on.gif", "Lamp-S", new Bitmap(8, 8), 1, true, false, false) },
                { @"C:\GUI Icons\Cyladex\Moods\Party-S-on.gif", new GuiIcon("Party-S-on.gif", "Party-S", new Bitmap(16, 16), 3, true, false, true) },
            };
            var images = new ImageList();
            foreach (var icon in icons.Values) images.Images.Add(icon.mImage);
            var button = new GuiButton(icons.Values[0], 1);

            using (var form = new FormImage(icons, button, images, tds))
            {
                form.Show();
                var list = Field<ListView>(form, "lsvIcons");
                Assert.Equal(offered, list.Items.Count);
                list.Items[offered - 1].Selected = true;
                Field<Button>(form, "btnOK").PerformClick();
                var chosen = icons.Values[offered - 1];
                Assert.Equal(chosen.mName, button.mName);
                Assert.Equal(chosen.mImage.Size, button.Image.Size);
            }
        }

        // A library import that meets a type of the same name: the choice made in the duplicate
        // dialog decides what the library holds afterwards.
        [Theory]
        [InlineData("btnKeepLibrary", true, "TV=library")]
        [InlineData("btnKeepFile", true, "TV=file")]
        [InlineData("btnKeepBoth", true, "TV=library TV User Version=file")]
        [InlineData("btnKeepBoth", false, "TV=file TV Back-up {0}=library")]
        public void TheDuplicateTypeChoiceIsAppliedOnImport(string button, bool cyladexType, string expected)
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                SerialType Type(string comment, bool cyladex)
                {
                    var type = new SerialTypeOther("TV", CarrierType.IR) { mCyladex = cyladex };
                    type.mComments.Add(comment);
                    return type;
                }
                var library = new SerialBrand("Brand");
                library.mTypes.Add("TV", Type("library", cyladexType));
                // The library the program read at its start comes back for the tests after this one.
                var shipped = SerialLibrary.mSerialBrands;
                SerialLibrary.mSerialBrands = new SortedList<string, SerialBrand> { { "Brand", library } };
                var imported = new SerialBrand("Brand");
                imported.mTypes.Add("TV", Type("file", false));
                var duplicates = new SortedList<string, SerialBrand> { { "Brand", imported } };

                try
                {
                    using (Answer(nameof(FormDuplicateSerialType), f => Field<Button>(f, button).PerformClick()))
                        typeof(FormMain).GetMethod("File_IRDB_Duplicates_Read", Any)
                            .Invoke(main, new object[] { duplicates, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable });

                    var held = string.Join(" ", SerialLibrary.mSerialBrands["Brand"].mTypes.Select(t => t.Key + "=" + t.Value.mComments[0]));
                    Assert.Equal(string.Format(expected, DateTime.Now.ToShortDateString()), held);
                }
                finally { SerialLibrary.mSerialBrands = shipped; }
            });
        }

        // Copying a screen from the GUI designer adds a screen of its own and opens the copy's
        // properties; the source keeps its number and name.
        [Fact]
        public void CopyingAScreenAddsItBesideTheSource()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var guis = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis;
                var living = new DoipGuiTable((byte)ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr) { TDS = 15102 };
                living.SetName("Living");
                living.mPages.Add(new GuiPage("Page", 0));
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.AddGUI(living);
                typeof(FormMain).GetMethod("fillGuiList", Any).Invoke(main, null);
                Field<ToolStripComboBox>(main, "ListGuitoolStripComboBox").SelectedIndex = 0;

                using (Answer(nameof(FormSmartGui), f =>
                {
                    Field<TextBox>(f, "txbGuiName").Text = "Copy";
                    f.GetType().GetMethod("txbGuiName_Leave", Any).Invoke(f, new object[] { null, EventArgs.Empty });
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    typeof(FormMain).GetMethod("CopyGuitoolStripButton_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });

                Assert.Equal(new[] { "Living", "Copy" }, guis.Values.Select(g => g.GetName()));
                Assert.Equal(new short[] { 1, 2 }, guis.Values.Select(g => g.Address.mNr));
            });
        }
            // The icon library reads single-frame GIFs: the shipped icons load as still images of the
        // size a GUI item takes, and an icon imported into the library is listed.
        [Fact]
        public void TheIconLibraryListsStillIcons()
        {
            MainWindow.Run(main =>
            {
                var icons = Field<SortedList<string, GuiIcon>>(main, "mGuiIcons");
                typeof(FormMain).GetMethod("ReadGuiIcons", Any).Invoke(main, null);
                var spot = icons.Values.Single(i => i.mName == "SpotLight001-S");
                Assert.False(spot.mAnimated);
                Assert.Equal(new Size(32, 32), spot.mImage.Size);

                var folder = Path.Combine(Path.GetTempPath(), "icons-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                var source = Path.GetDirectoryName(spot.mPath);
                File.Copy(Path.Combine(source, "SpotLight001-S-on.gif"), Path.Combine(folder, "Imported-S-on.gif"));
                File.Copy(Path.Combine(source, "SpotLight001-S-off.gif"), Path.Combine(folder, "Imported-S-off.gif"));
                try
                {
                    using (Answer("none", f => { }))
                        typeof(FormMain).GetMethod("importGuiImageToLib", Any).Invoke(main, new object[] { Path.Combine(folder, "Imported-S-on.gif"), false, "Lights" });
                    typeof(FormMain).GetMethod("ReadGuiIcons", Any).Invoke(main, null);
                    Assert.Contains(icons.Values, i => i.mName == "Imported-S" && !i.mCyladex);
                }
                finally
                {
                    Directory.Delete(folder, true);
                    foreach (var f in Directory.GetFiles(GuiImageLibrary.GetLibraryPathForIcon("Lights"), "Imported-S-*")) File.Delete(f);
                }
            });
        }

        // A motor icon imported again with the same four pictures is found in the library as it
        // is: no duplicate is asked about.
        [Fact]
        public void AMotorIconImportedAgainIsNoDuplicate()
        {
            MainWindow.Run(main =>
            {
                var folder = Path.Combine(Path.GetTempPath(), "icons-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                var states = new[] { "opening", "opened", "closing", "closed" };
                for (int i = 0; i < states.Length; i++)
                    File.WriteAllBytes(Path.Combine(folder, "ImportedMotor-S-" + states[i] + ".gif"), new byte[] { 71, 73, 70, (byte)i });
                try
                {
                    var import = typeof(FormMain).GetMethod("importGuiImageToLib", Any);
                    var opening = Path.Combine(folder, "ImportedMotor-S-opening.gif");
                    Assert.True((bool)import.Invoke(main, new object[] { opening, true, "Motors" }));
                    Assert.True((bool)import.Invoke(main, new object[] { opening, true, "Motors" }));
                    Assert.True(Field<DuplicateGuiImageList>(main, "mDuplicateGuiIcons").IsEmty());
                }
                finally
                {
                    Directory.Delete(folder, true);
                    foreach (var f in Directory.GetFiles(GuiImageLibrary.GetLibraryPathForIcon("Motors"), "ImportedMotor-S-*")) File.Delete(f);
                }
            });
        }

        // GUI screens come back with the project after it is saved and opened again, with the items
        // dropped on them from the designer's room list: still buttons of the size the screen's
        // items take, a smart screen refusing a second button for one function, a floor plan
        // keeping a copied item; the GUI designer opens on them.
        [Fact]
        public void GuiScreensComeBackWithTheProject()
        {
            MainWindow.Run(main =>
            {
                var file = Path.Combine(Path.GetTempPath(), "gui-" + Guid.NewGuid().ToString("N") + ".nbt5");
                var list = House(main, "Spot", "Lamp");
                var panel = Field<Control>(main, "pnlGUI");
                // The category buttons stand beside the page, so drops reach it.
                Assert.False(Field<Control>(main, "pnlGuiIcons").Bounds.IntersectsWith(Field<Control>(main, "pnlGuiScreen").Bounds));
                // Drops a room-list item on the page as the drag from the list delivers it.
                void Drop(string name, int y)
                {
                    var item = Field<ListView>(main, "lsvGuiRoomItems").Items.Cast<ListViewItem>().Select(i => (GuiButton)i.Tag).First(b => b.ButtonText == name);
                    var at = panel.PointToScreen(new Point(100, y));
                    main.panel_DragDrop(panel, new DragEventArgs(new DataObject(item), 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.Copy));
                }
                list.SelectedIndex = 0;
                Drop("Spot", 30);
                Drop("Lamp", 80);
                // A right click on an item's label opens the item's menu, as one on the item does.
                var lamp = main.GetActiveGui().mPages[0].mItems.Last();
                main.IconButtonLabel_MouseDown(lamp.mLabel, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
                Assert.Same(lamp, Field<GuiButton>(main, "mActiveButton"));
                Field<ContextMenuStrip>(main, "cmsGuiItem").Close();
                using (Answer("none", f => { }))
                    Drop("Spot", 130);
                list.SelectedIndex = 1;
                // The floor plan's page stands clear of the screen's inaccessible strips.
                Assert.DoesNotContain(Field<List<InAccessiblePanel>>(main, "RechtHoeken"), p => p.Bounds.IntersectsWith(panel.Bounds));
                Drop("Spot", 30);
                Drop("Lamp", 80);
                typeof(FormMain).GetField("mActiveButton", Any).SetValue(main, main.GetActiveGui().mPages[0].mItems.Last());
                typeof(FormMain).GetMethod("copyGuiItemToolStripMenuItem_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });

                void Pump(System.Threading.Tasks.Task task)
                {
                    for (int i = 0; i < 1200 && !task.IsCompleted; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(25); }
                    Assert.True(task.IsCompleted, "saved or opened within 30 s");
                }
                Pump((System.Threading.Tasks.Task)typeof(FormMain).GetMethod("SaveNBT", Any).Invoke(main, new object[] { file }));
                main.NewNBT(SystemType.DOMUS, "Other");
                // The workspace's file reader opens one file a minute: that minute starts anew
                // around this read, so the tests' reads don't wait on each other.
                var reader = Field<object>(ProsoftWorkspaceContext.Current, "_fileReader");
                reader.GetType().GetField("timestamp", Any).SetValue(reader, DateTime.MinValue);
                Pump(main.OpenFile(file, true));
                reader.GetType().GetField("timestamp", Any).SetValue(reader, DateTime.MinValue);
                File.Delete(file);

                typeof(FormMain).GetMethod("tsbGuisoft_Click", Any).Invoke(main, new object[] { main, EventArgs.Empty });
                list = Field<ToolStripComboBox>(main, "ListGuitoolStripComboBox");
                var screens = list.Items.Cast<object>().Select(i =>
                {
                    list.SelectedItem = i;
                    return main.GetActiveGui().GetName() + ": " + string.Join(", ", main.GetActiveGui().mPages[0].mItems.Select(b => b.ButtonText + " " + b.Width + "x" + b.Height));
                });
                Assert.Equal(new[] { "Living: Spot 226x40, Lamp 226x40", "Kitchen: Spot 32x32, Lamp 32x32, Lamp 32x32" }, screens);
            });
        }

        // A press on an item placed on a manual smart screen's page starts its move; under Mono
        // the drop that follows a click may still carry the room list's entry of the drag before.
        // The pressed item moves, the page keeps its own items, each with its label.
        [Fact]
        public void APlacedSmartItemMovesOnItsPage()
        {
            MainWindow.Run(main =>
            {
                House(main, "Spot", "Lamp").SelectedIndex = 0;
                var panel = Field<Control>(main, "pnlGUI");
                var entries = Field<ListView>(main, "lsvGuiRoomItems").Items.Cast<ListViewItem>().Select(i => (GuiButton)i.Tag).ToList();
                void Drop(GuiButton data, int y, DragDropEffects effect)
                {
                    var at = panel.PointToScreen(new Point(100, y));
                    main.panel_DragDrop(panel, new DragEventArgs(new DataObject(data), 0, at.X, at.Y, effect, effect));
                }
                Drop(entries[0], 30, DragDropEffects.Copy);
                Drop(entries[1], 80, DragDropEffects.Copy);
                var page = main.GetActiveGui().mPages[0];
                var spot = page.mItems[0];
                // A right press makes the item the active one as a left press does, without the drag.
                main.IconButton_MouseDown(spot, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
                Field<ContextMenuStrip>(main, "cmsGuiItem").Close();
                Drop(entries[1], spot.Top + 100, DragDropEffects.Move);
                Assert.Equal(new[] { "Lamp", "Spot" }, page.mItems.OrderBy(b => b.Top).Select(b => b.ButtonText));
                Assert.Empty(page.mItems.Intersect(entries));
                Assert.All(page.mItems, b => Assert.True(panel.Controls.Contains(b) && panel.Controls.Contains(b.mLabel)));
            });
        }

        // A click on an item placed on a smart (0) or floor-plan (1) screen starts its move; under Mono
        // the release brings a drop without data, or no drop at all. The page keeps its items where they
        // were, each shown.
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void AClickOnAPlacedItemLeavesThePageAsItWas(int screen)
        {
            MainWindow.Run(main =>
            {
                House(main, "Spot", "Lamp").SelectedIndex = screen;
                var panel = Field<Control>(main, "pnlGUI");
                var entries = Field<ListView>(main, "lsvGuiRoomItems").Items.Cast<ListViewItem>().Select(i => (GuiButton)i.Tag).ToList();
                DragEventArgs Drop(IDataObject data, Point at, DragDropEffects effect) => new DragEventArgs(data, 0, at.X, at.Y, effect, effect);
                main.panel_DragDrop(panel, Drop(new DataObject(entries[0]), panel.PointToScreen(new Point(100, 30)), DragDropEffects.Copy));
                main.panel_DragDrop(panel, Drop(new DataObject(entries[1]), panel.PointToScreen(new Point(100, 130)), DragDropEffects.Copy));
                var page = main.GetActiveGui().mPages[0];
                var before = page.mItems.Select(b => b.ButtonText + b.Bounds).OrderBy(b => b).ToList();
                foreach (var dropped in new[] { true, false })
                {
                    var spot = page.mItems[0];
                    // The release, while the press's drag runs: an Escape posted to the window ends Mono's drag loop.
                    using (var release = new Timer { Interval = 100 })
                    {
                        release.Tick += (s, e) =>
                        {
                            release.Stop();
                            var forms = typeof(Form).Assembly;
                            forms.GetType("System.Windows.Forms.XplatUI").GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
                                .First(m => m.Name == "PostMessage" && m.GetParameters().Length == 4).Invoke(null, new object[] { main.Handle, Enum.ToObject(forms.GetType("System.Windows.Forms.Msg"), 0x100), (IntPtr)27, IntPtr.Zero });
                            if (dropped) main.panel_DragDrop(panel, Drop(null, spot.PointToScreen(new Point(5, 5)), DragDropEffects.Move));
                        };
                        release.Start();
                        main.IconButton_MouseDown(spot, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    }
                }
                Assert.Equal(before, page.mItems.Select(b => b.ButtonText + b.Bounds).OrderBy(b => b));
                Assert.All(page.mItems, b => Assert.True(b.Visible && panel.Controls.Contains(b) && b.mLabel?.Visible != false));
            });
        }

        // A floor plan's light item given an image from another library folder (Change Image >
        // Devices) keeps it, and stays on its page, through a switch of screen, Save and a fresh start.
        [Fact]
        public void AnImageFromAnotherFolderStaysOnTheItem()
        {
            MainWindow.Run(main =>
            {
                var list = House(main, "Spot");
                list.SelectedIndex = 1;
                var panel = Field<Control>(main, "pnlGUI");
                var entry = (GuiButton)Field<ListView>(main, "lsvGuiRoomItems").Items[0].Tag;
                var at = panel.PointToScreen(new Point(100, 30));
                main.panel_DragDrop(panel, new DragEventArgs(new DataObject(entry), 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.Copy));
                // File > Import GUI Images > Devices: a Fan-on.gif / Fan-off.gif pair of the user's own.
                var folder = Path.Combine(Path.GetTempPath(), "icons-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                var source = Path.GetDirectoryName(Field<SortedList<string, GuiIcon>>(main, "mGuiIcons").Values.First(i => i.mName == "WallSocket001-S").mPath);
                foreach (var state in new[] { "on", "off" })
                    File.Copy(Path.Combine(source, "WallSocket001-S-" + state + ".gif"), Path.Combine(folder, "Fan-" + state + ".gif"));
                try
                {
                    typeof(FormMain).GetMethod("importGuiImageToLib", Any).Invoke(main, new object[] { Path.Combine(folder, "Fan-on.gif"), false, "Devices" });
                    typeof(FormMain).GetMethod("ReadGuiIcons", Any).Invoke(main, null);
                    typeof(FormMain).GetMethod("fillGuiIconImageLists", Any).Invoke(main, null);
                    main.IconButton_MouseDown(main.GetActiveGui().mPages[0].mItems.Single(), new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
                    using (Answer(nameof(FormImage), f =>
                    {
                        Field<ComboBox>(f, "cmbFolder").SelectedItem = "Devices";
                        Field<ListView>(f, "lsvIcons").Items.Cast<ListViewItem>().Single(i => i.Text == "Fan").Selected = true;
                        Field<Button>(f, "btnOK").PerformClick();
                    }))
                        Field<ToolStripMenuItem>(main, "changeImageToolStripMenuItem").PerformClick();
                    Field<ContextMenuStrip>(main, "cmsGuiItem").Close();
                    string Shown() => string.Join(", ", panel.Controls.OfType<GuiButton>().Select(b => b.mName));
                    list.SelectedIndex = 0;
                    list.SelectedIndex = 1;
                    Assert.Equal("Fan", Shown());

                    var file = Path.Combine(folder, "plan.nbt5");
                    void Pump(System.Threading.Tasks.Task task)
                    {
                        for (int i = 0; i < 1200 && !task.IsCompleted; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(25); }
                        Assert.True(task.IsCompleted, "saved or opened within 30 s");
                    }
                    Pump((System.Threading.Tasks.Task)typeof(FormMain).GetMethod("SaveNBT", Any).Invoke(main, new object[] { file }));
                    main.NewNBT(SystemType.DOMUS, "Other");
                    var reader = Field<object>(ProsoftWorkspaceContext.Current, "_fileReader");
                    reader.GetType().GetField("timestamp", Any).SetValue(reader, DateTime.MinValue);
                    Pump(main.OpenFile(file, true));
                    reader.GetType().GetField("timestamp", Any).SetValue(reader, DateTime.MinValue);
                    typeof(FormMain).GetMethod("tsbGuisoft_Click", Any).Invoke(main, new object[] { main, EventArgs.Empty });
                    Field<ToolStripComboBox>(main, "ListGuitoolStripComboBox").SelectedIndex = 1;
                    Assert.Equal("Fan", Shown());
                }
                finally
                {
                    Directory.Delete(folder, true);
                    foreach (var f in Directory.GetFiles(GuiImageLibrary.GetLibraryPathForIcon("Devices"), "Fan-*")) File.Delete(f);
                }
            });
        }

        // A new project with lit relays, the first two in the Hall and the others in the Kitchen,
        // and two screens, Living (smart) and Kitchen (floor plan), shown in the GUI designer.
        private static ToolStripComboBox House(FormMain main, params string[] lights)
        {
            main.NewNBT(SystemType.DOMUS, "House");
            var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
            var rooms = new[] { manager.AddRoom(new TTRoom("Hall", 0)), manager.AddRoom(new TTRoom("Kitchen", 0)) };
            var relays = manager.AddOutputInterface(manager.CreateOutputInterface(152, ProsoftWorkspaceContext.Current.ActiveCentralUnit)).mRelays;
            for (int i = 0; i < lights.Length; i++)
            {
                relays[i].Name = lights[i];
                relays[i].Room = manager.DoipTable.Rooms.First(x => x.Value == rooms[i / 2]).Key;
                relays[i].Icon = (int)Icons.LIGHT;
            }
            foreach (var name in new[] { "Living", "Kitchen" })
            {
                var gui = new DoipGuiTable((byte)ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr) { TDS = name == "Living" ? 15102 : 15105 };
                gui.SetName(name);
                gui.mPages.Add(new GuiPage("Page", gui.GetNextPageIndex()));
                manager.DoipTable.AddGUI(gui);
            }
            typeof(FormMain).GetMethod("tsbGuisoft_Click", Any).Invoke(main, new object[] { main, EventArgs.Empty });
            return Field<ToolStripComboBox>(main, "ListGuitoolStripComboBox");
        }

        // Opening the GUI designer on a project without screens offers to make one: the manual
        // smart screen made there with a page is listed and the designer opens on it.
        [Fact]
        public void TheDesignerOffersAFirstScreen()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                Timer newGui = null, smart = null;
                using (Answer("MessageBoxForm", f =>
                {
                    newGui = Answer("FormNewGui", g =>
                    {
                        Field<RadioButton>(g, "rdbManualGui").Checked = true;
                        Field<OKCancelPanel>(g, "okCancelPanel1").OKButton.PerformClick();
                    });
                    smart = Answer(nameof(FormSmartGui), g =>
                    {
                        Field<TextBox>(g, "txbGuiName").Text = "Living";
                        g.GetType().GetMethod("txbGuiName_Leave", Any).Invoke(g, new object[] { null, EventArgs.Empty });
                        Field<Button>(g, "btnNew").PerformClick();
                        Field<Button>(g, "btnOK").PerformClick();
                    });
                    f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                }))
                    typeof(FormMain).GetMethod("tsbGuisoft_Click", Any).Invoke(main, new object[] { main, EventArgs.Empty });
                newGui?.Dispose();
                smart?.Dispose();
                Assert.Equal("Living", main.GetActiveGui().GetName());
                Assert.Single(main.GetActiveGui().mPages);
            });
        }

        // The screen's properties from the designer: a name another screen has is refused, a free
        // one is stored and listed.
        [Fact]
        public void GuiPropertiesRenameTheScreen()
        {
            MainWindow.Run(main =>
            {
                var list = House(main);
                list.SelectedIndex = 0;
                var stillOpen = new List<bool>();
                using (Answer("none", f => { }))
                using (Answer(nameof(FormSmartGui), f =>
                {
                    foreach (var name in new[] { "Kitchen", "Lounge" })
                    {
                        Field<TextBox>(f, "txbGuiName").Text = name;
                        f.GetType().GetMethod("txbGuiName_Leave", Any).Invoke(f, new object[] { null, EventArgs.Empty });
                        Field<Button>(f, "btnOK").PerformClick();
                        stillOpen.Add(!f.IsDisposed);
                    }
                }))
                    typeof(FormMain).GetMethod("GuiProperties_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
                Assert.Equal(new[] { true, false }, stillOpen);
                Assert.Equal(new[] { "Lounge", "Kitchen" }, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Values.Select(g => g.GetName()));
                Assert.Contains("Lounge", list.Items[0].ToString());
            });
        }

        // Delete GUI removes the chosen screen once its question is answered OK.
        [Fact]
        public void DeleteGuiRemovesTheChosenScreen()
        {
            MainWindow.Run(main =>
            {
                var list = House(main);
                list.SelectedIndex = 1;
                using (Answer("MessageBoxForm", f => f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick()))
                    typeof(FormMain).GetMethod("DeleteGuitoolStripButton_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
                Assert.Equal(new[] { "Living" }, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Values.Select(g => g.GetName()));
                Assert.Single(list.Items);
            });
        }

        // The designer's function list shows the chosen room's functions of the chosen category.
        [Fact]
        public void TheFunctionListFollowsRoomAndCategory()
        {
            MainWindow.Run(main =>
            {
                House(main, "Spot", "Lamp", "Wall", "Desk");
                var rooms = Field<ComboBox>(main, "cmbRooms");
                var items = Field<ListView>(main, "lsvGuiRoomItems");
                string Listed() => string.Join(", ", items.Items.Cast<ListViewItem>().Select(i => ((GuiButton)i.Tag).ButtonText));
                rooms.SelectedIndex = rooms.Items.Cast<object>().ToList().FindIndex(r => r.ToString() == "Kitchen");
                Assert.Equal("Wall, Desk", Listed());
                Field<RadioButton>(main, "rdbDevice").Checked = true;
                Assert.Equal("", Listed());
                Field<RadioButton>(main, "rdbLight").Checked = true;
            });
        }

        // On a floor-plan screen, going to the Controls tab keeps the category chosen on the
        // Functions tab, also after another screen was shown: Light stays Light.
        [Fact]
        public void TheControlsTabKeepsTheChosenCategory()
        {
            MainWindow.Run(main =>
            {
                var list = House(main, "Spot", "Lamp", "Wall", "Desk");
                list.SelectedIndex = 1;
                Assert.True(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis[((be.cyladex.nbtbase.classes.CmbObject)list.SelectedItem).Index].IsFloorPlanBased());
                Field<RadioButton>(main, "rdbDevice").Checked = true;
                Field<RadioButton>(main, "rdbLight").Checked = true;
                list.SelectedIndex = 0;
                list.SelectedIndex = 1;
                typeof(FormMain).GetMethod("tabControls_Enter", Any).Invoke(main, new object[] { null, EventArgs.Empty });
                Assert.Equal(0, Field<ComboBox>(main, "cmbIcons").SelectedIndex);
                Assert.True(Field<RadioButton>(main, "rdbLight").Checked);
            });
        }

        // The grid draws a dot every interval from the offset.
        [Fact]
        public void TheGridDrawsItsDots()
        {
            using (var panel = new RasteredImagePanel { Size = new Size(100, 100), RasterVisible = true, Interval = 20 })
            using (var bitmap = new Bitmap(100, 100))
            using (var g = Graphics.FromImage(bitmap))
            {
                typeof(RasteredImagePanel).GetMethod("OnPaint", Any).Invoke(panel, new object[] { new PaintEventArgs(g, new Rectangle(0, 0, 100, 100)) });
                Assert.Equal(Color.Gray.ToArgb(), bitmap.GetPixel(40, 60).ToArgb());
                Assert.NotEqual(Color.Gray.ToArgb(), bitmap.GetPixel(41, 60).ToArgb());
            }
        }
    }
}
