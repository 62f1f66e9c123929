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
            new FormMain().ShowForm(args);
        }
    }
}
