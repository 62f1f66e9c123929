using System;
using System.Windows.Forms;
using be.cyladex.nbtbase.Classes;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Start van ProSoft: opent het hoofdvenster met de argumenten van de opdrachtregel.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // FormMain reads the current workspace from its constructor on.
            WorkspaceFactory.CreateNewWorkspaceContext(Application.ProductName, Application.StartupPath, () => be.cyladex.prosoft.Properties.Resources.G3_doip_prosoft_private_key, Application.ProductVersion, true);
            var main = new FormMain();
            // The program ends with its main window, however that closes. After an exception no handler
            // caught, Mono closes the windows with Application.Exit, whose quit the loop of an open dialog
            // takes, so the main loop would run on without a window. The exit waits for that loop to be idle:
            // Application.Exit holds a lock on the open forms that the exit's finalizers need.
            main.Disposed += (sender, e) => Application.Idle += (s, idle) => Environment.Exit(0);
            main.ShowForm(args);
        }
    }
}
