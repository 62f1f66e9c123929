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
using be.cyladex.connection;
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
    // The cloud jobs of the main window against the cloud stand-in.
    public class CloudJobTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // Log in once with a wrong password (the program's message), then with the right one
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

        // Log out: the device is deleted from the cloud, the login panel is back and, in the
        // remote workspace of Open location (shares the sign-in), the start screen is back and the
        // remote connections are stopped.
        [Fact]
        public void LogOutDeletesTheDeviceAndStopsRemoteConnections()
        {
            using (var cloud = new CloudStandIn())
                MainWindow.Run(main =>
                {
                    var local = ProsoftWorkspaceContext.Current;
                    var manager = local.CredentialManager;
                    Pump(manager.Login(new NetworkCredential(CloudStandIn.Email, CloudStandIn.Password)));
                    var device = manager.Device;
                    var remote = WorkspaceFactory.CreateNewWorkspaceContext("PROSOFT", Path.GetDirectoryName(typeof(FormMain).Assembly.Location), () => null, "5.0.0.0", false);
                    remote.Installation = new be.cyladex.cloud.Models.InstallationInfo { Name = "Villa" };
                    remote.ChangeConnectionMode(ConnectionMode.Remote, new List<int>(), false);
                    var logout = (Control)Field(main, "logOutControl");
                    WaitFor(() => logout.Parent != null);

                    try
                    {
                        ProsoftWorkspaceContext.Current = remote;
                        Answer(() => Call(logout, "lnkLogOut_LinkClicked", logout, new LinkLabelLinkClickedEventArgs(null)),
                            f => f is FormOpen && f.BeginInvoke((Action)(() => Click(f, "btnNewDomus"))) != null,
                            f => f is MessageBoxProjectname name && (name.ProjectName = "House") != null && Click(f, "btnOk"));
                        WaitFor(() => remote.ConnectionMode != ConnectionMode.Remote);
                    }
                    finally
                    {
                        ProsoftWorkspaceContext.Current = local;
                        remote.Dispose();
                        main.NewNBT(SystemType.DOMUS, "House");
                    }
                    WaitFor(() => ((Control)Field(main, "logInControl")).Parent != null);
                    // Once the dots' loop has ended, its last step has not written over "Log out".
                    WaitFor(() => ((Task)Field(logout, "_loggingOutAnimation")).IsCompleted);
                    Assert.Equal("Log out", ((LinkLabel)Field(logout, "lnkLogOut")).Text);
                    Assert.Null(manager.Device);
                    Assert.DoesNotContain(cloud.Call("GET", "device/"), x => (long)x["deviceID"] == device.DeviceId);
                });
        }

        // A project's unit at the central-unit stand-in (on its port), connected and running.
        private static void Connect(CentralUnit centralUnit, int port = CentralUnitStandIn.Port)
        {
            centralUnit.IpAdres = "127.0.0.1";
            centralUnit.PortNr = port;
            centralUnit.User = "prosoft";
            centralUnit.Password = "prosoft";
            var connection = ProsoftWorkspaceContext.Current.GetCentralConnectionServices().Single(x => x.CentralUnit.Nr == centralUnit.Nr);
            ProsoftWorkspaceContext.Current.Connect(centralUnit.Nr, null);
            WaitFor(() => connection.ConnectionStatus == ConnectionStatus.RUNNING);
        }

        // A new project whose unit is the central-unit stand-in, connected (its serial read from it),
        // with the default group and guest a project read from a file or from the unit has (a new
        // one has no group, which the installation needs).
        private static DoipTable NewProjectConnectedToTheUnit(FormMain main, string name)
        {
            main.NewNBT(SystemType.DOMUS, name);
            var table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
            Connect(table.Centrales.Values[0]);
            table.FixDefaultUsersAndGroups();
            return table;
        }

        // Communication > Cloud makes the project's installation and, answered OK, sends the project
        // to its unit at once (it lands with the installation's id).
        private static void MakeTheInstallationAndSendIt(FormMain main, CentralUnitStandIn unit)
        {
            Answer(() => Call(main, "cloudToolStripMenuItem_Click", main, EventArgs.Empty),
                f => f is FormInstallation && ((Control)Field(f, "pnlNotConnected")).Visible && Click(f, "btnAddToCloud"),
                f => Message(f, out var text) && text.Contains("Send it to the central unit") && Press(f, "OK"));
            var id = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NbtMetaData.CloudIdentifier;
            Assert.Contains("project_installation_id=" + id, File.ReadAllText(unit.Local("/cyladex/doip/project.inf")));
        }

        // Communication > Cloud (only with the project's central units connected) creates the
        // project's installation with its central unit and sends the project to it; a central unit
        // added to the project is added to it, one removed from the project is removed from it;
        // then the installation is deleted. (The transmit the program offers after those changes
        // is declined.)
        [Fact]
        public void CloudInstallationIsCreatedChangedWithTheProjectAndDeleted()
        {
            using (var cloud = new CloudStandIn())
            using (var unit = new CentralUnitStandIn("--serial 123456789"))
            using (new CentralUnitStandIn("--serial 987654321 --port 55965"))
                MainWindow.Run(main =>
                {
                    Pump(ProsoftWorkspaceContext.Current.CredentialManager.Login(new NetworkCredential(CloudStandIn.Email, CloudStandIn.Password)));
                    try
                    {
                        var table = NewProjectConnectedToTheUnit(main, "Home");
                        Func<Form, bool> noTransmit = f => Message(f, out var text) && text.Contains("Send it to the central unit") && Press(f, "Cancel");
                        Func<int[]> serials = () => cloud.Call("GET", $"installation/{table.NbtMetaData.CloudIdentifier}/")["centralUnits"].Select(x => (int)x["serialNumber"]).OrderBy(x => x).ToArray();

                        MakeTheInstallationAndSendIt(main, unit);
                        Assert.Equal("Home", (string)cloud.Call("GET", $"installation/{table.NbtMetaData.CloudIdentifier}/")["name"]);
                        Assert.Equal(new[] { 123456789 }, serials());

                        // A second central unit, connected: its serial is read from it.
                        table.AddCentralUnit(2, new CentralUnit(2, table.Centrales.Values[0].Type, "PALAS"));
                        Connect(table.Centrales[2], 55965);
                        WaitFor(() => ProsoftWorkspaceContext.Current.GetCentralConnectionServices().All(x => x.ConnectionStatus == ConnectionStatus.RUNNING));
                        Answer(() => Call(main, "cloudToolStripMenuItem_Click", main, EventArgs.Empty),
                            f => Message(f, out var text) && text.Contains("Add them to the installation") && Press(f, "OK"),
                            noTransmit);
                        Assert.Equal(new[] { 123456789, 987654321 }, serials());

                        table.Centrales.Remove(2);
                        string replace = null;
                        Answer(() => Call(main, "cloudToolStripMenuItem_Click", main, EventArgs.Empty),
                            f => Message(f, out var text) && text.Contains("do not match") && Press(f, "Yes"),
                            f => Message(f, out replace) && Press(f, "Yes"),
                            noTransmit);
                        // The question says what its Yes did: the installation's units are now the project's.
                        Assert.Contains("Replace the central units of the cloud installation with those of this project?", replace);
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
                        Pump(ProsoftWorkspaceContext.Current.Disconnect());
                    }
                });
        }

        // File > Open location lists the integrator's installations; opening one connects to
        // its central unit through the broker, which the unit refuses without an active remote
        // connection subscription (the cloud stand-in's installations have none).
        [Fact]
        public void OpenLocationIsRefusedWithoutASubscription()
        {
            using (var cloud = new CloudStandIn())
            using (new RelayStandIn())
                MainWindow.Run(main =>
                {
                    var workspace = ProsoftWorkspaceContext.Current;
                    Pump(workspace.CredentialManager.Login(new NetworkCredential(CloudStandIn.Email, CloudStandIn.Password)));
                    try
                    {
                        main.NewNBT(SystemType.DOMUS, "Home");
                        var centralUnit = new be.cyladex.cloud.Models.CentralUnitInfo { IdInProsoft = 1, SerialNumber = 123456, TdsNumber = 10309 };
                        var installation = workspace.CloudService.AddInstallationAsync("Villa", workspace.CredentialManager.Device.User, new List<be.cyladex.cloud.Models.InstallationUser>(), new List<be.cyladex.cloud.Models.InstallationGroup>(), new List<be.cyladex.cloud.Models.CentralUnitInfo> { centralUnit });
                        Pump(installation);
                        main.SetSaved(true);
                        var openLocation = (ToolStripMenuItem)Field(main, "openLocationToolstrip");
                        WaitFor(() => openLocation.Enabled);

                        using (new CentralUnitStandIn("--installation " + installation.Result.InstallationId))
                        {
                            string[] listed = null;
                            string refused = null;
                            var whole = false;
                            Answer(() => openLocation.PerformClick(),
                                f =>
                                {
                                    var list = f is FormInstallationsOfIntegrator ? (ListView)Field(f, "lsvInstallations") : null;
                                    if (list == null || list.Items.Count == 0) return false;
                                    listed = list.Items.Cast<ListViewItem>().Select(x => x.Text).ToArray();
                                    list.Items[0].Selected = true;
                                    return Click(f, "btnOpen");
                                },
                                f =>
                                {
                                    var message = f is FormRemoteConnection ? (Label)Field(f, "lblMessage") : null;
                                    if (message == null || (refused = message.Text) == "") return false;
                                    // The whole reason shows, and the whole Close button.
                                    var close = (Control)Field(f, "btnCancel");
                                    whole = message.GetPreferredSize(new System.Drawing.Size(message.Width, 0)).Height <= message.Height
                                        && f.ClientRectangle.Contains(f.RectangleToClient(close.RectangleToScreen(close.ClientRectangle)));
                                    return Click(f, "btnCancel");
                                });

                            Assert.Equal(new[] { "Villa" }, listed);
                            Assert.Contains("no active subscription for remote connections", refused);
                            Assert.True(whole, "the refusal or its Close button is cut");
                            Assert.Same(workspace, ProsoftWorkspaceContext.Current);
                        }
                    }
                    finally
                    {
                        workspace.CredentialManager.RemoveCredentials();
                    }
                });
        }

        // The installation made with Communication > Cloud is sent to its two central
        // units at once (each gets the other's public key); with the remote connection subscription
        // active (the test's own call to the cloud stand-in), File > Open location connects to them
        // through the broker and the relay and opens the project received, staying connected to both.
        // The first unit looks for the installation on the broker before the cloud has made it (as a
        // unit does that got a project saved with the id of an installation of another cloud): the id
        // the cloud stand-in gives the one made here, after its user and this PC's device.
        [Fact]
        public void OpenLocationReceivesTheProjectSentToTheUnit()
        {
            using (var cloud = new CloudStandIn())
            using (new RelayStandIn())
            using (var unit = new CentralUnitStandIn("--serial 123456789 --installation 3"))
            using (var second = new CentralUnitStandIn("--serial 987654321 --port 55965"))
            {
                long id = 0;
                MainWindow.Run(main =>
                {
                    Pump(ProsoftWorkspaceContext.Current.CredentialManager.Login(new NetworkCredential(CloudStandIn.Email, CloudStandIn.Password)));
                    var table = NewProjectConnectedToTheUnit(main, "Villa");
                    var key = (short)(table.Rooms.Keys.Max() + 1);
                    table.Rooms.Add(key, new TTRoom("Winter garden", key));
                    table.AddCentralUnit(2, new CentralUnit(2, table.Centrales.Values[0].Type, "PALAS"));
                    Connect(table.Centrales[2], 55965);
                    MakeTheInstallationAndSendIt(main, unit);
                    const string publicKey = "/cyladex/certificates/remote/123456789_public_key.pem";
                    Assert.Equal(File.ReadAllText(unit.Local(publicKey)), File.ReadAllText(second.Local(publicKey)));
                    Pump(ProsoftWorkspaceContext.Current.Disconnect());
                    id = table.NbtMetaData.CloudIdentifier;
                    cloud.Call("POST", $"stub/installation/{id}/service_subscription/", "{\"service\":{\"serviceName\":\"remote_prosoft_connection\"}}");
                });
                MainWindow.Run(main =>
                {
                    var local = ProsoftWorkspaceContext.Current;
                    try
                    {
                        main.SetSaved(true);
                        var openLocation = (ToolStripMenuItem)Field(main, "openLocationToolstrip");
                        WaitFor(() => openLocation.Enabled);
                        Answer(() => openLocation.PerformClick(),
                            f =>
                            {
                                var list = f is FormInstallationsOfIntegrator ? (ListView)Field(f, "lsvInstallations") : null;
                                if (list == null || list.Items.Count == 0) return false;
                                list.Items[0].Selected = true;
                                return Click(f, "btnOpen");
                            });

                        var remote = ProsoftWorkspaceContext.Current;
                        Assert.NotSame(local, remote);
                        Assert.Equal(id, remote.DoipTableManager.DoipTable.NbtMetaData.CloudIdentifier);
                        Assert.Contains(remote.DoipTableManager.DoipTable.Rooms.Values, r => r.Name == "Winter garden");
                        // The received project keeps the connection through the relay.
                        WaitFor(() => remote.GetCentralConnectionServices().All(x => x.ConnectionStatus == ConnectionStatus.RUNNING));
                    }
                    finally
                    {
                        var remote = ProsoftWorkspaceContext.Current;
                        Pump(remote.Disconnect());
                        remote.CredentialManager.RemoveCredentials();
                        if (remote != local)
                        {
                            // Open location made its workspace with the running program's name and version:
                            // the test runner's. The next tests get one as the program's start makes it.
                            var program = typeof(FormMain).Assembly;
                            var key = (string)program.GetType("be.cyladex.prosoft.Properties.Resources").GetProperty("G3_doip_prosoft_private_key", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
                            ProsoftWorkspaceContext.Current = WorkspaceFactory.CreateNewWorkspaceContext("PROSOFT", Path.GetDirectoryName(program.Location), () => key, program.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, false);
                            remote.Dispose();
                            main.NewNBT(SystemType.DOMUS, "House");
                        }
                    }
                });
            }
        }

        // A unit's broker connection that logs out stays logged out: its pong window (the
        // stand-in's 5 s interval and 5 s more) and a retry delay pass without a new connection.
        [Fact]
        public void LogoutFromTheBrokerStopsReconnecting()
        {
            OverTheBroker((id, unit, gateway) =>
            {
                var statuses = new System.Collections.Concurrent.ConcurrentQueue<Cyladex.Doip.Connection.Core.ApiGatewayStatus>();
                gateway.Status.Subscribe(statuses.Enqueue);
                Pump(gateway.Logout());
                while (statuses.TryDequeue(out _)) { }
                var until = DateTime.Now.AddSeconds(25);
                WaitFor(() => statuses.Contains(Cyladex.Doip.Connection.Core.ApiGatewayStatus.CONNECTED_PROXY) || DateTime.Now > until);
                Assert.DoesNotContain(Cyladex.Doip.Connection.Core.ApiGatewayStatus.CONNECTED_PROXY, statuses);
            });
        }

        // A unit's broker connection logged out before it ever connected ends disconnected.
        [Fact]
        public void LogoutBeforeAnyConnectionEndsDisconnected()
        {
            MainWindow.Run(main =>
            {
                using (var gateway = new Cyladex.Doip.Connection.Builders.AmqpApiGatewayBuilder().SetAmqpServer("127.0.0.1").SetPort(5672)
                    .setIntallationId(1).setCentralUnit(1).setVirtualHost("/").SetRetryPolicy(Cyladex.Doip.Connection.Core.RetryPolicy.Retry)
                    .SetDeviceInfo(new Cyladex.Doip.Connection.Core.Login.DeviceInfo { DeviceId = 1, Name = "ui_0_1", Password = "none", TdsNumber = 10309 }).Build())
                {
                    var statuses = new System.Collections.Concurrent.ConcurrentQueue<Cyladex.Doip.Connection.Core.ApiGatewayStatus>();
                    gateway.Status.Subscribe(statuses.Enqueue);
                    Pump(gateway.Logout());
                    Assert.Contains(Cyladex.Doip.Connection.Core.ApiGatewayStatus.DISCONNECTED, statuses);
                }
            });
        }

        // Setting a ventilation's state over a unit's broker connection sends the state asked for,
        // with the ventilation's address, to the unit.
        [Fact]
        public void SettingAVentilationStateOverTheBrokerSendsTheState()
        {
            OverTheBroker((id, unit, gateway) =>
            {
                // What the unit receives, read beside the unit's stand-in.
                var queue = Mirror(unit, $"X.{id}.IN", $"{id}.1.#");
                var address = new be.cyladex.g3.proto.endpoints.DeviceAddress { ComponentType = (int)Cyladex.Doip.Connection.Core.ComponentType.Ventilation, CentralUnitNumber = 1, Load = 4 };
                Pump(gateway.Ventilation.SetStateAsync(address, be.cyladex.g3.proto.endpoints.VentilationState.HighVent));
                RabbitMQ.Client.BasicGetResult sent = null;
                WaitFor(() =>
                {
                    for (var got = unit.BasicGet(queue, true); got != null && sent == null; got = sent == null ? unit.BasicGet(queue, true) : null)
                        if (got.BasicProperties.Headers != null && got.BasicProperties.Headers.TryGetValue("grpcendpoint", out var endpoint) && System.Text.Encoding.UTF8.GetString((byte[])endpoint) == "/VentilationService/SetState")
                            sent = got;
                    return sent != null;
                });
                var request = be.cyladex.g3.proto.endpoints.SetStateRequest.Parser.ParseFrom(sent.Body.ToArray());
                Assert.Equal(address, request.Address);
                Assert.Equal(be.cyladex.g3.proto.endpoints.VentilationState.HighVent, request.State);
            });
        }

        // The porta log over a unit's broker connection: the unit's first reply to the listen
        // request, here come in before the log is subscribed, is followed by the porta events.
        [Fact]
        public void ThePortaLogOverTheBrokerShowsEventsAfterAnEarlyFirstReply()
        {
            OverTheBroker((id, unit, gateway) =>
            {
                var sent = Mirror(unit, $"X.{id}.IN", $"{id}.1.#");
                var replies = Mirror(unit, $"X.{id}.OUT", $"{id}.1.direct.#");
                var listening = gateway.Porta.ListenAsync();
                Pump(listening);
                WaitForReply(unit, replies, Sent(unit, sent, "/PortaService/Listen").CorrelationId);
                var logs = new System.Collections.Concurrent.ConcurrentQueue<be.cyladex.g3.proto.endpoints.PortaLog>();
                using (listening.Result.Subscribe(logs.Enqueue))
                {
                    Publish(unit, $"X.{id}.OUT", $"{id}.1.porta.event", null, new be.cyladex.g3.proto.endpoints.PortaLog { Message = "Door opened" });
                    WaitFor(() => logs.Any(x => x.Message == "Door opened"));
                }
            });
        }

        // An interface search over a unit's broker connection lists every address searched, also
        // those the unit reported before the search was subscribed.
        [Fact]
        public void AnInterfaceSearchOverTheBrokerKeepsItsFirstResults()
        {
            OverTheBroker((id, unit, gateway) =>
            {
                var sent = Mirror(unit, $"X.{id}.IN", $"{id}.1.#");
                var replies = Mirror(unit, $"X.{id}.OUT", $"{id}.1.direct.#");
                var searching = gateway.Project.StartActiveInterfaceSearchAsync(new List<byte> { 1 }, be.cyladex.g3.proto.endpoints.InterfaceType.Output);
                Pump(searching);
                WaitForReply(unit, replies, Sent(unit, sent, "/ProjectInfoService/StartActiveInterfaceSearch").CorrelationId);
                var found = new System.Collections.Concurrent.ConcurrentQueue<int>();
                var ended = false;
                using (searching.Result.Subscribe(x => found.Enqueue(x.BusAddress.AddressNumber), () => ended = true))
                    WaitFor(() => ended);
                Assert.Equal(Enumerable.Range(100, 100), found);
            });
        }

        // The unit's log over its broker connection: a first line, come in before the log is
        // subscribed, is followed by the unit's log events.
        [Fact]
        public void TheLogOverTheBrokerShowsEventsAfterAnEarlyFirstLine()
        {
            OverTheBroker((id, unit, gateway) =>
            {
                var sent = Mirror(unit, $"X.{id}.IN", $"{id}.1.#");
                var replies = Mirror(unit, $"X.{id}.OUT", $"{id}.1.direct.#");
                var listening = gateway.Logging.ListenAsync(be.cyladex.g3.proto.endpoints.LogLevel.Info);
                Pump(listening);
                var call = Sent(unit, sent, "/LoggingService/Listen");
                Publish(unit, $"X.{id}.OUT", $"{id}.1.direct.{call.ReplyTo}", call.CorrelationId, new be.cyladex.g3.proto.endpoints.LogLine { LogLine_ = "Listening" });
                WaitForReply(unit, replies, call.CorrelationId);
                var lines = new System.Collections.Concurrent.ConcurrentQueue<string>();
                using (listening.Result.Subscribe(lines.Enqueue))
                {
                    Publish(unit, $"X.{id}.OUT", $"{id}.1.log.event", null, new be.cyladex.g3.proto.endpoints.LogLine { LogLine_ = "Relay switched" });
                    WaitFor(() => lines.Contains("Relay switched"));
                }
            });
        }

        // A unit's broker connection that the broker closes connects again, and a permission error
        // that a unit then sends reaches the program once.
        [Fact]
        public void APermissionErrorAfterTheBrokerReconnectsIsReportedOnce()
        {
            OverTheBroker((id, unit, gateway) =>
            {
                var device = ProsoftWorkspaceContext.Current.CredentialManager.Device;
                var statuses = new System.Collections.Concurrent.ConcurrentQueue<Cyladex.Doip.Connection.Core.ApiGatewayStatus>();
                gateway.Status.Subscribe(statuses.Enqueue);
                var failures = 0;
                gateway.AuthorizationFailureStream.Subscribe(x => System.Threading.Interlocked.Increment(ref failures));
                using (var management = new WebClient { Credentials = new NetworkCredential("cloud", "cloud") })
                {
                    // The broker closes the PC's connection (its management API), and the PC connects again.
                    while (statuses.TryDequeue(out _)) { }
                    var connections = new Newtonsoft.Json.Linq.JToken[0];
                    WaitFor(() => (connections = Newtonsoft.Json.Linq.JArray.Parse(management.DownloadString("http://127.0.0.1:15672/api/connections")).Where(x => (string)x["user"] == device.DeviceLoginName).ToArray()).Length > 0);
                    foreach (var connection in connections)
                        management.UploadString("http://127.0.0.1:15672/api/connections/" + Uri.EscapeDataString((string)connection["name"]), "DELETE", "");
                }
                WaitFor(() => statuses.Contains(Cyladex.Doip.Connection.Core.ApiGatewayStatus.DISCONNECTED) && statuses.Contains(Cyladex.Doip.Connection.Core.ApiGatewayStatus.RUNNING));
                // One permission error from a linked panel, sent to the PC's queue.
                var properties = unit.CreateBasicProperties();
                properties.Headers = new Dictionary<string, object> { ["result"] = "error", ["statusCode"] = "7", ["component"] = "1", ["isguest"] = "false", ["username"] = "guest", ["errorDescription"] = "Permission denied" };
                unit.BasicPublish($"X.{id}.OUT", $"{id}.1.direct.{Field(gateway, "_queueName")}", false, properties, new byte[0]);
                WaitFor(() => failures > 0);
                var until = DateTime.Now.AddSeconds(2);
                WaitFor(() => failures > 1 || DateTime.Now > until);
                Assert.Equal(1, failures);
            });
        }

        // A unit's broker connection, running: the unit's stand-in answers it, and a channel of
        // the unit's side of the broker reads beside it.
        private static void OverTheBroker(Action<long, RabbitMQ.Client.IModel, Cyladex.Doip.Connection.IApiGatewayT<Cyladex.Doip.Connection.Core.Login.DeviceInfo>> steps)
        {
            using (var cloud = new CloudStandIn())
                MainWindow.Run(main =>
                {
                    var workspace = ProsoftWorkspaceContext.Current;
                    Pump(workspace.CredentialManager.Login(new NetworkCredential(CloudStandIn.Email, CloudStandIn.Password)));
                    try
                    {
                        var centralUnit = new be.cyladex.cloud.Models.CentralUnitInfo { IdInProsoft = 1, SerialNumber = 123456, TdsNumber = 10309 };
                        var installation = workspace.CloudService.AddInstallationAsync("Villa", workspace.CredentialManager.Device.User, new List<be.cyladex.cloud.Models.InstallationUser>(), new List<be.cyladex.cloud.Models.InstallationGroup>(), new List<be.cyladex.cloud.Models.CentralUnitInfo> { centralUnit });
                        Pump(installation);
                        var id = installation.Result.InstallationId;
                        cloud.Call("POST", $"stub/installation/{id}/service_subscription/", "{\"service\":{\"serviceName\":\"remote_prosoft_connection\"}}");
                        var device = workspace.CredentialManager.Device;
                        using (new CentralUnitStandIn("--installation " + id))
                        using (var broker = new RabbitMQ.Client.ConnectionFactory { Uri = new Uri("amqp://cloud:cloud@127.0.0.1:5672/") }.CreateConnection())
                        using (var unit = broker.CreateModel())
                        using (var gateway = new Cyladex.Doip.Connection.Builders.AmqpApiGatewayBuilder().SetAmqpServer("127.0.0.1").SetPort(5672)
                            .setIntallationId(id).setCentralUnit(1).setVirtualHost("/").SetRetryPolicy(Cyladex.Doip.Connection.Core.RetryPolicy.Retry)
                            .SetDeviceInfo(new Cyladex.Doip.Connection.Core.Login.DeviceInfo { DeviceId = device.DeviceId, Name = device.DeviceLoginName, Password = device.Password, TdsNumber = device.TdsNumber }).Build())
                        {
                            var statuses = new System.Collections.Concurrent.ConcurrentQueue<Cyladex.Doip.Connection.Core.ApiGatewayStatus>();
                            gateway.Status.Subscribe(statuses.Enqueue);
                            Pump(gateway.Start(System.Threading.CancellationToken.None));
                            WaitFor(() => statuses.Contains(Cyladex.Doip.Connection.Core.ApiGatewayStatus.RUNNING));
                            steps(id, unit, gateway);
                        }
                    }
                    finally
                    {
                        workspace.CredentialManager.RemoveCredentials();
                    }
                });
        }

        // A queue of the unit's side that takes what that exchange carries under the key.
        private static string Mirror(RabbitMQ.Client.IModel unit, string exchange, string key)
        {
            var queue = unit.QueueDeclare("", false, true, true, null).QueueName;
            unit.QueueBind(queue, exchange, key, null);
            return queue;
        }

        // The properties of the call the program sent to that endpoint.
        private static RabbitMQ.Client.IBasicProperties Sent(RabbitMQ.Client.IModel unit, string queue, string endpoint)
        {
            RabbitMQ.Client.IBasicProperties call = null;
            WaitFor(() =>
            {
                for (var got = unit.BasicGet(queue, true); got != null && call == null; got = call == null ? unit.BasicGet(queue, true) : null)
                    if (got.BasicProperties.Headers != null && got.BasicProperties.Headers.TryGetValue("grpcendpoint", out var name) && System.Text.Encoding.UTF8.GetString((byte[])name) == endpoint)
                        call = got.BasicProperties;
                return call != null;
            });
            return call;
        }

        // Publishes a message packed as the unit packs its log lines.
        private static void Publish(RabbitMQ.Client.IModel unit, string exchange, string key, string correlation, Google.Protobuf.IMessage message)
        {
            var properties = unit.CreateBasicProperties();
            properties.Headers = new Dictionary<string, object>();
            properties.CorrelationId = correlation;
            unit.BasicPublish(exchange, key, false, properties, Google.Protobuf.MessageExtensions.ToByteArray(Google.Protobuf.WellKnownTypes.Any.Pack(message)));
        }

        // Waits until the unit has answered that call: its reply has reached the program's queue too.
        private static void WaitForReply(RabbitMQ.Client.IModel unit, string queue, string correlation)
        {
            var answered = false;
            WaitFor(() =>
            {
                for (var got = unit.BasicGet(queue, true); got != null && !answered; got = answered ? null : unit.BasicGet(queue, true))
                    answered = got.BasicProperties.CorrelationId == correlation;
                return answered;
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
