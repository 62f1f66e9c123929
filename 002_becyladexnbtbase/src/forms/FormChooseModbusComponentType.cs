using System;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.WorkspaceContext;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Lets the user pick which kind of component to add to a Modbus interface: a smart meter
    /// (sensor), a solar panel or a smart battery. FunctionResult holds the choice once OK closes
    /// the dialog; callers that skip the dialog set it themselves.
    /// </summary>
    public partial class FormChooseModbusComponentType : Form
    {
        public Functions FunctionResult { get; set; }

        public FormChooseModbusComponentType()
        {
            InitializeComponent();
            var rsmInt = ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.InputDefForm");
            rdbSmartMeter.Text = rsmInt.GetString("SmartMeter");
            rdbSolarPanel.Text = rsmInt.GetString("SolarPanel");
            rdbSmartBattery.Text = rsmInt.GetString("SmartBattery");
            rdbSmartMeter.Tag = Functions.Sensor;
            rdbSolarPanel.Tag = Functions.SolarPanel;
            rdbSmartBattery.Tag = Functions.SmartBattery;
            rdbSmartMeter.Checked = true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            foreach (RadioButton radioButton in pnlChoices.Controls)
            {
                if (radioButton.Checked)
                    FunctionResult = (Functions)radioButton.Tag;
            }
        }
    }
}
