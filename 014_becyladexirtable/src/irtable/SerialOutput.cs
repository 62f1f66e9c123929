using System.Collections.Generic;

using be.cyladex.nbtbase.constants;

namespace be.cyladex.irtable.irtable
{
    /// <summary>
    /// Base class for one output of a serial table. Subclasses return the code part for an
    /// amplifier, source or other action, addressed by index relative to the output and to the
    /// device.
    /// </summary>
    public abstract class SerialOutput 
    {
        public abstract SerialOutputType SerialOutputType { get; }
        
        public int mIndex;

        public List<TTSerialDevice> mDevices = new List<TTSerialDevice>();

        
        public abstract SerialCodePart GetAmpCode(int zoneIndexTovOutput, int zoneIndexTovDevice, int code, int volgnr);

        public abstract SerialCodePart GetSrcCode(int sourceIndexTovOutput , int zoneIndexTovDevice, int code, int volgnr);

        public abstract SerialCodePart GetOtherCode(int IndexTovOutput, int code, int volgnr); 
    }
}
