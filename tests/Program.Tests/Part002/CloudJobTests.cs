using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using be.cyladex.cloud;
using be.cyladex.cloud.Rest;
using be.cyladex.communication;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.forms.cloud;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.prosoft.Classes;
using Xunit;

namespace Program.Tests
{
    // The cloud jobs of the main window against the cloud stand-in (L1-L4 of the jobs list).
    public class CloudJobTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // L1: Log in once with a wrong password (the program's message), then with the right one
        // and "remember": the PC is registered as a device of the account, the log-out panel shows
        // and the stored device credentials sign the next start in.
        [Fact]
        public void LogInRegistersThisPcAndRemembersIt()
        {
            using (var cloud = new CloudStandIn())
                MainWindow.Run(main =>
                {
                    string refused = null;
                    try
                    {
                        main.NewNBT(SystemType.DOMUS, "Home");
                        var login = (Control)Field(main, "logInControl");
                        WaitFor(() => login.Parent != null);
                        Answer(() => Call(login, "lnkLogin_LinkClicked", login, null),
                            f => f is FormLogin && LogIn(f, "wrong"),
                            f => Message(f, out refused) && Press(f, "OK"),
                            f => f is FormLogin && ((Button)Field(f, "btnLogin")).Enabled && LogIn(f, CloudStandIn.Password));

                        Assert.Equal("The e-mail address and password you provided don't match. You can try again or reset your password.", refused);
                        var device = ProsoftWorkspaceContext.Current.CredentialManager.Device;
                        Assert.Equal($"ui_0_{device.DeviceId}", device.DeviceLoginName);
                        Assert.Contains(cloud.Call("GET", "device/"), x => (long)x["deviceID"] == device.DeviceId);
                        WaitFor(() => ((Control)Field(main, "logOutControl")).Parent != null);

                        // The next start restores the device from the stored credentials.
                        var saved = new CredentialStore("PROSOFT").GetSavedDeviceCredentials();
                        var next = new CredentialManager(new CloudDeviceRestClient(CloudStandIn.Url, "device/", new XsrfTokenSupplier()), new CloudUserRestClient(CloudStandIn.Url, "user/", new XsrfTokenSupplier()), 0);
                        Pump(next.RestoreDevice(saved.Item1, saved.Item2));
                        Assert.Equal(device.DeviceId, next.Device.DeviceId);
                        Assert.Equal(CloudStandIn.Email, next.Device.User.Email);
                    }
                    finally
                    {
                        ProsoftWorkspaceContext.Current.MakeCredentialsPresistant = false;
                        ProsoftWorkspaceContext.Current.CredentialManager.RemoveCredentials();
                    }
                });
        }

        // L2: Log out: the device is deleted from the cloud, the login panel is back and the
        // remote workspace of Open location (shares the sign-in) stops its remote connections.
        [Fact]
        public void LogOutDeletesTheDeviceAndStopsRemoteConnections()
        {
            using (var cloud = new CloudStandIn())
                MainWindow.Run(main =>
                {
                    var manager = ProsoftWorkspaceContext.Current.CredentialManager;
                    Pump(manager.Login(new NetworkCredential(CloudStandIn.Email, CloudStandIn.Password)));
                    var device = manager.Device;
                    var remote = WorkspaceFactory.CreateNewWorkspaceContext("PROSOFT", Path.GetDirectoryName(typeof(FormMain).Assembly.Location), () => null, "5.0.0.0", false);
                    remote.ChangeConnectionMode(ConnectionMode.Remote, new List<int>(), false);
                    var logout = (Control)Field(main, "logOutControl");
                    WaitFor(() => logout.Parent != null);

                    Call(logout, "lnkLogOut_LinkClicked", logout, new LinkLabelLinkClickedEventArgs(null));
                    WaitFor(() => ((Control)Field(main, "logInControl")).Parent != null && remote.ConnectionMode == ConnectionMode.Local);
                    remote.Dispose();

                    Assert.Null(manager.Device);
                    Assert.DoesNotContain(cloud.Call("GET", "device/"), x => (long)x["deviceID"] == device.DeviceId);
                });
        }

