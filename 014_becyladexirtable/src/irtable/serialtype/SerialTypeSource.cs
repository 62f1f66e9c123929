/*
 * AV device type for sources. mSourceCount says how many sources are configured. mSources lists
 * the source numbers in use: it starts as 1 up to the count and grows when codes for other numbers
 * are added. The count drives the SETUP counts field, the generated code list, equality, and the
 * deletion of codes above it; mSources gates GetSourceCodeForAction.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.resources.Resources;

namespace be.cyladex.irtable.irtable.serialtype
{
    public class SerialTypeSource : SerialTypeAV
    {
        public byte mSourceCount;
        /// <summary>
        /// Can hold numbers above mSourceCount, added by CheckAddSource. SetCounts and the
        /// parameterised constructors reset it to 1..mSourceCount.
        /// </summary>
        public List<int> mSources = new List<int>();

        public SerialTypeSource(string name, CarrierType type) : base(name, type)
        {
        }

        public SerialTypeSource(string name, string protocolAsString, byte serial, byte baud, byte resend,
            byte srccount,
            byte querry,
            byte recmess,
            bool cyladex,
            byte recstart,
            byte recstop) : base(name, protocolAsString, serial, baud, resend, querry, recmess, cyladex, recstart,
            recstop)
        {
            mSourceCount = srccount;
            CreateSources();
        }

        public SerialTypeSource(string name, string protocolAsString, string portNr, byte driver, byte option, byte sourceCount,
            byte queryCount, byte receiveCodeCount, bool cyladex, byte[] strRecstart, byte[] strRecstop)
            : base(name, protocolAsString, portNr, driver, option, queryCount, receiveCodeCount, cyladex, strRecstart,
            strRecstop)
        {
            mSourceCount = sourceCount;
            CreateSources();
        }

        public override void SetCounts(byte ampCount, byte sourceCount, byte otherCount)
        {
            mSourceCount = sourceCount;
            CreateSources();
        }

        /// <summary>
        /// Rebuilds the list from scratch, dropping any numbers added from codes; a count of 0
        /// leaves it empty.
        /// </summary>
        private void CreateSources()
        {
            mSources.Clear();
            for (var i = 0; i < mSourceCount; i++) mSources.Add(i + 1);
        }

        /// <summary>
        /// A non-empty device number registers that source before the code is stored.
        /// </summary>
        internal override SerialCode AddIRCode(SerialOutputType outputType, string name, string dispname, string device, string direction,
            string devNr, byte[] bytes, string volgnr, bool visible)
        {
            if (!devNr.Equals("")) CheckAddSource(devNr);
            return base.AddIRCode(outputType, name, dispname, device, direction, devNr, bytes, volgnr, visible);
        }

        /// <summary>
        /// Only sent ('SND') RS232 codes register their device number as a source; other directions
        /// leave mSources unchanged.
        /// </summary>
        internal override void AddRS232Code(string name, string dispname, string DeviceType, string direction, string volgNr,
            string devNr, string dataencoding,
            string p1, string p2, string p3, string p4, string p5, string lengte, byte[] Codebytes, bool visible)
        {
            if (direction.Equals("SND") && !devNr.Equals("")) CheckAddSource(devNr);
            base.AddRS232Code(name, dispname, DeviceType, direction, volgNr, devNr, dataencoding, p1, p2, p3, p4, p5, lengte,
                Codebytes, visible);
        }

        /// <summary>
        /// Example: with 4 sources, '6' makes mSources 1, 2, 3, 4, 6 while mSourceCount stays 4. A
        /// repeated number is not added twice, and non-numeric text is ignored.
        /// </summary>
        private void CheckAddSource(string number)
        {
            try
            {
                var sourceNr = int.Parse(number);
                if (!mSources.Contains(sourceNr)) mSources.Add(sourceNr);
            }
            catch (FormatException)
            {
                /*not a source nr*/
            }
        }

        /// <summary>
        /// Returns null when no source numbers exist, for example a count of 0 with no source codes
        /// added.
        /// </summary>
        public override SerialCode GetSourceCodeForAction(Actions prosoftaction, int sourceNr, bool zeroBased)
        {
            return mSources.Count > 0 ? GetCodeForSourceAction(prosoftaction, sourceNr, zeroBased) : null;
        }

        protected override string GetDeviceType()
        {
            return "SRC";
        }

        /// <summary>
        /// The source count is the second of four fields, and IP carriers leave the third field
        /// empty. So 4 sources give '0;4;;0' for IP and '0;4;0;0' otherwise.
        /// </summary>
        protected override string GetSetupStringCounts()
        {
            if (CarrierType == CarrierType.IP)  return "0;" + mSourceCount + ";;0";
            return "0;" + mSourceCount + ";0;0";
        }

        /// <summary>
        /// Example: after SetCounts lowers the count from 6 to 4, SRC codes for sources 5 and 6 are
        /// selected; codes of other device types are kept.
        /// </summary>
        protected override List<SerialCode> GetCodesToDelete()
        {
            var codesToDelete = new List<SerialCode>();
            foreach (var sCode in mSerialCodes)
                if (sCode.mDevType == "SRC" && sCode.mZoneSourceNr > mSourceCount)
                    codesToDelete.Add(sCode);
            return codesToDelete;
        }

        /// <summary>
        /// The clone's list is cleared and then filled with this instance's numbers, so it ends up
        /// matching mSources, extra numbers included.
        /// </summary>
        public override object Clone()
        {
            var sourceType = new SerialTypeSource(mName, CarrierType);
            AddPropertiesToClone(sourceType);
            sourceType.mSources.Clear();
            sourceType.mName = mName;
            foreach (var s in mSources) sourceType.mSources.Add(s);
            sourceType.mSourceCount = mSourceCount;
            return sourceType;
        }

        /// <summary>
        /// Sources compare by count and base equality; differing extra numbers in mSources do not
        /// affect the result.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (!(obj is SerialTypeSource)) return false;
                if (((SerialTypeSource) obj).mSourceCount != mSourceCount) return false;
                return base.Equals(obj);
            }
            catch (Exception)
            {
                return false;
            }
        }

        protected override IEnumerable<string> GetTypeSpecificDescriptionLines()
        {
            var resizeManager =  new ResourceManager("be.cyladex.resources.Resources.IRSoftRes", typeof(ProsoftNames).Assembly);
            return new List<string>
            {
                resizeManager.GetString("Type_source"),
                string.Format(resizeManager.GetString("source_count"), mSourceCount),
            };
        }

        public override int GetCodeCountForPollingCode()
        {
            return 1;
        }

        /// <summary>
        /// The code names come from the base class's source list, built for mSourceCount sources.
        /// </summary>
        public override List<CodeCollection> GetCodeCollectionList() => GetSourceCodeCollectionList(mSourceCount);
    }
}
