using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.constants;
using System.Collections.Generic;
using System.Resources;

namespace be.cyladex.nbtbase.classes {
    /// <summary>
    /// Represents a 0let NBT output type for a roller blinds, where enum keys represent constant
    /// index values in iodef.hex that need to be entered in the output definition. The
    /// OutputDefForm and associated text files make reference to whatever texts or arrows are linked
    /// to these motor types.
    /// </summary>
    public class MotorType : CmbObject {

        /// <summary>
        /// Default motor type. Must be the first in the list of Motor Types
        /// </summary>
        public enum MotorTypes {
            /// <summary>
            /// Enum values start at 1 and are stored as Index, so inserting or reordering members
            /// shifts the numbers written to the controller.
            /// </summary>
            [DefaultIcon(DefaultIcon.ICON_ROLLERSHUTTER)]
            ROLLER_BLINDS = 1,
            [DefaultIcon(DefaultIcon.ICON_AMERICAN_STORES)]
            AMERICAN_STORES,
            [DefaultIcon(DefaultIcon.ICON_CURTAINS_LEFT)]
            CURTAINS_LEFT,
            [DefaultIcon(DefaultIcon.ICON_CURTAINS_RIGHT)]
            CURTAINS_RIGHT,
            [DefaultIcon(DefaultIcon.ICON_CURTAINS_DOUBLE)]
            DOUBLE_CURTAINS,
            [DefaultIcon(DefaultIcon.ICON_BLINDS)]
            SLATTED_BLINDS_HORIZONTAL,
            [DefaultIcon(DefaultIcon.ICON_BLINDS_VERTICAL_LEFT)]
            SLATTED_BLINDS_VERTICAL_LEFT,
            [DefaultIcon(DefaultIcon.ICON_BLINDS_VERTICAL_RIGHT)]
            SLATTED_BLINDS_VERTICAL_RIGHT,
            [DefaultIcon(DefaultIcon.ICON_BLINDS_VERTICAL_BOTH)]
            SLATTED_BLINDS_VERTICAL_DOUBLE,
            [DefaultIcon(DefaultIcon.ICON_ROLLERSHUTTER)]
            ROLLER_SHUTTER ,
            [DefaultIcon(DefaultIcon.ICON_ROLLERSHUTTER_DOUBLE)]
            DOUBLE_SHUTTERS,
            [DefaultIcon(DefaultIcon.ICON_GARAGE_DOOR)]
            GARAGE_DOOR,
            [DefaultIcon(DefaultIcon.ICON_GATE_LEFT)]
            SLIDING_GATE_LEFT,
            [DefaultIcon(DefaultIcon.ICON_GATE_RIGHT)]
            SLIDING_GATE_RIGHT,
            [DefaultIcon(DefaultIcon.ICON_GATE_DOUBLE)]
            DOUBLE_GATE,
            [DefaultIcon(DefaultIcon.ICON_GATE)]
            SINGLE_GATE,
            [DefaultIcon(DefaultIcon.ICON_AWNING)]
            AWNING,
            [DefaultIcon(DefaultIcon.ICON_VERTICAL_SLATS_HORIZONTAL_ARROW)]
            FIXED_SLATS_HORIZONTAL,
            [DefaultIcon(DefaultIcon.ICON_VERTICAL_SLATS_VERTICAL_ARROW)]
            FIXED_SLATS_VERTICAL,
            [DefaultIcon(DefaultIcon.ICON_WINDOW_HORIZONTAL)]
            ROOF_WINDOW,
            // Types only the voice table names; numbered on after ROOF_WINDOW.
            ELV_BLIND,
            WOOGA_BLIND,
            BACK_CURTAIN_LEFT,
            BACK_CURTAIN_RIGHT,
            BACK_CURTAIN_BOTH,
            ELV_SHUTTER,
            WOOGA_SHUTTER_LEFT,
            WOOGA_SHUTTER_RIGHT,
            WOOGA_SHUTTER_BOTH,
            SHUTTER_ROTATING,
            SHUTTER_MONO,
            GATE_ONE_MOTOR_LEFT,
            GATE_ONE_MOTOR_RIGHT,
            GATE_ONE_MOTOR_BOTH,
            GATE_DOUBLE_MOTOR_BOTH_CLOSE,
            ZIP_SCREEN,
            BIJSTER_BLIND,
            BIJSTER_SHUTTER,
            VELUX_WINDOW
        }

