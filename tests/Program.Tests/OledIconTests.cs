/*
 * Drives the OLED icon code through the real main window on a fresh DOMUS project each time.
 * Private handlers and designer fields are reached by reflection, and each modal dialog is
 * answered by a WinForms timer that polls Application.OpenForms. The serialisation tests read
 * IniWriterAurusOled output directly instead of transmitting it. Every icon name the tests create
 * starts with Prefix, so Dispose can strip those icons from the static OLEDLibrary and the shared
 * icon folder after each test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.NbtSerializers.Writer.V2;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.oledtable.oledtable;
using Xunit;

namespace Program.Tests
{
    // The OLED icons of an Aurus OLED keypad: drawn in FormDrawImage from FormOLED, and the choice
    // FormReplaceOLEDIcons offers when icons read from a central unit clash with the library's.
    public class OledIconTests : IDisposable
    {
        /// <summary>
        /// Reaches public and private instance members, so designer fields and event handlers can
        /// be read and invoked.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Dispose matches on this prefix. A test icon named without it would stay in the static
        /// library and on disk and leak into later tests.
        /// </summary>
        private const string Prefix = "oledicontest";
        /// <summary>
        /// The icon folder under the machine's common application data. The drawing test expects
        /// "&lt;name&gt;-on.png" to appear here.
        /// </summary>
        private static readonly string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "CYLADEX", "PROSOFT", "OLED Icons");

        public void Dispose()
        {
            // The matching keys are copied with ToList first, so the collection is not changed
            // while its keys are still being enumerated.
            foreach (var key in OLEDLibrary.mOledIcons.Keys.Where(x => x.StartsWith(Prefix)).ToList())
                OLEDLibrary.mOledIcons.Remove(key);
            if (Directory.Exists(Folder))
                foreach (var file in Directory.GetFiles(Folder, Prefix + "*"))
                    File.Delete(file);
        }

        /// <summary>
        /// Reads an instance field by name from the object's runtime type. A wrong name makes
        /// GetField return null, and the GetValue call then throws.
        /// </summary>
        private static object Get(object o, string name) => o.GetType().GetField(name, Any).GetValue(o);

        // Runs answer on the first open form of type T while a modal dialog waits.
        private static Timer Answer<T>(Action<T> answer) where T : Form
        {
            // Polls every 100 ms until a form of type T is open. The timer is returned so the
            // caller's using block disposes it, which also stops polling if no such form ever
            // appeared.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (form == null) return;
                // The timer is stopped before answer runs, so the same dialog is answered only
                // once.
                timer.Stop();
                answer(form);
            };
            timer.Start();
            return timer;
        }

        private static OLEDIcon Icon(string name, int lit)
        {
            // Builds a 22 by 28 black image with a white lit-by-lit square at (2,2). With lit 4
            // the square covers pixels 2 to 5, and with lit 12 it covers 2 to 13, so two icons can
            // share a name yet differ.
            var image = new Bitmap(22, 28);
            using (var g = Graphics.FromImage(image))
            {
                g.Clear(Color.Black);
                g.FillRectangle(Brushes.White, 2, 2, lit, lit);
            }
            return new OLEDIcon(name, image, null, false, 0);
        }

        [Fact]
        public void ANewIconDrawnFromTheOledEditorIsStoredAndSetOnTheButton()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var keypad = (AURUS_OLED_Interface)ProsoftWorkspaceContext.Current.DoipTableManager.CreateInputInterface((int)Interfaces.AURUS_OLED, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                var name = Prefix + " T";

                using (var oled = new FormOLED(main, keypad, 0))
                using (Answer<FormDrawImage>(draw =>
                {
                    var canvas = Get(draw, "pbOn");
                    // Simulates one left-button draw event at (35,45) on the on-canvas. The
                    // assertion after the dialog expects pixel (3,4) of the stored on-image to be
                    // white as a result.
                    draw.GetType().GetMethod("canvas_MouseDraw", Any).Invoke(draw, new[] { canvas, new MouseEventArgs(MouseButtons.Left, 1, 35, 45, 0) });
                    ((TextBox)Get(draw, "txbName")).Text = name;
                    ((Button)Get(draw, "btnOk")).PerformClick();
                }))
                {
                    oled.Show();
                    // The Answer timer is already running when the handler is invoked, so it can
                    // act on the drawing dialog this call opens.
                    typeof(FormOLED).GetMethod("btnNewIcon_Click", Any).Invoke(oled, new object[] { oled, EventArgs.Empty });

                    Assert.Equal(name, ((OLEDButton)Get(oled, "mButton")).ImageName);
                }
                // Checked after both forms are disposed: the drawn icon must remain in the static
                // library and its on-image must be on disk.
                Assert.Equal(Color.White.ToArgb(), ((Bitmap)OLEDLibrary.mOledIcons[name].mOnImage).GetPixel(3, 4).ToArgb());
                Assert.True(File.Exists(Path.Combine(Folder, name + "-on.png")));
            });
        }

        /// <summary>
        /// Each row names a FormReplaceOLEDIcons button and its expected result. KeepLibrary leaves
        /// the library icon in place, KeepFile replaces it with the read icon, and KeepBoth keeps
        /// the library icon and stores the read one under name + "_1".
        /// </summary>
        [Theory]
        [InlineData("btnKeepLibrary", false, false)]
        [InlineData("btnKeepFile", true, false)]
        [InlineData("btnKeepBoth", false, true)]
        public void ClashingIconsFollowTheChoice(string button, bool libraryTakesFile, bool fileKeptBeside)
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var name = Prefix + " dup";
                // The library icon (lit 4) and the read icon (lit 12) share one name, which makes
                // the clash.
                OLEDLibrary.mOledIcons[name] = Icon(name, 4);
                var read = Icon(name, 12);
                var clashes = new SortedList<string, OLEDIcon> { { name, read } };

                using (Answer<FormReplaceOLEDIcons>(f => ((Button)Get(f, button)).PerformClick()))
                    typeof(FormMain).GetMethod("File_OLED_Duplicates_Read", Any).Invoke(main, new object[] { clashes, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable });

                Assert.Equal(libraryTakesFile, OLEDLibrary.mOledIcons[name].Equals(read));
                Assert.Equal(fileKeptBeside, OLEDLibrary.mOledIcons.ContainsKey(name + "_1"));
            });
        }

        [Fact]
        public void ALongPressOnAnOlderColourFunctionLeavesTheShortPressAsSet()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var cen = ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr;
                var keypad = (AURUS_OLED_Interface)manager.AddInputInterface(manager.CreateInputInterface((int)Interfaces.AURUS_OLED, ProsoftWorkspaceContext.Current.ActiveCentralUnit));
                var button = keypad.GetButtonForKey(0);
                button.Kort = new TTFncSet((byte)Functions.RELAY, 1, cen, Actions.TOGGLE);
                // Key 0 gets a RELAY short press and a SPECTRAV2 long press. Setting the long
                // press must leave the short press in the serialised page.
                button.Lang = new TTFncSet((byte)Functions.SPECTRAV2, 2, cen, Actions.TOGGLE);

                // Counting the page bytes: page number at 0, checksum at 1–4, texts at 5–36, image
                // bytes at 37–38, arrow at 39, slave at 40 and action at 41. That places the short
                // press function at 42.
                var page = new IniWriterAurusOled((a, b) => b).GetSerializedOledInterfaces(manager.DoipTable, ArtifactMode.TRANSMIT).Item1[0].Pages[0];

                // Page number, 4 checksum bytes, two 16-byte texts, 2 image bytes, arrow, slave,
                // action: the short press function follows.
                Assert.Equal((byte)Functions.RELAY, page[42]);
            });
        }

        // An arrow missing from the library keeps its place among the icon files, so each later
        // icon's checksum is still found by its index.
        [Fact]
        public void AnArrowMissingFromTheLibraryKeepsItsPlaceAmongTheIcons()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var keypad = (AURUS_OLED_Interface)manager.AddInputInterface(manager.CreateInputInterface((int)Interfaces.AURUS_OLED, ProsoftWorkspaceContext.Current.ActiveCentralUnit));
                // The prefixed arrow name is not in the library, so the writer meets a missing
                // arrow.
                keypad.mOledTable.mPages[0].mButtons[0].ArrowName = Prefix + "arrow";

                var result = new IniWriterAurusOled((a, b) => b).GetSerializedOledInterfaces(manager.DoipTable, ArtifactMode.TRANSMIT);

                // The first index is 1 even though its arrow is missing. The highest index equals
                // the number of entries in Item3, so with indexes counted from 1 none points past
                // that list.
                Assert.Equal(1, result.Item1[0].ImagesIndex[0]);
                Assert.Equal(result.Item1[0].ImagesIndex.Max(), result.Item3.Count);
            });
        }
    }
}
