namespace be.cyladex.nbtbase.usercontrols
{
    partial class InputDescription
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private bool mRotated;

        public bool Rotated
        {
            get { return mRotated; }
            set 
            { 
                this.mRotated = value;
                this.CheckCoupleVisibility();
            }
        }

        public bool ButtonVisible
        {
            get { return this.chbButtonEnable.Visible; }
            set { this.chbButtonEnable.Visible = value; }
        }
        public bool RemoteVisible
        {
            get { return this.chbRemoteControl.Visible; }
            set { this.chbRemoteControl.Visible = value; }
        }
        
        public bool InvertVisible
        {
            get { return this.chbInvertInput.Visible; }
            set { this.chbInvertInput.Visible = value; }
        }

        public bool IncludeInResetVisible
        {
            get { return this.chkCludeForPresentReset.Visible; }
            set { this.chkCludeForPresentReset.Visible = value; }
        }

        public bool EdgeTriggeredVisible
        {
            get { return this.chbEdgeTriggered.Visible; }
            set { this.chbEdgeTriggered.Visible = value; }
        }

        public bool PulseCounterVisible
        {
            get { return this.chbPulse.Visible; }
            set { this.chbPulse.Visible = value; }
        }

        private bool mCoupleVisible;

        public bool CoupeVisible
        {
            get { return this.mCoupleVisible; }
            set {
                this.mCoupleVisible = value; 
                this.CheckCoupleVisibility();
            }
        }

