namespace be.cyladex.prosoft.forms
{
    partial class FormGetLogs
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbAvailableLogs = new System.Windows.Forms.Label();
            this.lsvLogs = new System.Windows.Forms.ListView();
            this.clhDay = new System.Windows.Forms.ColumnHeader();
            this.clhSize = new System.Windows.Forms.ColumnHeader();
            this.btnGetLogs = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbAvailableLogs
            // 
            this.lbAvailableLogs.Location = new System.Drawing.Point(12, 9);
            this.lbAvailableLogs.Name = "lbAvailableLogs";
            this.lbAvailableLogs.Size = new System.Drawing.Size(107, 15);
            this.lbAvailableLogs.TabIndex = 0;
            this.lbAvailableLogs.Text = "Available log files:";
            // 
            // lsvLogs
            // 
            this.lsvLogs.CheckBoxes = true;
            this.lsvLogs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clhDay,
            this.clhSize});
            this.lsvLogs.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lsvLogs.HideSelection = false;
            this.lsvLogs.Location = new System.Drawing.Point(12, 27);
            this.lsvLogs.Name = "lsvLogs";
            this.lsvLogs.Size = new System.Drawing.Size(371, 205);
            this.lsvLogs.TabIndex = 1;
            this.lsvLogs.UseCompatibleStateImageBehavior = false;
            this.lsvLogs.View = System.Windows.Forms.View.Details;
            // 
            // clhDay
            // 
            this.clhDay.Text = "Day";
            this.clhDay.Width = 186;
            // 
            // clhSize
            // 
            this.clhSize.Text = "Size";
            this.clhSize.Width = 90;
            // 
            // btnGetLogs
            // 
            this.btnGetLogs.Location = new System.Drawing.Point(276, 238);
            this.btnGetLogs.Name = "btnGetLogs";
            this.btnGetLogs.Size = new System.Drawing.Size(107, 37);
            this.btnGetLogs.TabIndex = 2;
            this.btnGetLogs.Text = "Get selected logs";
            this.btnGetLogs.UseVisualStyleBackColor = true;
            this.btnGetLogs.Click += new System.EventHandler(this.btnGetLogs_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 243);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(245, 35);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Text = "lblStatus";
            // 
            // FormGetLogs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 287);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnGetLogs);
            this.Controls.Add(this.lsvLogs);
            this.Controls.Add(this.lbAvailableLogs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGetLogs";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Get logs";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ColumnHeader clhDay;
        private System.Windows.Forms.ColumnHeader clhSize;
        private System.Windows.Forms.ListView lsvLogs;
        private System.Windows.Forms.Button btnGetLogs;
        private System.Windows.Forms.Label lbAvailableLogs;
    }
}
