/*
 * Edits a colour temperature curve as an ordered series of time/Kelvin points and turns those
 * points into sinus curve segments. Assigning ConfigurationItemViewModels rebuilds one
 * CurveConfigurationItemControl per view model in a flow panel. The Kelvin range offered by each
 * control comes from the current workspace's tunable whites, read once when the control is
 * constructed. GetConfigurationItems reads the points back from the controls and joins each one to
 * the next to form a segment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtfile.doip;
using System.Drawing;
using System.Windows.Forms;
using be.cyladex.nbtfile.doip.CurveConfiguration;
using be.cyladex.nbtbase.WorkspaceContext;

namespace be.cyladex.nbtbase.usercontrols
{
    using System;
    using System.Windows.Forms;

    public class ConfigureCTCCurveControl : UserControl
	{
		private bool _enableConfigureColorTemperature;
		private IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private FlowLayoutPanel flowLayoutPanel1;
		private FlowLayoutPanel flowOkCancel;

		public List<CurveConfigurationItemViewModel> ConfigurationItemViewModels
		{
			get => _configurationItems;
			set
			{
				// The comparison is by reference, so reassigning the same list after changing it
				// in place does not rebuild the controls.
				if (_configurationItems == value)
				{
					return;
				}
				_configurationItems = value;
				OnConfigurationItemsChanged();
			}
		}

		private List<CurveConfigurationItemViewModel> _configurationItems = new List<CurveConfigurationItemViewModel>();

		public ConfigureCTCCurveControl()
		{
			InitializeComponent();
			SetMinimumAndMaxiumKelvin();
		}

		public List<SinusCurveConfigurationItem> GetConfigurationItems()
		{
			var configurationItems = new List<SinusCurveConfigurationItem>();
			foreach (CurveConfigurationItemControl item in flowLayoutPanel1.Controls.OfType<CurveConfigurationItemControl>())
			{
				configurationItems.Add(new SinusCurveConfigurationItem
				{
					StartKelvin = item.Kelvin,
					StartTime = (int)item.StartTime.TotalMinutes,
					IsStartKelvinCoupledToMaximumKelvin = item.IsCoupledToMaxiumKelvin,
					IsStartKelvinCoupledToMiniumKelvin = item.IsCoubledToMinimumKelvin
				});
			}
			// Points are sorted by time, so the order of the controls in the panel does not
			// matter. Each point then takes its stop values from the next one. For points at 0,
			// 360 and 1080 minutes this gives segments 0–360 and 360–1080.
			configurationItems = configurationItems.OrderBy(x => x.StartTime).ToList();
			for (var i = 0; i < configurationItems.Count; i++)
			{
				if (i + 1 >= configurationItems.Count)
				{
					break;
				}
				configurationItems[i].StopKelvin = configurationItems[i + 1].StartKelvin;
				configurationItems[i].StopTime = configurationItems[i + 1].StartTime;
				configurationItems[i].IsStopKelvinCoupledToMaximumKelvin = configurationItems[i + 1].IsStartKelvinCoupledToMaximumKelvin;
				configurationItems[i].IsStopKelvinCoupledToMiniumKelvin = configurationItems[i + 1].IsStartKelvinCoupledToMiniumKelvin;
			}
			if (configurationItems.Count > 0)
			{
				// The last point only marks where the previous segment stops, so it is removed.
				// With one point or no points, the result is empty.
				configurationItems.Remove(configurationItems.Last());
			}
			return configurationItems;
		}

		private void GenerateCurveSegmentControls()
		{
			var oldControls = flowLayoutPanel1.Controls.OfType<Control>().ToList();
			// Old controls are removed from the panel first and then disposed.
			flowLayoutPanel1.Controls.Clear();
			foreach (var oldControl in oldControls)
			{
				oldControl.Dispose();
			}
			var first = true;
			foreach (var item in ConfigurationItemViewModels)
			{
				var curveItem = new CurveConfigurationItemControl();
				curveItem.Kelvin = item.Kelvin;
				curveItem.StartTime = item.StartTime;
				curveItem.IsCoubledToMinimumKelvin = item.IsMinimumKelvin;
				curveItem.IsCoupledToMaxiumKelvin = item.IsMaxiumKelvin;
				// The labels mark the first point as "Start time" and the last as "Stop time".
				// With a single point, the label ends up as "Stop time".
				curveItem.Text = first ? "Start time" : "";
				curveItem.EnableConfigureColorTemperature = _enableConfigureColorTemperature;
				// Both bounds are assigned together, so checking the minimum alone is enough.
				// Without a range, the controls keep their own default bounds.
				if (_mimimumKelvin.HasValue)
				{
					curveItem.MinimumKelvin = _mimimumKelvin.Value;
					curveItem.MaxiumKelvin = _maximumKelvin.Value;
				}
				
				flowLayoutPanel1.Controls.Add(curveItem);
				first = false;
			}
			var lastItem = flowLayoutPanel1.Controls.OfType<CurveConfigurationItemControl>().LastOrDefault();
			if (lastItem != null)
			{
				lastItem.Text = "Stop time";
			}
		}

		private short? _mimimumKelvin;
		private short? _maximumKelvin;

		private void SetMinimumAndMaxiumKelvin()
		{
			if (ProsoftWorkspaceContext.Current != null && ProsoftWorkspaceContext.Current.DoipTableManager != null && ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TunableWhites.Values.Any())
			{
				// The range runs from the lowest warm-white Kelvin to the highest cold-white
				// Kelvin across all tunable whites. It stays null when there is no workspace, no
				// table manager or no tunable white.
				_mimimumKelvin = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TunableWhites.Values.Select(x => x.GetWarmWhiteKelvin()).Min();
				_maximumKelvin = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TunableWhites.Values.Select(x => x.GetColdWhiteKelvin()).Max();
			}
		}

		private void OnConfigurationItemsChanged()
		{
			GenerateCurveSegmentControls();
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfigureCTCCurveControl));
			tableLayoutPanel1 = new TableLayoutPanel();
			flowLayoutPanel1 = new FlowLayoutPanel();
			flowOkCancel = new FlowLayoutPanel();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
			tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 0, 1);
			tableLayoutPanel1.Controls.Add(flowOkCancel, 0, 2);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// flowLayoutPanel1
			// 
			resources.ApplyResources(flowLayoutPanel1, "flowLayoutPanel1");
			flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// flowOkCancel
			// 
			resources.ApplyResources(flowOkCancel, "flowOkCancel");
			flowOkCancel.Name = "flowOkCancel";
			// 
			// ConfigureCTCCurveControl
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tableLayoutPanel1);
			Name = "ConfigureCTCCurveControl";
			tableLayoutPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
