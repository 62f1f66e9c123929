/*
 * Shows a shared list of energy sensors in a grid whose check column binds to the producer or the
 * consumer property, chosen in Init. Init must run before the grid shows anything; it binds the
 * list and subscribes to ListChanged. Every list change, including one made through another
 * selector on the same list, recomputes which check cells are read-only and repaints. Check box
 * clicks are committed at once, so the bound property changes on the click. Dispose removes the
 * subscription.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using be.cyladex.nbtbase.energy;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// Lists the energy sensors with one check column: producer when built for production, else
    /// consumer. A row whose sensor already has the other role cannot be checked.
    /// </summary>
    public class EnergySensorSelector : UserControl
    {
        private BindingList<EnergySensorDescription> mSensors;
        private bool mProduction;
        private IContainer components;
        private DataGridView dgvSensors;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewCheckBoxColumn colSelected;

        public EnergySensorSelector()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Production is the default role; pass false for the consumer selector.
        /// </summary>
        public void Init(BindingList<EnergySensorDescription> sensors, bool production = true)
        {
            this.mSensors = sensors;
            this.mProduction = production;
            // The bound property is chosen before the data source is set, so the rows bind to it
            // from the start.
            this.colSelected.DataPropertyName = production ? EnergySensorDescription.IS_PRODUCER_PROPERTY : EnergySensorDescription.IS_CONSUMER_PROPERTY;
            this.dgvSensors.DataSource = sensors;
            sensors.ListChanged += Sensors_ListChanged;
            // Rows exist only once DataSource is set, so the read-only state is computed after it.
            UpdateReadOnly();
        }

        /// <summary>
        /// The other selector edits the same list, so a change there may lock or free rows here.
        /// </summary>
        private void Sensors_ListChanged(object sender, ListChangedEventArgs e)
        {
            UpdateReadOnly();
            this.dgvSensors.Invalidate();
        }

        private void UpdateReadOnly()
        {
            foreach (DataGridViewRow row in this.dgvSensors.Rows)
            {
                EnergySensorDescription description = (EnergySensorDescription)row.DataBoundItem;
                // Example: in the production selector a sensor with CanBeProducer false gets a
                // read-only cell and cannot be checked.
                row.Cells[this.colSelected.Index].ReadOnly = this.mProduction ? !description.CanBeProducer : !description.CanBeConsumer;
            }
        }

        /// <summary>
        /// Commits a checkbox click at once, so the other role is cleared while the mouse is still
        /// on the row.
        /// </summary>
        private void dgvSensors_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this.dgvSensors.IsCurrentCellDirty)
            {
                // Without this commit the bound property would change only when the cell loses
                // focus.
                this.dgvSensors.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.mSensors != null)
                {
                    // The list can outlive this control, so the handler is removed to stop it
                    // calling into a disposed grid.
                    this.mSensors.ListChanged -= Sensors_ListChanged;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvSensors = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSensors)).BeginInit();
            this.SuspendLayout();
            // 
            // colName
            // 
            this.colName.DataPropertyName = EnergySensorDescription.NAME_PROPERTY;
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.HeaderText = "Sensor";
            this.colName.ReadOnly = true;
            // 
            // colSelected
            // 
            this.colSelected.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colSelected.HeaderText = "";
            // 
            // dgvSensors
            // 
            this.dgvSensors.AllowUserToAddRows = false;
            this.dgvSensors.AllowUserToDeleteRows = false;
            this.dgvSensors.AutoGenerateColumns = false;
            this.dgvSensors.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSensors.ColumnHeadersVisible = false;
            this.dgvSensors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colName, this.colSelected });
            this.dgvSensors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSensors.Name = "dgvSensors";
            this.dgvSensors.RowHeadersVisible = false;
            this.dgvSensors.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSensors.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvSensors_CurrentCellDirtyStateChanged);
            // 
            // EnergySensorSelector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvSensors);
            this.Name = "EnergySensorSelector";
            this.Size = new System.Drawing.Size(250, 150);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSensors)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
