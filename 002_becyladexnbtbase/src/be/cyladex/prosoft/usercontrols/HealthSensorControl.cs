/*
 * The control is driven by its three property setters. HealthSensor and ReadonlyEntries both
 * rebuild the sensor grid through FillSensors. Each row carries a callback into SetIncluded, so a
 * tick edits the matching TTFncSet list of the health sensor at once. The threshold and
 * ventilation tabs are property grids bound straight to objects of the sensor or the view. Either
 * of the first two setters may be called first, because each one rebuilds the grid with the
 * current values of both.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.prosoft.usercontrols.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace be.cyladex.prosoft.usercontrols
{
	/// <summary>
	/// Edits an air quality (health) sensor: which humidity, VOC, CO2 and particle sensors of the
	/// project feed it, the thresholds of each quantity and, when given, the options of the
	/// ventilation engine it drives. Sensors listed in ReadonlyEntries belong to the interface
	/// itself and cannot be ticked off. Every change goes straight into HealthSensor.
	/// </summary>
	public class HealthSensorControl : UserControl
	{
		/// <summary>
		/// Compared with GetSensType in GetListFor; particle sensors are recognised by IsFineDust
		/// instead of a code.
		/// </summary>
		private const int SENSTYPE_HUMIDITY = 2;
		private const int SENSTYPE_VOC = 0x6b;
		private const int SENSTYPE_CO2 = 40;

		private TTSensor _healthSensor;
		private VentilationEngineOptionsView _ventilationEngineOptionsView;
		private List<TTAdres> _readonlyEntries;

		private TabControl tabMain;
		private DataGridView dgrSensors;
		private PropertyGrid pgrHumidity;
		private PropertyGrid pgrVoc;
		private PropertyGrid pgrCo2;
		private PropertyGrid pgrParticles;
		private PropertyGrid pgrVentilation;
		private TabPage tabVentilation;

		public HealthSensorControl()
		{
			InitializeComponent();
		}

		public TTSensor HealthSensor
		{
			get { return _healthSensor; }
			set
			{
				_healthSensor = value;
				FillSensors();
				// A null sensor clears all four threshold grids.
				pgrHumidity.SelectedObject = value?.RhSensorThreshold;
				pgrVoc.SelectedObject = value?.VocSensorThreshold;
				pgrCo2.SelectedObject = value?.Co2SensorThreshold;
				pgrParticles.SelectedObject = value?.ParticleSensorThreshold;
			}
		}

		public List<TTAdres> ReadonlyEntries
		{
			get { return _readonlyEntries; }
			set
			{
				_readonlyEntries = value;
				FillSensors();
			}
		}

		/// <summary>
		/// Null hides the ventilation page.
		/// </summary>
		public VentilationEngineOptionsView VentilationEngineOptionsView
		{
			get { return _ventilationEngineOptionsView; }
			set
			{
				_ventilationEngineOptionsView = value;
				pgrVentilation.SelectedObject = value;
				// The Contains check stops the page being added twice when a non-null view is set
				// again; a page added back goes after all other tabs.
				if (value == null)
					tabMain.TabPages.Remove(tabVentilation);
				else if (!tabMain.TabPages.Contains(tabVentilation))
					tabMain.TabPages.Add(tabVentilation);
			}
		}

		/// <summary>
		/// One row per project sensor that can feed the health sensor, ticked when the matching
		/// list of the health sensor holds its address.
		/// </summary>
		private void FillSensors()
		{
			var rows = new BindingList<SensorItemView>();
			var table = ProsoftWorkspaceContext.Current?.DoipTableManager?.DoipTable;
			// With no health sensor or no open table, the grid is bound to an empty list.
			if (_healthSensor != null && table != null)
			{
				foreach (var sensor in table.Sensors.Values)
				{
					var list = GetListFor(sensor);
					// Sensors of any other kind get no list and no row, and the health sensor is
					// skipped so it cannot feed itself.
					if (list == null || sensor.Address.Equals(_healthSensor.Address))
						continue;

					var address = sensor.Address;
					// Only entries that have a device and whose source address equals this sensor
					// count. For example, a CO2 sensor at address A is ticked when CO2Sensors
					// holds a set with source A.
					bool isChecked = list.Any(x => x.HasDevice() && x.GetSourceAdres().Equals(address));
					bool isReadOnly = _readonlyEntries != null && _readonlyEntries.Any(x => x.Equals(address));
					// The callback captures this sensor's own list and address, so each row edits
					// only the list it belongs to.
					rows.Add(new SensorItemView(address, isChecked, table.GetDisplayString(sensor, false, true), isReadOnly,
						check => SetIncluded(list, address, check)));
				}
			}
			dgrSensors.DataSource = rows;
			// ReadOnly is set per grid row after binding, because it is a row setting and not part
			// of the bound view.
			foreach (DataGridViewRow row in dgrSensors.Rows)
			{
				row.ReadOnly = ((SensorItemView)row.DataBoundItem).IsReadOnly;
			}
		}

		private List<TTFncSet> GetListFor(TTSensor sensor)
		{
			if (sensor.GetSensType() == SENSTYPE_HUMIDITY)
				return _healthSensor.RhSensors;
			if (sensor.GetSensType() == SENSTYPE_VOC)
				return _healthSensor.VOCSensors;
			if (sensor.GetSensType() == SENSTYPE_CO2)
				return _healthSensor.CO2Sensors;
			if (sensor.IsFineDust())
				return _healthSensor.ParticleSensors;
			return null;
		}

		private static void SetIncluded(List<TTFncSet> list, TTAdres address, bool included)
		{
			// Every matching entry is removed first, so ticking twice never adds a duplicate and
			// unticking removes every copy.
			list.RemoveAll(x => x.HasDevice() && x.GetSourceAdres().Equals(address));
			if (included)
				list.Add(new TTFncSet(address));
		}

		private static PropertyGrid NewPropertyGrid()
		{
			return new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, HelpVisible = false, PropertySort = PropertySort.NoSort };
		}

		private static TabPage NewPage(string text, Control content)
		{
			var page = new TabPage(text);
			page.Controls.Add(content);
			return page;
		}

		private void InitializeComponent()
		{
			this.tabMain = new TabControl();
			this.dgrSensors = new DataGridView();
			this.pgrHumidity = NewPropertyGrid();
			this.pgrVoc = NewPropertyGrid();
			this.pgrCo2 = NewPropertyGrid();
			this.pgrParticles = NewPropertyGrid();
			this.pgrVentilation = NewPropertyGrid();
			((ISupportInitialize)(this.dgrSensors)).BeginInit();
			this.SuspendLayout();
			// 
			// dgrSensors
			// 
			this.dgrSensors.AllowUserToAddRows = false;
			this.dgrSensors.AllowUserToDeleteRows = false;
			this.dgrSensors.AutoGenerateColumns = false;
			this.dgrSensors.ColumnHeadersVisible = false;
			this.dgrSensors.Dock = DockStyle.Fill;
			this.dgrSensors.Name = "dgrSensors";
			this.dgrSensors.RowHeadersVisible = false;
			this.dgrSensors.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = nameof(SensorItemView.IsChecked), AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader });
			this.dgrSensors.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(SensorItemView.Name), ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
			// A tick is written to the view (and so into the health sensor) as soon as it is made.
			this.dgrSensors.CurrentCellDirtyStateChanged += (s, e) =>
			{
				if (dgrSensors.IsCurrentCellDirty)
					dgrSensors.CommitEdit(DataGridViewDataErrorContexts.Commit);
			};
			// 
			// tabMain
			// 
			this.tabVentilation = NewPage("Ventilation", this.pgrVentilation);
			this.tabMain.Dock = DockStyle.Fill;
			this.tabMain.Name = "tabMain";
			this.tabMain.TabPages.Add(NewPage("Sensors", this.dgrSensors));
			this.tabMain.TabPages.Add(NewPage("Humidity", this.pgrHumidity));
			this.tabMain.TabPages.Add(NewPage("VOC", this.pgrVoc));
			this.tabMain.TabPages.Add(NewPage("CO2", this.pgrCo2));
			this.tabMain.TabPages.Add(NewPage("Particles", this.pgrParticles));
			// 
			// HealthSensorControl
			// 
			this.Controls.Add(this.tabMain);
			this.MinimumSize = new System.Drawing.Size(400, 250);
			this.Name = "HealthSensorControl";
			((ISupportInitialize)(this.dgrSensors)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
