/*
 * Holds a three-entry table that maps speed names to the values stored for them, and saves it to
 * or loads it from mitsubishi.ini in a given directory. WriteToFile writes the values between two
 * TTHIF lines as s;code;value records, where codes 97, 98 and 99 stand for the first, second and
 * third entries. ReadFromFile reads such a file back into the table and then deletes it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace be.cyladex.nbtbase.Mitsubishi
{
    public class MitsubishiSpeedObject
    {
        public string mTTSpeed { get; set; }
        public string mMitsubishi { get; set; }

        public MitsubishiSpeedObject(string tt, string mitsu)
        {
            mTTSpeed = tt;
            mMitsubishi = mitsu;
        }
    }

    public class MitsubishiSpeedTable
    {
        public List<MitsubishiSpeedObject> mSpeedTable { get; set; }

        public MitsubishiSpeedTable()
        {
            // The entries must stay in this order, because the file codes address them by
            // position: 0 is LOW, 1 is MEDIUM and 2 is HIGH.
            mSpeedTable = new List<MitsubishiSpeedObject>();
            mSpeedTable.Add(new MitsubishiSpeedObject("LOW", "LOW"));
            mSpeedTable.Add(new MitsubishiSpeedObject("MEDIUM", "MID2"));
            mSpeedTable.Add(new MitsubishiSpeedObject("HIGH", "HIGH"));
        }

        /// <summary>
        /// Any existing file is overwritten. Only an IOException becomes a false result; other
        /// exceptions propagate to the caller.
        /// </summary>
        internal bool WriteToFile(string dir)
        {
            try
            {
                StreamWriter sw = new StreamWriter(dir + @"\mitsubishi.ini", false, Encoding.ASCII);
                sw.WriteLine("TTHIF");
                // With the default table these lines are s;97;LOW, s;98;MID2 and s;99;HIGH.
                sw.WriteLine("s;" + 97 + ";" + mSpeedTable[0].mMitsubishi);
                sw.WriteLine("s;" + 98 + ";" + mSpeedTable[1].mMitsubishi);
                sw.WriteLine("s;" + 99 + ";" + mSpeedTable[2].mMitsubishi);
                sw.WriteLine("TTHIF");
                sw.Flush();
                sw.Close();
            }
            catch (IOException)
            {
                return false;
            }
            return true;
        }

        internal void ReadFromFile(string dir)
        {
            // If the file is missing, the table keeps its current values.
            if (!File.Exists(dir + @"\mitsubishi.ini"))
                return;
            try
            {
                StreamReader sr = new StreamReader(dir + @"\mitsubishi.ini", Encoding.ASCII);
                // If the first line is not TTHIF, the file is ignored and left on disk.
                if (sr.ReadLine() != "TTHIF")
                {
                    sr.Close();
                    return;
                }
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    // Lines whose first field is not s are skipped, including the closing TTHIF.
                    if (line.Split(new char[] { ';' })[0] == "s")
                    {
                        int ext = 0;
                        // Any code other than 97, 98 or 99 leaves ext at 0, so that value lands in
                        // the first entry.
                        switch (Int32.Parse(line.Split(new char[] { ';' })[1]))
                        {
                            case 97:
                                ext = 0;
                                break;
                            case 98:
                                ext = 1;
                                break;
                            case 99:
                                ext = 2;
                                break;
                        }
                        mSpeedTable[ext].mMitsubishi = line.Split(new char[] { ';' })[2];
                    }
                }
                sr.Close();
                // The file is deleted only after the whole file has been read, so a saved table is
                // loaded once.
                File.Delete(dir + @"\mitsubishi.ini");
            }
            catch (IOException)
            {
                return;
            }
        }
    }
}
