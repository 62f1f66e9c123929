namespace be.cyladex.nbtbase.forms {

    partial class FormEnergy {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEnergy));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grbProduction = new System.Windows.Forms.GroupBox();
            this.tlpProduction = new System.Windows.Forms.TableLayoutPanel();
            this.nudProduction = new System.Windows.Forms.NumericUpDown();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblMaxProduction = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblProfit = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblProductionSensor = new System.Windows.Forms.Label();
            this.selProduction = new be.cyladex.nbtbase.usercontrols.EnergySensorSelector();
            this.nudMaxProduction = new System.Windows.Forms.NumericUpDown();
            this.grbProperties = new System.Windows.Forms.GroupBox();
            this.tlpCurrency = new System.Windows.Forms.TableLayoutPanel();
            this.txbCurrency = new System.Windows.Forms.TextBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.rdbValueFirst = new System.Windows.Forms.RadioButton();
            this.rdbCurrencyFirst = new System.Windows.Forms.RadioButton();
            this.grbConsumption = new System.Windows.Forms.GroupBox();
            this.tlpConsumption = new System.Windows.Forms.TableLayoutPanel();
            this.nudConsumption = new System.Windows.Forms.NumericUpDown();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblMaxConsumption = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblCost = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblConsumptionSensor = new System.Windows.Forms.Label();
            this.selConsumption = new be.cyladex.nbtbase.usercontrols.EnergySensorSelector();
            this.nudMaxConsumption = new System.Windows.Forms.NumericUpDown();
            this.grbPreview = new System.Windows.Forms.GroupBox();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grbProduction.SuspendLayout();
            this.tlpProduction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudProduction)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxProduction)).BeginInit();
            this.grbProperties.SuspendLayout();
            this.tlpCurrency.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.grbConsumption.SuspendLayout();
            this.tlpConsumption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudConsumption)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxConsumption)).BeginInit();
            this.grbPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.grbProduction, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.grbProperties, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.grbConsumption, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.grbPreview, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // grbProduction
            // 
            this.grbProduction.Controls.Add(this.tlpProduction);
            resources.ApplyResources(this.grbProduction, "grbProduction");
            this.grbProduction.Name = "grbProduction";
            this.grbProduction.TabStop = false;
            // 
            // tlpProduction
            // 
            resources.ApplyResources(this.tlpProduction, "tlpProduction");
            this.tlpProduction.Controls.Add(this.nudProduction, 1, 1);
            this.tlpProduction.Controls.Add(this.panel2, 0, 0);
            this.tlpProduction.Controls.Add(this.panel3, 0, 1);
            this.tlpProduction.Controls.Add(this.panel4, 0, 2);
            this.tlpProduction.Controls.Add(this.selProduction, 0, 3);
            this.tlpProduction.Controls.Add(this.nudMaxProduction, 1, 0);
            this.tlpProduction.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tlpProduction.Name = "tlpProduction";
            // 
            // nudProduction
            // 
            this.nudProduction.DecimalPlaces = 3;
            this.nudProduction.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.nudProduction, "nudProduction");
            this.nudProduction.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudProduction.Name = "nudProduction";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblMaxProduction);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // lblMaxProduction
            // 
            resources.ApplyResources(this.lblMaxProduction, "lblMaxProduction");
            this.lblMaxProduction.Name = "lblMaxProduction";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblProfit);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // lblProfit
            // 
            resources.ApplyResources(this.lblProfit, "lblProfit");
            this.lblProfit.Name = "lblProfit";
            // 
            // panel4
            // 
            this.tlpProduction.SetColumnSpan(this.panel4, 2);
            this.panel4.Controls.Add(this.lblProductionSensor);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // lblProductionSensor
            // 
            resources.ApplyResources(this.lblProductionSensor, "lblProductionSensor");
            this.lblProductionSensor.Name = "lblProductionSensor";
            // 
            // selProduction
            // 
            this.tlpProduction.SetColumnSpan(this.selProduction, 2);
            resources.ApplyResources(this.selProduction, "selProduction");
            this.selProduction.Name = "selProduction";
            // 
            // nudMaxProduction
            // 
            resources.ApplyResources(this.nudMaxProduction, "nudMaxProduction");
            this.nudMaxProduction.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.nudMaxProduction.Name = "nudMaxProduction";
            // 
            // grbProperties
            // 
            resources.ApplyResources(this.grbProperties, "grbProperties");
            this.grbProperties.Controls.Add(this.tlpCurrency);
            this.grbProperties.Name = "grbProperties";
            this.grbProperties.TabStop = false;
            // 
            // tlpCurrency
            // 
            resources.ApplyResources(this.tlpCurrency, "tlpCurrency");
            this.tlpCurrency.Controls.Add(this.txbCurrency, 1, 0);
            this.tlpCurrency.Controls.Add(this.panel8, 0, 0);
            this.tlpCurrency.Controls.Add(this.panel9, 0, 1);
            this.tlpCurrency.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tlpCurrency.Name = "tlpCurrency";
            // 
            // txbCurrency
            // 
            resources.ApplyResources(this.txbCurrency, "txbCurrency");
            this.txbCurrency.Name = "txbCurrency";
            // 
            // panel8
            // 
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Controls.Add(this.lblCurrency);
            this.panel8.Name = "panel8";
            // 
            // lblCurrency
            // 
            resources.ApplyResources(this.lblCurrency, "lblCurrency");
            this.lblCurrency.Name = "lblCurrency";
            // 
            // panel9
            // 
            this.tlpCurrency.SetColumnSpan(this.panel9, 2);
            this.panel9.Controls.Add(this.rdbValueFirst);
            this.panel9.Controls.Add(this.rdbCurrencyFirst);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // rdbValueFirst
            // 
            resources.ApplyResources(this.rdbValueFirst, "rdbValueFirst");
            this.rdbValueFirst.Name = "rdbValueFirst";
            this.rdbValueFirst.TabStop = true;
            this.rdbValueFirst.UseVisualStyleBackColor = true;
            // 
            // rdbCurrencyFirst
            // 
            resources.ApplyResources(this.rdbCurrencyFirst, "rdbCurrencyFirst");
            this.rdbCurrencyFirst.Name = "rdbCurrencyFirst";
            this.rdbCurrencyFirst.TabStop = true;
            this.rdbCurrencyFirst.UseVisualStyleBackColor = true;
            // 
            // grbConsumption
            // 
            this.grbConsumption.Controls.Add(this.tlpConsumption);
            resources.ApplyResources(this.grbConsumption, "grbConsumption");
            this.grbConsumption.Name = "grbConsumption";
            this.grbConsumption.TabStop = false;
            // 
            // tlpConsumption
            // 
            resources.ApplyResources(this.tlpConsumption, "tlpConsumption");
            this.tlpConsumption.Controls.Add(this.nudConsumption, 1, 1);
            this.tlpConsumption.Controls.Add(this.panel5, 0, 0);
            this.tlpConsumption.Controls.Add(this.panel6, 0, 1);
            this.tlpConsumption.Controls.Add(this.panel7, 0, 2);
            this.tlpConsumption.Controls.Add(this.selConsumption, 0, 3);
            this.tlpConsumption.Controls.Add(this.nudMaxConsumption, 1, 0);
            this.tlpConsumption.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tlpConsumption.Name = "tlpConsumption";
            // 
            // nudConsumption
            // 
            this.nudConsumption.DecimalPlaces = 3;
            this.nudConsumption.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.nudConsumption, "nudConsumption");
            this.nudConsumption.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudConsumption.Name = "nudConsumption";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblMaxConsumption);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // lblMaxConsumption
            // 
            resources.ApplyResources(this.lblMaxConsumption, "lblMaxConsumption");
            this.lblMaxConsumption.Name = "lblMaxConsumption";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblCost);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // lblCost
            // 
            resources.ApplyResources(this.lblCost, "lblCost");
            this.lblCost.Name = "lblCost";
            // 
            // panel7
            // 
            this.tlpConsumption.SetColumnSpan(this.panel7, 2);
            this.panel7.Controls.Add(this.lblConsumptionSensor);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // lblConsumptionSensor
            // 
            resources.ApplyResources(this.lblConsumptionSensor, "lblConsumptionSensor");
            this.lblConsumptionSensor.Name = "lblConsumptionSensor";
            // 
            // selConsumption
            // 
            this.tlpConsumption.SetColumnSpan(this.selConsumption, 2);
            resources.ApplyResources(this.selConsumption, "selConsumption");
            this.selConsumption.Name = "selConsumption";
            // 
            // nudMaxConsumption
            // 
            resources.ApplyResources(this.nudMaxConsumption, "nudMaxConsumption");
            this.nudMaxConsumption.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.nudMaxConsumption.Name = "nudMaxConsumption";
            // 
            // grbPreview
            // 
            this.grbPreview.Controls.Add(this.picPreview);
            resources.ApplyResources(this.grbPreview, "grbPreview");
            this.grbPreview.Name = "grbPreview";
            this.grbPreview.TabStop = false;
            // 
            // picPreview
            // 
            resources.ApplyResources(this.picPreview, "picPreview");
            this.picPreview.Name = "picPreview";
            this.picPreview.TabStop = false;
            // 
            // okCancelPanel1
            // 
            resources.ApplyResources(this.okCancelPanel1, "okCancelPanel1");
            this.okCancelPanel1.CancelVisible = true;
            ((System.Windows.Forms.Control)this.okCancelPanel1).Name = "okCancelPanel1";
            this.okCancelPanel1.OKButtonText = "OK";
            // 
            // FormEnergy
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.okCancelPanel1);
            this.MinimizeBox = false;
            this.Name = "FormEnergy";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.grbProduction.ResumeLayout(false);
            this.grbProduction.PerformLayout();
            this.tlpProduction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudProduction)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxProduction)).EndInit();
            this.grbProperties.ResumeLayout(false);
            this.grbProperties.PerformLayout();
            this.tlpCurrency.ResumeLayout(false);
            this.tlpCurrency.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.grbConsumption.ResumeLayout(false);
            this.tlpConsumption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudConsumption)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxConsumption)).EndInit();
            this.grbPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private be.cyladex.nbtbase.usercontrols.OKCancelPanel okCancelPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox grbProduction;
        private System.Windows.Forms.GroupBox grbConsumption;
        private System.Windows.Forms.NumericUpDown nudProduction;
        private System.Windows.Forms.Label lblProfit;
        private System.Windows.Forms.Label lblMaxProduction;
        private System.Windows.Forms.Label lblProductionSensor;
        private System.Windows.Forms.GroupBox grbProperties;
        private System.Windows.Forms.TextBox txbCurrency;
        private System.Windows.Forms.Label lblCurrency;
        private System.Windows.Forms.NumericUpDown nudConsumption;
        private System.Windows.Forms.Label lblCost;
        private System.Windows.Forms.Label lblMaxConsumption;
        private System.Windows.Forms.Label lblConsumptionSensor;
        private System.Windows.Forms.TableLayoutPanel tlpProduction;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private be.cyladex.nbtbase.usercontrols.EnergySensorSelector selProduction;
        private System.Windows.Forms.TableLayoutPanel tlpConsumption;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private be.cyladex.nbtbase.usercontrols.EnergySensorSelector selConsumption;
        private System.Windows.Forms.TableLayoutPanel tlpCurrency;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.RadioButton rdbValueFirst;
        private System.Windows.Forms.RadioButton rdbCurrencyFirst;
        private System.Windows.Forms.NumericUpDown nudMaxProduction;
        private System.Windows.Forms.NumericUpDown nudMaxConsumption;
        private System.Windows.Forms.GroupBox grbPreview;
        private System.Windows.Forms.PictureBox picPreview;
    }
}
