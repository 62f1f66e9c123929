/*
 * AV device type for generic devices. It keeps a count of other devices, tags its codes 'OTH', and
 * offers a fixed list of 40 numbered codes. The count appears in the SETUP counts field and is
 * compared in Equals; feedback codes are not supported.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using be.cyladex.resources.Resources;

namespace be.cyladex.irtable.irtable.serialtype
{
    public class SerialTypeOther : SerialTypeAV
    {
        /// <summary>
        /// Written only as the third of the four count fields, and compared in Equals.
        /// </summary>
        public byte mOtherCount;

        public SerialTypeOther(string name, CarrierType type) : base(name, type)
        {
        }

        public SerialTypeOther(string name, string protocolAsString, byte serial, byte baud, byte resend,
            byte othercount, byte querry, byte recmess, bool cyladex, byte recstart, byte recstop) : base(name,
            protocolAsString, serial, baud, resend, querry, recmess, cyladex, recstart, recstop)
        {
            mOtherCount = othercount;
        }

        

        protected override string GetDeviceType()
        {
            return "OTH";
        }

        /// <summary>
        /// Only the third count is kept; the amp and source counts are ignored.
        /// </summary>
        public override void SetCounts(byte ampCount, byte sourceCount, byte otherCount)
        {
            mOtherCount = otherCount;
        }

        /// <summary>
        /// IP carriers leave the third field empty ('0;0;;0'); otherwise a count of 3 gives
        /// '0;0;3;0'.
        /// </summary>
        protected override string GetSetupStringCounts()
        {
            if (CarrierType == CarrierType.IP) return "0;0;;0";
             return "0;0;" + mOtherCount + ";0";
        }

        public override object Clone()
        {
            var sourceType = new SerialTypeOther(mName, CarrierType);
            AddPropertiesToClone(sourceType);
            sourceType.mOtherCount = mOtherCount;
            return sourceType;
        }

        /// <summary>
        /// Equal only to another SerialTypeOther with the same count that also passes base
        /// equality. An exception from the comparison yields false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (!(obj is SerialTypeOther)) return false;
                if (((SerialTypeOther) obj).mOtherCount != mOtherCount) return false;
                return base.Equals(obj);
            }
            catch (Exception)
            {
                return false;
            }
        }

        protected override IEnumerable<string> GetTypeSpecificDescriptionLines()
        {
            // A new ResourceManager reads the localized type label on every call.
            var resizeManager =  new ResourceManager("be.cyladex.resources.Resources.IRSoftRes", typeof(ProsoftNames).Assembly);
            return new List<string>
            {
                resizeManager.GetString("Type_other"),
            };
        }

        public override bool SupportsFeedBackCodes()
        {
            return false;
        }

        /// <summary>
        /// Names run from 'CODE 1' to 'CODE 40'. AvActionConvertor's fallback reads the number
        /// after the fourth character, so 'CODE 7' maps to 7.
        /// </summary>
        public override List<CodeCollection> GetCodeCollectionList()
        {
            var rm =new ResourceManager("be.cyladex.resources.Resources.IRSoftRes", typeof(ProsoftNames).Assembly);
            var codeCollectionList = new List<CodeCollection>();
            var collection = new CodeCollection(rm.GetString("Other"), 1); 
            codeCollectionList.Add(collection);
            for (var i = 1; i <= 40; i++) collection.AddCodeDescription("CODE " + i, "OTH");
            return codeCollectionList;
        }
    }
}