        /// <summary>
        /// Index is assumed to hold a MotorTypes value; any other int casts without error to an
        /// undefined member.
        /// </summary>
        public MotorTypes TypeOfMotor => (MotorTypes)Index;
        public string Description { get; set; }
        public Arrows ArrowTowardsZero { get; set; }
        public string ZeroText { get; set; }
        public string HundredText { get; set; }
        public bool HasSlats { get; private set; }

        /// <summary>
        /// Copy to a new Motor Type with the same data given a Key.
        /// </summary>
        public MotorType(MotorTypes key, string zeroText, string hundredText, Arrows toZero) : base((int)key, "") {
            //Get the right data based on resource Key
            MotorType baseMotorType = GetBaseMotorType(key);
            // Name, HasSlats and Description come from the resource-based type, while the texts
            // and arrow come from the caller.
            Name = baseMotorType.Name;
            HasSlats = baseMotorType.HasSlats;
            Description = baseMotorType.Description;
            ZeroText = zeroText;
            HundredText = hundredText;
            ArrowTowardsZero = toZero;
        }

        /// <summary>
        /// Create a new Motor type from scratch
        /// </summary>
        public MotorType(MotorTypes key, string name, string description, string zeroText, string hundredText, Arrows toZero, bool hasSlats = false) : base((int)key, name) {
            Description = description;
            ZeroText = zeroText;
            HundredText = hundredText;
            ArrowTowardsZero = toZero;
            HasSlats = hasSlats;
        }

        public override object Clone() {
            return new MotorType((MotorTypes)Index, Name, Description, ZeroText, HundredText, ArrowTowardsZero, HasSlats);
        }

        private MotorType GetBaseMotorType(MotorTypes key) {
            // Searches the full list including slatted types, so every key resolves to its own
            // entry.
            foreach (MotorType motorType in GetMotorTypes(true)) {
                if (motorType.Index == (int)key) {
                    return motorType;
                }
            }
            // An unknown key falls back to ROLLER_BLINDS rather than failing.
            return GetDefaultMotorType();
        }

