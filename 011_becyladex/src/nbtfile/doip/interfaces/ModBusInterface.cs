/*
 * An IP interface with no inputs whose ModBusInterfaceType chooses, through PossibleComponents
 * attributes, which functions it can carry, such as charging points, solar panels, smart batteries
 * and ventilation. It keeps brand and serial type strings, a slave id, and per-index collections
 * of charging-point connectors, solar panels and smart batteries. CreateVentilationEngine adds
 * engines numbered from VentilationStart, and for DUCO devices it reads BrandType and SerialType,
 * so those and the start offsets should be set before engines are created.
 */
using System;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.Attributes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.buttons;
using System.Resources;
using be.cyladex.nbtbase.doip.interfaces;

namespace be.cyladex.nbtfile.doip.interfaces {
	public class ModBusInterface : InputInterface {
		/// <summary>
		/// Never reports fewer than 11: 3 engines give 11, while 12 give 12.
		/// </summary>
		public override int VentilationCount { get { return mVentilation.Count > 11 ? mVentilation.Count : 11; } }
		private string _brandType;
		private string _serialType;

		public enum ModBusInterfaceType {
			[PossibleComponents(Functions.ChargingPointSensor)]
			CHARGING_POINT = 0,
			[PossibleComponents(Functions.SolarPanel,Functions.SmartBattery)]
			INVERTER = 1,
			[PossibleComponents(Functions.SolarPanel, Functions.SmartBattery,Functions.BatteryStack)]
			INVERTER_BATTERY = 2,
			[PossibleComponents(Functions.Ventilation)]
			VENTILATION = 3,
			NONE = 999,
			// Other names callers use for the gateway types above; each carries the same components.
			[PossibleComponents(Functions.ChargingPointSensor)]
			CP = CHARGING_POINT,
			[PossibleComponents(Functions.ChargingPointSensor)]
			ChargingPoint = CHARGING_POINT,
			[PossibleComponents(Functions.ChargingPointSensor)]
			EvChargePoint = CHARGING_POINT,
			[PossibleComponents(Functions.ChargingPointSensor)]
			ModBusChargingPoint = CHARGING_POINT,
			[PossibleComponents(Functions.ChargingPointSensor)]
			TTCP = CHARGING_POINT,
			[PossibleComponents(Functions.SolarPanel,Functions.SmartBattery)]
			Inverter = INVERTER,
			[PossibleComponents(Functions.SolarPanel,Functions.SmartBattery)]
			TTSolarInverter = INVERTER,
			[PossibleComponents(Functions.SolarPanel,Functions.SmartBattery)]
			SolarPanelInverter = INVERTER,
			[PossibleComponents(Functions.Ventilation)]
			Ventilation = VENTILATION,
			[PossibleComponents(Functions.Ventilation)]
			VENTILATIONSYSTEM = VENTILATION,
			// Gateway types that only callers name; numbered on from the values above.
			AggIO = 4,
			CombinedPower = 5,
			ControlPanel = CHARGING_POINT, // the config writer's "mu" line of charging-point connectors, which the reader's "mu" reads back
			Ecarimpact = 7,
			EXPOpen = 8,
			Galaxy = 9,
			InverterModbusRtu = 10,
			InverterSma = 11,
			SMA_Inverter = InverterSma,
			Sungrow_Inverter = 12,
			ModBusSlave = 13,
			Slave = ModBusSlave,
			ModBusSolarPanel = 14,
			SolarPanel = ModBusSolarPanel,
			PVPanel = ModBusSolarPanel,
			ChargingPointModBusSolarPanel = 15,
			PV_MAIN_INVERTER = 16,
			PV_SUB_INVERTER = 17,
			SSH = 18,
			TTSolarStringControlled = 19,
			TwoDeltaX_I = 20,
			VentilationBox = 21,
			VentilationBZX = 22
		}

		/// <summary>
		/// The kind is always ModBus_Interface; the gateway variant is held separately in
		/// TypeOfModbusInterface.
		/// </summary>
		public ModBusInterface(bool fillDefaults, BusAdres ba, InputStartOffsets offsets = null)
			: base((int)Functions.ModBus_Interface, ba, fillDefaults, offsets) {
		}

		public int SlaveId { get; set; }

		public override bool IsIPInterface() {
			return true;
		}


		protected override void InitializeCounts() {
			InpCount = 0;
		}
		public override object Clone() {
			// The base clone does not carry these ModBus fields, so brand, serial type, gateway
			// type and slave id are copied here.
			var mod = (ModBusInterface)base.Clone();
			mod.BrandType			= this._brandType;
			mod.SerialType			= this._serialType;
			mod.TypeOfModbusInterface = this.TypeOfModbusInterface;
			mod.SlaveId				= this.SlaveId;
			return mod;
		}

