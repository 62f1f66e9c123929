/*
 * Holds the definition of one DALI command as a plain record. It has an identifying number, a
 * name, an address byte and a command code byte. Three flags say whether a ballast address, a
 * value or a response is involved. Every field is public and can be changed after construction.
 */
using be.cyladex.DaliConfigurator;

namespace be.cyladex.dalitable.prototcol
{
    internal sealed class DaliCommand
    {
        /// <summary>
        /// Each parameter is copied into the matching public field without validation, so a null
        /// name or any byte value is stored as given.
        /// </summary>
        public DaliCommand(dali_cmd_number dalicommandNumber, string daliCommandName, byte daliAdress,
            byte daliCommand,
            bool needBallastAdress, bool needsValueForDaliCommand, bool expectsResponse)
        {
            daliCommandNumber = dalicommandNumber;
            this.daliCommandName = daliCommandName;
            daliCommandAddr = daliAdress;
            daliCommandCode = daliCommand;
            daliNeedsAddressing = needBallastAdress;
            daliNeedsValue = needsValueForDaliCommand;
            daliExpectedResponse = expectsResponse;
        }

        public dali_cmd_number daliCommandNumber;

        public string daliCommandName;

        public byte daliCommandAddr;

        public byte daliCommandCode;

        public bool daliNeedsAddressing;

        public bool daliNeedsValue;

        public bool daliExpectedResponse;
    }
}
