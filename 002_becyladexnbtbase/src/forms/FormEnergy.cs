/*
 * Lets the user edit a table's energy settings on a copy, and writes that copy back to the table
 * only when OK is pressed. The constructor clones the table's EnergyManagement and builds a
 * producer/consumer sensor list from the table's sensors. It hands that list to both sensor
 * selectors and binds the currency, price, display-order and maximum controls to the clone. Focus
 * changes on the two maximum fields swap the preview picture. Only OKButton_Click assigns the
 * clone back, so closing the form any other way leaves the table's settings untouched.
 */
namespace be.cyladex.nbtbase.forms {
using be.cyladex.nbtbase.energy;
    using be.cyladex.nbtbase.WorkspaceContext;
    using be.cyladex.nbtbase.usercontrols;
    using be.cyladex.nbtfile.doip;
    using be.cyladex.nbtfile.doip.Extensions;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Resources;
    using be.cyladex.resources.Resources;
    using System.Drawing;

    /// <summary>
    /// Form where the energy Configuration is stored
    /// </summary>
    public partial class FormEnergy : Form
    {
        private EnergyManagement mEnergyManagement;
        private BindingList<EnergySensorDescription> mSensorList;

        private DoipTable mTable;

        // Image
        private ResourceManager RsmPic;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tabel">table where the devices are stored</param>
        public FormEnergy(DoipTable tabel)
        {
            InitializeComponent();

            RsmPic = new ResourceManager($"be.cyladex.resources.Resources.Pictures", typeof(ProsoftNames).Assembly);
            picPreview.Image = (Image)RsmPic.GetObject("Energy-Balance_NoSelection");

            AcceptButton = okCancelPanel1.OKButton;
            CancelButton = okCancelPanel1.CancelButton;
            okCancelPanel1.OKButton.Click += OKButton_Click;

            mTable = tabel;

            // Working on a clone keeps edits made through the bindings below away from the table
            // until OKButton_Click assigns it.
            mEnergyManagement = (EnergyManagement)tabel.EnergyManagement.Clone();

            // Both selectors get this same list instance, and OKButton_Click stores it back into
            // the clone.
            mSensorList = mEnergyManagement.GetProducerConsumerList(tabel.GetFunctionList<TTSensor>(constants.Functions.Sensor).CreateGenericTTDeviceList());

            // we need the null values (all sensors) for the production list (netto production)
            selConsumption.Init(mSensorList, false);
            selProduction.Init(mSensorList);

            // Initialize data bindings
            txbCurrency.DataBindings.Add("Text", mEnergyManagement, "Currency");

            nudProduction.DataBindings.Add("Value", mEnergyManagement, "ProductionPrice");
            nudConsumption.DataBindings.Add("Value", mEnergyManagement, "ConsumptionPrice");

            rdbCurrencyFirst.DataBindings.Add("Checked", mEnergyManagement, "CurrencyFirst");
            // The two radio buttons bind to separate properties, CurrencyFirst and ValueFirst,
            // rather than to one shared flag.
            rdbValueFirst.DataBindings.Add("Checked", mEnergyManagement, "ValueFirst");

            nudMaxConsumption.DataBindings.Add("Value", mEnergyManagement, "MaxConsumption");
            nudMaxProduction.DataBindings.Add("Value", mEnergyManagement, "MaxProduction");

            // picturebox
            nudMaxProduction.GotFocus += nudMaxProduction_GotFocus;
            // Both maximum fields share this handler, which restores the no-selection picture.
            nudMaxProduction.LostFocus += nudMax_LostFocus;
            nudMaxConsumption.GotFocus += nudMaxConsumption_GotFocus;
            nudMaxConsumption.LostFocus += nudMax_LostFocus;
        }

        private void nudMax_LostFocus(object sender, EventArgs e)
        {
            picPreview.Image = (Image)RsmPic.GetObject("Energy-Balance_NoSelection");
        }

        private void nudMaxConsumption_GotFocus(object sender, EventArgs e)
        {
            picPreview.Image = (Image)RsmPic.GetObject("Energy-Balance_Consumption");
        }

        private void nudMaxProduction_GotFocus(object sender, EventArgs e)
        {
            picPreview.Image = (Image)RsmPic.GetObject("Energy-Balance_Production");
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // Moving focus to the OK button makes the control being edited lose focus. A value
            // still being typed there is then validated and pushed through its binding into the
            // clone before the clone is saved.
            okCancelPanel1.OKButton.Focus();
            mEnergyManagement.SetProducerConsumerList(mSensorList);
            mTable.EnergyManagement = mEnergyManagement;

            Close();
        }
    }
}
