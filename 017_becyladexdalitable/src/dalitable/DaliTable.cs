/*
 * Maps output slots (dimmer indexes) to ballast addresses for one protocol and keeps names for
 * addresses that no slot holds. The editing methods move a ballast's name between
 * UnassignedBallastNames and the DaliBallast that takes that address, so a name survives removal
 * and re-adding. GetDaliTableBytes packs the mapping into a byte table, which fails on a slot with
 * no ballast; Validate reports such slots. WriteToXml and ReadFromXml store and restore the slots,
 * the protocol and the ballast names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using be.cyladex.dalitable.exceptions;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.dalitable.dalitable
{
    public class DaliTable : IXMLWritable
    {
        public const int DIM_DALI_BALLAST = 1;
        public const int DIM_DALI_GROUP = 2;
        public const int DIM_DMX = 3;
        public const int DIM_DSI = 4;

        /// <summary>
        /// Sent as the first byte of GetDaliTableBytes; the XML version attribute is written as a
        /// fixed 1 instead.
        /// </summary>
        private byte _versie = 1;
        public byte Versie
        {
            get => _versie;
            set => _versie = value;
        }

        /// <summary>
        /// The one-argument constructor leaves this at 0, which matches no DIM_ constant, so the
        /// availability checks return false and GetAllAddresses is empty until ReadFromXml sets it.
        /// </summary>
        public int mProtocol { get; private set; }

        public int mDimStart { get; private set; }

        public SortedList<int, DaliDimmer> mDimmers;

        /// <summary>
        /// The assign paths below take an address's entry out of this list, and the unassign paths
        /// put it back.
        /// </summary>
        public SortedList<int, string> UnassignedBallastNames = new SortedList<int, string>();

        public DaliTable(int dimStart, int protocol)
        {
            mDimStart = dimStart;
            mDimmers = new SortedList<int, DaliDimmer>();
            mProtocol = protocol;
        }

        public DaliTable(int dimStart)
        {
            mDimStart = dimStart;
            mDimmers = new SortedList<int, DaliDimmer>();
        }

        /// <summary>
        /// DSI allows a single dimmer. DMX counts dimmers against dimmerCount, and DALI counts
        /// ballasts across all dimmers because groups share the address space. Any other protocol,
        /// DIM_DALI_GROUP included, gets false.
        /// </summary>
        public bool GetDimmerAvailable(int dimmerCount = 64)
        {
            switch (mProtocol)
            {
                case DIM_DSI:
                    if (mDimmers.Count > 0)
                    {
                        return false;
                    }

                    return true;
                case DIM_DMX:
                    if (mDimmers.Count < dimmerCount)
                    {
                        return true;
                    }

                    return false;
                case DIM_DALI_BALLAST:
                    int ballastCount = 0;
                    foreach (var dimmer in mDimmers.Values)
                    {
                        ballastCount += dimmer.mBallasts.Count;
                    }

                    if (ballastCount < dimmerCount)
                    {
                        return true;
                    }

                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Allows at most 16 group dimmers, and only under DIM_DALI_BALLAST, which keeps the group
        /// numbers in GetDaliTableBytes within 0..15.
        /// </summary>
        public bool GetGroupAvailable()
        {
            if (mProtocol != DIM_DALI_BALLAST)
            {
                return false;
            }

            var groups = 0;
            foreach (var dimmer in mDimmers.Values)
            {
                if (dimmer.isGroup())
                {
                    groups++;
                }
            }

            if (groups < 16)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Replaces any dimmer at DimmerIndex without keeping its names, unlike RemoveDimmer. The
        /// new dimmer takes the lowest free address: under DALI, with 0, 1 and 3 in use, it takes
        /// 2.
        /// </summary>
        public DaliDimmer AddDimmer(int DimmerIndex)
        {
            if (mDimmers.ContainsKey(DimmerIndex))
            {
                mDimmers.Remove(DimmerIndex);
            }

            // The list is built after the removal, so the replaced dimmer's addresses count as
            // free.
            var ballasts = GetBallastList();
            //DALI ballast addresses start at zero
            var ballast = 0;

            //DMX and DSI addresses start at 1
            if (mProtocol == DIM_DSI || mProtocol == DIM_DMX)
            {
                ballast = 1;
            }

            while (ballasts.Contains(ballast)) ballast++;

            var dimmer = new DaliDimmer();
            // A stored name for the address is reused and taken out of the list; otherwise the
            // default "DRIVER n" is used.
            if (UnassignedBallastNames.ContainsKey(ballast))
            {
                dimmer.mBallasts.Add(ballast, new DaliBallast((byte) ballast, UnassignedBallastNames[ballast]));
                UnassignedBallastNames.Remove(ballast);
            }
            else
            {
                dimmer.mBallasts.Add(ballast, new DaliBallast((byte) ballast, GetDefaultBallastName(ballast)));
            }

            mDimmers.Add(DimmerIndex, dimmer);
            return dimmer;
        }

        /// <summary>
        /// Moves each ballast name of the removed dimmer into UnassignedBallastNames, overwriting
        /// any entry for the same address; any exception is caught and ignored.
        /// </summary>
        public void RemoveDimmer(int key)
        {
            try
            {
                if (!mDimmers.ContainsKey(key))
                {
                    return;
                }

                var daliDimmer = mDimmers[key];
                mDimmers.Remove(key);
                //set back the names after removing the dimmer
                foreach (var pair in daliDimmer.mBallasts)
                {
                    UnassignedBallastNames[pair.Key] = pair.Value.mName;
                }
            }
            catch (Exception)
            {
            }
        }

        public DaliDimmer GetDaliDimmer(int key)
        {
            if (mDimmers.ContainsKey(key))
            {
                return mDimmers[key];
            }

            return null;
        }

        /// <summary>
        /// Scans slots in ascending index order and returns the first one whose ballasts hold the
        /// address.
        /// </summary>
        public int GetDimmerForBallast(int ballast)
        {
            foreach (var dimmer in mDimmers)
            {
                if (dimmer.Value.mBallasts.ContainsKey(ballast))
                {
                    return dimmer.Key;
                }
            }

            throw new BallastNotAssignedException();
        }

        private DaliBallast GetBallast(int key)
        {
            foreach (var dimmer in mDimmers.Values)
            {
                if (dimmer.mBallasts.ContainsKey(key))
                {
                    return dimmer.mBallasts[key];
                }
            }

            return null;
        }

        /// <summary>
        /// Addresses are grouped by dimmer and ascending only within each dimmer, so the list is
        /// not sorted as a whole; GetDaliTableBytes sorts it before taking the maximum.
        /// </summary>
        private List<int> GetBallastList()
        {
            var list = new List<int>();
            foreach (var dimmer in mDimmers.Values)
            {
                list = dimmer.GetBallasts(list);
            }

            return list;
        }

        /// <summary>
        /// For example, a DSI table with a dimmer on address 1 yields an empty list.
        /// </summary>
        public List<int> GetAvailableAddresses()
        {
            var addresses = GetAllAddresses();
            var ballasts = GetBallastList();
            foreach (var reserved in ballasts)
            {
                addresses.Remove(reserved);
            }

            return addresses;
        }

        /// <summary>
        /// DALI gives 0..63, DMX 1..255 and DSI only 1; any other protocol gives an empty list.
        /// </summary>
        public List<int> GetAllAddresses()
        {
            var list = new List<int>();
            switch (mProtocol)
            {
                case DIM_DALI_BALLAST:
                    for (var i = 0; i < 64; i++)
                    {
                        list.Add(i);
                    }

                    break;
                case DIM_DMX:
                    for (var i = 1; i < 256; i++)
                    {
                        list.Add(i);
                    }

                    break;
                case DIM_DSI:
                    list.Add(1);
                    break;
            }

            return list;
        }

        /// <summary>
        /// Checks the assigned ballast first, then the stored unassigned name, then "DRIVER n"; the
        /// default is returned but not stored.
        /// </summary>
        public string GetBallastName(int key)
        {
            var ballast = GetBallast(key);
            if (ballast != null)
            {
                return ballast.mName;
            }

            if (UnassignedBallastNames.ContainsKey(key))
            {
                return UnassignedBallastNames[key];
            }

            return GetDefaultBallastName(key);
        }
        
        public void SetBallastName(int key, string name)
        {
            var ballast = GetBallast(key);
            if (ballast != null)
            {
                ballast.mName = name;
            }
            else
            {
                if (UnassignedBallastNames.ContainsKey(key))
                {
                    UnassignedBallastNames[key] = name;
                    return;
                }


                UnassignedBallastNames.Add(key, name);
            }
        }

        /// <summary>
        /// Stores the default name explicitly, so an unassigned address gains an entry in
        /// UnassignedBallastNames.
        /// </summary>
        public void ClearBallastName(int key)
        {
            SetBallastName(key, GetDefaultBallastName(key));
        }

        private string GetDefaultBallastName(int key)
        {
            return "DRIVER " + key;
        }

        /// <summary>
        /// Replaces all ballasts of the dimmer with one at this address. The replaced ballasts'
        /// names are not returned to UnassignedBallastNames, and an unknown dimmer index throws
        /// KeyNotFoundException.
        /// </summary>
        public void SetBallastAddress(int dimmer, int ballast)

        {
            if (UnassignedBallastNames.ContainsKey(ballast))
            {
                mDimmers[dimmer].SetBallast(ballast, new DaliBallast((byte) ballast, UnassignedBallastNames[ballast]));
                UnassignedBallastNames.Remove(ballast);
            }
            else
            {
                mDimmers[dimmer].SetBallast(ballast, new DaliBallast((byte) ballast, GetDefaultBallastName(ballast)));
            }
        }

        /// <summary>
        /// A second address turns the dimmer into a group; SortedList.Add throws if the dimmer
        /// already holds this address.
        /// </summary>
        public void AddBallastToDimmer(int dimmer, int ballast)
        {
            if (UnassignedBallastNames.ContainsKey(ballast))
            {
                mDimmers[dimmer].mBallasts.Add(ballast,
                    new DaliBallast((byte) ballast, UnassignedBallastNames[ballast]));
                UnassignedBallastNames.Remove(ballast);
            }
            else
            {
                mDimmers[dimmer].mBallasts.Add(ballast, new DaliBallast((byte) ballast, GetDefaultBallastName(ballast)));
            }
        }

        /// <summary>
        /// The name is added before the ballast is removed, so if a name is already stored for the
        /// address, Add throws and the ballast stays in the dimmer.
        /// </summary>
        public void RemoveBallastFromDimmer(int dimmer, int ballast)
        {
            UnassignedBallastNames.Add(ballast, mDimmers[dimmer].mBallasts[ballast].mName);
            mDimmers[dimmer].mBallasts.Remove(ballast);
        }

        /// <summary>
        /// i stays 1 because RemoveAt shifts the next entry into index 1, so only the lowest
        /// address is kept and each removed name is saved; a name already stored for an address
        /// makes Add throw.
        /// </summary>
        public void ChangeToSingleBallast(DaliDimmer dd)
        {
            var i = 1;
            while (i < dd.mBallasts.Count)
            {
                UnassignedBallastNames.Add(dd.mBallasts.Keys[i], dd.mBallasts.Values[i].mName);
                dd.mBallasts.RemoveAt(i);
            }
        }

        /// <summary>
        /// Layout: Versie, then protocol, which ends the table for DSI; then the slot count
        /// maxDimmer+1, where 0 ends the table. For DALI, one byte per slot: 0x40|address for a
        /// single ballast, 0x80|group number for a group, 0x00 for an empty slot. If any group
        /// exists, highest address+1 follows, then one byte per address holding group number+1 or
        /// 0xFF, then one BallastType per slot (0xFF when empty). Other protocols write one address
        /// byte per slot, 0x00 when empty.
        /// </summary>
        public List<byte> GetDaliTableBytes()
        {
            var bytes = new List<byte>();

            bytes.Add(Versie);
            bytes.Add((byte) mProtocol);
            
            if (mProtocol == DIM_DSI)
            {
                return bytes;
            }
            
            var maxDimmer = 0;
            if (mDimmers.Count > 0)
            {
                // Keys are ascending, so the last key is the highest slot; e.g. slots 0 and 2 give
                // a count byte of 3.
                maxDimmer = mDimmers.Keys[(mDimmers.Count - 1)];
                bytes.Add((byte) (maxDimmer + 1));
            }
            else
            {
                bytes.Add(0);
                return bytes;
            }

            if (mProtocol == DIM_DALI_BALLAST)
            {
                //index that says which ballasts for faster lookup when converting the daliballasts to groups ranging from 0x00 to 0xFF
                SortedList<int, int> daliBallastsForGroups = new SortedList<int, int>();
                // number of groups that should be added to the bytearray
                byte groupsAdded = 0x00;

                
                //walk the dimmers to check if they have 1 ballast or multiple, we do not perform a for each loop as we need to have all info in sequential order
                for (int i = 0x00; i <= maxDimmer; i++)
                {
                    // E.g. slot 0 with address 3 and slot 2 grouping 1 and 4 give 0x43, 0x00,
                    // 0x80; the group block is then 0x05 followed by 0xFF, 0x01, 0xFF, 0xFF, 0x01.
                    if (mDimmers.ContainsKey(i))
                    {
                        if (mDimmers[i].isGroup())
                        {
                            //add a group to the table bytes
                            bytes.Add((byte) (0x80 | groupsAdded));
                            //add the individual ballasts in the group to the dictionary
                            foreach (var adr in mDimmers[i].GetBallastAddresses())
                            {
                                // Add throws if one address sits in two group dimmers, since each
                                // address maps to a single group number.
                                daliBallastsForGroups.Add(adr, groupsAdded);
                            }

                            //increase the number of groups
                            groupsAdded++;
                        }
                        else
                        {
                            //add a single ballast
                            bytes.Add((byte) (0x40 | mDimmers[i].GetBallastAddress()));
                        }
                    }
                    else
                    {
                        bytes.Add(0x00);
                    }
                }

                if (groupsAdded > 0x00)
                {
                    //calculate the highest address of all ballasts configured (with groups)
                    var ballasts = GetBallastList();
                    ballasts.Sort();
                    var highestBallast = ballasts[(ballasts.Count - 1)];
                    bytes.Add((byte) (highestBallast + 1));

                    //walk the ballasts starting at address 0x00 to the last ballast address
                    for (int i = 0x00; i <= highestBallast; i++)
                    {
                        if (daliBallastsForGroups.ContainsKey(i))
                        {
                            // Group numbers are written 1-based here, while the slot bytes above
                            // carry them 0-based after the 0x80 flag.
                            bytes.Add((byte) (daliBallastsForGroups[i] + 1));
                        }
                        else
                        {
                            bytes.Add(0xFF);
                        }
                    }
                }


                for (int i = 0x00; i <= maxDimmer; i++)
                {
                    if (mDimmers.ContainsKey(i))
                    {
                        bytes.Add(mDimmers[i].BallastType);
                    }
                    else
                    {
                        bytes.Add(0xFF);
                    }
                }
            }
            else
            {
                for (int i = 0x00; i <= maxDimmer; i++)
                {
                    if (mDimmers.ContainsKey(i))
                    {
                        // A dimmer with several ballasts writes only its lowest address here, cast
                        // to a byte.
                        bytes.Add((byte) mDimmers[i].GetBallastAddress());
                    }
                    else
                    {
                        bytes.Add(0x00);
                    }
                }
            }

            return bytes;
        }

        /// <summary>
        /// Writes one DIMMER per slot in ascending index order. Versie, mDimStart and
        /// UnassignedBallastNames are not written, and any failure is rethrown wrapped in a general
        /// Exception.
        /// </summary>
        public void WriteToXml(XmlTextWriter writer)
        {
            try
            {
                writer.WriteStartElement("INTERFACE");
                writer.WriteAttributeString("version", "1");
                writer.WriteAttributeString("protocol", mProtocol.ToString());
                writer.WriteStartElement("DIMMERS");
                foreach (var pair in mDimmers)
                {
                    WriteDaliDimmer(pair.Key, writer);
                }

                writer.WriteEndElement();

                writer.WriteFullEndElement();
            }
            catch (Exception e)
            {
                throw new Exception("Failed to create TDS13620 table", e);
            }
        }

        /// <summary>
        /// An unknown key throws KeyNotFoundException.
        /// </summary>
        public void WriteDaliDimmer(int key, XmlWriter writer)
        {
            writer.WriteStartElement("DIMMER");
            writer.WriteAttributeString("index", key.ToString());
            writer.WriteAttributeString("type", mDimmers[key].BallastType.ToString());

            writer.WriteStartElement("BALLASTS");

            foreach (var pair in mDimmers[key].mBallasts)
            {
                writer.WriteStartElement("BALLAST");
                writer.WriteAttributeString("address", pair.Key.ToString());
                writer.WriteAttributeString("name", pair.Value.mName);
                writer.WriteEndElement();
            }

            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        /// <summary>
        /// Expects INTERFACE to be the node after xmlNode. Dimmers are added to the existing map,
        /// so an index already present throws, and any failure is rethrown wrapped.
        /// </summary>
        public void ReadFromXml(XmlNode xmlNode)
        {
            try
            {
                var firstNode = xmlNode.NextSibling;
                var attributes = firstNode.Attributes;

                //Xml file version used to read files
                int.Parse(attributes.GetNamedItem("version").Value);

                mProtocol = int.Parse(attributes.GetNamedItem("protocol").Value);

                // This absolute XPath searches from the document root, not from firstNode.
                foreach (var n in firstNode.SelectNodes("/INTERFACE/DIMMERS/DIMMER"))
                {
                    var pair = ReadNbtDimmer(n as XmlNode);
                    mDimmers.Add(pair.Key, pair.Value);
                }
            }
            catch (Exception e)
            {
                throw new Exception("Failed to read TDS13620 table", e);
            }
        }

        /// <summary>
        /// A missing type attribute leaves BallastType at 0. Ballast names come straight from the
        /// file, and UnassignedBallastNames is not touched.
        /// </summary>
        public KeyValuePair<int, DaliDimmer> ReadNbtDimmer(XmlNode n)
        {
            var attributes = n.Attributes;
            var index = int.Parse(attributes.GetNamedItem("index").Value);

            var node = attributes.GetNamedItem("type");
            var type = node != null ? attributes.GetNamedItem("type").Value : null;

            var dimmer = new DaliDimmer();
            if (type != null)
            {
                dimmer.BallastType = byte.Parse(type);
            }

            foreach (var item in (n as XmlElement).GetElementsByTagName("BALLAST"))
            {
                var childAttributes = (item as XmlNode).Attributes;
                var address = int.Parse(childAttributes.GetNamedItem("address").Value);
                var name = childAttributes.GetNamedItem("name").Value;
                dimmer.AddBallastAddress(address, name);
            }

            return new KeyValuePair<int, DaliDimmer>(index, dimmer);
        }

        /// <summary>
        /// Checks slots in ascending index order and throws DimmerWithoutBallastException for the
        /// first one with no ballasts.
        /// </summary>
        public void Validate()
        {
            foreach (var pair in mDimmers)
            {
                if (!pair.Value.mBallasts.Any())
                {
                    throw new DimmerWithoutBallastException($"Dimmer {pair.Key} does not have a ballast configured",
                        pair.Key);
                }
            }
        }

        /// <summary>
        /// Deep-copies each dimmer through DaliDimmer.Clone and copies the unassigned names; Versie
        /// is not copied, so the clone starts at 1.
        /// </summary>
        public DaliTable Clone()
        {
            var newTable = new DaliTable(mDimStart, mProtocol);
            foreach (var pair in mDimmers)
            {
                newTable.mDimmers.Add(pair.Key, pair.Value.Clone());
            }

            foreach (var pair in UnassignedBallastNames)
            {
                newTable.UnassignedBallastNames[pair.Key] = pair.Value;
            }

            return newTable;
        }
    }
}
