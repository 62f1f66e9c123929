/*
 * Loads semicolon-separated code files into the static brand-to-type library mSerialBrands, writes
 * chosen brands and types back in the same line format, and answers lookups from that library.
 * ReadIrdbFile walks the lines. Each SETUP line starts a new current type through ReadSetupLine,
 * and the COMMENT and code lines after it are attached to that type until the next SETUP. A type
 * whose brand and name are already in the library is parsed but not stored; CheckDuplicate
 * compares it with the stored one when its block ends, and the ones that differ are returned in a
 * separate list. SaveIRDB writes the setup, comment and code lines of each type and relays each
 * type's Code_Written event to its own subscribers before raising SaveIRDB_Completed.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.irtable.irtable.serialtype;

namespace be.cyladex.irtable.irtable
{
    public class SerialLibrary
    {

        /// <summary>
        /// Adds to the library rather than replacing it, since mSerialBrands is static and is not
        /// cleared here. The reader is closed when done, so the caller must not reuse it. Returns,
        /// per brand, the types whose name was already present but whose parsed content did not
        /// equal the stored type; the library keeps the one read first.
        /// </summary>
        public SortedList<string, SerialBrand> ReadIrdbFile(StreamReader strd, bool isCyladex)
        {
            string[] lijn;
            SerialBrand actbrand = null;
            SerialType acttype = null;
            // actbrand and acttype are the block being filled. existingType says acttype repeats a
            // stored name, was not stored itself, and must be compared when its block ends.
            // ReadSetupLine updates all three by ref.
            bool existingType = false;

            SortedList<string, SerialBrand> duplicates = new SortedList<string, SerialBrand>();

            try
            {
                while (!strd.EndOfStream)
                {
                    string inlees = strd.ReadLine();
                    // Blank lines and lines starting with # are skipped. The line is not trimmed
                    // before the # test, so a # after leading spaces is still parsed.
                    if (!inlees.Trim().Equals("") && !inlees.StartsWith("#"))
                    {
                        lijn = inlees.Split(';');
                        // An exception on one line is caught here, so that line is dropped and
                        // reading goes on with the next.
                        try
                        {
                            if (lijn[0].Equals("SETUP"))
                            {
                                ReadSetupLine(lijn, ref actbrand, ref acttype, ref existingType, isCyladex, ref duplicates);
                            }
                            else if (lijn[0].Equals("COMMENT"))
                            {
                                if (acttype != null)
                                {
                                    ReadCommentLine(lijn, acttype);
                                }
                            }
                            else if (acttype != null)
                            {
                                ReadCodeLine(lijn, acttype);
                            }
                        }
                        catch (Exception)
                        {
                            Console.WriteLine("kill prosoft");
                        }
                    }
                }
                // laatste typologie record nog opslaan
                if (existingType)
                {
                    // The final block has no following SETUP line to trigger the comparison in
                    // ReadSetupLine, so it is compared here.
                    CheckDuplicate(actbrand, acttype, duplicates);
                }
            }
            catch (Exception)
            {
                Console.WriteLine("kill prosoft");
            }

            strd.Close();

            // CheckCodeParts runs over every code of every type in the whole library, including
            // types loaded by earlier calls, not only those from this file.
            foreach (SerialBrand sb in SerialLibrary.mSerialBrands.Values)
            {
                foreach (SerialType st in sb.mTypes.Values)
                {
                    foreach (SerialCode sc in st.mSerialCodes)
                    {
                        sc.CheckCodeParts();
                    }
                }
            }

            return duplicates;
        }

        /// <summary>
        /// Field 1 is the brand, field 2 the type name and field 3 the kind that picks the type
        /// class. The brand is looked up or created before the type is built, so a brand can stay
        /// in the library even when no type is made for it.
        /// </summary>
        private void ReadSetupLine(string[] line, ref SerialBrand serialBrand, ref SerialType serialType, ref bool existingType,
                                              bool isCyladex, ref SortedList<string, SerialBrand> duplicates)
        {
            if (existingType)
            {
                // laatste typologie record nog opslaan
                CheckDuplicate(serialBrand, serialType, duplicates);
            }

            // reset
            serialBrand = null;
            // Resetting through ref before any field is parsed means that a failing Byte.Parse
            // below leaves the caller with no current type, and the lines of that block are
            // dropped.
            serialType = null;
            existingType = false;

            if (!mSerialBrands.ContainsKey(line[1]))
            {
                serialBrand = new SerialBrand(line[1]);
                mSerialBrands.Add(line[1], serialBrand);
            }
            else
            {
                serialBrand = mSerialBrands[line[1]];
            }

            // Both stay 0 unless the kind is one of the five listed and the line has at least 25
            // fields; a parse failure of field 23 or 24 is swallowed and leaves the value as it
            // was.
            byte[] AVCodebyteSetup = new byte[1];
            byte[] AVLengthSetup = new byte[1];


            try
            {
                if ((line[3] == "IPASCII" || line[3] == "ASCII" || line[3] == "IPHEX" || line[3] == "HEX" || line[3] == "DEDICATED") && line.Length >= 25)
                {
                    AVCodebyteSetup[0] = Convert.ToByte(line[23]);
                    AVLengthSetup[0] = Convert.ToByte(line[24]);
                }
            }
            catch (Exception)
            {

            }

            // The order of the tests matters: IPASCII, IPHEX and DEDICATED come first, then field
            // 4 equal to HVAC, then kind 36. ASCII and HEX only produce a type here through the
            // HVAC test.
            if (line[3] == "IPASCII" || line[3] == "IPHEX" || line[3] == "DEDICATED")
            {
                serialType = SerialTypeAV.CreateSerialTypeAV(line[2], line[3], line[4], line[12],
                    Byte.Parse(line[13]), Byte.Parse(line[14]), Byte.Parse(line[17]), Byte.Parse(line[18]),
                    Byte.Parse(line[20]), Byte.Parse(line[21]), Byte.Parse(line[22]), isCyladex, AVCodebyteSetup, AVLengthSetup);
            }
            else if (line[4] == "HVAC")
            {
                serialType = new SerialTypeHVAC(line, isCyladex);
            }
            else if (line[3] == "36")
            {
                // Kind 36 takes its settings as parsed bytes from fields 11 to 22 except 16, plus
                // field 4 and the single AV code and length bytes.
                serialType = SerialTypeAV.CreateSerialTypeAV(line[2], line[3], Byte.Parse(line[11]), Byte.Parse(line[12]),
                Byte.Parse(line[13]), Byte.Parse(line[14]), Byte.Parse(line[15]), Byte.Parse(line[17]),
                Byte.Parse(line[18]), Byte.Parse(line[19]), Byte.Parse(line[20]), Byte.Parse(line[21]), Byte.Parse(line[22]), isCyladex, line[4], AVCodebyteSetup[0], AVLengthSetup[0]);
            }
            else
            {
                // Any other kind leaves serialType null, so the lines up to the next SETUP are
                // dropped.
                return;
            }

            // A new type name is stored at once. A repeated name is not stored; existingType marks
            // it, so that its fully read block is compared with the stored type when the next
            // SETUP line or the end of the file is reached.
            if (!serialBrand.mTypes.ContainsKey(line[2]))
            {
                serialBrand.mTypes.Add(line[2], serialType);
            }
            else
            {
                existingType = true;
            }
        }

        // COMMENT;ZONE 1 : 0=schakel zone1 in 1=schakel zone2 in 2=schakel zone1 uit 3=schakel zone2 uit
        private void ReadCommentLine(string[] line, SerialType serialType)
        {
            if (serialType != null)
            {
                serialType.mComments.Add(line[1]);
            }
        }

        private void ReadCodeLine(string[] line, SerialType serialType)
        {
            if (serialType != null)
            {
                if (serialType.SerialOutputType == SerialOutputType.IP)
                {
                    // IP code line: field 13 is the byte count and the bytes start at field 14. A
                    // field that is missing or is not a byte becomes 0xFF; for example, count 3
                    // with fields 14 to 16 of 1, 2 and x gives {1, 2, 0xFF}.
                    byte[] bytes = new byte[Convert.ToInt16(line[13])];
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        try
                        {
                            bytes[i] = Byte.Parse(line[i + 14]);
                        }
                        catch (Exception)
                        {
                            bytes[i] = 0xFF;
                        }
                    }
                    bool codeb1 = true;
                    bool codeb1value;
                    // Field 23 is an optional flag; when it is absent or not a valid bool, the
                    // code is added with true.
                    if (line.Length > 23 && bool.TryParse(line[23], out codeb1value))
                    {
                        codeb1 = codeb1value;
                    }
                    // Fields 0, 1 and 3 to 13 are passed on; field 2 is not.
                    serialType.AddRS232Code(line[0], line[1], line[3], line[4], line[5], line[6], line[7], line[8], line[9], line[10], line[11], line[12], line[13], bytes, codeb1);
                }
                else if (serialType.SerialOutputType == SerialOutputType.IR)
                {
                    // IR code line: field 7 is the byte count and the bytes start at field 8. A
                    // field that fails to parse leaves its byte at 0; for example, count 2 with
                    // fields 10 and x gives {10, 0}.
                    byte[] bytes = new byte[Convert.ToInt16(line[7])];
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        try
                        {
                            if (serialType.SerialOutputType == SerialOutputType.IR)
                            {
                                bytes[i] = Byte.Parse(line[i + 8]);
                            }
                            else
                            {
                                int porttt = Convert.ToInt16(line[i + 8]);
                                int portttt = (((porttt << 4) & 0xF0) + ((porttt >> 4) & 0x0F));
                                bytes[i] = (byte)portttt;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // Field 5 is passed after the byte array, out of field order.
                    serialType.AddIRCode(serialType.SerialOutputType, line[0], line[1], line[3], line[4], line[6], bytes, line[5], true);
                }
            }
        }


        /// <summary>
        /// The stored type is looked up by the repeat's name, so this only works when existingType
        /// is set. A repeat that does not equal the stored type is filed in duplicates under a new
        /// brand object of the same name. A later repeat of that type name is not added there, so
        /// only the first differing one is kept.
        /// </summary>
        private void CheckDuplicate(SerialBrand brand, SerialType type, SortedList<string, SerialBrand> duplicates)
        {
            if (!brand.mTypes[type.mName].Equals(type))
            {
                if (!duplicates.ContainsKey(brand.mName))
                {
                    duplicates.Add(brand.mName, new SerialBrand(brand.mName));
                }

                if (!duplicates[brand.mName].mTypes.ContainsKey(type.mName))
                {
                    duplicates[brand.mName].mTypes.Add(type.mName, type);
                }
            }
        }

        public event SaveIRDB_Completed_Handler SaveIRDB_Completed;

        /// <summary>
        /// Raised once for each Code_Written event of a type while SaveIRDB writes that type's
        /// codes.
        /// </summary>
        public event Serial_Code_Written_Handler Code_Written;

        public event ImportIrdbError_Handler ImportIrdbError;

        /// <summary>
        /// An empty ExportName writes to a fixed file under the common application data folder, and
        /// FileMode.Create replaces any existing file. ClsGlb.SetFilePermission is called in the
        /// finally block, so it also runs after a failed write, as long as the file was opened.
        /// </summary>
        public void SaveIRDB(string ExportName, bool GiveFeedback, SortedList<string, List<string>> BrandTypeList, bool includeTT = false)
        {
            FileStream stream = null;
            try
            {
                if (ExportName.Length > 0)
                {
                    stream = new FileStream(ExportName, FileMode.Create, FileAccess.Write);
                }
                else
                {
                    stream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\CYLADEX\PROSOFT\custom3.6.irdb", FileMode.Create, FileAccess.Write);
                }

                SaveIRDB(stream, GiveFeedback, BrandTypeList, includeTT);

            }
            finally
            {
                if (stream != null)
                {
                    ClsGlb.SetFilePermission(stream.Name);
                }
            }
        }

        /// <summary>
        /// Brands are written in BrandTypeList order. Every brand and type listed must exist in the
        /// library, or the indexer throws. Types with mCyladex set are skipped unless includeTT is
        /// true. A blank line follows each type, and another follows a brand when any of its types
        /// were written.
        /// </summary>
        public void SaveIRDB(Stream stream, bool GiveFeedback, SortedList<string, List<string>> BrandTypeList, bool includeTT = false)
        {
            // Threaded through WriteCodes: each type receives the value returned for the previous
            // type, starting from 0 for the whole save.
            int ceccount = 0;

            using (StreamWriter writer = new StreamWriter(stream))
            {

                foreach (KeyValuePair<string, List<string>> kvp in BrandTypeList)
                {
                    SerialBrand mInternalBrand = mSerialBrands[kvp.Key];

                    bool typeWritten = false;
                    foreach (string type in kvp.Value)
                    {
                        SerialType mInternalType = mInternalBrand.mTypes[type];

                        if (!mInternalType.mCyladex || includeTT)
                        {
                            typeWritten = true;
                            mInternalType.WriteSetup(writer, mInternalBrand.mName, mInternalType.mName);

                            foreach (string comment in mInternalType.mComments)
                            {
                                // Semicolons separate the fields, and the reader keeps only field
                                // 1 of a COMMENT line, so they are turned into commas to keep the
                                // whole comment on reload.
                                writer.WriteLine("COMMENT;" + comment.Replace(';', ','));
                            }

                            // The handler is added only while this type's codes are written and
                            // removed afterwards.
                            mInternalType.Code_Written += ForwardCodeWritten;
                            try
                            {
                                ceccount = mInternalType.WriteCodes(writer, GiveFeedback, ceccount);
                            }
                            finally
                            {
                                mInternalType.Code_Written -= ForwardCodeWritten;
                            }

                            writer.WriteLine();
                        }
                    }
                    if (typeWritten)
                    {
                        writer.WriteLine();
                    }
                }
                writer.Flush();
            }
            stream.Close();
            // Raised after the writer has flushed and the stream is closed.
            if (SaveIRDB_Completed != null)
            {
                SaveIRDB_Completed();
            }
        }

        private void ForwardCodeWritten()
        {
            if (Code_Written != null)
            {
                Code_Written();
            }
        }

        /// <summary>
        /// Saves every brand and type in the library with includeTT left false, so mCyladex types
        /// are left out.
        /// </summary>
        public void SaveIRDB(string ExportName, bool GiveFeedback)
        {
            // The keys are brand names in a SortedList, so brands are written in name order.
            SortedList<string, List<string>> brandTypeList = new SortedList<string, List<string>>();
            foreach (SerialBrand sb in mSerialBrands.Values)
            {
                List<string> types = new List<string>();
                foreach (string type in sb.mTypes.Keys)
                {
                    types.Add(type);
                }
                brandTypeList.Add(sb.mName, types);
            }

            SaveIRDB(ExportName, GiveFeedback, brandTypeList);
        }

        /// <summary>
        /// Returns null when the brand or the type is not in the library, or when the device is
        /// null, because the exception is caught.
        /// </summary>
        public static SerialType GetSerialTypeForDevice(TTSerialDevice serialDevice)
        {
            try
            {
                return SerialLibrary.mSerialBrands[serialDevice.mBrand].mTypes[serialDevice.mType];
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Same lookup as GetSerialTypeForDevice, but it tests the keys first instead of catching
        /// an exception.
        /// </summary>
        public static SerialType GetSerialType(string brand, string type)
        {
            if (mSerialBrands.ContainsKey(brand) && mSerialBrands[brand].mTypes.ContainsKey(type))
            {
                return mSerialBrands[brand].mTypes[type];
            }
            return null;
        }

        /// <summary>
        /// The single library shared by every instance and by SerialOutput. It maps the brand name
        /// from SETUP field 1 to a SerialBrand whose mTypes holds that brand's types by name.
        /// </summary>
        public static SortedList<string, SerialBrand> mSerialBrands = new SortedList<string, SerialBrand>();
        
        /// <summary>
        /// Builds a new dictionary on each call, mapping each action to its label. With
        /// includeControlledSourceActions the play, stop, preset and extra actions are added too;
        /// the two sets share no key, which Dictionary.Add needs in order not to throw.
        /// </summary>
        public static Dictionary<Actions, string> GetAmplifierActions(bool includeControlledSourceActions)
        {
            Dictionary<Actions, string> dict = new Dictionary<Actions, string>();

            dict.Add(Actions.OFF,       "SYSTEM OFF");
            dict.Add(Actions.ON,        "SYSTEM ON");

            dict.Add(Actions.AUDIOSRC1_FM,             "SELECT SRC1");
            dict.Add(Actions.AUDIOSRC2_CD,             "SELECT SRC2");
            dict.Add(Actions.AUDIOSRC3_HDD,             "SELECT SRC3");
            dict.Add(Actions.AUDIOSRC4_MP3,             "SELECT SRC4");
            dict.Add(Actions.AUDIOSRC5_DVD,             "SELECT SRC5");
            dict.Add(Actions.AUDIOSRC6_VID,             "SELECT SRC6");
            dict.Add(Actions.AUDIOSRC7_SAT,             "SELECT SRC7");
            dict.Add(Actions.AUDIOSRC8_AUX,             "SELECT SRC8");
            
            dict.Add(Actions.AUDIOVOL_DOWNSTART,"VOLUME DOWN START");
            dict.Add(Actions.AUDIOVOL_DOWNSTOP, "VOLUME DOWN STOP");
            dict.Add(Actions.AUDIODOWN,      "VOLUME DOWN");
            
            dict.Add(Actions.AUDIOVOL_UPSTART,  "VOLUME UP START");
            dict.Add(Actions.AUDIOVOL_UPSTOP,   "VOLUME UP STOP");
            dict.Add(Actions.AUDIOUP,        "VOLUME UP");
            
            dict.Add(Actions.AUDIOMUTE,             "MUTE");

            if (includeControlledSourceActions)
            {
                foreach (KeyValuePair<Actions, string> kvp in GetBasicSourceActions())
                {
                    dict.Add(kvp.Key, kvp.Value);
                }
            }
            return dict;
		}

        private static Dictionary<Actions, string> GetBasicSourceActions()
        {
            Dictionary<Actions, string> dict = new Dictionary<Actions, string>();

            dict.Add(Actions.AUDIOSRC_PLAY,       "PLAY");
            dict.Add(Actions.AUDIOSRC_STOP,      "STOP");
            dict.Add(Actions.AUD_NEXT,        "PRESET +");
            dict.Add(Actions.AUD_PREV,      "PRESET -");
            dict.Add(Actions.AUDIOKEY0,       "PRESET 0");
            dict.Add(Actions.AUDIOKEY1,       "PRESET 1");
            dict.Add(Actions.AUDIOKEY2,       "PRESET 2");
            dict.Add(Actions.AUDIOKEY3,       "PRESET 3");
            dict.Add(Actions.AUDIOKEY4,       "PRESET 4");
            dict.Add(Actions.AUDIOKEY5,       "PRESET 5");
            dict.Add(Actions.AUDIOKEY6,       "PRESET 6");
            dict.Add(Actions.AUDIOKEY7,       "PRESET 7");
            dict.Add(Actions.AUDIOKEY8,       "PRESET 8");
            dict.Add(Actions.AUDIOKEY9,       "PRESET 9");

            dict.Add(Actions.AUD_EXTRA1,  "EXTRA 1");
            dict.Add(Actions.AUD_EXTRA2,  "EXTRA 2");
            dict.Add(Actions.AUD_EXTRA3,  "EXTRA 3");
            dict.Add(Actions.AUD_EXTRA4,  "EXTRA 4");
            dict.Add(Actions.AUD_EXTRA5,  "EXTRA 5");
            dict.Add(Actions.AUD_EXTRA6,  "EXTRA 6");
            dict.Add(Actions.AUD_EXTRA7,  "EXTRA 7");
            dict.Add(Actions.AUD_EXTRA8,  "EXTRA 8");
            dict.Add(Actions.AUD_EXTRA9,  "EXTRA 9");
            dict.Add(Actions.AUD_EXTRA10, "EXTRA 10");

            return dict;
        }
    }
}
