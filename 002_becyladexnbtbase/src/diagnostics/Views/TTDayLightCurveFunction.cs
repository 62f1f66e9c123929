/*
 * A WinForms diagnostics tile for a day-light curve function that shows a colour temperature, an
 * ON state and a button listing registered tunable-white devices. ApplyUpdate fills the labels and
 * stores the device list, which btnList_Click later hands to a modal FormTwList. GetSetting turns
 * _lastReport into a one-byte setting, and clicking the state label passes the address to the
 * parent callback.
 */
using be.cyladex.communication;
using be.cyladex.communication.MessageConverters;
using be.cyladex.communication.Messages;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms.diagnostics;
using be.cyladex.nbtbase.forms.diagnostics.Components;
using Google.Protobuf;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.diagnostics.Views
{
    [System.ComponentModel.Designer(typeof(TTDiagDevice))]
    public class TTDayLightCurveFunction : TTDiagDevice, IDiagDeviceComponent<HumanCentricLightResponse>, IDiagErrorComponent
    {
        private RawByteMessageConverter<DayLightCurveReportMessage> _messageReportConverter = new RawByteMessageConverter<DayLightCurveReportMessage>();
        private DayLightCurveReportMessage _lastReport;
        private string _labelName;
        /// <summary>
        /// Written by ApplyUpdate and read by btnList_Click; stays null until the first update.
        /// </summary>
        private List<ComponentAddress> currentDeviceAdresses;
        private FormTwList twList;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label lblKelvin;
        private Label label1;
        private Label lblState;
        private Label lblKelvinValue;
        private FlowLayoutPanel flpButton;
        private Button btnList;

        /// <summary>
        /// InitializeComponent runs after the size is set, so its Size of 500 by 102 replaces the
        /// 50 height.
        /// </summary>
        public TTDayLightCurveFunction() 
        {
            Width = 500;
            Height = 50;

            InitializeComponent();
        }

        /// <summary>
        /// The address combines central unit cen, the day-light curve memory-map table and load ld;
        /// name is kept so Clone can rebuild the tile.
        /// </summary>
        public TTDayLightCurveFunction(string name, byte cen, short ld, UpdateCallback updateToParentMethod = null) :
            base(name, new TTAdres(cen, (byte)TT_MEMMAP_TAB.TT_MEMMAP_DAYLIGHTCURVE, ld), 500, 50, updateToParentMethod) 
        {
            _labelName = name;

            InitializeComponent();

            label1.Text = name;

        }

        /// <summary>
        /// No report gives an empty array, State 0 gives {0xFF}, and any other state, for example
        /// 2, gives a single zero byte.
        /// </summary>
        internal override byte[] GetSetting()
        {
            if (_lastReport == null)
            {
                return new byte[0];
            }

            if (_lastReport.State == 0)
            {
                return new byte[] { 0xFF };
            }

            return new byte[1];
        }

        public void ApplyUpdate(HumanCentricLightResponse newModel)
        {
            lblKelvinValue.Text = newModel.ColorInKelvin.ToString();
            lblState.Text = "ON";
            // OfType drops entries that are not DeviceAddress; each kept one becomes central unit,
            // component type and load joined by hyphens, replacing the previous list.
            this.currentDeviceAdresses = newModel.RegisteredTunableWhites.OfType<DeviceAddress>().Select(x =>
            {
                return new ComponentAddress(string.Format("{0}-{1}-{2}", x.CentralUnitNumber, x.ComponentType, x.Load));
            }).ToList();

        }


        public void ApplyError(IMessage error)
        {
           
        }

        public override object Clone()
        {
            // The copy shares the same parent callback, so clicks on it report to the same parent.
            return new TTDayLightCurveFunction(_labelName, Address.CentralUnit, Address.mNr, UpdateToParent);
        }

        private void lblState_MouseClick(object sender, MouseEventArgs e)
        {
            // Without a parent callback, a click does nothing.
            if (UpdateToParent != null)
            {
                UpdateToParent(mAdres);
            }                                                                                                                                                                                                    
        }

        private void btnList_Click(object sender, EventArgs e)
        {
            twList = new FormTwList();
            twList.CurrentRegistredDevices = this.currentDeviceAdresses;

            // ShowDialog blocks until the form closes, so it is disposed only after the user is
            // done with it.
            twList.ShowDialog();

            twList.Dispose();
            twList = null;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.lblKelvin = new Label();
            this.lblKelvinValue = new Label();
            this.label1 = new Label();
            this.lblState = new Label();
            this.flpButton = new FlowLayoutPanel();
            this.btnList = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flpButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 261F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblState, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flpButton, 1, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 62.5F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 37.5F));
            this.tableLayoutPanel1.Size = new Size(500, 102);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lblKelvin);
            this.flowLayoutPanel1.Controls.Add(this.lblKelvinValue);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new Point(0, 63);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(261, 39);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // lblKelvin
            // 
            this.lblKelvin.AutoSize = true;
            this.lblKelvin.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblKelvin.Location = new Point(3, 3);
            this.lblKelvin.Margin = new Padding(3, 3, 3, 0);
            this.lblKelvin.Name = "lblKelvin";
            this.lblKelvin.Size = new Size(181, 16);
            this.lblKelvin.TabIndex = 1;
            this.lblKelvin.Text = "Color temperature (in Kelvin) :";
            // 
            // lblKelvinValue
            // 
            this.lblKelvinValue.AutoSize = true;
            this.lblKelvinValue.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblKelvinValue.Location = new Point(190, 3);
            this.lblKelvinValue.Margin = new Padding(3, 3, 3, 0);
            this.lblKelvinValue.Name = "lblKelvinValue";
            this.lblKelvinValue.Size = new Size(16, 16);
            this.lblKelvinValue.TabIndex = 2;
            this.lblKelvinValue.Text = "K";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(264, 3);
            this.label1.Margin = new Padding(3, 3, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(45, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "lblName";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Dock = DockStyle.Fill;
            this.lblState.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblState.Location = new Point(3, 0);
            this.lblState.Name = "lblState";
            this.lblState.Size = new Size(255, 63);
            this.lblState.TabIndex = 3;
            this.lblState.Text = "ON/OFF";
            this.lblState.TextAlign = ContentAlignment.MiddleCenter;
            this.lblState.MouseClick += new MouseEventHandler(this.lblState_MouseClick);
            // 
            // flpButton
            // 
            this.flpButton.Controls.Add(this.btnList);
            this.flpButton.Dock = DockStyle.Fill;
            this.flpButton.FlowDirection = FlowDirection.RightToLeft;
            this.flpButton.Location = new Point(263, 65);
            this.flpButton.Margin = new Padding(2, 2, 2, 2);
            this.flpButton.Name = "flpButton";
            this.flpButton.Size = new Size(235, 35);
            this.flpButton.TabIndex = 4;
            // 
            // btnList
            // 
            this.btnList.Location = new Point(159, 2);
            this.btnList.Margin = new Padding(2, 2, 2, 2);
            this.btnList.Name = "btnList";
            this.btnList.Size = new Size(74, 19);
            this.btnList.TabIndex = 0;
            this.btnList.Text = "show tws";
            this.btnList.UseVisualStyleBackColor = true;
            this.btnList.Click += new EventHandler(this.btnList_Click);
            // 
            // TTDayLightCurveFunction
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "TTDayLightCurveFunction";
            this.Size = new Size(500, 102);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flpButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
