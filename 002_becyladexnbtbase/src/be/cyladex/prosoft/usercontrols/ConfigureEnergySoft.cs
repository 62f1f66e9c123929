/*
 * The page reads the project through CurrentTable each time it becomes visible and again after the
 * edit dialog closes. The grid is read-only and its columns bind by the property names of
 * EnergySensorDescription. FormEnergy gets the live table while the page shows a clone, so after
 * editing, LoadSettings rebuilds the grid from a fresh clone.
 */
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.energy;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace be.cyladex.prosoft.usercontrols
{
	/// <summary>
	/// The Energy-soft module page: shows the energy-balance settings of the open project (prices
	/// and which sensors produce or consume) and opens FormEnergy to edit them. It reloads each time
	/// the module is shown.
	/// </summary>
	public class ConfigureEnergySoft : UserControl
	{
		private IContainer components;
		private Label lblPrices;
		private DataGridView dgrSensors;
		private DataGridViewTextBoxColumn colName;
		private DataGridViewCheckBoxColumn colProducer;
		private DataGridViewCheckBoxColumn colConsumer;
		private FlowLayoutPanel flpButtons;
		private Button btnConfigure;

		public ConfigureEnergySoft()
		{
			InitializeComponent();
		}

		private static DoipTable CurrentTable
		{
			get
			{
				// Null when no workspace or no table manager is open; callers then disable the
				// page or do nothing.
				IProsoftDoipTableManager manager = ProsoftWorkspaceContext.Current == null ? null : ProsoftWorkspaceContext.Current.DoipTableManager;
				return manager == null ? null : manager.DoipTable;
			}
		}

		/// <summary>
		/// The rows come from a clone, because building them drops addresses without a sensor from
		/// the settings they are read from.
		/// </summary>
		private void LoadSettings()
		{
			DoipTable table = CurrentTable;
			// The button state also serves as the "anything to show" flag: with no table or no
			// energy settings, the grid and label are emptied.
			this.btnConfigure.Enabled = table != null && table.EnergyManagement != null;
			if (!this.btnConfigure.Enabled)
			{
				this.dgrSensors.DataSource = null;
				this.lblPrices.Text = string.Empty;
				return;
			}

			EnergyManagement settings = (EnergyManagement)table.EnergyManagement.Clone();
			this.dgrSensors.DataSource = settings.GetProducerConsumerList(table.GetFunctionList<TTSensor>(be.cyladex.nbtbase.constants.Functions.Sensor).CreateGenericTTDeviceList());
			// Example: production 0.25, consumption 0.3, currency "EUR" with CurrencyFirst false
			// gives "0.25 EUR / 0.30 EUR".
			this.lblPrices.Text = string.Format("{0} / {1}", FormatPrice(settings, settings.ProductionPrice), FormatPrice(settings, settings.ConsumptionPrice));
		}

		private static string FormatPrice(EnergyManagement settings, double price)
		{
			// The "0.00" format always shows two decimals, rounded, with the current culture's
			// decimal separator.
			return settings.CurrencyFirst ? settings.Currency + " " + price.ToString("0.00") : price.ToString("0.00") + " " + settings.Currency;
		}

		private void ConfigureEnergySoft_VisibleChanged(object sender, EventArgs e)
		{
			// Hiding the page clears nothing; the old rows stay until it is shown again.
			if (this.Visible)
			{
				LoadSettings();
			}
		}

		private void btnConfigure_Click(object sender, EventArgs e)
		{
			DoipTable table = CurrentTable;
			if (table == null)
			{
				return;
			}
			using (FormEnergy form = new FormEnergy(table))
			{
				// The dialog result is not checked: the page reloads either way and shows whatever
				// the table now holds.
				form.ShowDialog(this);
			}
			LoadSettings();
		}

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
			this.lblPrices = new System.Windows.Forms.Label();
			this.dgrSensors = new System.Windows.Forms.DataGridView();
			this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colProducer = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colConsumer = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.btnConfigure = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgrSensors)).BeginInit();
			this.flpButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblPrices
			// 
			this.lblPrices.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPrices.Height = 24;
			this.lblPrices.Name = "lblPrices";
			this.lblPrices.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// colName
			// 
			this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colName.DataPropertyName = EnergySensorDescription.NAME_PROPERTY;
			this.colName.HeaderText = "Sensor";
			// 
			// colProducer
			// 
			this.colProducer.DataPropertyName = EnergySensorDescription.IS_PRODUCER_PROPERTY;
			this.colProducer.HeaderText = "Production";
			// 
			// colConsumer
			// 
			this.colConsumer.DataPropertyName = EnergySensorDescription.IS_CONSUMER_PROPERTY;
			this.colConsumer.HeaderText = "Consumption";
			// 
			// dgrSensors
			// 
			this.dgrSensors.AllowUserToAddRows = false;
			this.dgrSensors.AllowUserToDeleteRows = false;
			this.dgrSensors.AutoGenerateColumns = false;
			this.dgrSensors.BackgroundColor = System.Drawing.Color.White;
			this.dgrSensors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colName, this.colProducer, this.colConsumer });
			this.dgrSensors.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgrSensors.Name = "dgrSensors";
			this.dgrSensors.ReadOnly = true;
			this.dgrSensors.RowHeadersVisible = false;
			// 
			// btnConfigure
			// 
			this.btnConfigure.AutoSize = true;
			this.btnConfigure.Name = "btnConfigure";
			this.btnConfigure.Text = "Energy balance...";
			this.btnConfigure.UseVisualStyleBackColor = true;
			this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
			// 
			// flpButtons
			// 
			this.flpButtons.AutoSize = true;
			this.flpButtons.Controls.Add(this.btnConfigure);
			this.flpButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.flpButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flpButtons.Name = "flpButtons";
			// 
			// ConfigureEnergySoft
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dgrSensors);
			this.Controls.Add(this.lblPrices);
			this.Controls.Add(this.flpButtons);
			this.Name = "ConfigureEnergySoft";
			this.Size = new System.Drawing.Size(600, 400);
			this.VisibleChanged += new System.EventHandler(this.ConfigureEnergySoft_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.dgrSensors)).EndInit();
			this.flpButtons.ResumeLayout(false);
			this.flpButtons.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