        /// <summary>
        /// Get a collection of motor Types read from resources.
        /// </summary>
        public static List<MotorType> GetMotorTypes(bool includeSlattedTypes) {
            List<MotorType> types = new List<MotorType>();

            // The default type is added first; the enum's own comment requires it to lead the
            // list.
            types.Add(GetDefaultMotorType());
            types.Add(GetMotorDescription(MotorTypes.AMERICAN_STORES, "AMERICAN_STORES", "AMERICAN_STORES_DESC", "UP", "DOWN", Arrows.UPDOWN_UP));
            types.Add(GetMotorDescription(MotorTypes.CURTAINS_LEFT, "CURTAINS_LEFT", "CURTAINS_LEFT_DESC", "OPEN", "CLOSED", Arrows.LEFTRIGHT_LEFT));
            types.Add(GetMotorDescription(MotorTypes.CURTAINS_RIGHT, "CURTAINS_RIGHT", "CURTAINS_RIGHT_DESC", "OPEN", "CLOSED", Arrows.LEFTRIGHT_RIGHT));
            types.Add(GetMotorDescription(MotorTypes.DOUBLE_CURTAINS, "DOUBLE_CURTAINS", "DOUBLE_CURTAINS_DESC", "OPEN", "CLOSED", Arrows.LEFTRIGHT_OPEN));


            // The slatted types are added only on request, and callers without them never see
            // SLATTED_BLINDS_* entries.
            if(includeSlattedTypes) {
                types.Add(GetDefaultSlattedMotorType());
                types.Add(GetMotorDescription(MotorTypes.SLATTED_BLINDS_VERTICAL_LEFT, "SLATTED_BLINDS_VERTICAL_LEFT", "SLATTED_BLINDS_VERTICAL_LEFT_DESC", "OPEN", "CLOSED", Arrows.LEFTRIGHT_LEFT, true));
                types.Add(GetMotorDescription(MotorTypes.SLATTED_BLINDS_VERTICAL_RIGHT, "SLATTED_BLINDS_VERTICAL_RIGHT", "SLATTED_BLINDS_VERTICAL_RIGHT_DESC", "OPEN", "CLOSED", Arrows.LEFTRIGHT_RIGHT, true));
                types.Add(GetMotorDescription(MotorTypes.SLATTED_BLINDS_VERTICAL_DOUBLE, "SLATTED_BLINDS_VERTICAL_DOUBLE", "SLATTED_BLINDS_VERTICAL_DOUBLE_DESC", "OPEN", "CLOSED", Arrows.LEFTRIGHT_OPEN, true));
            }

            types.Add(GetMotorDescription(MotorTypes.ROLLER_SHUTTER, "ROLLER_SHUTTER", "ROLLER_SHUTTER_DESC", "UP", "DOWN", Arrows.UPDOWN_UP));
            types.Add(GetMotorDescription(MotorTypes.DOUBLE_SHUTTERS, "DOUBLE_SHUTTERS", "DOUBLE_SHUTTERS_DESC", "OPEN", "CLOSED", Arrows.LEFTRIGHT_OPEN));
            // For gates, garage doors and roof windows the zero position is CLOSED, the reverse of
            // blinds and curtains.
            types.Add(GetMotorDescription(MotorTypes.GARAGE_DOOR, "GARAGE_DOOR", "GARAGE_DOOR_DESC", "CLOSED", "OPEN", Arrows.UPDOWN_DOWN));
            types.Add(GetMotorDescription(MotorTypes.SLIDING_GATE_LEFT, "SLIDING_GATE_LEFT", "SLIDING_GATE_LEFT_DESC", "CLOSED", "OPEN", Arrows.LEFTRIGHT_LEFT));
            types.Add(GetMotorDescription(MotorTypes.SLIDING_GATE_RIGHT, "SLIDING_GATE_RIGHT", "SLIDING_GATE_RIGHT_DESC", "CLOSED", "OPEN", Arrows.LEFTRIGHT_RIGHT));
            types.Add(GetMotorDescription(MotorTypes.DOUBLE_GATE, "DOUBLE_GATE", "DOUBLE_GATE_DESC", "CLOSED", "OPEN", Arrows.LEFTRIGHT_CLOSE));
            types.Add(GetMotorDescription(MotorTypes.SINGLE_GATE, "SINGLE_GATE", "SINGLE_GATE_DESC", "CLOSED", "OPEN", Arrows.LEFTRIGHT_CLOSE));
            types.Add(GetMotorDescription(MotorTypes.AWNING, "AWNING", "AWNING_DESC", "OPEN", "CLOSED", Arrows.UPDOWN_DOWN));
            types.Add(GetMotorDescription(MotorTypes.FIXED_SLATS_HORIZONTAL, "FIXED_SLATS_HORIZONTAL", "FIXED_SLATS_HORIZONTAL_DESC", "OPEN", "CLOSED", Arrows.CWCCW_CW));
            types.Add(GetMotorDescription(MotorTypes.FIXED_SLATS_VERTICAL, "FIXED_SLATS_VERTICAL", "FIXED_SLATS_VERTICAL_DESC", "OPEN", "CLOSED", Arrows.CWCCW_CW));
            types.Add(GetMotorDescription(MotorTypes.ROOF_WINDOW, "ROOF_WINDOW", "ROOF_WINDOW_DESC", "CLOSED", "OPEN", Arrows.LEFTRIGHT_CLOSE));

            return types;
        }

        public static MotorType GetDefaultMotorType() {
            return GetMotorDescription(MotorTypes.ROLLER_BLINDS, "ROLLER_BLINDS", "ROLLER_BLINDS_DESC", "UP", "DOWN", Arrows.UPDOWN_UP);
        }

        public static MotorType GetDefaultSlattedMotorType() {
            return GetMotorDescription(MotorTypes.SLATTED_BLINDS_HORIZONTAL, "SLATTED_BLINDS_HORIZONTAL", "SLATTED_BLINDS_HORIZONTAL_DESC", "UP", "DOWN", Arrows.UPDOWN_UP, true);
        }

