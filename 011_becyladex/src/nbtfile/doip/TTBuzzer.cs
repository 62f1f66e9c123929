using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtfile.doip
{
    /// <summary>
    /// DOIP abstractions for the buzzer that is an input
    /// </summary>
    public class TTBuzzer : TTDevice
    {
        #region Constructors

        public TTBuzzer(TTAdres adress) : base("buzzer", adress)
        {

        }

        public override object Clone()
        {
            // Only the address is copied. The clone gets the constructor's name "buzzer", not a
            // renamed Name.
            TTBuzzer ttBuzzer = new TTBuzzer(new TTAdres(Address.CentralUnit, Address.mFnc, Address.mNr));
            return ttBuzzer;
        }
        #endregion

        public override string GetDisplayString(bool addfunction, bool addNumber, DoipTable tabel)
        {
            // GetOwnerInterface returns a pair whose Item2 is the input interface that owns this
            // address, or null when there is no owner.
            var owner = tabel.GetOwnerInterface<InputInterface>(Address);
            var input = owner?.Item2;

            if (input != null)
            {
                var buffer = "";
                if (addNumber)
                {
                    // The number shown is the owning input's bus address, not this device's load.
                    // The addfunction flag is not consulted.
                    buffer += input.BusAddress + " ";
                }
                buffer += input.Name;
                return buffer;
            }
            // With no owning input, the result is the load padded to two digits, for example 7
            // gives "07".
            return Load.ToString("00");
        }

        /// <summary>
        /// Returning true lets the base GetDisplayStringStart add the central unit name when the
        /// table has more than one central and this device's central is not 0.
        /// </summary>
        public override bool ShowCentralDisplayText()
        {
            return true;
        }
    }
}
