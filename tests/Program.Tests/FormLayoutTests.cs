using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
using be.cyladex.nbtbase.albenor;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.userControls;
using Cyladex.Doip.Connection;
using Xunit;

namespace Program.Tests
{
    public class FormLayoutTests
    {
        // Every control a form shows stands inside its parent and on top of none of its siblings.
        private static void AssertLaidOut(Control parent)
        {
            var area = new Rectangle(Point.Empty, parent.ClientSize);
            foreach (Control child in parent.Controls)
            {
                if (!child.Visible) continue;
                Assert.True(area.Contains(child.Bounds), parent.Name + "." + child.Name + " " + child.Bounds + " outside " + area);
                foreach (Control other in parent.Controls)
                {
                    if (other != child && other.Visible && child.Dock == DockStyle.None && other.Dock == DockStyle.None)
                        Assert.False(child.Bounds.IntersectsWith(other.Bounds), child.Name + " overlaps " + other.Name);
                }
                if (child is Panel || child is GroupBox || child is TabControl || child is UserControl)
                    AssertLaidOut(child);
            }
        }

        // The layouts of part 002's number dialog, part 011's colour temperature dialog and part 012's
        // device selection and HVAC brand/type (table panels nested in group boxes) come from their
        // embedded .resx.
        [Fact]
        public void LocalizedFormsOpenWithTheirLayout()
        {
            // Opened on the main window's UI thread, as the program opens its dialogs.
            MainWindow.Run(main =>
            {
                foreach (var form in new Form[] { new FormNumber(), new TemperatureColorSelectorDialog(),
                    new FrmSelectDevice(null, 0, false, new Dictionary<byte, IApiGateway>(), null),
                    new FrmNewDevice(be.cyladex.irtable.irtable.serialtype.SerialFunctionType.HVAC, null, new Dictionary<byte, IApiGateway>()) })
                {
                    using (form)
                    {
                        form.Show();
                        Application.DoEvents();
                        Assert.NotEqual("", form.Text);
                        AssertLaidOut(form);
                    }
                }
            });
        }

        // Every form whose layout the program reads from its resources fits a 1600x1000 screen, frame included,
        // so its OK and Cancel are in reach.
        [Fact]
        public void FormsFitTheScreen()
        {
            // A form's layout is the resource named after its class.
            var program = typeof(FormMain).Assembly;
            foreach (var name in program.GetManifestResourceNames().Where(n => n.EndsWith(".resources")))
            {
                var type = program.GetType(name.Substring(0, name.Length - ".resources".Length));
                if (type == null || !typeof(Form).IsAssignableFrom(type)) continue;
                var resources = new ComponentResourceManager(type);
                foreach (var key in new[] { "$this.ClientSize", "$this.Size" })
                {
                    if (resources.GetObject(key) is Size bounds)
                        Assert.True(bounds.Width + 10 <= 1600 && bounds.Height + 40 <= 1000, type.Name + " " + key + " " + bounds);
                }
            }
        }