        private static MotorType GetMotorDescription(MotorTypes type, string nameResource, string descriptionResource, string zeroTextResource, string hundredTextResource, Arrows toZero, bool hasSlats = false) {
            // A new ResourceManager is built on every call, so the texts follow the current UI
            // culture at that moment.
            var res = new ResourceManager("be.cyladex.resources.Resources.OutputDefForm", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
            return new MotorType(type, res.GetString(nameResource), res.GetString(descriptionResource), res.GetString(zeroTextResource), res.GetString(hundredTextResource), toZero, hasSlats);
        }

        /// <summary>
        /// Returns the arrow for the opposite direction; each pair maps both ways, and any arrow
        /// not listed falls back to UPDOWN_UP.
        /// </summary>
        public static Arrows GetCorrespondingArrow(Arrows arrow) {
            if (arrow == Arrows.CWCCW_CW)
                return Arrows.CWCCW_CCW;
            else if (arrow == Arrows.LEFTRIGHT_CLOSE)
                return Arrows.LEFTRIGHT_OPEN;
            else if (arrow == Arrows.UPDOWN_CLOSE)
                return Arrows.UPDOWN_OPEN;
            else if (arrow == Arrows.CWCCW_CCW)
                return Arrows.CWCCW_CW;
            else if (arrow == Arrows.UPDOWN_DOWN)
                return Arrows.UPDOWN_UP;
            else if (arrow == Arrows.LEFTRIGHT_LEFT)
                return Arrows.LEFTRIGHT_RIGHT;
            else if (arrow == Arrows.PLUSMINUS_MIN)
                return Arrows.PLUSMINUS_PLUS;
            else if (arrow == Arrows.LEFTRIGHT_OPEN)
                return Arrows.LEFTRIGHT_CLOSE;
            else if (arrow == Arrows.UPDOWN_OPEN)
                return Arrows.UPDOWN_CLOSE;
            else if (arrow == Arrows.PLUSMINUS_PLUS)
                return Arrows.PLUSMINUS_MIN;
            else if (arrow == Arrows.LEFTRIGHT_RIGHT)
                return Arrows.LEFTRIGHT_LEFT;
            else if (arrow == Arrows.UPDOWN_UP)
                return Arrows.UPDOWN_DOWN;
            else
                return Arrows.UPDOWN_UP;
        }

        /// <summary>
        /// With up true the arrow towards zero is used, otherwise its opposite from
        /// GetCorrespondingArrow.
        /// </summary>
        internal string GetOledArrowName(bool up) {
            if (up) {
                return GetOledArrowName(ArrowTowardsZero);
            } else {
                return GetOledArrowName(GetCorrespondingArrow(ArrowTowardsZero));
            }
        }

        private string GetOledArrowName(Arrows arrow) {
            if (arrow == Arrows.CWCCW_CW)
                return "motor-cw";
            else if (arrow == Arrows.LEFTRIGHT_CLOSE)
                return "LeftRight-close";
            else if (arrow == Arrows.UPDOWN_CLOSE)
                return "UpDown-close";
            else if (arrow == Arrows.CWCCW_CCW)
                return "motor-ccw";
            else if (arrow == Arrows.UPDOWN_DOWN)
                return "UpDown-down";
            else if (arrow == Arrows.LEFTRIGHT_LEFT)
                return "LeftRight-left";
            else if (arrow == Arrows.PLUSMINUS_MIN)
                return "PlusMinus-minus";
            else if (arrow == Arrows.LEFTRIGHT_OPEN)
                return "LeftRight-open";
            else if (arrow == Arrows.UPDOWN_OPEN)
                return "UpDown-open";
            else if (arrow == Arrows.PLUSMINUS_PLUS)
                return "PlusMinus-plus";
            else if (arrow == Arrows.LEFTRIGHT_RIGHT)
                return "LeftRight-right";
            else if (arrow == Arrows.UPDOWN_UP)
                return "UpDown-up";
            else
                return "";
        }

        /// <summary>
        /// The setters store values, but the getters never read them and depend only on
        /// NeedsDimensionCorrectedRuntimes.
        /// </summary>
        private short mMotorArea;
        public short MotorArea {
            get {
                if (NeedsDimensionCorrectedRuntimes()) {
                    // While NeedsDimensionCorrectedRuntimes returns false this branch is never
                    // taken and the getter returns 0.
                    return 9810;
                }
                return (short)0;
            }
            set {
                mMotorArea = value;
            }
        }

        private byte mMotorAxisDiameter;
        public byte MotorAxisDiameter {
            get {
                if (NeedsDimensionCorrectedRuntimes()) {
                    return 62;
                }
                return (byte)0;
            }
            set {
                mMotorAxisDiameter = value;
            }
        }

        private bool NeedsDimensionCorrectedRuntimes() {
            return false;
        }
    }
}
