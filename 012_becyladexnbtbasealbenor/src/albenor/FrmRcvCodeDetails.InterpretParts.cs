/*
 * Converts between the feedback-decoding settings on this form and the byte arrays stored in
 * ReceiveCodePart objects for the sample, zone, source, power, volume and two text-line parts of a
 * received code. Loading starts with InitZoneAndSourceValues, which sizes the translation grids
 * and their byte tables before FillDefaultTranslationSettings writes default labels.
 * InitReceiveCode then reads mRcvCode back into the controls. The InterpretXxxPart methods go the
 * other way: each reads the controls, builds a byte array (usually a header from
 * CreateCodeBytesWithDelimInfo followed by a value table) and stores a new part in a shared field
 * such as Zonepart or Volpart. Most steps catch every exception and return, so failed or
 * incomplete input leaves the previous part in place instead of raising an error.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.albenor.albenor.classes;
using be.cyladex.nbtbase.albenor.exceptions;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;

namespace be.cyladex.nbtbase.albenor.albenor
{
    /// <summary>
    /// Iterface for RS232 and IP relays and AV devices.
    /// </summary>
    /// 
    public partial class FrmRcvCodeDetails : Form
    {
        /// <summary>
        /// Builds a code array of the given length whose first ten bytes hold the delimiter header.
        /// Byte 0 is 0, byte 1 is 255, byte 2 the start delimiter, byte 3 the delimiter count, byte
        /// 4 the end delimiter, byte 5 AsciiOther, byte 6 direct, byte 7 the positions to skip,
        /// byte 8 the maximum length and byte 9 is 0. Bytes from index 10 on stay zero for the
        /// caller to fill, and a length below 10 makes the writes throw IndexOutOfRangeException.
        /// </summary>
        private byte[] CreateCodeBytesWithDelimInfo(int length, byte delim, string delimCount, byte endDelim, byte AsciiOther, byte direct, string PosSkip, string maxLen)
        {
            byte[] byData = new byte[length];
            byData[0] = 0;
            byData[1] = 255;
            byData[2] = delim;
            byData[3] = HexCodec.AsciiStringToByte(delimCount, 1);
            byData[4] = endDelim;
            byData[5] = AsciiOther;
            byData[6] = direct;
            byData[7] = HexCodec.AsciiStringToByte(PosSkip, 0);
            byData[8] = HexCodec.AsciiStringToByte(maxLen, 255);
            byData[9] = 0;
            return byData;
        }

        /// <summary>
        /// Sizes the two translation grids and their per-row byte tables, then fills in default
        /// labels. Eight source rows are added for every device, while zone rows come from
        /// mZoneCount and only for an amplifier device. ZoneNrSignat is assigned only for
        /// amplifiers, so for other devices it keeps whatever value it had.
        /// </summary>
        private void InitZoneAndSourceValues()
        {
            //Source Rows
            dgvSrcSignatures.Rows.Add(8);
            // One single-byte table per grid row, sized from Rows.Count so that row indexes and
            // table indexes line up when InterpretSrcPart walks dgvSrcSignatures.Rows.Count.
            SrcNrSignat = new byte[dgvSrcSignatures.Rows.Count][];
            for (int i = 0; i < dgvSrcSignatures.Rows.Count; i++)
                SrcNrSignat[i] = new byte[1];

            //Zone Rows
            if (mDevice is SerialTypeAmplifier)
            {
                // Rows.Add throws for a count below one, so an amplifier without zones gets no
                // zone rows and an empty ZoneNrSignat.
                if (((SerialTypeAmplifier)mDevice).mZoneCount != 0)
                {
                    dgvZoneSignatures.Rows.Add(((SerialTypeAmplifier)mDevice).mZoneCount);
                }
                ZoneNrSignat = new byte[dgvZoneSignatures.Rows.Count][];
                for (int i = 0; i < dgvZoneSignatures.Rows.Count; i++)
                    ZoneNrSignat[i] = new byte[1];
            }

            // Must run after the rows exist, since the defaults are written by row index.
            FillDefaultTranslationSettings();
        }

        /// <summary>
        /// Writes default names and values into the grids and fills the single-position combo
        /// boxes. Zone n (counted from 1) shows as "Zone n" with translation value n, and its combo
        /// key is n − 1. Any exception is swallowed, so a partial fill stays on screen.
        /// </summary>
        private void FillDefaultTranslationSettings()
        {
            try
            {
                //Zone rows
                if (mDevice is SerialTypeAmplifier)
                {
                    for (int i = 0; i < ((SerialTypeAmplifier)mDevice).mZoneCount; i++)
                    {
                        dgvZoneSignatures.Rows[i].Cells[0].Value = ("Zone " + (i + 1)).ToString();
                        cmbZoneSinglePos.AddItem(new CmbObject(i, ("Zone " + (i + 1)).ToString()));
                        dgvZoneSignatures.Rows[i].Cells[1].Value = (i + 1).ToString();
                    }
                }

                //Source Rows
                for (int i = 0; i < 8; i++)
                {
                    // GetInputs is keyed from 1, so source row i looks up input i + 1. Rows
                    // without an input entry, and all rows of non-amplifier devices, show the
                    // plain number as both name and value.
                    if ((mDevice is SerialTypeAmplifier) && ((SerialTypeAmplifier)mDevice).GetInputs().ContainsKey(i + 1))
                    {
                        string v = ((SerialTypeAmplifier)mDevice).GetInputs()[i + 1].ToString();
                        // A blank input name falls back to the number and is not offered in
                        // cmbSrcSinglePos, so that combo can have fewer entries than the grid and
                        // its keys can skip numbers.
                        if (v == "")
                        {
                            dgvSrcSignatures.Rows[i].Cells[0].Value = (i + 1);
                        }
                        else
                        {
                            dgvSrcSignatures.Rows[i].Cells[0].Value = v;
                            cmbSrcSinglePos.AddItem(new CmbObject(i, v));
                        }
                        dgvSrcSignatures.Rows[i].Cells[1].Value = (i + 1).ToString();
                    }
                    else
                    {
                        dgvSrcSignatures.Rows[i].Cells[0].Value = (i + 1).ToString();
                        dgvSrcSignatures.Rows[i].Cells[1].Value = (i + 1).ToString();
                    }
                }

                // Key 1 means ON and key 0 means OFF; InitReceiveCode selects key 0 when the
                // stored single-possibility power byte is 0.
                cmbPowerValue.AddItem(new CmbObject(1, RmText.GetString("ON")));
                cmbPowerValue.AddItem(new CmbObject(0, RmText.GetString("OFF")));


            }
            catch (Exception) { }
        }

        /// <summary>
        /// Loads the stored mRcvCode into the controls part by part. Each part first goes through
        /// the shared InitReceiveCode overload for protocol, delimiters and position, then a
        /// part-specific block decodes its values. The power and volume blocks catch every
        /// exception, so an array shorter than expected leaves the defaults shown.
        /// </summary>
        private void InitReceiveCode()
        {
            InitRecieveCodeSignatureAndSample();
            //Zonepart
            InitReceiveCode(mRcvCode.GetZonePart(), cmbZoneProtocol, txbZoneDelim, txbZoneEndDelim, txbZoneNrDelimSkip, txbZoneNrPosSkip, txbMaxLenZone, txbZonePosinCode, cmbZoneSinglePos);
            ShowZoneValues();
            //Source
            InitReceiveCode(mRcvCode.GetSrcPart(), cmbSrcProtocol, txbSrcDelim, txbSrcEndDelim, txbSrcNrDelimSkip, txbSrcNrPosSkip, txbMaxSrcLen, txbSrcPosinCode, cmbSrcSinglePos);
            ShowSrcValues();


            //Power
            InitReceiveCode(mRcvCode.GetPwrPart(), cmbPwrProtocol, txbPwrDelim, txbPwrEndDelim, txbPwrNrDelimSkip, txbPwrNrPosSkip, txbMaxLenPwr, txbPwrPosinCode, cmbPowerValue);
            try
            {
                if (mRcvCode.GetPwrPart() != null)
                {
                    // A single-possibility power code keeps only the chosen key in byte 0, so 0
                    // selects OFF and anything else selects ON. Protocol key 3 is the
                    // single-possibility choice, here and in InterpretPwrPart.
                    if (mRcvCode.GetPwrPayloadEncoding() == CODING_SINGLE_POSSIBILITY && (mRcvCode.GetPwrPart().mPayloadEncoding == CODING_DELIM_RS232))
                    {
                        cmbPwrProtocol.SelectedKey = 3;
                        if (mRcvCode.GetPwrCodebytes()[0] == 0)
                        {
                            cmbPowerValue.SelectedKey = 0;
                        }
                        else
                        {
                            cmbPowerValue.SelectedKey = 1;
                        }
                    }
                    else if (mRcvCode.GetPwrPayloadEncoding() == CODING_DELIM_IP)
                    {

                        // Mirrors InterpretPwrPart. The IP hex layout keeps one OFF byte at
                        // DELIMITER_BYTES_CNT and one ON byte at 11, while IP ASCII stores
                        // length-prefixed strings that ReadIPAsciiTranslationArray reads back as
                        // two values, OFF first.
                        if (mDevice.mProtocolAsString != SerialType.CONST_PROTOCOL_STRING_IPASCII)
                        {
                            txbPwrOFFVal.Text = ShowDataOnForm(mRcvCode.GetPwrCodebytes()[DELIMITER_BYTES_CNT]);
                            txbPwrONVal.Text = ShowDataOnForm(mRcvCode.GetPwrCodebytes()[11]);
                        }
                        else
                        {
                            string[] values = ReadIPAsciiTranslationArray(2, mRcvCode.GetPwrCodebytes());
                            txbPwrOFFVal.Text = values[0];
                            txbPwrONVal.Text = values[1];
                        }
                    }
                    else
                        if (mDevice.CarrierType == CarrierType.IP)
                    {
                        // Any other encoding on an IP carrier is read as the OFF byte at index 0
                        // and the ON byte at index 1.
                        txbPwrOFFVal.Text = ShowDataOnForm(mRcvCode.GetPwrCodebytes()[0]);
                        txbPwrONVal.Text = ShowDataOnForm(mRcvCode.GetPwrCodebytes()[1]);
                    }
                }
            }
            catch (Exception) { }

            //Volume
            InitReceiveCode(mRcvCode.GetVolPart(), cmbVolProtocol, txbVolDelim, txbVolEndDelim, txbVolNrDelimSkip, txbVolNrPosSkip, txbMaxLenVol, txbVolPosinCode, null);
            try
            {
                // These defaults stay on screen whenever the volume part is missing or its
                // decoding below fails.
                txbVolMinValue.Text = "0";
                txbVolMaxValue.Text = "100";
                if (mRcvCode.GetVolPart() != null)
                {
                    if (mRcvCode.GetVolPayloadEncoding() == CODING_SINGLE_POSSIBILITY)
                    {
                        // Single possibility
                        cmbVolProtocol.SelectedKey = 3;
                        // Here the stored byte selects cmbVolValue by index, not by key: 0 selects
                        // index 1 and anything else selects index 0.
                        if (mRcvCode.GetVolCodebytes()[0] == 0)
                        {
                            cmbVolValue.SelectedIndex = 1;
                        }
                        else
                        {
                            cmbVolValue.SelectedIndex = 0;
                        }
                    }
                    else if (mRcvCode.GetVolPayloadEncoding() == CODING_DELIM_IP)
                    {
                        // The count byte 8 marks the nine-byte block built by GetVolumeBytesIP.
                        // The minimum float is then read from offset 11 and the maximum from
                        // offset 15, and "R" writes round-trip text of each value.
                        if (mRcvCode.GetVolCodebytes()[DELIMITER_BYTES_CNT] == 8)
                        {
                            double minval = BitConverter.ToSingle(mRcvCode.GetVolCodebytes(), 11);
                            txbVolMinValue.Text = minval.ToString("R");
                            minval = BitConverter.ToSingle(mRcvCode.GetVolCodebytes(), 15);
                            txbVolMaxValue.Text = minval.ToString("R");
                        }
                    }
                    else if (mRcvCode.GetVolPayloadEncoding() == CODING_DELIM_RS232)
                    {
                        // For RS232 delimiter codes the volume table starts at
                        // DELIMITER_BYTES_CNT, and the bounds are recovered from its layout.
                        DisplayRS232MinMaxVolumes(mRcvCode.GetVolCodebytes(), DELIMITER_BYTES_CNT);
                    }
                    else if (mDevice.mProtocolAsString == SerialType.CONST_PROTOCOL_STRING_IPHEX)
                    {
                        if (mRcvCode.GetVolCodebytes()[DELIMITER_BYTES_CNT] == 8)
                        {
                            float minval = BitConverter.ToSingle(mRcvCode.GetVolCodebytes(), 11);
                            txbVolMinValue.Text = minval.ToString("R");
                            minval = BitConverter.ToSingle(mRcvCode.GetVolCodebytes(), 15);
                            txbVolMaxValue.Text = minval.ToString("R");
                        }
                    }
                    else
                    {
                        // Fallback: the table is taken to start at DELIMITER_BYTES_CNT, its size
                        // gives the largest volume, and the direction follows whether the first
                        // table byte is lower than the last. Example: an array 20 bytes longer
                        // than DELIMITER_BYTES_CNT whose first table byte is lower than its last
                        // shows min 0 and max 20.
                        int MaxVol = 0;
                        for (int i = 0; i < mRcvCode.GetVolCodebytes().Length; i++)
                        {
                            if (mRcvCode.GetVolCodebytes()[DELIMITER_BYTES_CNT] < mRcvCode.GetVolCodebytes()[mRcvCode.GetVolCodebytes().Length - 1])
                            {
                                MaxVol = mRcvCode.GetVolCodebytes().Length - DELIMITER_BYTES_CNT;
                                txbVolMinValue.Text = "0";
                                txbVolMaxValue.Text = MaxVol.ToString();
                            }
                            else
                            {
                                MaxVol = mRcvCode.GetVolCodebytes().Length - DELIMITER_BYTES_CNT;
                                txbVolMinValue.Text = MaxVol.ToString();
                                txbVolMaxValue.Text = "0";
                            }
                        }
                    }
                }
            }
            catch (Exception) { }

            //Line1
            InitReceiveCodeForLine(mRcvCode.GetLine1Part(), cmbLine1Protocol, txbLine1Delim, txbLine1EndCodeDelim, txbLine1NrDelimSkip, txbLine1NrPosSkip, txbMaxLenLine1, txbLine1DisplayCharsFromPos, txbLine1CharsDisplayed);
            //Line2
            InitReceiveCodeForLine(mRcvCode.GetLine2Part(), cmbLine2Protocol, txbLine2Delim, txbLine2EndCodeDelim, txbLine2NrDelimSkip, txbLine2NrPosSkip, txbMaxLenLine2, txbLine2DisplayCharsFromPos, txbLine2CharsDisplayed);
        }

        /// <summary>
        /// Recovers the minimum and maximum volume text from a table laid out like
        /// GetVolumeBytesRS232's output, where leading unreachable entries hold
        /// BYTE_NO_POSSIBILITY. The first other entry gives the offset of one bound and the last
        /// array entry gives the other. If the first value is below the last the table rises;
        /// otherwise it falls. Example: startpos s and a 21-byte table after it (entries 0 to 9
        /// unreachable, entry 10 is 0, last is 100) show minimum "10" and maximum "20".
        /// </summary>
        private void DisplayRS232MinMaxVolumes(byte[] code, int startpos)
        {
            // If every entry is BYTE_NO_POSSIBILITY, ff stays at startpos.
            int ff = startpos;
            for (int f = startpos; f < mRcvCode.GetVolCodebytes().Length; f++)
            {
                if (code[f] != BYTE_NO_POSSIBILITY)
                {
                    ff = f;
                    break;
                }
            }
            if (code[ff] < code[code.Length - 1])
            {
                txbVolMinValue.Text = (ff - startpos).ToString() ?? "";
                txbVolMaxValue.Text = (code.Length - startpos - 1).ToString() ?? "";
            }
            else
            {
                txbVolMinValue.Text = (code.Length - startpos - 1).ToString() ?? "";
                txbVolMaxValue.Text = (ff - startpos).ToString() ?? "";
            }
        }

        /// <summary>
        /// Returns the hex text of one byte through HexCodec.
        /// </summary>
        private string HexToText(Byte x)
        {
            return HexCodec.ByteToHexString(x);
        }

        /// <summary>
        /// Rebuilds SamplePart and SignaturePart from the first row of dgvSampleCode, one byte per
        /// cell. A "?" cell becomes the wildcard BYTE_NO_POSSIBILITY. Other cells give their first
        /// ASCII byte for ASCII protocols, or a parsed hex byte otherwise. SamplePart keeps these
        /// bytes, while SignaturePart replaces cells tagged 1 on an IP carrier with 254 for IP
        /// ASCII and with BYTE_NO_POSSIBILITY for other IP protocols.
        /// </summary>
        private void InterpretSignatureSamplePart()
        {
            try
            {
                // Runs the grid's leave handler before any cell is read, the same call that focus
                // leaving the grid would make.
                dgvSampleCode_Leave(dgvSampleCode, null);
                byte[] data = new byte[1];
                data[0] = BYTE_NO_POSSIBILITY;

                // Counts consecutive filled cells from the left; the first null, empty or untagged
                // cell ends the code, so anything after a gap is ignored.
                int CodeEndPos = 0;
                for (int i = 0; i < dgvSampleCode.Rows[0].Cells.Count; i++)
                {
                    if (dgvSampleCode.Rows[0].Cells[i] == null || dgvSampleCode.Rows[0].Cells[i].Value == null || dgvSampleCode.Rows[0].Cells[i].Value.ToString() == "" || dgvSampleCode.Rows[0].Cells[i].Tag == null)
                    {
                        break;
                    }
                    else
                    {
                        CodeEndPos += 1;
                    }
                }
                // A code longer than 200 cells is rejected, and both parts keep their old values.
                if (CodeEndPos > 200)
                {
                    return;
                }

                // With no filled cells, both parts become one wildcard byte, since data still
                // holds BYTE_NO_POSSIBILITY here.
                if (CodeEndPos == 0)
                {
                    SignaturePart = new ReceiveCodePart("STRING", txbSerialCodeName.Text, mDevice.mProtocolAsString, "0", "END", "0", "0", "0", "0", "0", data.Length, data);
                    SamplePart = new ReceiveCodePart("SAMPLE", txbSerialCodeName.Text, mDevice.mProtocolAsString, "0", "END", "0", "0", "0", "0", "0", data.Length, data);
                }
                else
                {
                    byte[] SampleArray;
                    byte[] SignatArray;
                    SampleArray = new byte[CodeEndPos];
                    SignatArray = new byte[CodeEndPos];
                    for (int i = 0; i < CodeEndPos; i++)
                    {
                        if (mDevice.IsAsciiProtocol)
                        {
                            // In ASCII protocols a "?" is a wildcard only in a cell tagged 1; in
                            // any other cell it is the literal character.
                            if (dgvSampleCode.Rows[0].Cells[i].Value.ToString() == "?" && ((int)dgvSampleCode.Rows[0].Cells[i].Tag == 1))
                            {
                                SignatArray[i] = BYTE_NO_POSSIBILITY;
                            }
                            else
                            {
                                data = ASCIIEncoding.ASCII.GetBytes(dgvSampleCode.Rows[0].Cells[i].Value.ToString());
                                SignatArray[i] = data[0];
                            }
                        }
                        else
                        {
                            if (dgvSampleCode.Rows[0].Cells[i].Value.ToString() == "?")
                            {
                                SignatArray[i] = BYTE_NO_POSSIBILITY;
                            }
                            else
                            {
                                SignatArray[i] = HexCodec.HexStringToByte(dgvSampleCode.Rows[0].Cells[i].Value.ToString(), BYTE_NO_POSSIBILITY);
                            }
                        }
                    }

                    // SamplePart is built from SignatArray, the bytes exactly as entered, before
                    // the tagged cells are replaced below.
                    SamplePart = new ReceiveCodePart("SAMPLE", txbSerialCodeName.Text, mDevice.mProtocolAsString, "0", "END", "0", "0", "0", "0", "0", SignatArray.Length, SignatArray);
                    for (int i = 0; i < CodeEndPos; i++)
                    {
                        SampleArray[i] = SignatArray[i];
                        // Cells tagged 1 become variable positions only on an IP carrier; for
                        // other carriers the signature is an exact copy. Every Tag is cast to int
                        // here, so a non-int tag throws and the outer catch leaves SignaturePart
                        // unchanged, while SamplePart has already been replaced.
                        if (((int)dgvSampleCode.Rows[0].Cells[i].Tag == 1) && (mDevice.CarrierType == CarrierType.IP))
                        {
                            if (mDevice.mProtocolAsString == SerialType.CONST_PROTOCOL_STRING_IPASCII)
                            {
                                SampleArray[i] = 254;
                            }
                            else
                            {
                                SampleArray[i] = BYTE_NO_POSSIBILITY;
                            }
                        }

                    }
                    // SignaturePart gets the masked copy, which has the same length as SamplePart.
                    SignaturePart = new ReceiveCodePart("STRING", txbSerialCodeName.Text, mDevice.mProtocolAsString, "0", "END", "0", "0", "0", "0", "0", SampleArray.Length, SampleArray);

                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Builds Zonepart from the zone protocol combo: key 0 means no zone feedback, 1 a fixed
        /// position, 2 delimiters and 3 a single possibility. For keys 1 and 2 the array holds,
        /// from index 9, one length byte plus the bytes of each zone translation. Only an IP
        /// carrier fills byData; on other carriers it stays null, and the exception from
        /// byData.Length is caught, leaving Zonepart as it was.
        /// </summary>
        private void InterpretZonePart(bool MakeVariables = false)
        {
            try
            {
                RemoveHighlights();

                // Key 0 clears the part rather than keeping the old one.
                if (cmbZoneProtocol.SelectedKey == 0)
                {
                    Zonepart = null;
                    return;
                }
                // The delimiter leave handlers run before ZoneBgnDelim and ZoneEndDelim are read,
                // and ReadTranslationDataFromDatagrid then takes the grid rows together with
                // ZoneNrSignat.
                txbZoneDelim_Leave(txbZoneDelim, null);
                txbZoneEndDelim_Leave(txbZoneEndDelim, null);

                ReadTranslationDataFromDatagrid(dgvZoneSignatures, ZoneNrSignat);
                byte[] byData = null;
                string param = "";
                if (mDevice.CarrierType == CarrierType.IP)
                {
                    // The size is 9 bytes before the table plus one length byte and the data for
                    // each zone. Example: three one-byte zones give 9 + 3 × 2 = 15 bytes, with the
                    // table in indexes 9 to 14.
                    int StartCode = 9;
                    foreach (byte[] dt in ZoneNrSignat)
                    {
                        StartCode += 1 + dt.Length;
                    }
                    if (cmbZoneProtocol.SelectedKey == 2)
                    {
                        // Without a start delimiter the method returns, and the previous Zonepart
                        // stays.
                        if (txbZoneDelim.Text == "")
                        {
                            return;
                        }
                        // An empty end delimiter is written into ZoneEndDelim[0] as
                        // BYTE_NO_POSSIBILITY before the header is built.
                        if (txbZoneEndDelim.Text == "")
                        {
                            ZoneEndDelim[0] = BYTE_NO_POSSIBILITY;
                        }
                        // Header byte 9 is replaced by the first zone's length byte when the table
                        // is written below.
                        byData = CreateCodeBytesWithDelimInfo(StartCode, ZoneBgnDelim[0], txbZoneNrDelimSkip.Text, ZoneEndDelim[0], 1, 0x00, txbZoneNrPosSkip.Text, txbMaxLenZone.Text);
                        param = CODING_DELIM_IP;
                        ShowCharsHighlightedForDelim(byData, MakeVariables);
                    }
                    else
                    {
                        if (cmbZoneProtocol.SelectedKey == 1)
                        {
                            if (txbZonePosinCode.Text == "")
                            {
                                return;
                            }
                            // Same size as in the delimiter case, but no header bytes are written
                            // before index 9.
                            byData = new byte[StartCode];
                            for (int i = 0; i < ZoneNrSignat.Length; i++)
                            {
                                byData[i + 9] = ZoneNrSignat[i][0];
                            }
                            // In position mode the position text itself becomes the part's
                            // parameter instead of an encoding name.
                            param = txbZonePosinCode.Text;
                            ShowCharHighlightedOnPosition(txbZonePosinCode.Text, MakeVariables);
                        }
                        else
                        {
                            if (cmbZoneProtocol.SelectedKey == 3)
                            {
                                // A single possibility needs no table: the selected zone key goes
                                // into byte 9 of an 11-byte array. Convert.ToByte throws for a key
                                // above 255.
                                byData = new Byte[11];
                                byData[9] = Convert.ToByte(cmbZoneSinglePos.SelectedKey);
                                param = CODING_SINGLE_POSSIBILITY;
                            }
                        }
                    }
                    // Writes each table entry as a length byte followed by its bytes.
                    // Convert.ToByte throws for an entry longer than 255 bytes, and the catch then
                    // keeps the old part.
                    if (cmbZoneProtocol.SelectedKey == 2 || cmbZoneProtocol.SelectedKey == 1)
                    {
                        int ByteCount = 9;
                        for (int i = 0; i < ZoneNrSignat.Length; i++)
                        {
                            if (ZoneNrSignat[i] != null)
                            {
                                byData[ByteCount] = Convert.ToByte(ZoneNrSignat[i].Length);
                                ByteCount += 1;
                                Array.Copy(ZoneNrSignat[i], 0, byData, ByteCount, ZoneNrSignat[i].Length);
                                ByteCount += ZoneNrSignat[i].Length;
                            }
                        }
                    }
                }
                Zonepart = new ReceiveCodePart("ZONE", txbSerialCodeName.Text, mDevice.mProtocolAsString, "0", "INDEX", param, "0", "0", "0", "0", byData.Length, byData);

            }
            catch (InvalidTranslationDataException)
            {
                return;
            }
            catch (InvalidFeedBackCodeData) { }
            catch (Exception)
            {
                return;
            }

        }

        /// <summary>
        /// Builds Srcpart the way InterpretZonePart builds Zonepart, with the same protocol keys
        /// and byte layout. It walks dgvSrcSignatures.Rows.Count for the table and assigns Srcpart
        /// only inside the IP-carrier branch, so on other carriers the old part stays.
        /// </summary>
        private void InterpretSrcPart(bool MakeVariables = false)
        {
            try
            {
                RemoveHighlights();

                if (cmbSrcProtocol.SelectedKey == 0)
                {
                    Srcpart = null;
                    return;
                }
                txbSrcDelim_Leave(txbSrcDelim, null);
                txbSrcEndDelim_Leave(txbSrcEndDelim, null);

                ReadTranslationDataFromDatagrid(dgvSrcSignatures, SrcNrSignat);
                byte[] byData = null;
                string param = "";
                if (mDevice.CarrierType == CarrierType.IP)
                {
                    // Example: eight one-byte sources give 9 + 8 × 2 = 25 bytes.
                    int StartCode = 9;
                    foreach (byte[] s in SrcNrSignat)
                    {
                        StartCode += 1 + s.Length;
                    }
                    if (cmbSrcProtocol.SelectedKey == 2)
                    {
                        if (txbSrcDelim.Text == "")
                        {
                            return;
                        }
                        if (txbSrcEndDelim.Text == "")
                        {
                            SrcEndDelim[0] = BYTE_NO_POSSIBILITY;
                        }
                        byData = CreateCodeBytesWithDelimInfo(StartCode, SrcBgnDelim[0], txbSrcNrDelimSkip.Text, SrcEndDelim[0], 1, 0x00, txbSrcNrPosSkip.Text, txbMaxSrcLen.Text);
                        param = CODING_DELIM_IP;
                        ShowCharsHighlightedForDelim(byData, MakeVariables);
                    }
                    else
                    {
                        if (cmbSrcProtocol.SelectedKey == 1)
                        {
                            if (txbSrcPosinCode.Text == "")
                            {
                                return;
                            }
                            byData = new byte[StartCode];
                            for (int i = 0; i < SrcNrSignat.Length; i++)
                            {
                                byData[i + 9] = SrcNrSignat[i][0];
                            }

                            param = txbSrcPosinCode.Text;
                            ShowCharHighlightedOnPosition(txbSrcPosinCode.Text, MakeVariables);
                        }
                        else
                        {
                            if (cmbSrcProtocol.SelectedKey == 3)
                            {
                                byData = new Byte[11];
                                byData[9] = Convert.ToByte(cmbSrcSinglePos.SelectedKey);
                                param = CODING_SINGLE_POSSIBILITY;
                            }
                        }
                    }
                    if (cmbSrcProtocol.SelectedKey == 2 || cmbSrcProtocol.SelectedKey == 1)
                    {
                        int ByteCount = 9;
                        // Relies on SrcNrSignat having one entry per grid row, as set up in
                        // InitZoneAndSourceValues; more rows than entries throws, and the old part
                        // is kept.
                        for (int i = 0; i < dgvSrcSignatures.Rows.Count; i++)
                        {
                            if (SrcNrSignat[i] != null)
                            {
                                byData[ByteCount] = Convert.ToByte(SrcNrSignat[i].Length);
                                for (int j = 0; j < SrcNrSignat[i].Length; j++)
                                {
                                    byData[ByteCount + j + 1] = Convert.ToByte(SrcNrSignat[i][j]);
                                }
                                // Moves past the length byte and the entry bytes written by the
                                // inner loop.
                                ByteCount += Convert.ToByte(SrcNrSignat[i].Length) + 1;
                            }
                        }
                    }
                    Srcpart = new ReceiveCodePart("SRC", txbSerialCodeName.Text, mDevice.mProtocolAsString, "0", "INDEX", param, "0", "0", "0", "0", byData.Length, byData);
                }
            }
            catch (InvalidTranslationDataException)
            {
                return;
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Builds Pwrpart from the OFF and ON values. Key 0, an empty OFF or ON text, or a missing
        /// delimiter returns without touching Pwrpart, and only an IP carrier builds data. IP ASCII
        /// uses only the delimiter layout with length-prefixed strings, while IP hex supports
        /// delimiters and fixed positions.
        /// </summary>
        private void InterpretPwrPart(bool MakeVariables = false)
        {
            try
            {
                RemoveHighlights();

                if (cmbPwrProtocol.SelectedKey == 0)
                {
                    return;
                }
                if (txbPwrOFFVal.Text == "")
                {
                    return;
                }
                if (txbPwrONVal.Text == "")
                {
                    return;
                }
                // The four leave handlers run first, so PwrBgnDelim, PwrEndDelim, PwrValON and
                // PwrValOFF are read after them.
                txbPwrDelim_Leave(txbPwrDelim, null);
                txbPwrEndDelim_Leave(txbPwrEndDelim, null);
                txbPwrONVal_Leave(txbPwrONVal, null);
                txbPwrOFFVal_Leave(txbPwrOFFVal, null);
                byte[] byData = null;
                string param = "";
                if (mDevice.CarrierType == CarrierType.IP)
                {
                    // For key 3, byData is set here and no later branch replaces it, so the final
                    // constructor call builds the same part again.
                    if (cmbPwrProtocol.SelectedKey == 3)
                    {
                        byData = new byte[11];
                        byData[DELIMITER_BYTES_CNT] = Convert.ToByte(cmbPowerValue.SelectedKey);
                        param = CODING_SINGLE_POSSIBILITY;
                        Pwrpart = new ReceiveCodePart("PWR", txbSerialCodeName.Text, mDevice.mProtocolAsString, "0", "INDEX", param, "0", "0", "0", "0", byData.Length, byData);
                    }

                    //default part  
                    if (mDevice.mProtocolAsString == SerialType.CONST_PROTOCOL_STRING_IPASCII)
                    {
                        if (cmbPwrProtocol.SelectedKey == 2)
                        {
                            if (txbPwrDelim.Text == "")
                            {
                                return;
                            }
                            // IP ASCII layout: the header, then the OFF length and bytes, then the
                            // ON length and bytes. Example: "0" and "1" give 10 + 1 + 1 + 2 = 14
                            // bytes.
                            int StartCode = DELIMITER_BYTES_CNT + PwrValOFF.Length + PwrValON.Length + 2;
                            byData = CreateCodeBytesWithDelimInfo(StartCode, PwrBgnDelim[0], txbPwrNrDelimSkip.Text, PwrEndDelim[0], 1, 0x00, txbPwrNrPosSkip.Text, txbMaxLenPwr.Text);
                            byData[DELIMITER_BYTES_CNT] = Convert.ToByte(PwrValOFF.Length);
                            for (int i = 0; i < PwrValOFF.Length; i++)
                            {
                                byData[DELIMITER_BYTES_CNT + i + 1] = PwrValOFF[i];
                            }
                            // The ON length byte follows the OFF bytes. Example: OFF "0" and ON
                            // "1" put the OFF length at DELIMITER_BYTES_CNT, then the ON length at
                            // 12 and the ON byte at 13.
                            byData[11 + PwrValOFF.Length] = Convert.ToByte(PwrValON.Length);
                            for (int i = 0; i < PwrValON.Length; i++)
                            {
                                byData[11 + i + PwrValOFF.Length + 1] = PwrValON[i];
                            }
                            param = CODING_DELIM_IP;
                            ShowCharsHighlightedForDelim(byData, MakeVariables);
                        }
                    }
                    else
                    {
                        //HEX as protocol
                        if (mDevice.mProtocolAsString == SerialType.CONST_PROTOCOL_STRING_IPHEX)
                        {
                            if (cmbPwrProtocol.SelectedKey == 2)
                            {
                                if (txbPwrDelim.Text == "")
                                {
                                    return;
                                }
                                // Unlike IP ASCII, IP hex also requires an end delimiter.
                                if (txbPwrEndDelim.Text == "")
                                {
                                    return;
                                }
                                // IP hex stores single bytes only: OFF at DELIMITER_BYTES_CNT and
                                // ON at 11, in a 12-byte array.
                                byData = CreateCodeBytesWithDelimInfo(12, PwrBgnDelim[0], txbPwrNrDelimSkip.Text, PwrEndDelim[0], 1, 0x00, txbPwrNrPosSkip.Text, txbMaxLenPwr.Text);
                                byData[DELIMITER_BYTES_CNT] = PwrValOFF[0];
                                byData[11] = PwrValON[0];
                                param = CODING_DELIM_IP;
                                ShowCharsHighlightedForDelim(byData, MakeVariables);
                            }
                            else
                            {
                                if (cmbPwrProtocol.SelectedKey == 1)
                                {
                                    // Position mode uses the same 12-byte size with OFF at 9 and
                                    // ON at 11 and no header; an empty position text returns
                                    // before any part is built.
                                    byData = new byte[12];
                                    if (txbPwrPosinCode.Text == "")
                                    {
                                        return;
                                    }
                                    byData[9] = PwrValOFF[0];
                                    byData[11] = PwrValON[0];
                                    param = txbPwrPosinCode.Text;
                                    ShowCharHighlightedOnPosition(txbPwrPosinCode.Text, MakeVariables);
                                }
                            }
                        }
                    }

                    // When no branch above set byData, as with key 1 on IP ASCII, this call
                    // throws, and the catch keeps the previous Pwrpart.
                    Pwrpart = new ReceiveCodePart("PWR", txbSerialCodeName.Text, mDevice.mProtocolAsString, "0", "INDEX", param, "0", "0", "0", "0", byData.Length, byData);
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Builds Volpart for an IP carrier from the minimum and maximum texts, which
        /// GetVolumeBytesIP packs into a nine-byte float block. Delimiter mode places that block
        /// after the header, and position mode after DELIMITER_BYTES_CNT zero bytes. Key 0 or an
        /// empty bound returns with Volpart unchanged, and other carriers build nothing here.
        /// </summary>
        private void InterpretVolPart(bool MakeVariables = false)
        {
            try
            {
                RemoveHighlights();

                if (cmbVolProtocol.SelectedKey == 0)
                {
                    return;
                }
                if (txbVolMaxValue.Text == "")
                {
                    return;
                }
                if (txbVolMinValue.Text == "")
                {
                    return;
                }
                txbVolDelim_Leave(txbVolDelim, null);
                txbVolEndDelim_Leave(txbVolEndDelim, null);

                if (mDevice.CarrierType == CarrierType.IP)
                {
                    byte[] byData = GetVolumeBytesIP();
                    //default part     
                    if (cmbVolProtocol.SelectedKey == 2)
                    {
                        if (txbVolDelim.Text == "")
                        {
                            return;
                        }
                        // 19 bytes hold the ten header bytes plus the nine volume bytes; direct is
                        // 0x01 here, where zone, source and power pass 0x00. Array.Copy places the
                        // count byte 8 at DELIMITER_BYTES_CNT, where InitReceiveCode looks for it.
                        byte[] FirstPart = CreateCodeBytesWithDelimInfo(19, VolBgnDelim[0], txbVolNrDelimSkip.Text, VolEndDelim[0],  1, 0x01, txbVolNrPosSkip.Text, txbMaxLenVol.Text);
                        Array.Copy(byData, 0, FirstPart, DELIMITER_BYTES_CNT, byData.Length);
                        Volpart = new ReceiveCodePart("VOL", txbSerialCodeName.Text, mDevice.mProtocolAsString, "0", "INDEX", CODING_DELIM_IP, "0", "0", "0", "0", FirstPart.Length, FirstPart);
                        ShowCharsHighlightedForDelim(FirstPart, MakeVariables);
                    }
                    else
                    {
                        if (cmbVolProtocol.SelectedKey == 1)
                        {
                            // Position mode writes no header bytes: the first DELIMITER_BYTES_CNT
                            // bytes stay zero, and the position text becomes the parameter without
                            // an emptiness check.
                            byte[] FirstPart = new byte[DELIMITER_BYTES_CNT + byData.Length];
                            Array.Copy(byData, 0, FirstPart, DELIMITER_BYTES_CNT, byData.Length);
                            Volpart = new ReceiveCodePart("VOL", txbSerialCodeName.Text, mDevice.mProtocolAsString, "0", "INDEX", txbVolPosinCode.Text, "0", "0", "0", "0", FirstPart.Length, FirstPart);
                            ShowCharHighlightedOnPosition(txbVolPosinCode.Text, MakeVariables);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Builds an RS232 volume lookup table indexed by device value. The minimum text's index
        /// maps to 0 percent and the maximum's to 100, values between are scaled linearly and
        /// rounded, and every index below the lower bound holds BYTE_NO_POSSIBILITY. int.Parse
        /// throws on non-integer text, and both bounds are taken as absolute values.
        /// </summary>
        private byte[] GetVolumeBytesRS232()
        {
            byte[] byData;
            Boolean bMaxvolLessThanZero = false;
            int MaxVol = Math.Abs(int.Parse(txbVolMaxValue.Text));
            int MinVol = Math.Abs(int.Parse(txbVolMinValue.Text));
            int NotPossibleL = MinVol;
            int range = MaxVol - MinVol;

            // Rising example: Min 10 and Max 20 give range 10 and a 21-byte array with step 10.
            // Entries 10 to 20 hold 0, 10, …, 90, 100, and entries 0 to 9 are set to
            // BYTE_NO_POSSIBILITY.
            if (range > 0)
            {
                byData = new byte[MinVol + range + 1];
            }
            else
            {
                // Falling example: Min 20 and Max 10 give range 10, entry 10 = 100, entries 11 to
                // 19 = 90 down to 10, and entry 20 = 0. Equal bounds give range 0, and the single
                // entry ends as 0 because the write at MaxVol + range overwrites the 100.
                bMaxvolLessThanZero = true;
                range = Math.Abs(range);
                byData = new byte[MaxVol + range + 1];
                NotPossibleL = MaxVol;
            }
            double step = 100d / range;
            if (bMaxvolLessThanZero)
            {
                byData[MaxVol] = 100;
                for (int i = range - 1; i > 0; i--)
                {
                    double temp = i * step;
                    byData[MaxVol + range - i] = (byte)(Math.Round(temp, 0));
                }
                byData[MaxVol + range] = 0;
            }
            else
            {
                byData[MinVol] = 0;
                for (int i = 1; i < range; i++)
                {
                    double temp1 = i * step;
                    byData[MinVol + i] = (byte)(Math.Round(temp1, 0));
                }
                byData[MinVol + range] = 100;
            }
            // Convert.ToByte throws OverflowException when the lower bound exceeds 255.
            for (int i = 0; i < System.Convert.ToByte(NotPossibleL); i++)
            {
                byData[i] = BYTE_NO_POSSIBILITY;
            }
            return byData;
        }

        /// <summary>
        /// Packs the volume bounds for IP codes as a count byte 8 followed by the minimum and
        /// maximum as 4-byte floats in BitConverter order, which follows the machine's endianness.
        /// InitReceiveCode reads them back with BitConverter.ToSingle. The texts are read by
        /// NumberHelper.GetDoubleFromText and narrowed to float, so precision beyond float is lost.
        /// </summary>
        private byte[] GetVolumeBytesIP()
        {
            byte[] byData = new byte[9];
            float exMinVol = (float)NumberHelper.GetDoubleFromText(txbVolMinValue.Text);
            float exMaxVol = (float)NumberHelper.GetDoubleFromText(txbVolMaxValue.Text);
            byte[] FirstAxBytes = BitConverter.GetBytes(exMinVol);
            byte[] LastAxBytes = BitConverter.GetBytes(exMaxVol);


            byData[0] = 8;
            byData[1] = FirstAxBytes[0];
            byData[2] = FirstAxBytes[1];
            byData[3] = FirstAxBytes[2];
            byData[4] = FirstAxBytes[3];
            byData[5] = LastAxBytes[0];
            byData[6] = LastAxBytes[1];
            byData[7] = LastAxBytes[2];
            byData[8] = LastAxBytes[3];
            return byData;
        }

        /// <summary>
        /// Builds a 250-entry reverse lookup from received byte to row number. For each translation
        /// row i whose first byte is not BYTE_NO_POSSIBILITY, the entry at that byte becomes i + 1,
        /// or i when zeroBased. Example: row 2 holding 0x33 sets entry 0x33 to 3, or to 2 when
        /// zero-based. Unmapped entries are 0 in one-based tables and BYTE_NO_POSSIBILITY in
        /// zero-based ones. Any failure, such as a byte of 250 or more or an empty or null row, is
        /// rethrown as InvalidFeedBackCodeData.
        /// </summary>
        private byte[] InterpreteAsRS232PositionRelated(string posInCode, byte[][] translation, bool zeroBased)
        {
            try
            {
                if (posInCode == null || posInCode == "")
                {
                    throw (new InvalidFeedBackCodeData());
                }
                byte[] ByData = new byte[250];
                Byte number = 1;
                if (zeroBased)
                {
                    number = 0;
                    for (int i = 0; i < ByData.Length; i++)
                    {
                        ByData[i] = BYTE_NO_POSSIBILITY;
                    }
                }

                for (int i = 0; i < translation.Length; i++)
                {
                    if (translation[i][0] != BYTE_NO_POSSIBILITY)
                    {
                        var letter = translation[i][0];
                        ByData[letter] = Convert.ToByte(i + number);
                    }
                }
                return ByData;
            }
            catch (InvalidFeedBackCodeData) { throw; }
            catch (Exception)
            {
                throw new InvalidFeedBackCodeData();
            }
        }

        /// <summary>
        /// Rebuilds Line1part through InterpreteLinePart after the delimiter leave handlers have
        /// run; any exception keeps the previous Line1part.
        /// </summary>
        private void InterpretLine1Part(bool MakeVariables = false)
        {
            try
            {
               txbLine1Delim_Leave(txbLine1Delim, null);
               txbLine1EndCodeDelim_Leave(txbLine1EndCodeDelim, null);

                Line1part = InterpreteLinePart(cmbLine1Protocol.SelectedKey, "LINE1", txbLine1Delim.Text, Line1BgnDelim, txbLine1NrDelimSkip.Text, Line1EndDelim, txbLine1NrPosSkip.Text, txbMaxLenLine1.Text, txbLine1DisplayCharsFromPos.Text, txbLine1CharsDisplayed.Text, MakeVariables);
            }
            catch (Exception) { }
        }

        private void InterpretLine2Part(bool MakeVariables = false)
        {
            try
            {
                txbLine2Delim_Leave(txbLine2Delim, null);
                txbLine2EndCodeDelim_Leave(txbLine2EndCodeDelim, null);

                Line2part = InterpreteLinePart(cmbLine2Protocol.SelectedKey, "LINE2", txbLine2Delim.Text, Line2BgnDelim, txbLine2NrDelimSkip.Text, Line2EndDelim, txbLine2NrPosSkip.Text, txbMaxLenLine2.Text, txbLine2DisplayCharsFromPos.Text, txbLine2CharsDisplayed.Text, MakeVariables);
            }
            catch (Exception) { }
        }
    }
}
