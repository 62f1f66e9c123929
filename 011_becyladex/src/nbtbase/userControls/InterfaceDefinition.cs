/*
 * Edits the name and bus address of one InputInterface through a name box, a central-unit
 * drop-down, bus and address boxes and, for IP addresses, IP and port boxes.
 * SetInterfaceDefinition has to run first: it stores the interface in mInterface and fills the
 * fields. GetDisplayedInputInterface later parses the fields into a copy of that interface's
 * address and writes the name and address back into the same stored object.
 */
using System;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.userControls
{
    /// <summary>
    /// Shows the name and address of one input interface for editing: central unit, bus and
    /// address, and for IP addresses (bus 5) also the IP address and port. The edits reach the
    /// interface only through GetDisplayedInputInterface.
    /// </summary>
    public class InterfaceDefinition : UserControl
    {
        /// <summary>
        /// The same object passed to SetInterfaceDefinition; GetDisplayedInputInterface changes and
        /// returns this object rather than a new one.
        /// </summary>
        private InputInterface mInterface;

        private TextBox txtName;
        private ComboBox cmbCentral;
        private TextBox txtBus;
        private TextBox txtAddress;
        private TextBox txtIpAddress;
        private TextBox txtIpPort;
        private Label lblIp;

        public InterfaceDefinition()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With overrideCurrentIp false the IP address and port already shown are kept, so an IP
        /// typed by the user survives a refresh of the outputs.
        /// </summary>
        public void SetInterfaceDefinition(InputInterface activeInterface, TTSortedList<int, CentralUnit> centrales, DoipTable table, bool overrideCurrentIp)
        {
            mInterface = activeInterface;
            BusAdres address = activeInterface.BusAddress;

            txtName.Text = activeInterface.Name;
            // Clearing also drops the selection, so if no unit number matches, nothing stays
            // selected and the read-back keeps the central unit of the existing address.
            cmbCentral.Items.Clear();
            foreach (CentralUnit centralUnit in centrales.Values)
            {
                // The item index carries the unit number for the read-back; unit 3 named Hall
                // shows as "3 Hall".
                CmbObject item = new CmbObject(centralUnit.Nr, centralUnit.Nr + " " + centralUnit.Name);
                cmbCentral.Items.Add(item);
                if (centralUnit.Nr == address.CentralUnit)
                {
                    cmbCentral.SelectedItem = item;
                }
            }
            txtBus.Text = address.Autobus.ToString();
            txtAddress.Text = address.AutobusAddress.ToString();

            bool isIp = address.IsIpAddress();
            lblIp.Visible = isIp;
            txtIpAddress.Visible = isIp;
            txtIpPort.Visible = isIp;
            // Visibility above always follows the address, but the IP and port text is only
            // replaced on request.
            if (overrideCurrentIp)
            {
                txtIpAddress.Text = address.IpAddress;
                txtIpPort.Text = address.IpPort.ToString();
            }
        }

        /// <summary>
        /// Writes the shown name and address into the interface and returns it. Text that is no
        /// valid address throws a FormatException before anything is changed.
        /// </summary>
        public InputInterface GetDisplayedInputInterface()
        {
            // Working on a clone is what keeps a FormatException from the setters below from
            // leaving mInterface half edited.
            BusAdres address = mInterface.BusAddress.Clone();
            if (cmbCentral.SelectedItem != null)
            {
                address.SetCentralUnit(((CmbObject)cmbCentral.SelectedItem).Index.ToString());
            }
            address.SetAutobusNr(txtBus.Text);
            address.SetAutobusAddress(txtAddress.Text);
            // Tested on the edited copy after the typed bus is applied, so the typed bus decides
            // whether the IP boxes are read.
            if (address.IsIpAddress())
            {
                address.SetIpAddress(txtIpAddress.Text);
                address.SetIpPort(txtIpPort.Text);
            }
            if (mInterface.BusAddress is IPBusAddress)
            {
                address = IPBusAddress.Parse(address);
            }

            mInterface.Name = txtName.Text.Trim();
            mInterface.BusAddress = address;
            return mInterface;
        }

        private void InitializeComponent()
        {
            this.txtName = new TextBox();
            this.cmbCentral = new ComboBox();
            this.txtBus = new TextBox();
            this.txtAddress = new TextBox();
            this.txtIpAddress = new TextBox();
            this.txtIpPort = new TextBox();
            this.lblIp = new Label();
            TableLayoutPanel tlpFields = new TableLayoutPanel();
            this.SuspendLayout();

            this.cmbCentral.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lblIp.Text = "IP";
            this.lblIp.AutoSize = true;

            tlpFields.Dock = DockStyle.Fill;
            tlpFields.ColumnCount = 2;
            tlpFields.AutoSize = true;
            tlpFields.Controls.Add(new Label() { Text = "Name", AutoSize = true }, 0, 0);
            tlpFields.Controls.Add(this.txtName, 1, 0);
            tlpFields.Controls.Add(new Label() { Text = "Central unit", AutoSize = true }, 0, 1);
            tlpFields.Controls.Add(this.cmbCentral, 1, 1);
            tlpFields.Controls.Add(new Label() { Text = "Bus", AutoSize = true }, 0, 2);
            tlpFields.Controls.Add(this.txtBus, 1, 2);
            tlpFields.Controls.Add(new Label() { Text = "Address", AutoSize = true }, 0, 3);
            tlpFields.Controls.Add(this.txtAddress, 1, 3);
            tlpFields.Controls.Add(this.lblIp, 0, 4);
            tlpFields.Controls.Add(this.txtIpAddress, 1, 4);
            tlpFields.Controls.Add(this.txtIpPort, 1, 5);

            this.Controls.Add(tlpFields);
            this.Name = "InterfaceDefinition";
            this.Size = new System.Drawing.Size(300, 160);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
