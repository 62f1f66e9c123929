/*
 * Describes the motor output types a user can choose, each keyed by a MotorTypes value that also
 * becomes the base Index. GetMotorTypes builds one object per listed type, reading its name,
 * description and two end texts from the OutputDefForm resources and pairing them with an arrow
 * and a slat flag. The copying constructor looks its key up in that list to take the name,
 * description and slat flag, and takes the texts and arrow from the caller. The arrow helpers turn
 * ArrowTowardsZero, or its opposite, into a named arrow string. The MotorArea and
 * MotorAxisDiameter getters return fixed values chosen by NeedsDimensionCorrectedRuntimes.
 */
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
            /// Values start at 1 and count up by one, so ROOF_WINDOW is 20. ROLLER_BLINDS and
            /// ROLLER_SHUTTER carry the same DefaultIcon value.
            /// </summary>
            [DefaultIcon(DefaultIcon.BLIND_01)]
            ROLLER_BLINDS = 1,
            [DefaultIcon(DefaultIcon.BLIND_11)]
            AMERICAN_STORES,
            [DefaultIcon(DefaultIcon.BLIND_12)]
            CURTAINS_LEFT,
            [DefaultIcon(DefaultIcon.BLIND_13)]
            CURTAINS_RIGHT,
            [DefaultIcon(DefaultIcon.BLIND_03)]
            DOUBLE_CURTAINS,
            [DefaultIcon(DefaultIcon.BLIND_05)]
            SLATTED_BLINDS_HORIZONTAL,
            [DefaultIcon(DefaultIcon.BLIND_09)]
            SLATTED_BLINDS_VERTICAL_LEFT,
            [DefaultIcon(DefaultIcon.BLIND_10)]
            SLATTED_BLINDS_VERTICAL_RIGHT,
            [DefaultIcon(DefaultIcon.BLIND_02)]
            SLATTED_BLINDS_VERTICAL_DOUBLE,
            [DefaultIcon(DefaultIcon.BLIND_01)]
            ROLLER_SHUTTER ,
            [DefaultIcon(DefaultIcon.BLIND_04)]
            DOUBLE_SHUTTERS,
            [DefaultIcon(DefaultIcon.GATE_02)]
            GARAGE_DOOR,
            [DefaultIcon(DefaultIcon.GATE_03)]
            SLIDING_GATE_LEFT,
            [DefaultIcon(DefaultIcon.GATE_04)]
            SLIDING_GATE_RIGHT,
            [DefaultIcon(DefaultIcon.GATE_01)]
            DOUBLE_GATE,
            [DefaultIcon(DefaultIcon.DOOR_01)]
            SINGLE_GATE,
            [DefaultIcon(DefaultIcon.BLIND_06)]
            AWNING,
            [DefaultIcon(DefaultIcon.BLIND_07)]
            FIXED_SLATS_HORIZONTAL,
            [DefaultIcon(DefaultIcon.BLIND_08)]
            FIXED_SLATS_VERTICAL,
            [DefaultIcon(DefaultIcon.WINDOW_01)]
            ROOF_WINDOW,
            // Types only the voice table names; numbered on after ROOF_WINDOW.
            ELV_BLIND,
            /// <summary>
            /// By the same counting ELV_BLIND is 21 and WOOGA_BLIND is 22. These members carry no
            /// DefaultIcon and have no entry in GetMotorTypes, so the copying constructor gives
            /// them the ROLLER_BLINDS name, description and slat flag while they keep their own
            /// Index.
            /// </summary>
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
        /// Both constructors pass the enum value to the base as Index, so this cast gives back the
        /// key.
        /// </summary>
        public MotorTypes TypeOfMotor => (MotorTypes)Index;
        public string Description { get; set; }
        /// <summary>
        /// Only the direction toward zero is stored; GetCorrespondingArrow derives the opposite
        /// direction on demand.
        /// </summary>
        public Arrows ArrowTowardsZero { get; set; }
        public string ZeroText { get; set; }
        public string HundredText { get; set; }
        /// <summary>
        /// GetMotorTypes sets this to true only for SLATTED_BLINDS_HORIZONTAL and the three
        /// SLATTED_BLINDS_VERTICAL types.
        /// </summary>
        public bool HasSlats { get; private set; }

        /// <summary>
        /// Copy to a new Motor Type with the same data given a Key.
        /// </summary>
        public MotorType(MotorTypes key, string zeroText, string hundredText, Arrows toZero) : base((int)key, "") {
            //Get the right data based on resource Key
            MotorType baseMotorType = GetBaseMotorType(key);
            // The empty name given to the base is replaced here. Each call rebuilds the whole
            // resource-based list through GetBaseMotorType.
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
            // Uses the from-scratch constructor, so the copy keeps every field as it is, with no
            // resource lookup and no fallback.
            return new MotorType((MotorTypes)Index, Name, Description, ZeroText, HundredText, ArrowTowardsZero, HasSlats);
        }

        private MotorType GetBaseMotorType(MotorTypes key) {
            // Searches the list that includes the slatted types, so slatted keys also resolve. A
            // key with no entry, such as ZIP_SCREEN, gets the ROLLER_BLINDS data.
            foreach (MotorType motorType in GetMotorTypes(true)) {
                if (motorType.Index == (int)key) {
                    return motorType;
                }
            }
            return GetDefaultMotorType();
        }

        /// <summary>
        /// Get a collection of motor Types read from resources.
        /// </summary>
        public static List<MotorType> GetMotorTypes(bool includeSlattedTypes) {
            // The list has 20 entries with slatted types and 16 without. With them, position
            // equals value minus 1. Without them, ROLLER_SHUTTER (value 10) sits at position 5, so
            // callers must match on Index, not on position.
            List<MotorType> types = new List<MotorType>();

            types.Add(GetDefaultMotorType());
            // The string arguments are resource keys, not display text; the fourth and fifth fill
            // ZeroText and HundredText.
            types.Add(GetMotorDescription(MotorTypes.AMERICAN_STORES, "AMERICAN_STORES", "AMERICAN_STORES_DESC", "UP", "DOWN", Arrows.ARROW_UP));
            types.Add(GetMotorDescription(MotorTypes.CURTAINS_LEFT, "CURTAINS_LEFT", "CURTAINS_LEFT_DESC", "OPEN", "CLOSED", Arrows.ARROW_LEFT));
            types.Add(GetMotorDescription(MotorTypes.CURTAINS_RIGHT, "CURTAINS_RIGHT", "CURTAINS_RIGHT_DESC", "OPEN", "CLOSED", Arrows.ARROW_RIGHT));
            types.Add(GetMotorDescription(MotorTypes.DOUBLE_CURTAINS, "DOUBLE_CURTAINS", "DOUBLE_CURTAINS_DESC", "OPEN", "CLOSED", Arrows.ARROW_OPEN));


            if(includeSlattedTypes) {
                types.Add(GetDefaultSlattedMotorType());
                types.Add(GetMotorDescription(MotorTypes.SLATTED_BLINDS_VERTICAL_LEFT, "SLATTED_BLINDS_VERTICAL_LEFT", "SLATTED_BLINDS_VERTICAL_LEFT_DESC", "OPEN", "CLOSED", Arrows.ARROW_LEFT, true));
                types.Add(GetMotorDescription(MotorTypes.SLATTED_BLINDS_VERTICAL_RIGHT, "SLATTED_BLINDS_VERTICAL_RIGHT", "SLATTED_BLINDS_VERTICAL_RIGHT_DESC", "OPEN", "CLOSED", Arrows.ARROW_RIGHT, true));
                types.Add(GetMotorDescription(MotorTypes.SLATTED_BLINDS_VERTICAL_DOUBLE, "SLATTED_BLINDS_VERTICAL_DOUBLE", "SLATTED_BLINDS_VERTICAL_DOUBLE_DESC", "OPEN", "CLOSED", Arrows.ARROW_OPEN, true));
            }

            types.Add(GetMotorDescription(MotorTypes.ROLLER_SHUTTER, "ROLLER_SHUTTER", "ROLLER_SHUTTER_DESC", "UP", "DOWN", Arrows.ARROW_UP));
            types.Add(GetMotorDescription(MotorTypes.DOUBLE_SHUTTERS, "DOUBLE_SHUTTERS", "DOUBLE_SHUTTERS_DESC", "OPEN", "CLOSED", Arrows.ARROW_OPEN));
            // From GARAGE_DOOR through SINGLE_GATE, and for ROOF_WINDOW, the zero end is CLOSED,
            // the reverse of the blinds and curtains.
            types.Add(GetMotorDescription(MotorTypes.GARAGE_DOOR, "GARAGE_DOOR", "GARAGE_DOOR_DESC", "CLOSED", "OPEN", Arrows.ARROW_DOWN));
            types.Add(GetMotorDescription(MotorTypes.SLIDING_GATE_LEFT, "SLIDING_GATE_LEFT", "SLIDING_GATE_LEFT_DESC", "CLOSED", "OPEN", Arrows.ARROW_LEFT));
            types.Add(GetMotorDescription(MotorTypes.SLIDING_GATE_RIGHT, "SLIDING_GATE_RIGHT", "SLIDING_GATE_RIGHT_DESC", "CLOSED", "OPEN", Arrows.ARROW_RIGHT));
            types.Add(GetMotorDescription(MotorTypes.DOUBLE_GATE, "DOUBLE_GATE", "DOUBLE_GATE_DESC", "CLOSED", "OPEN", Arrows.ARROW_CLOSE));
            types.Add(GetMotorDescription(MotorTypes.SINGLE_GATE, "SINGLE_GATE", "SINGLE_GATE_DESC", "CLOSED", "OPEN", Arrows.ARROW_CLOSE));
            types.Add(GetMotorDescription(MotorTypes.AWNING, "AWNING", "AWNING_DESC", "OPEN", "CLOSED", Arrows.ARROW_DOWN));
            types.Add(GetMotorDescription(MotorTypes.FIXED_SLATS_HORIZONTAL, "FIXED_SLATS_HORIZONTAL", "FIXED_SLATS_HORIZONTAL_DESC", "OPEN", "CLOSED", Arrows.ARROW_CLOCK_WISE));
            types.Add(GetMotorDescription(MotorTypes.FIXED_SLATS_VERTICAL, "FIXED_SLATS_VERTICAL", "FIXED_SLATS_VERTICAL_DESC", "OPEN", "CLOSED", Arrows.ARROW_CLOCK_WISE));
            types.Add(GetMotorDescription(MotorTypes.ROOF_WINDOW, "ROOF_WINDOW", "ROOF_WINDOW_DESC", "CLOSED", "OPEN", Arrows.ARROW_CLOSE));

            return types;
        }

        /// <summary>
        /// Always first in GetMotorTypes, and also the fallback in GetBaseMotorType.
        /// </summary>
        public static MotorType GetDefaultMotorType() {
            return GetMotorDescription(MotorTypes.ROLLER_BLINDS, "ROLLER_BLINDS", "ROLLER_BLINDS_DESC", "UP", "DOWN", Arrows.ARROW_UP);
        }

        public static MotorType GetDefaultSlattedMotorType() {
            return GetMotorDescription(MotorTypes.SLATTED_BLINDS_HORIZONTAL, "SLATTED_BLINDS_HORIZONTAL", "SLATTED_BLINDS_HORIZONTAL_DESC", "UP", "DOWN", Arrows.ARROW_UP, true);
        }

        private static MotorType GetMotorDescription(MotorTypes type, string nameResource, string descriptionResource, string zeroTextResource, string hundredTextResource, Arrows toZero, bool hasSlats = false) {
            // Creates a new ResourceManager on every call. GetString returns null for a missing
            // key, and that null goes into the constructor unchanged.
            var res = new ResourceManager("be.cyladex.resources.Resources.OutputDefForm", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
            return new MotorType(type, res.GetString(nameResource), res.GetString(descriptionResource), res.GetString(zeroTextResource), res.GetString(hundredTextResource), toZero, hasSlats);
        }

        /// <summary>
        /// Returns the arrow for the opposite direction; each pair maps both ways, and any arrow
        /// not listed falls back to ARROW_UP.
        /// </summary>
        public static Arrows GetCorrespondingArrow(Arrows arrow) {
            // ARROW_DOWN and any unlisted arrow both yield ARROW_UP.
            if (arrow == Arrows.ARROW_CLOCK_WISE)
                return Arrows.ARROW_COUNTER_CLOCK_WISE;
            else if (arrow == Arrows.ARROW_CLOSE)
                return Arrows.ARROW_OPEN;
            else if (arrow == Arrows.ARROW_CLOSE_VERTICAL)
                return Arrows.ARROW_OPEN_VERTICAL;
            else if (arrow == Arrows.ARROW_COUNTER_CLOCK_WISE)
                return Arrows.ARROW_CLOCK_WISE;
            else if (arrow == Arrows.ARROW_DOWN)
                return Arrows.ARROW_UP;
            else if (arrow == Arrows.ARROW_LEFT)
                return Arrows.ARROW_RIGHT;
            else if (arrow == Arrows.ARROW_MINUS)
                return Arrows.ARROW_PLUS;
            else if (arrow == Arrows.ARROW_OPEN)
                return Arrows.ARROW_CLOSE;
            else if (arrow == Arrows.ARROW_OPEN_VERTICAL)
                return Arrows.ARROW_CLOSE_VERTICAL;
            else if (arrow == Arrows.ARROW_PLUS)
                return Arrows.ARROW_MINUS;
            else if (arrow == Arrows.ARROW_RIGHT)
                return Arrows.ARROW_LEFT;
            else if (arrow == Arrows.ARROW_UP)
                return Arrows.ARROW_DOWN;
            else
                return Arrows.ARROW_UP;
        }

        /// <summary>
        /// For ROLLER_BLINDS (ARROW_UP), true gives "UpDown-up" and false gives "UpDown-down". For
        /// GARAGE_DOOR (ARROW_DOWN), the two results are swapped.
        /// </summary>
        internal string GetOledArrowName(bool up) {
            if (up) {
                return GetOledArrowName(ArrowTowardsZero);
            } else {
                return GetOledArrowName(GetCorrespondingArrow(ArrowTowardsZero));
            }
        }

        /// <summary>
        /// An unlisted arrow yields an empty string, whereas GetCorrespondingArrow falls back to
        /// ARROW_UP.
        /// </summary>
        private string GetOledArrowName(Arrows arrow) {
            if (arrow == Arrows.ARROW_CLOCK_WISE)
                return "motor-cw";
            else if (arrow == Arrows.ARROW_CLOSE)
                return "LeftRight-close";
            else if (arrow == Arrows.ARROW_CLOSE_VERTICAL)
                return "UpDown-close";
            else if (arrow == Arrows.ARROW_COUNTER_CLOCK_WISE)
                return "motor-ccw";
            else if (arrow == Arrows.ARROW_DOWN)
                return "UpDown-down";
            else if (arrow == Arrows.ARROW_LEFT)
                return "LeftRight-left";
            else if (arrow == Arrows.ARROW_MINUS)
                return "PlusMinus-minus";
            else if (arrow == Arrows.ARROW_OPEN)
                return "LeftRight-open";
            else if (arrow == Arrows.ARROW_OPEN_VERTICAL)
                return "UpDown-open";
            else if (arrow == Arrows.ARROW_PLUS)
                return "PlusMinus-plus";
            else if (arrow == Arrows.ARROW_RIGHT)
                return "LeftRight-right";
            else if (arrow == Arrows.ARROW_UP)
                return "UpDown-up";
            else
                return "";
        }

        private short mMotorArea;
        public short MotorArea {
            get {
                // The getter ignores mMotorArea, and the setter's value is never returned.
                if (NeedsDimensionCorrectedRuntimes()) {
                    return 9810;
                }
                return 0;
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
                return 0;
            }
            set {
                mMotorAxisDiameter = value;
            }
        }

        /// <summary>
        /// Returns false, so both dimension getters yield 0.
        /// </summary>
        private bool NeedsDimensionCorrectedRuntimes() {
            return false;
        }
    }
}