        private void CheckCoupleVisibility()
        {
            if (this.mCoupleVisible)
            {
                this.chbCoupleHorizontal.Visible = !this.Rotated;
                this.chbCoupleVertical.Visible = this.Rotated;
            }
            else
            {
                this.chbCoupleHorizontal.Visible = false;
                this.chbCoupleVertical.Visible = false;
            }
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputDescription));
            this.grbInputDefinition = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlEngraving = new System.Windows.Forms.Panel();
            this.lblEngravingBottom = new System.Windows.Forms.Label();
            this.txbEngraveBottom = new System.Windows.Forms.TextBox();
            this.lblEngravingTop = new System.Windows.Forms.Label();
            this.txbEngraveTop = new System.Windows.Forms.TextBox();
            this.TLP_comboboxes_inputs = new System.Windows.Forms.TableLayoutPanel();
            this.pnlPulseCounter = new System.Windows.Forms.Panel();
            this.chbPulse = new System.Windows.Forms.CheckBox();
            this.pnlCoupleVertical = new System.Windows.Forms.Panel();
            this.chbCoupleVertical = new System.Windows.Forms.CheckBox();
            this.pnlEdgeTriggerd = new System.Windows.Forms.Panel();
            this.chbEdgeTriggered = new System.Windows.Forms.CheckBox();
            this.pnlInvertInput = new System.Windows.Forms.Panel();
            this.chbInvertInput = new System.Windows.Forms.CheckBox();
            this.pnlCoupleHorizontal = new System.Windows.Forms.Panel();
            this.chbCoupleHorizontal = new System.Windows.Forms.CheckBox();
            this.pnlEnableRemoteControl = new System.Windows.Forms.Panel();
            this.chbRemoteControl = new System.Windows.Forms.CheckBox();
            this.pnlEnableButtonControl = new System.Windows.Forms.Panel();
            this.chbButtonEnable = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.txbDescription = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.pnlIncludeForPresentReset = new System.Windows.Forms.Panel();
            this.chkCludeForPresentReset = new System.Windows.Forms.CheckBox();
            this.grbInputDefinition.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlEngraving.SuspendLayout();
            this.TLP_comboboxes_inputs.SuspendLayout();
            this.pnlPulseCounter.SuspendLayout();
            this.pnlCoupleVertical.SuspendLayout();
            this.pnlEdgeTriggerd.SuspendLayout();
            this.pnlInvertInput.SuspendLayout();
            this.pnlCoupleHorizontal.SuspendLayout();
            this.pnlEnableRemoteControl.SuspendLayout();
            this.pnlEnableButtonControl.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlIncludeForPresentReset.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbInputDefinition
            // 
            resources.ApplyResources(this.grbInputDefinition, "grbInputDefinition");
            this.grbInputDefinition.Controls.Add(this.tableLayoutPanel1);
            this.grbInputDefinition.Name = "grbInputDefinition";
            this.grbInputDefinition.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pnlEngraving, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.TLP_comboboxes_inputs, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pnlEngraving
            // 
            resources.ApplyResources(this.pnlEngraving, "pnlEngraving");
            this.pnlEngraving.Controls.Add(this.lblEngravingBottom);
            this.pnlEngraving.Controls.Add(this.txbEngraveBottom);
            this.pnlEngraving.Controls.Add(this.lblEngravingTop);
            this.pnlEngraving.Controls.Add(this.txbEngraveTop);
            this.pnlEngraving.Name = "pnlEngraving";
            // 
            // lblEngravingBottom
            // 
            resources.ApplyResources(this.lblEngravingBottom, "lblEngravingBottom");
            this.lblEngravingBottom.Name = "lblEngravingBottom";
            // 
            // txbEngraveBottom
            // 
            resources.ApplyResources(this.txbEngraveBottom, "txbEngraveBottom");
            this.txbEngraveBottom.Name = "txbEngraveBottom";
            // 
            // lblEngravingTop
            // 
            resources.ApplyResources(this.lblEngravingTop, "lblEngravingTop");
            this.lblEngravingTop.Name = "lblEngravingTop";
            // 
            // txbEngraveTop
            // 
            resources.ApplyResources(this.txbEngraveTop, "txbEngraveTop");
            this.txbEngraveTop.Name = "txbEngraveTop";
            // 
            // TLP_comboboxes_inputs
            // 
            resources.ApplyResources(this.TLP_comboboxes_inputs, "TLP_comboboxes_inputs");
            this.TLP_comboboxes_inputs.Controls.Add(this.pnlPulseCounter, 0, 7);
            this.TLP_comboboxes_inputs.Controls.Add(this.pnlCoupleVertical, 0, 6);
            this.TLP_comboboxes_inputs.Controls.Add(this.pnlEdgeTriggerd, 0, 5);
            this.TLP_comboboxes_inputs.Controls.Add(this.pnlInvertInput, 0, 4);
            this.TLP_comboboxes_inputs.Controls.Add(this.pnlCoupleHorizontal, 0, 3);
            this.TLP_comboboxes_inputs.Controls.Add(this.pnlEnableRemoteControl, 0, 1);
            this.TLP_comboboxes_inputs.Controls.Add(this.pnlEnableButtonControl, 0, 0);
            this.TLP_comboboxes_inputs.Controls.Add(this.pnlIncludeForPresentReset, 0, 2);
            this.TLP_comboboxes_inputs.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.TLP_comboboxes_inputs.Name = "TLP_comboboxes_inputs";
            // 
            // pnlPulseCounter
            // 
            resources.ApplyResources(this.pnlPulseCounter, "pnlPulseCounter");
            this.pnlPulseCounter.Controls.Add(this.chbPulse);
            this.pnlPulseCounter.Name = "pnlPulseCounter";
            // 
            // chbPulse
            // 
            resources.ApplyResources(this.chbPulse, "chbPulse");
            this.chbPulse.Name = "chbPulse";
            this.chbPulse.UseVisualStyleBackColor = true;
            // 
            // pnlCoupleVertical
            // 
            resources.ApplyResources(this.pnlCoupleVertical, "pnlCoupleVertical");
            this.pnlCoupleVertical.Controls.Add(this.chbCoupleVertical);
            this.pnlCoupleVertical.Name = "pnlCoupleVertical";
            // 
            // chbCoupleVertical
            // 
            resources.ApplyResources(this.chbCoupleVertical, "chbCoupleVertical");
            this.chbCoupleVertical.Name = "chbCoupleVertical";
            this.chbCoupleVertical.UseVisualStyleBackColor = true;
            // 
            // pnlEdgeTriggerd
            // 
            resources.ApplyResources(this.pnlEdgeTriggerd, "pnlEdgeTriggerd");
            this.pnlEdgeTriggerd.Controls.Add(this.chbEdgeTriggered);
            this.pnlEdgeTriggerd.Name = "pnlEdgeTriggerd";
            // 
            // chbEdgeTriggered
            // 
            resources.ApplyResources(this.chbEdgeTriggered, "chbEdgeTriggered");
            this.chbEdgeTriggered.Name = "chbEdgeTriggered";
            this.chbEdgeTriggered.UseVisualStyleBackColor = true;
            // 
            // pnlInvertInput
            // 
            resources.ApplyResources(this.pnlInvertInput, "pnlInvertInput");
            this.pnlInvertInput.Controls.Add(this.chbInvertInput);
            this.pnlInvertInput.Name = "pnlInvertInput";
            // 
            // chbInvertInput
            // 
            resources.ApplyResources(this.chbInvertInput, "chbInvertInput");
            this.chbInvertInput.Name = "chbInvertInput";
            this.chbInvertInput.UseVisualStyleBackColor = true;
            // 
            // pnlCoupleHorizontal
            // 
            resources.ApplyResources(this.pnlCoupleHorizontal, "pnlCoupleHorizontal");
            this.pnlCoupleHorizontal.Controls.Add(this.chbCoupleHorizontal);
            this.pnlCoupleHorizontal.Name = "pnlCoupleHorizontal";
            // 
            // chbCoupleHorizontal
            // 
            resources.ApplyResources(this.chbCoupleHorizontal, "chbCoupleHorizontal");
            this.chbCoupleHorizontal.Name = "chbCoupleHorizontal";
            this.chbCoupleHorizontal.UseVisualStyleBackColor = false;
            // 
            // pnlEnableRemoteControl
            // 
            resources.ApplyResources(this.pnlEnableRemoteControl, "pnlEnableRemoteControl");
            this.pnlEnableRemoteControl.Controls.Add(this.chbRemoteControl);
            this.pnlEnableRemoteControl.Name = "pnlEnableRemoteControl";
            // 
            // chbRemoteControl
            // 
            resources.ApplyResources(this.chbRemoteControl, "chbRemoteControl");
            this.chbRemoteControl.Name = "chbRemoteControl";
            this.chbRemoteControl.UseVisualStyleBackColor = false;
            // 
            // pnlEnableButtonControl
            // 
            resources.ApplyResources(this.pnlEnableButtonControl, "pnlEnableButtonControl");
            this.pnlEnableButtonControl.Controls.Add(this.chbButtonEnable);
            this.pnlEnableButtonControl.Name = "pnlEnableButtonControl";
            // 
            // chbButtonEnable
            // 
            resources.ApplyResources(this.chbButtonEnable, "chbButtonEnable");
            this.chbButtonEnable.Name = "chbButtonEnable";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.Controls.Add(this.txbDescription, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel5, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // txbDescription
            // 
            resources.ApplyResources(this.txbDescription, "txbDescription");
            this.txbDescription.Name = "txbDescription";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Controls.Add(this.lblDescription);
            this.panel5.Name = "panel5";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // pnlIncludeForPresentReset
            // 
            resources.ApplyResources(this.pnlIncludeForPresentReset, "pnlIncludeForPresentReset");
            this.pnlIncludeForPresentReset.Controls.Add(this.chkCludeForPresentReset);
            this.pnlIncludeForPresentReset.Name = "pnlIncludeForPresentReset";
            // 
            // chkCludeForPresentReset
            // 
            resources.ApplyResources(this.chkCludeForPresentReset, "chkCludeForPresentReset");
            this.chkCludeForPresentReset.Name = "chkCludeForPresentReset";
            this.chkCludeForPresentReset.UseVisualStyleBackColor = false;
            // 
            // InputDescription
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.grbInputDefinition);
            this.Name = "InputDescription";
            this.grbInputDefinition.ResumeLayout(false);
            this.grbInputDefinition.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlEngraving.ResumeLayout(false);
            this.pnlEngraving.PerformLayout();
            this.TLP_comboboxes_inputs.ResumeLayout(false);
            this.TLP_comboboxes_inputs.PerformLayout();
            this.pnlPulseCounter.ResumeLayout(false);
            this.pnlPulseCounter.PerformLayout();
            this.pnlCoupleVertical.ResumeLayout(false);
            this.pnlCoupleVertical.PerformLayout();
            this.pnlEdgeTriggerd.ResumeLayout(false);
            this.pnlEdgeTriggerd.PerformLayout();
            this.pnlInvertInput.ResumeLayout(false);
            this.pnlInvertInput.PerformLayout();
            this.pnlCoupleHorizontal.ResumeLayout(false);
            this.pnlCoupleHorizontal.PerformLayout();
            this.pnlEnableRemoteControl.ResumeLayout(false);
            this.pnlEnableRemoteControl.PerformLayout();
            this.pnlEnableButtonControl.ResumeLayout(false);
            this.pnlEnableButtonControl.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.pnlIncludeForPresentReset.ResumeLayout(false);
            this.pnlIncludeForPresentReset.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        internal System.Windows.Forms.TextBox txbEngraveTop;
        internal System.Windows.Forms.TextBox txbEngraveBottom;
        internal System.Windows.Forms.Label lblEngravingTop;
        internal System.Windows.Forms.Label lblEngravingBottom;
        internal System.Windows.Forms.CheckBox chbCoupleHorizontal;
        internal System.Windows.Forms.CheckBox chbRemoteControl;
        internal System.Windows.Forms.CheckBox chbButtonEnable;
        internal System.Windows.Forms.CheckBox chbEdgeTriggered;
        internal System.Windows.Forms.CheckBox chbInvertInput;
        internal System.Windows.Forms.CheckBox chbCoupleVertical;
        internal System.Windows.Forms.CheckBox chbPulse;
        internal System.Windows.Forms.TextBox txbDescription;
        internal System.Windows.Forms.Label lblDescription;
        internal System.Windows.Forms.TableLayoutPanel TLP_comboboxes_inputs;
        private System.Windows.Forms.GroupBox grbInputDefinition;
        private System.Windows.Forms.Panel pnlEdgeTriggerd;
        private System.Windows.Forms.Panel pnlInvertInput;
        private System.Windows.Forms.Panel pnlCoupleHorizontal;
        private System.Windows.Forms.Panel pnlEnableRemoteControl;
        private System.Windows.Forms.Panel pnlEnableButtonControl;
        private System.Windows.Forms.Panel pnlEngraving;
        private System.Windows.Forms.Panel pnlCoupleVertical;
        private System.Windows.Forms.Panel pnlPulseCounter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel pnlIncludeForPresentReset;
        internal System.Windows.Forms.CheckBox chkCludeForPresentReset;

    }
}
