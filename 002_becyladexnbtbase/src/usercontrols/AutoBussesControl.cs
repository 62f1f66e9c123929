/*
 * Shows the non-system buses of a set of central units in a grid and lets the user change each
 * bus's speed. Assigning CentralUnits sorts the units by Nr and rebuilds the bound rows, one
 * BusInfoViewModel per bus. A speed picked in the grid is bound to BusInfoViewModel.Speed, which
 * writes the value straight back into the wrapped AutoBus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.usercontrols
{
 public class AutoBussesControl : System.Windows.Forms.UserControl
    {
        List<CentralUnit> _centralUnits;
        private IContainer components;
        private System.Windows.Forms.DataGridView dgrBusses;
        private System.Windows.Forms.BindingSource busInfoViewModelBindingSource;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Centrale;
        private System.Windows.Forms.DataGridViewTextBoxColumn Autobus;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewTextBoxColumn5;

        public List<CentralUnit> CentralUnits
        {
            get { return _centralUnits; }
            set
            {
                // OrderBy(...).ToList() builds a new sorted list, so the getter returns that copy
                // rather than the caller's list.
                _centralUnits = value;
                if (_centralUnits != null)
                { _centralUnits = _centralUnits.OrderBy(x => x.Nr).ToList(); }

                OnCentralUnitsChanged();
            }
        }

        public AutoBussesControl()
        {
            InitializeComponent();
            // ValueType and the enum-value list make the combo cells hold BautRate values,
            // matching the Speed property. The first declared enum value is left out of the
            // choices by Skip(1).
            dataGridViewTextBoxColumn5.ValueType = typeof(BautRate);
            dataGridViewTextBoxColumn5.DataSource = Enum.GetValues(typeof(BautRate)).OfType<BautRate>().Skip(1).ToList();
        }

        private List<BusInfoViewModel> ToBusInfoViewModel(CentralUnit central)
        {
            // Buses of type SYSTEM_BUS get no row.
            return central.Autobusses.Values
                .Where(x => x.BusType != BusType.SYSTEM_BUS)
                .Select(x => ToBusInfoViewModel(central, x)).ToList();
        }

        private BusInfoViewModel ToBusInfoViewModel(CentralUnit central, AutoBus autoBus)
        {
                // The Centrale column text is the unit's ToString() followed by a space and its
                // Name.
                return new BusInfoViewModel(central.ToString() + " " + central.Name,autoBus.Number,autoBus.BautRate,autoBus);
        }

        

        void OnCentralUnitsChanged()
        {
            // Clearing comes before the null check, so assigning null leaves an empty grid.
            busInfoViewModelBindingSource.Clear();
            if (CentralUnits == null)
            { return; }

            foreach (var x in CentralUnits.SelectMany(x => ToBusInfoViewModel(x)))
            {
                busInfoViewModelBindingSource.Add(x);
            }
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
            components = new Container();
            dgrBusses = new System.Windows.Forms.DataGridView();
            busInfoViewModelBindingSource = new System.Windows.Forms.BindingSource(components);
            dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            dataGridViewComboBoxColumn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            Centrale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Autobus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((ISupportInitialize)dgrBusses).BeginInit();
            ((ISupportInitialize)busInfoViewModelBindingSource).BeginInit();
            SuspendLayout();
            // 
            // dgrBusses
            // 
            dgrBusses.AllowUserToAddRows = false;
            dgrBusses.AllowUserToDeleteRows = false;
            dgrBusses.AllowUserToResizeColumns = false;
            dgrBusses.AllowUserToResizeRows = false;
            dgrBusses.AutoGenerateColumns = false;
            dgrBusses.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dgrBusses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgrBusses.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Centrale, Autobus, dataGridViewTextBoxColumn5 });
            dgrBusses.DataSource = busInfoViewModelBindingSource;
            dgrBusses.Dock = System.Windows.Forms.DockStyle.Fill;
            dgrBusses.GridColor = System.Drawing.SystemColors.Control;
            dgrBusses.Location = new System.Drawing.Point(0, 0);
            dgrBusses.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            dgrBusses.Name = "dgrBusses";
            dgrBusses.RowHeadersVisible = false;
            dgrBusses.RowHeadersWidth = 51;
            dgrBusses.RowTemplate.Height = 24;
            dgrBusses.Size = new System.Drawing.Size(630, 323);
            dgrBusses.TabIndex = 0;
            // 
            // busInfoViewModelBindingSource
            // 
            busInfoViewModelBindingSource.DataSource = typeof(BusInfoViewModel);
            // 
            // dataGridViewComboBoxColumn1
            // 
            dataGridViewComboBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewComboBoxColumn1.DataPropertyName = "Speed";
            dataGridViewComboBoxColumn1.HeaderText = "Speed";
            dataGridViewComboBoxColumn1.MinimumWidth = 6;
            dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            dataGridViewComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewComboBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewComboBoxColumn2
            // 
            dataGridViewComboBoxColumn2.DataPropertyName = "Speed";
            dataGridViewComboBoxColumn2.HeaderText = "Speed";
            dataGridViewComboBoxColumn2.MinimumWidth = 200;
            dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
            dataGridViewComboBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewComboBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewComboBoxColumn2.Width = 200;
            // 
            // Centrale
            // 
            Centrale.DataPropertyName = "Centrale";
            Centrale.HeaderText = "Centrale";
            Centrale.Name = "Centrale";
            Centrale.ReadOnly = true;
            // 
            // Autobus
            // 
            Autobus.DataPropertyName = "Autobus";
            Autobus.HeaderText = "AUTOBUS";
            Autobus.Name = "Autobus";
            Autobus.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewTextBoxColumn5.DataPropertyName = "Speed";
            dataGridViewTextBoxColumn5.HeaderText = "Speed";
            dataGridViewTextBoxColumn5.MinimumWidth = 200;
            dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewTextBoxColumn5.Width = 200;
            // 
            // AutoBussesControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.ControlLightLight;
            Controls.Add(dgrBusses);
            Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            Name = "AutoBussesControl";
            Size = new System.Drawing.Size(630, 323);
            ((ISupportInitialize)dgrBusses).EndInit();
            ((ISupportInitialize)busInfoViewModelBindingSource).EndInit();
            ResumeLayout(false);
        }
    }






    /// <summary>
    /// Row model for one bus; only Speed is editable and it is pushed into the AutoBus it wraps.
    /// </summary>
    public class BusInfoViewModel : INotifyPropertyChanged
    {
        BautRate _speed;
        public string Centrale { get; }

        public byte Autobus { get; }

        public BautRate Speed
        {

            get { return _speed; }
            set
            {
                // Setting the current value again raises no event and does not touch the model.
                if (_speed == value)
                {
                    return;
                }

                _speed = value;
                PropertyChanged.FireEvent(this, nameof(Speed));
                if (Model == null)
                {
                    return;
                }

                Model.BautRate = value;
            }
        }

        AutoBus Model { get; }
         public event PropertyChangedEventHandler PropertyChanged;

        public BusInfoViewModel(string centralUnitName, byte busnumber, BautRate speed,AutoBus model)
        {
            Centrale = centralUnitName;
            Autobus = busnumber;
            // Speed is assigned while Model is still null, so the initial value is not written
            // back into the AutoBus.
            Speed = speed;
            Model = model;
        }
    }
}
