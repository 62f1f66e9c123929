/*
 * Shows every sensor of the table in a checklist, where a sensor starts checked if it already has
 * a chart, and on OK brings the table's charts in line with the checks. OKButton_Click makes two
 * passes over the same list. First it removes the chart of each unchecked sensor that has one,
 * then it creates and adds a chart for each checked sensor that lacks one. Sensors whose check
 * matches their current chart state are left alone, and cancelling changes nothing.
 */
namespace be.cyladex.nbtbase.forms {
    using be.cyladex.nbtbase.classes;
    using be.cyladex.nbtbase.usercontrols;
    using be.cyladex.nbtbase.WorkspaceContext;
    using be.cyladex.nbtfile.doip;
    using be.cyladex.nbtfile.doip.Extensions;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Form where the different charts are shown
    /// </summary>
    public partial class FormGrafieken : Form {

        private DoipTable mTable;
        private BindingList<DeviceSelectedDescription> mDescriptionList;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tabel">table where the devices are stored</param>
        public FormGrafieken(DoipTable tabel) {
            InitializeComponent();
            mTable = tabel;
            AcceptButton = okCancelPanel1.OKButton;
            CancelButton = okCancelPanel1.CancelButton;

            okCancelPanel1.OKButton.Click += OKButton_Click;

            mDescriptionList= new BindingList<DeviceSelectedDescription>();
            foreach (KeyValuePair<int, TTSensor> kvp in tabel.GetFunctionList<TTSensor>(constants.Functions.Sensor))
            {
                // The initial Selected flag mirrors whether the sensor already has a chart, so
                // each checkbox starts in the sensor's current state.
                if (kvp.Value.HasChart(tabel))
                {
                    mDescriptionList.Add(new DeviceSelectedDescription(kvp.Value, true));
                }
                else
                {
                    mDescriptionList.Add(new DeviceSelectedDescription(kvp.Value, false));
                }
            }

            devSelector.Init(mDescriptionList);
        }

        private void OKButton_Click(object sender, EventArgs e) {
            foreach(DeviceSelectedDescription description in mDescriptionList)
            {
                if (!description.Selected && ((TTSensor)description.getDevice()).HasChart(mTable))
                {
                    ProsoftWorkspaceContext.Current.DoipTableManager.RemoveChart(((TTSensor)description.getDevice()).GetChart(mTable).Address);
                }

            }

            foreach(DeviceSelectedDescription description in mDescriptionList)
            {
                if (description.Selected && !((TTSensor)description.getDevice()).HasChart(mTable))
                {
                    // The new chart is created for the sensor's central unit. It gets one TTFncSet
                    // built from the sensor's own Fnc, Load and Centrale before it is added.
                    TTChart chart = ProsoftWorkspaceContext.Current.DoipTableManager.CreateChart(description.getDevice().Address.CentralUnit);
                    TTSensor sensor = (TTSensor)description.getDevice();
                    chart.Sensors.Add(new classes.TTFncSet(sensor.Fnc, sensor.Load, sensor.Centrale, constants.Actions.Temp, 255, 0));
                    ProsoftWorkspaceContext.Current.DoipTableManager.AddChart(chart);
                }
            }


            this.Close();
        }
    }
}
