// Test-side runner for StartTests.TheProgramEndsWhenAnExceptionClosesItsMainWindow. It starts the program
// as its start does (Program.Main, with the project file given) and, once the project is open, clicks
// Extra > Licenses, Import, and picks the activation file given. An exception that leaves the click's
// handler goes to Application.OnThreadException, as the window procedure sends it there on a user's
// click. Returns when the program does.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.forms.gui;
using be.cyladex.nbtbase.WorkspaceContext;

static class LicenceImport
{
    [STAThread]
    static void Main(string[] args)
    {
        const BindingFlags any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        var step = 0;
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            var top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
            if (step == 0 && top is FormMain main && ProsoftWorkspaceContext.Current?.DoipTableManager.DoipTable != null)
            {
                var licenses = (ToolStripMenuItem)typeof(FormMain).GetField("LicensestoolStripMenuItem", any).GetValue(main);
                main.BeginInvoke((Action)licenses.PerformClick);
                step++;
            }
            else if (step == 1 && top is FormLicentie licences)
            {
                var import = (Button)typeof(FormLicentie).GetField("btnImortLic", any).GetValue(licences);
                licences.BeginInvoke((Action)(() =>
                {
                    try { import.PerformClick(); }
                    catch (Exception ex) { Application.OnThreadException(ex); }
                }));
                step++;
            }
            else if (step == 2 && top?.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")
            {
                var dialog = top.GetType().GetField("owner", any).GetValue(top);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", any).GetValue(dialog)).Text = args[1];
                ((Button)typeof(FileDialog).GetField("openSaveButton", any).GetValue(dialog)).PerformClick();
                step++;
            }
        };
        timer.Start();
        typeof(FormMain).Assembly.EntryPoint.Invoke(null, new object[] { new[] { args[0] } });
    }
}
