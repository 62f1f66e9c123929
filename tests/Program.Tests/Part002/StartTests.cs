using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    public class StartTests
    {
        // The start as Program.Main does it: a workspace first, then the main window on it.
        [Fact]
        public void MainWindowComesUpWithAWorkspace()
        {
            var program = typeof(FormMain).Assembly;
            var key = (string)program.GetType("be.cyladex.prosoft.Properties.Resources")
                .GetProperty("G3_doip_prosoft_private_key", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .GetValue(null);
            var startupPath = Path.GetDirectoryName(program.Location);
            // The build makes these bundle folders beside Program.exe; the tests run from their own folder.
            foreach (var bundle in new[] { "doip-bundle", "firmware-bundle", "tunnel-bundle" })
                Directory.CreateDirectory(Path.Combine(startupPath, "bin", bundle));
            WorkspaceFactory.CreateNewWorkspaceContext("ProSoft", startupPath, () => key, "5.0.0.0", true);

            using (var form = new FormMain())
            {
                form.Show();
                Application.DoEvents();
                Assert.True(form.Visible);
                Assert.NotNull(ProsoftWorkspaceContext.Current);
            }
        }
    }
}
