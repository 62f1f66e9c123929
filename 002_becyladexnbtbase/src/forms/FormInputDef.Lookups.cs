/*
 * Holds static lookup sets that all form instances share: two lists of function codes sorted by
 * whether they can be coupled, a set of interfaces whose sensors share rooms, and two predicates
 * that match sensors to this form's input through mExternalZoneNr.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using be.cyladex.nbtfile.doip;
using Form = System.Windows.Forms.Form;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormInputDef : Form
    {
        #region PROPERTIES

        /// <summary>
        /// No code appears in both this set and the next, so a code matches at most one of them.
        /// </summary>
        private static readonly HashSet<int> TpmecCouplableFunctions = new HashSet<int>
        {
            1,
            220,
            42,
            15,
            217,
            41,
            2,
            13,
            6,
            40,
            14,
            19,
            8,
            5,
            31,
            20
        };

        private static readonly HashSet<int> TpmecFunctionsThatCannotCouple = new HashSet<int>
        {
            9,
            18,
            10,
            12,
            118,
            54,
            216,
            7,
            4,
            3,
            53
        };

        private static readonly HashSet<be.cyladex.nbtbase.constants.Interfaces> SensorsShareRoomsInterfaces = new HashSet<be.cyladex.nbtbase.constants.Interfaces>
        {
            be.cyladex.nbtbase.constants.Interfaces.ICI2,
            be.cyladex.nbtbase.constants.Interfaces.ICI1,
            be.cyladex.nbtbase.constants.Interfaces.TPM1,
            be.cyladex.nbtbase.constants.Interfaces.TPSEC,
            be.cyladex.nbtbase.constants.Interfaces.TPM_EC,
            be.cyladex.nbtbase.constants.Interfaces.TPM2_EC,
            be.cyladex.nbtbase.constants.Interfaces.TPSEC_HP,
            be.cyladex.nbtbase.constants.Interfaces.TPMEC_HP
        };

        #endregion

        /// <summary>
        /// Works on dictionary entries, so it can filter a sensor dictionary directly; for example,
        /// a type-9 sensor with mExternalZoneNr 3 matches only when mInputNr is 3.
        /// </summary>
        private bool IsExternalZoneSensorOfType9(KeyValuePair<int, TTSensor> x)
        {
            return x.Value.mExternalZoneNr == mInputNr && x.Value.GetSensType() == 9;
        }

        /// <summary>
        /// Drops the type check, so it matches every sensor the type-9 predicate matches, plus any
        /// other sensor type in the same zone.
        /// </summary>
        private bool IsExternalZoneSensor(KeyValuePair<int, TTSensor> x)
        {
            return x.Value.mExternalZoneNr == mInputNr;
        }
    }
}