        // The dialogs found too tall, opened from the main window as a user opens them (Extra > Options,
        // Edit > Functions, Outputs and Inputs > New), fit a 1600x1000 screen with their OK and Cancel inside them,
        // and open wholly on the screen each of five times (Mono places each new window lower than the last).
        [Fact]
        public void DialogsFitTheScreenWithTheirButtons()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(be.cyladex.nbtbase.constants.SystemType.DOMUS, "House");
                var checkedForms = new List<string>();
                var faults = new List<string>();
                var flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
                Form shown = null;
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.Cast<Form>().Last();
                    if (f == main || f is FormList || !f.Visible) return;
                    // Looked at on the tick after it shows, once its own code has laid it out and placed it.
                    if (shown != f) { shown = f; return; }
                    if (!Screen.FromControl(f).WorkingArea.Contains(f.Bounds))
                        faults.Add(f.GetType().Name + " " + f.Bounds + " off " + Screen.FromControl(f).WorkingArea);
                    if (f is FormSelectInterface)
                    {
                        var tree = (TreeView)f.GetType().GetField("trvTypes", flags).GetValue(f);
                        tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First();
                        f.DialogResult = DialogResult.OK;
                        return;
                    }
                    checkedForms.Add(f.GetType().Name);
                    if (f.Width > 1600 || f.Height > 1000) faults.Add(f.GetType().Name + " " + f.Size);
                    foreach (var button in new[] { f.AcceptButton as Control, f.CancelButton as Control })
                    {
                        if (button == null || !button.Visible || !f.ClientRectangle.Contains(f.RectangleToClient(button.RectangleToScreen(button.ClientRectangle))))
                            faults.Add(f.GetType().Name + " " + button?.Name + " outside " + f.ClientRectangle);
                    }
                    f.DialogResult = DialogResult.Cancel;
                    f.Close();
                };
                timer.Start();
                try
                {
                    for (var opening = 0; opening < 5; opening++)
                    {
                        typeof(FormMain).GetMethod("Options_Click", flags).Invoke(main, new object[] { null, EventArgs.Empty });
                        foreach (var job in new[] { new[] { 206, 8 }, new[] { 206, 5 }, new[] { 206, 60 }, new[] { 206, 27 }, new[] { 204, 207 }, new[] { 203, 211 } })
                            using (var list = new FormList(main, job[0]))
                            {
                                list.Show();
                                var combo = (ComboBox)typeof(FormList).GetField("cmbList", flags).GetValue(list);
                                combo.SelectedItem = combo.Items.Cast<object>().First(x => x is CmbObject c && c.Index == job[1]);
                                typeof(FormList).GetMethod("btnNew_Click", flags).Invoke(list, new object[] { null, EventArgs.Empty });
                            }
                    }
                }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                finally { timer.Dispose(); }
                Assert.Equal(Enumerable.Repeat(new[] { "FormOption", "FormLMD", "FormTwoFnc", "FormCondition", "FormAstroClock", "FormOutputDef", "FormInputDef" }, 5).SelectMany(x => x), checkedForms);
                Assert.Empty(faults);
            });
        }

        // The Locations window of the start screen's Open Location and the log window of Help > Open log open wholly
        // on the screen, each of five times.
        [Fact]
        public void LocationsAndLogWindowsOpenOnTheScreen()
        {
            MainWindow.Run(main =>
            {
                var flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
                var log = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".log");
                System.IO.File.WriteAllText(log, "");
                var dialog = (OpenFileDialog)typeof(FormMain).GetField("DlgOpen", flags).GetValue(main);
                var checkedForms = new List<string>();
                var faults = new List<string>();
                Form shown = null;
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.Cast<Form>().Last();
                    if (f == main || !f.Visible) return;
                    if (f is FormOpen)
                    {
                        // Open Location, once; then the start screen is left.
                        if (checkedForms.Count % 2 == 0) f.BeginInvoke((Action)(() => typeof(FormOpen).GetMethod("btnLocations_Click", flags).Invoke(f, new object[] { null, EventArgs.Empty })));
                        else f.Close();
                        return;
                    }
                    if (f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = log;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
                        return;
                    }
                    if (shown != f) { shown = f; return; }
                    if (!Screen.FromControl(f).WorkingArea.Contains(f.Bounds))
                        faults.Add(f.GetType().Name + " " + f.Bounds + " off " + Screen.FromControl(f).WorkingArea);
                    checkedForms.Add(f.GetType().Name);
                    f.Close();
                };
                timer.Start();
                try
                {
                    for (var opening = 0; opening < 5; opening++)
                    {
                        main.ShowStartScreen();
                        typeof(FormMain).GetMethod("openLogToolStripMenuItem_Click", flags).Invoke(main, new object[] { null, EventArgs.Empty });
                        for (var i = 0; i < 1600 && checkedForms.Count < 2 * opening + 2; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(25); }
                    }
                }
                finally { timer.Dispose(); }
                Assert.Equal(Enumerable.Repeat(new[] { "FormInstallationsOfIntegrator", "FormLogViewer" }, 5).SelectMany(x => x), checkedForms);
                Assert.Empty(faults);
            });
        }

        // A message box, tooltip or error text (msb.../tt... keys, keys naming an error, warning or need) reads as a
        // sentence, not as its own key name.
        [Fact]
        public void MessageTextsAreNotTheirKeyNames()
        {
            foreach (var name in new[] { "MainForm", "InputDefForm", "ListForm", "OutputDefForm", "GuiRes", "SshComForm", "ClockForm", "PrintForm",
                "IRSoftRes", "Servus", "TwoFunctionForm", "LMDForm", "License", "OptionForm", "CardSoftRes" })
            {
                var set = new ResourceManager("be.cyladex.resources.Resources." + name, typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly)
                    .GetResourceSet(CultureInfo.InvariantCulture, true, true);
                foreach (DictionaryEntry entry in set)
                {
                    var key = (string)entry.Key;
                    if (!(entry.Value is string text) || !(key.StartsWith("msb", System.StringComparison.OrdinalIgnoreCase) || key.StartsWith("tt")
                        || System.Text.RegularExpressions.Regex.IsMatch(key, "error|warning|exist|needed", System.Text.RegularExpressions.RegexOptions.IgnoreCase) && text.Contains(" "))) continue;
                    Assert.False(new string(text.Where(char.IsLetterOrDigit).ToArray()).ToLowerInvariant() == new string(key.Where(char.IsLetterOrDigit).ToArray()).ToLowerInvariant(), name + "." + key + " reads \"" + text + "\"");
                }
            }
        }
    }
}