		public TTVentilation CreateVentilationEngine()
        {
			int counter = 0;
			// Finds the lowest free key from 0 upward; keys {0, 1, 3} give counter 2.
			while (mVentilation.ContainsKey(counter))
			{
				counter++;
			}

			// Name and address both use VentilationStart + counter; for example, start 40 and
			// counter 2 give "VENT 42" at address 42.
			TTVentilation vent = new TTVentilation("VENT " + (VentilationStart + counter).ToString(),0,0,BusAddress.CentralUnit,33,(short)(VentilationStart+counter));
			if (this.BrandType == "DUCO")
            {
				// The "(D)" test ignores case; the first DUCO engine gets "01" for such serial
				// types and "02" otherwise.
				if (this.SerialType.ToUpper().Contains("(D)") && mVentilation.Count() == 0)
                {
					vent.ExternalId = "01";
				}
				else if (mVentilation.Count() == 0)
                {
					vent.ExternalId = "02";
				}
				else
				{
					// Later DUCO engines take the highest existing ExternalId plus one, as two
					// digits: "02" and "03" give "04". Every stored ExternalId must parse as an
					// integer, or int.Parse throws.
					vent.ExternalId = (mVentilation.Select(x => x.Value.ExternalId).Select(x => int.Parse(x)).OrderByDescending(x => x).First() + 1).ToString("00");
				}
			}
			mVentilation.Add(counter, vent);
			return vent;
		}
		
		protected override void SetStartOffsets_Internal(InputStartOffsets offsets) {
			// InpStart is fixed at -1 rather than read from the offsets, matching InpCount 0 from
			// InitializeCounts.
			InpStart = -1;
			SensStart = offsets.SensorStart;
			VentilationStart = offsets.VentilationStart;
		}
		public void SetCPConnectorName(int index, string cpConnectorName) {
			// A rename happens only when index lies in [0, Count) and the collection exists;
			// otherwise the call does nothing.
			if (index >= 0 && mCPConnectors != null && index < mCPConnectors.Count) {
				mCPConnectors[index].Name = cpConnectorName;
			}
		}
		public void SetCPConnector(int index, TTCPConnector cpConnector) {
			if (index >= 0) {
				// A negative index is ignored without any error.
				mCPConnectors.Add(index, cpConnector);
			}
		}
		public TTCPConnector getCPConnector(int index) {
			// Returns null when the collection is missing or index is at least Count; there is no
			// lower-bound check here.
			if (mCPConnectors != null && index < mCPConnectors.Count) {
				return mCPConnectors[index];
			}
			return null;
		}

		public void SetSolarPanelName(int index, string solarPanelName) {
			if (index >= 0 && mSolarPanels != null && index < mSolarPanels.Count) {
				mSolarPanels[index].Name = solarPanelName;
			}
		}
		public void SetSolarPanel(int index, TTSolarPanelDevice solarPanel) {
			if (index >= 0) {
				mSolarPanels.Add(index, solarPanel);
			}
		}
		public TTSolarPanelDevice GetSolarPanel(int index) {
			if (mSolarPanels != null && index < mSolarPanels.Count) {
				return mSolarPanels[index];
			}
			return null;
		}

		public void SetSmartBatteryName(int index, string smartBatteryName)
		{
			if (index >= 0 && mSmartBatteries != null && index < mSmartBatteries.Count)
			{
				mSmartBatteries[index].Name = smartBatteryName;
			}
		}
		public void SetSmartBattery(int index, TTSmartBatteryDevice solarPanel)
		{
			if (index >= 0)
			{
				mSmartBatteries.Add(index, solarPanel);
			}
		}
		public TTSmartBatteryDevice GetSmartBattery(int index)
		{
			if (mSmartBatteries != null && index < mSmartBatteries.Count)
			{
				return mSmartBatteries[index];
			}
			return null;
		}


		/// <summary>
		/// A fixed figure of 10 sensors for each charging-point connector.
		/// </summary>
		public int NrOfSensorsPerCPConnector { get { return 10; } }
		public ModBusInterfaceType TypeOfModbusInterface { get; set; }



		public string BrandType { get { return _brandType; } set { _brandType = value; } }
		public string SerialType { get { return _serialType; } set { _serialType = value; } }
		/// <summary>
		/// A missing collection counts as zero.
		/// </summary>
		public int NrOfCPConnectors { get { return mCPConnectors == null ? 0 : mCPConnectors.Count; } }
		public int NrOfSolarPanels { get { return mSolarPanels == null ? 0 : mSolarPanels.Count; } }
        public int NrOfSmartBatteries { get { return mSmartBatteries == null ? 0 : mSmartBatteries.Count; } }

        public override int GetTDS() {
			return 15301;
		}

		public Functions[] GetPossibleComponents() {
			// Resolves the enum value to its field name, then reads that field's
			// PossibleComponents attribute.
			var name = Enum.GetName(TypeOfModbusInterface.GetType(), TypeOfModbusInterface);
			var field = TypeOfModbusInterface.GetType().GetField(name);
			if (field != null) {
				var attribute =	(PossibleComponentsAttribute[]) field.GetCustomAttributes(typeof(PossibleComponentsAttribute), false);
				if (attribute.Length > 0) {
					return attribute[0].Functions;
				}
			}
			// Values with no PossibleComponents attribute, such as NONE or AggIO, yield an empty
			// array.
			return new Functions[0];
		}
	}
}
