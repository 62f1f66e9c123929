/*
 * Lets the user pick whether a light sensor on an input interface is the internal one or another,
 * and confirms with OK. The constructor looks for an existing sensor of the requested type. If the
 * internal option is chosen and none was found, OK creates one, adds it to the interface's sensors
 * under the given index and exposes it through AurusLightSensor. Callers read the choice with
 * GetResult.
 */
using be.cyladex.nbtfile.doip;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormAURUS_2_Sens : Form
    {
        private InputInterface _aurus2SensInterface;
        private int _sensorIndex;
        private int _sensorType;
        private TTDeviceList<int,TTSensor> _sensorsListWorkingSet;

        public enum SENSOR_SELECTION
        {
            INTERNAL,
            OTHER
        }

        public TTSensor AurusLightSensor { get; private set; }

        public FormAURUS_2_Sens()
        {
            InitializeComponent();
            AcceptButton = okCancelPanel1.OKButton;
            okCancelPanel1.OKButton.Click += OKButton_Click;
        }

        public FormAURUS_2_Sens(InputInterface aurus2Sens, int lightSensorIndex, int lightSensorType):this()
        {     
            _aurus2SensInterface = aurus2Sens;
            _sensorIndex = lightSensorIndex;
            _sensorType = lightSensorType;
            // Takes the first sensor whose type matches; stays null when none does, which is what
            // lets OK create one.
            AurusLightSensor = _aurus2SensInterface.Sensors.Where(x => x.Value.GetSensType() ==lightSensorType).Select(x => x.Value).FirstOrDefault();
        }

        private void CreateInternalLightSensor()
        {
            // Sensor number is the interface's first sensor number plus the index, e.g. start 8
            // and index 1 give 9, used in both the name and the id.
            int sensorNumber = _aurus2SensInterface.SensStart + _sensorIndex;
            TTSensor newLightSensor = new TTSensor(nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService
                .GetResourceManager("be.cyladex.resources.Resources.InputDefForm")
                .GetString("Sensor") + " " + sensorNumber.ToString(), _aurus2SensInterface.BusAddress.CentralUnit, (short)sensorNumber);
            newLightSensor.SetType(_sensorType);
            newLightSensor.SensMinTemp = newLightSensor.GetSensPresetMin(Presets.DAY, 1);
            newLightSensor.SensMaxTemp = newLightSensor.GetSensPresetMax(Presets.DAY, 1);

            _aurus2SensInterface.Sensors.Add(_sensorIndex, newLightSensor);
            AurusLightSensor = newLightSensor;
        }

        public SENSOR_SELECTION GetResult()
        {
            if (rdbInternalSensor.Checked)
            {
                return SENSOR_SELECTION.INTERNAL;
            }

            return SENSOR_SELECTION.OTHER;
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;

            // Only the internal choice with no matching sensor creates one; OTHER leaves the
            // interface's sensors unchanged.
            if (rdbInternalSensor.Checked && AurusLightSensor == null)
            {
                CreateInternalLightSensor();
            }

            Close();        
        }
    }
}
