/*
 * Extends the motor view model for a TTMotorFnc motor and exposes which of three function slots
 * are visible, plus their texts. Visibility and SupportsDoubleRuntime are derived from
 * MotorFunctionType on every read. The texts are fetched from the motor through the
 * TwoFunctionForm resource manager. Changing MotorFunctionType reinitialises the level indications
 * and raises notifications for all six derived properties.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtbase.constants;
using System.Resources;

namespace be.cyladex.nbtbase.doip.viewModels
{
    public class TTMotorFunctionModel : TTMotorModel
    {
        private ResourceManager Rsm;

        public const string FUNCTION1_VISIBLE_PROPERTY = "Function1Visible";
        public const string FUNCTION2_VISIBLE_PROPERTY = "Function2Visible";
        public const string FUNCTION3_VISIBLE_PROPERTY = "Function3Visible";
        public const string FUNCTION1_TEXT_PROPERTY = "Function1Text";
        public const string FUNCTION2_TEXT_PROPERTY = "Function2Text";
        public const string FUNCTION3_TEXT_PROPERTY = "Function3Text";

        /// <summary>
        /// Views the base model's mMotor as a TTMotorFnc. The as cast yields null if mMotor holds
        /// another motor type, and the visibility getters treat null as visible.
        /// </summary>
        private TTMotorFnc mMotorFunction
        {
            get { return mMotor as TTMotorFnc; }
            set { mMotor = value; }
        }

        /// <summary>
        /// Function motors never offer slatted types.
        /// </summary>
        public override bool SupportsSlattedTypes
        {
            get
            {
                return false;
            }
        }


        public TTMotorFunctionModel(TTMotorFnc motor)
            : base(motor)
        {
            // initialize the resource set
            Rsm = new ResourceManager("be.cyladex.resources.Resources.TwoFunctionForm", typeof(resources.Resources.ProsoftNames).Assembly);
        }


        public override void RestoreModelState()
        {
        }


        public bool Function1Visible
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Hidden only for FUNCTION2_STEPPER. Any other type, or a missing function motor, shows
        /// it.
        /// </summary>
        public bool Function2Visible
        {
            get
            {
                if (mMotorFunction != null)
                {
                    if (mMotorFunction.MotorFunctionType == MotorFunctionTypes.FUNCTION2_STEPPER)
                        return false;
                    else
                        return true;
                }
                else return true;
            }
        }

        /// <summary>
        /// Shown only for FUNCTION3_BLOCKED or when there is no function motor. For example,
        /// FUNCTION2_STEPPER hides both slot 2 and slot 3.
        /// </summary>
        public bool Function3Visible
        {
            get
            {
                if (mMotorFunction != null)
                {
                    if (mMotorFunction.MotorFunctionType == MotorFunctionTypes.FUNCTION3_BLOCKED)
                        return true;
                    else
                        return false;
                }
                else return true;
            }
        }

        /// <summary>
        /// The motor builds each text from the resource manager set up in the constructor.
        /// </summary>
        public string Function1Text
        {
            get { return mMotorFunction.GetFunctionText1(Rsm); }
        }

        public string Function2Text
        {
            get { return mMotorFunction.GetFunctionText2(Rsm); }
        }

        public string Function3Text
        {
            get { return mMotorFunction.GetFunctionText3(Rsm); }
        }

        /// <summary>
        /// False for FUNCTION2_STEPPER, the same type that hides Function2, and true for every
        /// other type.
        /// </summary>
        public override bool SupportsDoubleRuntime
        {
            get
            {
                if (MotorFunctionType == MotorFunctionTypes.FUNCTION2_STEPPER)
                    return false;
                else
                    return true;
            }
        }

        public MotorFunctionTypes MotorFunctionType
        {
            get { return mMotorFunction.MotorFunctionType; }
            set
            {
                // The new type is stored before InitValidLevelIndications and the notifications
                // run. Listeners that re-read the visibility and text getters then see values
                // derived from the new type.
                if (value != mMotorFunction.MotorFunctionType)
                {
                    mMotorFunction.MotorFunctionType = value;
                    InitValidLevelIndications();
                    OnPropertyChanged(FUNCTION1_VISIBLE_PROPERTY);
                    OnPropertyChanged(FUNCTION2_VISIBLE_PROPERTY);
                    OnPropertyChanged(FUNCTION3_VISIBLE_PROPERTY);
                    OnPropertyChanged(FUNCTION1_TEXT_PROPERTY);
                    OnPropertyChanged(FUNCTION2_TEXT_PROPERTY);
                    OnPropertyChanged(FUNCTION3_TEXT_PROPERTY);
                }
            }
        }
    }
}