        // L3: Communication > Cloud creates the project's installation with its central unit; a
        // central unit added to the project is added to it, one removed from the project is
        // removed from it; then the installation is deleted. (The transmit the program offers
        // after each change is declined.)
        [Fact]
        public void CloudInstallationIsCreatedChangedWithTheProjectAndDeleted()
        {
            using (var cloud = new CloudStandIn())
                MainWindow.Run(main =>
                {
                    Pump(ProsoftWorkspaceContext.Current.CredentialManager.Login(new NetworkCredential(CloudStandIn.Email, CloudStandIn.Password)));
                    try
                    {
                        main.NewNBT(SystemType.DOMUS, "Home");
                        var table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                        // The unit's serial, and the default group and guest a project read from a file
                        // or from the unit has (a new one has no group, which the installation needs).
                        table.Centrales.Values[0].SerialNumber = "123456789";
                        table.FixDefaultUsersAndGroups();
                        Func<Form, bool> noTransmit = f => Message(f, out var text) && text.Contains("Send it to the central unit") && Press(f, "Cancel");
                        Func<int[]> serials = () => cloud.Call("GET", $"installation/{table.NbtMetaData.CloudIdentifier}/")["centralUnits"].Select(x => (int)x["serialNumber"]).OrderBy(x => x).ToArray();

                        Answer(() => Call(main, "cloudToolStripMenuItem_Click", main, EventArgs.Empty),
                            f => f is FormInstallation && ((Control)Field(f, "pnlNotConnected")).Visible && Click(f, "btnAddToCloud"),
                            noTransmit);
                        Assert.Equal("Home", (string)cloud.Call("GET", $"installation/{table.NbtMetaData.CloudIdentifier}/")["name"]);
                        Assert.Equal(new[] { 123456789 }, serials());

                        // A central unit found with its serial, as Extra > Central units > New and Search add it.
                        table.AddCentralUnit(2, new CentralUnit(2, (int)SystemType.NANOS, "PALAS") { SerialNumber = "987654321" });
                        Answer(() => Call(main, "cloudToolStripMenuItem_Click", main, EventArgs.Empty),
                            f => Message(f, out var text) && text.Contains("Add them to the installation") && Press(f, "OK"),
                            noTransmit);
                        Assert.Equal(new[] { 123456789, 987654321 }, serials());

                        table.Centrales.Remove(2);
                        Answer(() => Call(main, "cloudToolStripMenuItem_Click", main, EventArgs.Empty),
                            f => Message(f, out var text) && text.Contains("do not match") && Press(f, "Yes"),
                            f => Message(f, out _) && Press(f, "Yes"),
                            noTransmit);
                        Assert.Equal(new[] { 123456789 }, serials());

                        var id = table.NbtMetaData.CloudIdentifier;
                        Answer(() => Call(main, "cloudToolStripMenuItem_Click", main, EventArgs.Empty),
                            f => f is FormInstallation && ((Control)Field(f, "pnlConnected")).Visible && Click(f, "btnDelete"),
                            noTransmit,
                            f => f is FormInstallation && Close(f));
                        Assert.Equal(0, table.NbtMetaData.CloudIdentifier);
                        Assert.Null(cloud.Call("GET", $"installation/{id}/"));
                    }
                    finally
                    {
                        ProsoftWorkspaceContext.Current.CredentialManager.RemoveCredentials();
                    }
                });
        }

