/*
 * A table of serial outputs, filled by the constructor from the type code: 60 gives an IR Flasher
 * numbered 1 and an IPOutput numbered 2, while 240 gives two IPOutputs numbered 1 and 2.
 */
using System.Collections.Generic;

using be.cyladex.irtable.irtable;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.irtable.irtable
{
    public class SerialTable
    {
        public List<SerialOutput> mOutputs = new List<SerialOutput>();

        public int mIntType;

        public SerialTable(int type)
        {
            mIntType = type;
            // Any other code leaves the table with no outputs.
            switch (mIntType)
            {
                case 60:
                    mOutputs.Add(new Flasher(1, SerialOutputType.IR));
                    mOutputs.Add(new IPOutput(2));
                    break;
                case 240:
                    mOutputs.Add(new IPOutput(1));
                    mOutputs.Add(new IPOutput(2));
                    break;
            }
        }
    }
}
