namespace be.cyladex.nbtbase.usercontrols
{
    partial class ConfigureVoiceAssistance
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureVoiceAssistance));
            this.panel1 = new System.Windows.Forms.Panel();
            this.grbItemsConfiguration = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblRooms = new System.Windows.Forms.Label();
            this.lblItems = new System.Windows.Forms.Label();
            this.dgrRooms = new System.Windows.Forms.DataGridView();
            this.roomNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemVoiceRoomItemViewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dgrItems = new System.Windows.Forms.DataGridView();
            this.categoryTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FunctionType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DefaultNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isEnabledDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.voiceFriendlyNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel1.SuspendLayout();
            this.grbItemsConfiguration.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrRooms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemVoiceRoomItemViewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgrItems)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grbItemsConfiguration);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // grbItemsConfiguration
            // 
            this.grbItemsConfiguration.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.grbItemsConfiguration, "grbItemsConfiguration");
            this.grbItemsConfiguration.Name = "grbItemsConfiguration";
            this.grbItemsConfiguration.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblRooms, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblItems, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.dgrRooms, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.dgrItems, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblRooms
            // 
            resources.ApplyResources(this.lblRooms, "lblRooms");
            this.lblRooms.Name = "lblRooms";
            // 
            // lblItems
            // 
            resources.ApplyResources(this.lblItems, "lblItems");
            this.lblItems.Name = "lblItems";
            // 
            // dgrRooms
            // 
            this.dgrRooms.AllowUserToAddRows = false;
            this.dgrRooms.AllowUserToDeleteRows = false;
            this.dgrRooms.AllowUserToResizeColumns = false;
            this.dgrRooms.AllowUserToResizeRows = false;
            this.dgrRooms.AutoGenerateColumns = false;
            this.dgrRooms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgrRooms.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.roomNameDataGridViewTextBoxColumn});
            this.dgrRooms.DataSource = this.itemVoiceRoomItemViewModelBindingSource;
            resources.ApplyResources(this.dgrRooms, "dgrRooms");
            this.dgrRooms.MultiSelect = false;
            this.dgrRooms.Name = "dgrRooms";
            this.dgrRooms.RowHeadersVisible = false;
            this.dgrRooms.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgrRooms_RowLeave);
            this.dgrRooms.SelectionChanged += new System.EventHandler(this.dgrRooms_SelectionChanged);
            // 
            // roomNameDataGridViewTextBoxColumn
            // 
            this.roomNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.roomNameDataGridViewTextBoxColumn.DataPropertyName = "RoomName";
            resources.ApplyResources(this.roomNameDataGridViewTextBoxColumn, "roomNameDataGridViewTextBoxColumn");
            this.roomNameDataGridViewTextBoxColumn.Name = "roomNameDataGridViewTextBoxColumn";
            this.roomNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // itemVoiceRoomItemViewModelBindingSource
            // 
            this.itemVoiceRoomItemViewModelBindingSource.DataSource = typeof(be.cyladex.nbtbase.Classes.ItemVoiceRoomItemViewModel);
            // 
            // dgrItems
            // 
            this.dgrItems.AllowUserToAddRows = false;
            this.dgrItems.AllowUserToDeleteRows = false;
            this.dgrItems.AllowUserToResizeColumns = false;
            this.dgrItems.AllowUserToResizeRows = false;
            this.dgrItems.AutoGenerateColumns = false;
            this.dgrItems.CausesValidation = false;
            this.dgrItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgrItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.categoryTypeDataGridViewTextBoxColumn,
            this.FunctionType,
            this.DefaultNameColumn,
            this.isEnabledDataGridViewCheckBoxColumn,
            this.voiceFriendlyNameDataGridViewTextBoxColumn});
            this.dgrItems.DataMember = "FuntionsForRooms";
            this.dgrItems.DataSource = this.itemVoiceRoomItemViewModelBindingSource;
            resources.ApplyResources(this.dgrItems, "dgrItems");
            this.dgrItems.MultiSelect = false;
            this.dgrItems.Name = "dgrItems";
            this.dgrItems.RowHeadersVisible = false;
            this.dgrItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgrItems.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgrItems_CellContentClick);
            this.dgrItems.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgrItems_CellPainting);
            this.dgrItems.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgrItems_RowLeave);
            // 
            // categoryTypeDataGridViewTextBoxColumn
            // 
            this.categoryTypeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.categoryTypeDataGridViewTextBoxColumn.DataPropertyName = "CategoryType";
            resources.ApplyResources(this.categoryTypeDataGridViewTextBoxColumn, "categoryTypeDataGridViewTextBoxColumn");
            this.categoryTypeDataGridViewTextBoxColumn.Name = "categoryTypeDataGridViewTextBoxColumn";
            this.categoryTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.categoryTypeDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // FunctionType
            // 
            this.FunctionType.DataPropertyName = "FunctionType";
            resources.ApplyResources(this.FunctionType, "FunctionType");
            this.FunctionType.Name = "FunctionType";
            this.FunctionType.ReadOnly = true;
            // 
            // DefaultNameColumn
            // 
            this.DefaultNameColumn.DataPropertyName = "DefaultName";
            resources.ApplyResources(this.DefaultNameColumn, "DefaultNameColumn");
            this.DefaultNameColumn.Name = "DefaultNameColumn";
            this.DefaultNameColumn.ReadOnly = true;
            // 
            // isEnabledDataGridViewCheckBoxColumn
            // 
            this.isEnabledDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.isEnabledDataGridViewCheckBoxColumn.DataPropertyName = "IsEnabled";
            this.isEnabledDataGridViewCheckBoxColumn.FalseValue = "False";
            resources.ApplyResources(this.isEnabledDataGridViewCheckBoxColumn, "isEnabledDataGridViewCheckBoxColumn");
            this.isEnabledDataGridViewCheckBoxColumn.Name = "isEnabledDataGridViewCheckBoxColumn";
            this.isEnabledDataGridViewCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.isEnabledDataGridViewCheckBoxColumn.TrueValue = "True";
            // 
            // voiceFriendlyNameDataGridViewTextBoxColumn
            // 
            this.voiceFriendlyNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.voiceFriendlyNameDataGridViewTextBoxColumn.DataPropertyName = "VoiceFriendlyName";
            resources.ApplyResources(this.voiceFriendlyNameDataGridViewTextBoxColumn, "voiceFriendlyNameDataGridViewTextBoxColumn");
            this.voiceFriendlyNameDataGridViewTextBoxColumn.Name = "voiceFriendlyNameDataGridViewTextBoxColumn";
            this.voiceFriendlyNameDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "RoomName";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "CategoryType";
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "FunctionName";
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "VoiceFriendlyName";
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "IsEnabled";
            resources.ApplyResources(this.dataGridViewCheckBoxColumn1, "dataGridViewCheckBoxColumn1");
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ReadOnly = true;
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ConfigureVoiceAssistance
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ConfigureVoiceAssistance";
            this.panel1.ResumeLayout(false);
            this.grbItemsConfiguration.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrRooms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemVoiceRoomItemViewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgrItems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grbItemsConfiguration;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblRooms;
        private System.Windows.Forms.Label lblItems;
        private System.Windows.Forms.DataGridView dgrRooms;
        private System.Windows.Forms.DataGridView dgrItems;
        private System.Windows.Forms.BindingSource itemVoiceRoomItemViewModelBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn roomNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn FunctionType;
        private System.Windows.Forms.DataGridViewTextBoxColumn DefaultNameColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isEnabledDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn voiceFriendlyNameDataGridViewTextBoxColumn;
    }
}