        // L4: File > Open location lists the integrator's installations; opening one starts the
        // remote connection to its central unit (here cancelled: its broker and relay side is the
        // central unit stand-in's).
        [Fact]
        public void OpenLocationListsTheInstallationsOfTheIntegrator()
        {
            using (var cloud = new CloudStandIn())
                MainWindow.Run(main =>
                {
                    var workspace = ProsoftWorkspaceContext.Current;
                    Pump(workspace.CredentialManager.Login(new NetworkCredential(CloudStandIn.Email, CloudStandIn.Password)));
                    try
                    {
                        main.NewNBT(SystemType.DOMUS, "Home");
                        var centralUnit = new be.cyladex.cloud.Models.CentralUnitInfo { IdInProsoft = 1, SerialNumber = 123456789, TdsNumber = 10309 };
                        Pump(workspace.CloudService.AddInstallationAsync("Villa", workspace.CredentialManager.Device.User, new List<be.cyladex.cloud.Models.InstallationUser>(), new List<be.cyladex.cloud.Models.InstallationGroup>(), new List<be.cyladex.cloud.Models.CentralUnitInfo> { centralUnit }));
                        main.SetSaved(true);
                        var openLocation = (ToolStripMenuItem)Field(main, "openLocationToolstrip");
                        WaitFor(() => openLocation.Enabled);

                        string[] listed = null;
                        string connecting = null;
                        Answer(() => openLocation.PerformClick(),
                            f =>
                            {
                                var list = f is FormInstallationsOfIntegrator ? (ListView)Field(f, "lsvInstallations") : null;
                                if (list == null || list.Items.Count == 0) return false;
                                listed = list.Items.Cast<ListViewItem>().Select(x => x.Text).ToArray();
                                list.Items[0].Selected = true;
                                return Click(f, "btnOpen");
                            },
                            f => f is FormRemoteConnection && (connecting = ((Control)Field(f, "grbInstallation")).Text) != null && Click(f, "btnCancel"));

                        Assert.Equal(new[] { "Villa" }, listed);
                        Assert.Equal("Villa", connecting);
                        Assert.Same(workspace, ProsoftWorkspaceContext.Current);
                    }
                    finally
                    {
                        workspace.CredentialManager.RemoveCredentials();
                    }
                });
        }

        private static bool LogIn(Form form, string password)
        {
            ((Control)Field(form, "infoTextBox1")).Text = CloudStandIn.Email;
            ((Control)Field(form, "txbPassword")).Text = password;
            ((CheckBox)Field(form, "chbRememberPassword")).Checked = true;
            return Click(form, "btnLogin");
        }

        // Runs a job and answers the dialogs it opens, in order: each answer acts on the top form
        // when it is the one it is for.
        private static void Answer(Action job, params Func<Form, bool>[] answers)
        {
            var next = 0;
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    var top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !(f is FormMain));
                    if (next < answers.Length && top != null && answers[next](top))
                        next++;
                };
                timer.Start();
                job();
                WaitFor(() => next == answers.Length && !Application.OpenForms.Cast<Form>().Any(f => f.Visible && !(f is FormMain)));
            }
        }

        private static bool Message(Form form, out string text)
        {
            text = form.GetType().Name == "MessageBoxForm" ? (string)form.GetType().GetField("msgbox_text", Any).GetValue(form) : null;
            return text != null;
        }

        private static bool Press(Control form, string button)
        {
            var found = Controls(form).OfType<Button>().First(x => x.Text == button);
            found.PerformClick();
            return true;
        }

        private static bool Click(Form form, string button)
        {
            ((Button)Field(form, button)).PerformClick();
            return true;
        }

        private static bool Close(Form form)
        {
            form.Close();
            return true;
        }

        private static IEnumerable<Control> Controls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controls(x)));

        private static object Field(object owner, string name) => owner.GetType().GetField(name, Any).GetValue(owner);

        private static void Call(object owner, string method, params object[] args) => owner.GetType().GetMethod(method, Any).Invoke(owner, args);

        private static void Pump(Task task) => WaitFor(() => task.IsCompleted, () => task.Wait());

        // Pumps the main window's messages until the condition holds (the cloud poll answers
        // every 10 s), or 40 s have passed.
        private static void WaitFor(Func<bool> condition, Action then = null)
        {
            for (var i = 0; i < 1600 && !condition(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(25);
            }
            Assert.True(condition());
            then?.Invoke();
        }
    }
}
