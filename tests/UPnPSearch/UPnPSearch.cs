// Test-side runner for the zone-player test (Program.Tests' ZonePlayerTests). AV-Soft's IP device
// discovery searches only non-loopback interfaces, so the test starts this inside a network
// namespace it made. It shows the program's search dialog (012 FrmUPnPDiscovery) as ucIP does,
// picks the first device the search lists and presses OK, then prints the devices listed and what
// the dialog returns to ucIP: its result, and the picked device's address, port and UUID.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.albenor.albenor;
using be.cyladex.nbtbase.usercontrols;

static class UPnPSearch
{
    [STAThread]
    static void Main()
    {
        const BindingFlags any = BindingFlags.Instance | BindingFlags.NonPublic;
        var form = new FrmUPnPDiscovery();
        var list = (ListBox)typeof(FrmUPnPDiscovery).GetField("lbxFoundDevices", any).GetValue(form);
        var panel = (OKCancelPanel)typeof(FrmUPnPDiscovery).GetField("okCancelPanel1", any).GetValue(form);
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            if (list.Items.Count > 0 && list.SelectedIndex < 0)
            {
                list.SelectedIndex = 0;
                panel.OKButton.PerformClick();
            }
        };
        timer.Start();
        form.ShowDialog();
        Console.WriteLine("listed: " + string.Join(", ", list.Items.Cast<object>()));
        var device = form.SelectedUPnPDevice;
        Console.WriteLine(form.DialogResult + " " + device.IpAddress + ":" + device.IpPort + " " + device.UUID);
    }
}
