using be.cyladex.nbtbase.Attributes;

namespace be.cyladex.dalitable.prototcol
{
    //--- Device Types Definitions ---
    public enum DaliDeviceTypeDefinition
    {
        /// <summary>Fluorescent</summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.DaliResource", "DaliDeviceTypeDefinition_LampType_0")]
        Fluorescent = 0
        /// <summary>Emergency_lighting</summary>
        ,[ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.DaliResource", "DaliDeviceTypeDefinition_LampType_1")]
        Emergency_lighting = 1
        /// <summary>Discharge_lamp</summary>
        ,[ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.DaliResource", "DaliDeviceTypeDefinition_LampType_2")]
        Discharge_lamp = 2
        /// <summary>Low_voltage_halogen_lamp</summary>
        ,[ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.DaliResource", "DaliDeviceTypeDefinition_LampType_3")]
        Low_voltage_halogen_lamp = 3
        /// <summary>Supply_Voltage_controller_for_incandescent_lamp</summary>
        ,[ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.DaliResource", "DaliDeviceTypeDefinition_LampType_4")]
        Supply_Voltage_controller_for_incandescent_lamp = 4
        /// <summary>Conversion_from_digital_into_DC_volatge</summary>
        ,[ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.DaliResource", "DaliDeviceTypeDefinition_LampType_5")]
        Conversion_from_digital_into_DC_volatge = 5
        /// <summary>LED_module</summary>
        ,[ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.DaliResource", "DaliDeviceTypeDefinition_LampType_6")]
        LED_module = 6
        /// <summary>Switching_function</summary>
        ,[ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.DaliResource", "DaliDeviceTypeDefinition_LampType_7")]
        Switching_function = 7
        /// <summary>Colour_control</summary>
        ,[ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.DaliResource", "DaliDeviceTypeDefinition_LampType_8")]
        Colour_control = 8
        /// <summary>Sequencer</summary>
        ,[ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.DaliResource", "DaliDeviceTypeDefinition_LampType_9")]
        Sequencer = 9
        /// <summary>Optical_control</summary>
        ,[ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.DaliResource", "DaliDeviceTypeDefinition_LampType_10")]
        Optical_control = 10
        /// <summary>Multiple</summary>
        ,[ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.DaliResource", "DaliDeviceTypeDefinition_LampType_255")]
        Multiple = 255
        /// <summary>Unkown</summary>
        ,[ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.DaliResource", "DaliDeviceTypeDefinition_LampType_999")]
        Unkown = 999      
    }
}
