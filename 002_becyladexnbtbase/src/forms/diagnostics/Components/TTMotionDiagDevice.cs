/*
 * Shows a motion function's diagnostics as five text values: state, input state, output state,
 * whether the condition is met and whether the delay runs. The left column holds these captions
 * and values, and the right column holds the device name. ApplyUpdate writes each value as its
 * ToString text. The labels exist only after InitializeComponent has run.
 */
using System.Windows.Forms;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.diagnostics.Views;
using be.cyladex.nbtbase.Extensions;
using Google.Protobuf;

namespace be.cyladex.nbtbase.forms.diagnostics.Components
{
    public class TTMotionDiagDevice : TTDiagDevice, IDiagDeviceComponent<MotionFunctionResponse>
    {
        /// <summary>
        /// This constructor does not call InitializeComponent, so the labels stay null. ApplyUpdate
        /// needs an instance built by the four-argument constructor.
        /// </summary>
        public TTMotionDiagDevice() : base("", new TTAdres(0, 0, 0), 500, 50, null)
        {
            
        }
        
        public TTMotionDiagDevice(string name, byte cen, int fnc, short ld)
            : base(name, new TTAdres(cen, (byte)fnc, ld), 500, 50, null)
        {
            this.InitializeComponent();
            lblNameValue.Text = name;
        }

        public void ApplyError(IMessage error)
        {
        }

