using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.forms.diagnostics
{
    /// <summary>
    /// Debug frame of the monitor: the log device fills the upper part, below it a packet of
    /// raw bytes can be sent to an interface on the central unit's bus. The bus and address are
    /// typed in or taken from an interface of CentralUnit; the packet is a command byte and the
    /// data bytes in hex. Text that is not hex is refused before anything is sent.
    /// </summary>
    public partial class TTAutoBusInterfaceDevToolFrame : UserControl
    {
        private readonly Func<BusAdres, Tuple<byte, byte[]>, Task> _sendPacket;
        private CentralUnit _centralUnit;

        public TTAutoBusInterfaceDevToolFrame(TTLogDevice logDevice, Func<BusAdres, Tuple<byte, byte[]>, Task> sendPacket)
        {
            _sendPacket = sendPacket;
            InitializeComponent();
            logDevice.Dock = DockStyle.Fill;
            splitContainer.Panel1.Controls.Add(logDevice);
        }

        /// <summary>
        /// The unit whose interfaces are offered; packets go to its bus.
        /// </summary>
        public CentralUnit CentralUnit
        {
            get => _centralUnit;
            set
            {
                _centralUnit = value;
                FillInterfaces();
            }
        }

        private void FillInterfaces()
        {
            cmbInterface.Items.Clear();
            var table = ProsoftWorkspaceContext.Current?.DoipTableManager?.DoipTable;
            if (table == null || _centralUnit == null)
                return;
            var interfaces = table.InputInterfaces.Values.Cast<Interface>()
                .Concat(table.OutputInterfaces.Values)
                .Where(x => x.BusAddress != null && x.BusAddress.CentralUnit == _centralUnit.Nr)
                .OrderBy(x => x.BusAddress.Autobus).ThenBy(x => x.BusAddress.AutobusAddress);
            foreach (var interf in interfaces)
                cmbInterface.Items.Add(new InterfaceItem(interf));
        }

        private void cmbInterface_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbInterface.SelectedItem is InterfaceItem item)
            {
                nudBus.Value = Math.Max(nudBus.Minimum, Math.Min(nudBus.Maximum, item.Interface.BusAddress.Autobus));
                nudAddress.Value = Math.Max(nudAddress.Minimum, Math.Min(nudAddress.Maximum, item.Interface.BusAddress.AutobusAddress));
            }
        }

        /// <summary>
        /// Parses hex bytes separated by spaces, commas or dashes, e.g. "01 A0 ff". Returns null
        /// when a part is not a hex byte.
        /// </summary>
        public static byte[] ParseHex(string text)
        {
            var parts = (text ?? "").Split(new[] { ' ', ',', '-', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            var bytes = new byte[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                var part = parts[i].StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? parts[i].Substring(2) : parts[i];
                if (part.Length == 0 || part.Length > 2 || !byte.TryParse(part, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out bytes[i]))
                    return null;
            }
            return bytes;
        }

        private async void btnSend_Click(object sender, EventArgs e)
        {
            var data = ParseHex(txbData.Text);
            if (data == null)
            {
                lblResult.Text = "Data is not a list of hex bytes.";
                return;
            }
            if (_centralUnit == null)
            {
                lblResult.Text = "No central unit.";
                return;
            }

            var address = new BusAdres(_centralUnit.Nr, (int)nudBus.Value, (int)nudAddress.Value);
            btnSend.Enabled = false;
            try
            {
                await _sendPacket(address, Tuple.Create((byte)nudCommand.Value, data));
                lblResult.Text = string.Format("Sent {0:X2} [{1}] to bus {2} address {3}.", (byte)nudCommand.Value, BitConverter.ToString(data), address.Autobus, address.AutobusAddress);
            }
            catch (Exception ex)
            {
                lblResult.Text = ex.Message;
            }
            finally
            {
                btnSend.Enabled = true;
            }
        }

        private class InterfaceItem
        {
            public Interface Interface { get; }

            public InterfaceItem(Interface interf)
            {
                Interface = interf;
            }

            public override string ToString()
            {
                return string.Format("{0}.{1}  {2}", Interface.BusAddress.Autobus, Interface.BusAddress.AutobusAddress, Interface.Name);
            }
        }
    }
}
