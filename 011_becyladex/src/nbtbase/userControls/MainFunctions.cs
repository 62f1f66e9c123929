using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// Function codes (TTFncSet.mFnc) by which the function selector fills its level list. The
    /// no-function, timed, mood, fan, scenario, blind, colour and motor-group codes are those of
    /// Functions; no file gives the others, so they take the numbers 150 and up, one each.
    /// </summary>
    public static class MainFunctions
    {
        public const byte NoFunction = (byte)Functions.NO;
        public const byte TempoFunc = (byte)Functions.TIMED;
        public const byte Mood = (byte)Functions.LMD;
        public const byte FanFnc = (byte)Functions.FAN;
        public const byte Scenario = 43;
        public const byte Blind = (byte)Functions.BLIND;
        public const byte Window = 150;
        public const byte Zone = 151;
        public const byte Customizable_Moteur = 152;
        public const byte Perso_Blind = 153;
        public const byte ScenarioFunc = 154;
        public const byte Heater = 155;
        public const byte HeaterUnrestricted = 156;
        public const byte Valve = 157;
        public const byte SimpleLink = 158;
        public const byte ChangeNotify = 159;
        public const byte Volet_Analogique = 160;
        public const byte AdjustableNFO_Motor = 161;
        public const byte OrderBox = 162;
        public const byte BlindActuator = 163;
        public const byte BlindActuatorCtrl = 164;
        public const byte SingleBlindActuator = 165;
        public const byte SimpleLinkPulse = 166;
        public const byte log = 167;
        public const byte HeatingLogic = 168;
        public const byte ProfileSwitchButtonWithRGB = 169;
        public const byte ScenarioFuncChannel = 170;
        public const byte FadeZone = 171;
        public const byte Colorloop = 172;
        public const byte ColorloopRandom = 173;
        public const byte SimpleRGB = 174;
        public const byte ColorRGB = 175;
        public const byte ProfileSwitchButton = 176;
        public const byte ColorHSV = 177;
        public const byte ProfileSwitchMultiChoiceButton = 178;
        public const byte colorxyChip = 179;
        public const byte FadeColorTempWarmCold = 180;
        public const byte Dali_custom_fade_colortemp = 181;
        public const byte AdjustableMoteurSensor = (byte)Functions.MOTORGROUP; // its level branch fetches a TTMotorGroup (address 40)
        public const byte PushButton = 183;
        public const byte SensorPushButton = 184;
        public const byte ColoringLink = (byte)Functions.RGB;
        public const byte ColorTemperatureFunc = (byte)Functions.TW;
        public const byte TemperatureColoring = 187;
    }
}
