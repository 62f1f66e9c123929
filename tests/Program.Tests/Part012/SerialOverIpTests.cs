using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.albenor.albenor.userControls;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    public class SerialOverIpTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static object Field(object o, string name) => o.GetType().GetField(name, Any).GetValue(o);

        // An AV device on an IP interface at 127.0.0.1 opened for editing, as its row's Edit button
        // opens it: the code tester connects to the device's port (5017), sends the selected code
        // with CR and LF, and shows what it sent and the device's answer.
        [Fact]
        public void TheCodeTesterSendsACodeToTheDevice()
        {
            var record = Path.GetTempFileName();
            File.Delete(record);
            using (new StandIn("SerialDevice", "5017 " + record))
                MainWindow.Run(main =>
                {
                    main.NewNBT(SystemType.DOMUS, "House");
                    var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                    var ip = manager.CreateInputInterface(240, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                    manager.AddInputInterface(ip);
                    ip.BusAddress.IpAddress = "127.0.0.1";
                    var type = new SerialTypeAmplifier("Amp", CarrierType.IP);
                    var brand = new SerialBrand("ACME");
                    brand.mTypes.Add(type.mName, type);
                    SerialLibrary.mSerialBrands.Add(brand.mName, brand);

                    string shown = null;
                    using (var form = new be.cyladex.nbtbase.albenor.FrmRecord(type, brand, false, null, ip, null))
                    {
                        var tester = (ucTelnetDisplay)Field(form, "ucTelnetDisplay1");
                        var console = (RichTextBox)Field(tester, "telnetTextBox");
                        var sent = false;
                        var timer = new Timer { Interval = 200 };
                        timer.Tick += (s, e) =>
                        {
                            // Closing asks whether to keep the changed code: no.
                            var top = Application.OpenForms.Cast<Form>().Last();
                            if (top.GetType().Name == "MessageBoxForm")
                            {
                                top.DialogResult = DialogResult.No;
                                return;
                            }
                            var status = tester.Communicator.GetType().GetProperty("ConnStatus").GetValue(tester.Communicator);
                            if (!sent && (AudioIpConnStatus)status == AudioIpConnStatus.CONNECTED)
                            {
                                sent = true;
                                ((CheckBox)Field(form, "chbAddCR")).Checked = true;
                                ((CheckBox)Field(form, "chbAddLF")).Checked = true;
                                // The first code of the list, typed in as the user types it.
                                var grid = (DataGridView)((TabControl)Field(form, "tbcCodes")).SelectedTab.Controls[0];
                                ((SerialCode)grid.Rows[0].Tag).SetCodeBytesForSerialCodePart(1, Encoding.ASCII.GetBytes("PWON"));
                                grid.CurrentCell = grid.Rows[0].Cells[0];
                                // Under Mono the send button's Enabled binding does not follow the
                                // connection: its Click handler is called as the button calls it.
                                tester.GetType().GetMethod("sendButton_Click", Any).Invoke(tester, new object[] { tester, EventArgs.Empty });
                            }
                            else if (sent && shown == null && console.Text.Split('\n').Length > 2 && File.ReadAllText(record).Contains("0A"))
                            {
                                shown = console.Text;
                                form.BeginInvoke((Action)(() => form.DialogResult = DialogResult.Cancel));
                            }
                        };
                        timer.Start();
                        form.ShowDialog();
                        timer.Dispose();
                    }
                    SerialLibrary.mSerialBrands.Remove(brand.mName);
                    Assert.Equal("50 57 4F 4E 0D 0A", string.Join(" ", File.ReadAllLines(record)));
                    // The code as sent, then the device's answer.
                    Assert.Equal(new[] { "PWON", "PWON" }, shown.Split(new[] { "\r\n" }, StringSplitOptions.None).Take(2));
                });
            File.Delete(record);
        }
    }
}