        /// <summary>
        /// Each field is written with its ToString text, so enum values appear by name and booleans
        /// as True or False.
        /// </summary>
        public void ApplyUpdate(MotionFunctionResponse newModel)
        {
            lblStatusValue.Text = newModel.State.ToString();
            lblInputStatusValue.Text = newModel.InputState.ToString();
            lblOutputStatusValue.Text = newModel.OutputState.ToString();
            lblIsConditionMetValue.Text = newModel.IsConditionMet.ToString();
            lblIsDelayRunningValue.Text = newModel.IsDelayRunning.ToString();
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblNameValue = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.tblProperties = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblIsConditionMetValue = new System.Windows.Forms.Label();
            this.lblIsDelayRunningValue = new System.Windows.Forms.Label();
            this.lblIsConditionMet = new System.Windows.Forms.Label();
            this.lblOutputStatusValue = new System.Windows.Forms.Label();
            this.lblInputStatusValue = new System.Windows.Forms.Label();
            this.lblStatusValue = new System.Windows.Forms.Label();
            this.lblOutputStatus = new System.Windows.Forms.Label();
            this.lblInputStatus = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tblProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tblProperties, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(500, 102);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.lblNameValue, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(253, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel1.SetRowSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(244, 47);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // lblNameValue
            // 
            this.lblNameValue.AutoSize = true;
            this.lblNameValue.Dock = DockStyle.Fill;
            this.lblNameValue.Location = new System.Drawing.Point(3, 23);
            this.lblNameValue.Name = "lblNameValue";
            this.lblNameValue.Size = new System.Drawing.Size(238, 24);
            this.lblNameValue.TabIndex = 1;
            this.lblNameValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblName.Location = new System.Drawing.Point(3, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(238, 23);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tblProperties
            // 
            this.tblProperties.ColumnCount = 2;
            this.tblProperties.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblProperties.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblProperties.Controls.Add(this.label1, 0, 4);
            this.tblProperties.Controls.Add(this.lblIsConditionMetValue, 1, 3);
            this.tblProperties.Controls.Add(this.lblIsDelayRunningValue, 1, 4);
            this.tblProperties.Controls.Add(this.lblIsConditionMet, 0, 3);
            this.tblProperties.Controls.Add(this.lblOutputStatusValue, 1, 2);
            this.tblProperties.Controls.Add(this.lblInputStatusValue, 1, 1);
            this.tblProperties.Controls.Add(this.lblStatusValue, 1, 0);
            this.tblProperties.Controls.Add(this.lblOutputStatus, 0, 2);
            this.tblProperties.Controls.Add(this.lblInputStatus, 0, 1);
            this.tblProperties.Controls.Add(this.lblStatus, 0, 0);
            this.tblProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblProperties.Location = new System.Drawing.Point(3, 3);
            this.tblProperties.Name = "tblProperties";
            this.tblProperties.RowCount = 5;
            this.tableLayoutPanel1.SetRowSpan(this.tblProperties, 3);
            this.tblProperties.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblProperties.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblProperties.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblProperties.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblProperties.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblProperties.Size = new System.Drawing.Size(244, 96);
            this.tblProperties.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(3, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 20);
            this.label1.TabIndex = 9;
            this.label1.Text = "Is delay running";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIsConditionMetValue
            // 
            this.lblIsConditionMetValue.AutoSize = true;
            this.lblIsConditionMetValue.Dock = DockStyle.Fill;
            this.lblIsConditionMetValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIsConditionMetValue.Location = new System.Drawing.Point(125, 57);
            this.lblIsConditionMetValue.Name = "lblIsConditionMetValue";
            this.lblIsConditionMetValue.Size = new System.Drawing.Size(116, 19);
            this.lblIsConditionMetValue.TabIndex = 8;
            this.lblIsConditionMetValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIsDelayRunningValue
            // 
            this.lblIsDelayRunningValue.AutoSize = true;
            this.lblIsDelayRunningValue.Dock = DockStyle.Fill;
            this.lblIsDelayRunningValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIsDelayRunningValue.Location = new System.Drawing.Point(125, 76);
            this.lblIsDelayRunningValue.Name = "lblIsDelayRunningValue";
            this.lblIsDelayRunningValue.Size = new System.Drawing.Size(116, 20);
            this.lblIsDelayRunningValue.TabIndex = 7;
            this.lblIsDelayRunningValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIsConditionMet
            // 
            this.lblIsConditionMet.AutoSize = true;
            this.lblIsConditionMet.Dock = DockStyle.Fill;
            this.lblIsConditionMet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIsConditionMet.Location = new System.Drawing.Point(3, 57);
            this.lblIsConditionMet.Name = "lblIsConditionMet";
            this.lblIsConditionMet.Size = new System.Drawing.Size(116, 19);
            this.lblIsConditionMet.TabIndex = 6;
            this.lblIsConditionMet.Text = "Is Condition met";
            this.lblIsConditionMet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutputStatusValue
            // 
            this.lblOutputStatusValue.AutoSize = true;
            this.lblOutputStatusValue.Dock = DockStyle.Fill;
            this.lblOutputStatusValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOutputStatusValue.Location = new System.Drawing.Point(125, 38);
            this.lblOutputStatusValue.Name = "lblOutputStatusValue";
            this.lblOutputStatusValue.Size = new System.Drawing.Size(116, 19);
            this.lblOutputStatusValue.TabIndex = 5;
            this.lblOutputStatusValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInputStatusValue
            // 
            this.lblInputStatusValue.AutoSize = true;
            this.lblInputStatusValue.Dock = DockStyle.Fill;
            this.lblInputStatusValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblInputStatusValue.Location = new System.Drawing.Point(125, 19);
            this.lblInputStatusValue.Name = "lblInputStatusValue";
            this.lblInputStatusValue.Size = new System.Drawing.Size(116, 19);
            this.lblInputStatusValue.TabIndex = 4;
            this.lblInputStatusValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStatusValue
            // 
            this.lblStatusValue.AutoSize = true;
            this.lblStatusValue.Dock = DockStyle.Fill;
            this.lblStatusValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatusValue.Location = new System.Drawing.Point(125, 0);
            this.lblStatusValue.Name = "lblStatusValue";
            this.lblStatusValue.Size = new System.Drawing.Size(116, 19);
            this.lblStatusValue.TabIndex = 3;
            this.lblStatusValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutputStatus
            // 
            this.lblOutputStatus.AutoSize = true;
            this.lblOutputStatus.Dock = DockStyle.Fill;
            this.lblOutputStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOutputStatus.Location = new System.Drawing.Point(3, 38);
            this.lblOutputStatus.Name = "lblOutputStatus";
            this.lblOutputStatus.Size = new System.Drawing.Size(116, 19);
            this.lblOutputStatus.TabIndex = 2;
            this.lblOutputStatus.Text = "Output Status";
            this.lblOutputStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInputStatus
            // 
            this.lblInputStatus.AutoSize = true;
            this.lblInputStatus.Dock = DockStyle.Fill;
            this.lblInputStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblInputStatus.Location = new System.Drawing.Point(3, 19);
            this.lblInputStatus.Name = "lblInputStatus";
            this.lblInputStatus.Size = new System.Drawing.Size(116, 19);
            this.lblInputStatus.TabIndex = 1;
            this.lblInputStatus.Text = "Input Status";
            this.lblInputStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Dock = DockStyle.Fill;
            this.lblStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.Location = new System.Drawing.Point(3, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(116, 19);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TTMotionDiagDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TTMotionDiagDevice";
            this.Size = new System.Drawing.Size(500, 102);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tblProperties.ResumeLayout(false);
            this.tblProperties.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The copy starts with empty value labels until it receives its own ApplyUpdate.
        /// </summary>
        public override object Clone()
        {
            return new TTMotionDiagDevice(this.Name, this.Address.CentralUnit, this.Address.mFnc,
                this.Address.mNr);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblNameValue;
        private System.Windows.Forms.Label lblName;

        /// <summary>
        /// Implements the interface's Name explicitly by returning the control's own Name.
        /// </summary>
        string IDiagDevices.Name
        {
            get => Name;
        }

        private System.Windows.Forms.TableLayoutPanel tblProperties;
        private System.Windows.Forms.Label lblOutputStatus;
        private System.Windows.Forms.Label lblInputStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblInputStatusValue;
        private System.Windows.Forms.Label lblStatusValue;
        private System.Windows.Forms.Label lblOutputStatusValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblIsConditionMetValue;
        private System.Windows.Forms.Label lblIsDelayRunningValue;
        private System.Windows.Forms.Label lblIsConditionMet;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
