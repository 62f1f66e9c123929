/*
 * Loads a receive code's parts into this form's editing controls and keeps them in step as the
 * user edits. Init methods unpack each part's Code bytes (delimiter char at index 2, delimiter
 * count at 3, end delimiter at 4, skip at 7, max length at 8) into text boxes and protocol combos,
 * where 255 stands for "not set". Combo and Leave/Enter handlers show the group boxes for the
 * chosen method, store validated bytes into the form's delimiter and value arrays and call the
 * matching Interpret*Part method. The remaining helpers decode translation tables for each device
 * protocol, turn user text into a byte, and colour the one-row sample grid, whose cell Tag holds 1
 * for a variable byte and 2 for a fixed one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using System.IO.Ports;
using be.cyladex.nbtbase.albenor.exceptions;
using be.cyladex.nbtbase.albenor.albenor.classes;

namespace be.cyladex.nbtbase.albenor.albenor
{
    public partial class FrmRcvCodeDetails : Form
    {
        /// <summary>
        /// Fills the name box and the one-row sample grid from the string part and then the sample
        /// part, so sample values overwrite the string part's values cell by cell. Cell Tags set
        /// here (1 variable, 2 fixed) are what RemoveHighlights and ShowCellHiglighted read later;
        /// any exception ends the fill silently.
        /// </summary>
        private void InitRecieveCodeSignatureAndSample()
        {
            try
            {
                this.txbSerialCodeName.Text = this.mRcvCode.GetStringDispName();

                if (this.mRcvCode.GetStringPart() != null)
                {
                    // The grid must have at least GetStringLength() cells and p at least that many
                    // bytes, or the loop throws into the empty catch.
                    byte[] p = this.mRcvCode.GetStringCodebytes();


                    this.txbSampleCode.Text = System.Text.Encoding.ASCII.GetString(p);
                    for (int i = 0; i < this.mRcvCode.GetStringLength(); i++)
                    {
                        // Bytes 255, 254 and 252 mark a variable position: the cell shows "?",
                        // gets Tag 1 and the variable colour.
                        if (p[i] == 255 || p[i] == 254 || p[i] == 252)
                        {
                            dgvSampleCode.Rows[0].Cells[i].Tag = 1;
                            dgvSampleCode.Rows[0].Cells[i].Value = "?";
                            dgvSampleCode.Rows[0].Cells[i].Style.BackColor = this.VARColor;
                        }
                        else 
                        {
                            dgvSampleCode.Rows[0].Cells[i].Tag = 2;
                            dgvSampleCode.Rows[0].Cells[i].Style.BackColor = this.FIXIDColor;
                            // For the ASCII and IPASCII protocols fixed cells get no value here;
                            // they are filled by the sample loop below.
                            if (this.mDevice.mProtocolAsString != "ASCII" && this.mDevice.mProtocolAsString != "IPASCII")
                            {
                                dgvSampleCode.Rows[0].Cells[i].Value = this.HexToText(p[i]);
                            }
                        }
                    }
                }
                if (this.mRcvCode.GetSamplePart() != null)
                {
                    // CancelEvent stays true only while the sample bytes are written into the grid
                    // and is reset after the text box is filled.
                    this.CancelEvent = true;
                    byte[] p = this.mRcvCode.GetSampleCodebytes();

                    // Unlike the string part loop, this one runs over every sample byte, so the
                    // grid needs p.Length cells.
                    for (int i = 0; i < p.Length; i++)
                    {
                        if (p[i] == 255)
                        {
                            dgvSampleCode.Rows[0].Cells[i].Value = "?";
                        }
                        else 
                        {
                            // Each non-255 byte is shown as its character for ASCII protocols,
                            // e.g. 65 shows "A", and as hex text otherwise.
                            if (this.mDevice.IsAsciiProtocol)
                            {
                                dgvSampleCode.Rows[0].Cells[i].Value = (Convert.ToChar(p[i]));
                            }
                            else 
                            {
                                dgvSampleCode.Rows[0].Cells[i].Value = this.HexToText(p[i]);
                            }
                        }
                    }
                    this.txbSampleCode.Text = System.Text.Encoding.ASCII.GetString(p);
                    this.CancelEvent = false;

                }

                

            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// Maps one code part onto a protocol combo and its fields: combo key 2 for the two
        /// delimiter encodings, 3 for a single possibility, and 1 for any other encoding string,
        /// which is then the position text itself. A null part leaves every control unchanged.
        /// </summary>
        private void InitReceiveCode(
            ReceiveCodePart part,
            be.cyladex.nbtbase.usercontrols.TTComboBox cmbProtocol,
            TextBox delim,
            TextBox endDelim,
            TextBox delimSkip,
            TextBox posSkip,
            TextBox max,
            TextBox posInCode,
            be.cyladex.nbtbase.usercontrols.TTComboBox cmbSinglePos = null
            )
        {
            try
            {
                if (part != null)
                {
                    // For a delimiter part, Code[2] is the start delimiter, Code[3] how many
                    // delimiters to count, Code[4] the end delimiter, Code[7] the positions
                    // skipped after it and Code[8] the maximum length; each uses 255 for "not
                    // set".
                    if (part.mPayloadEncoding == CODING_DELIM_RS232 || part.mPayloadEncoding == CODING_DELIM_IP)
                    {
                        cmbProtocol.SelectedKey = 2;
                        delim.Text = ShowDataOnForm(part.Code[2]);
                        if (part.Code[4] == 255)
                        {
                            endDelim.Text = "";
                        }
                        else 
                        {
                            endDelim.Text = ShowDataOnForm(part.Code[4]);
                        }
                        if (part.Code[3] == 255)
                        {
                            // An unset delimiter count shows "1", matching FindDelimPos, which
                            // treats 255 as the first occurrence.
                            delimSkip.Text = "1";
                        }
                        else 
                        {
                            delimSkip.Text = part.Code[3].ToString();
                        }
                        if (part.Code[7] == 255)
                        {
                            // An unset skip shows "0", matching ShowCharsHighlightedForDelim,
                            // which adds nothing when Code[7] is 255.
                            posSkip.Text = "0";
                        }
                        else 
                        {
                            posSkip.Text = part.Code[7].ToString();
                        }
                        if (part.Code[8] == 255)
                        {
                            max.Text = "";
                        }
                        else 
                        {
                            max.Text = part.Code[8].ToString();
                        }

                    }
                    else if(part.mPayloadEncoding == CODING_SINGLE_POSSIBILITY)
                    {
                        // Callers that pass no single-possibility combo get no change at all for
                        // this encoding, not even the protocol key.
                        if (cmbSinglePos == null)
                        {
                            return;
                        }
                        else
                        {
                            cmbProtocol.SelectedKey = 3;
                            // The chosen key is the first byte after the delimiter header, at
                            // index DELIMITER_BYTES_CNT.
                            cmbSinglePos.SelectedKey = part.Code[DELIMITER_BYTES_CNT];
                        }
                    }
                    else
                    {
                        cmbProtocol.SelectedKey = 1;
                        posInCode.Text = part.mPayloadEncoding;
                    }
                }

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Variant for the two display line tabs, whose combo uses keys 4 and 5 instead of 1 and 3;
        /// the delimiter case still sets key 2.
        /// </summary>
        private void InitReceiveCodeForLine(
            ReceiveCodePart part,
            be.cyladex.nbtbase.usercontrols.TTComboBox cmbProtocol,
            TextBox delim,
            TextBox endDelim,
            TextBox delimSkip,
            TextBox posSkip,
            TextBox max,
            TextBox CharsFromPosition,
            TextBox CharsDisplayed
            )
        {
            try
            {
                if (part != null)
                {
                    if (part.mPayloadEncoding == CODING_DELIM_RS232 || part.mPayloadEncoding == CODING_DELIM_IP)
                    {
                       // CharsFromPosition stands in for posInCode, and no single-possibility
                       // combo is passed; that does not matter because only the delimiter branch
                       // of InitReceiveCode runs here.
                       this.InitReceiveCode(part, cmbProtocol, delim, endDelim, delimSkip, posSkip, max, CharsFromPosition);

                    }
                    else if (part.mPayloadEncoding == CODING_SINGLE_POSSIBILITY)
                    {
                        // Every byte of Code is decoded as ASCII text.
                        cmbProtocol.SelectedKey = 5;
                        CharsDisplayed.Text = System.Text.Encoding.ASCII.GetString(part.Code);
                    }
                    else
                    {
                        // Any other encoding string is a start position, shown as given in
                        // CharsFromPosition.
                        cmbProtocol.SelectedKey = 4;
                        CharsFromPosition.Text = part.mPayloadEncoding;
                    }
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// Each protocol combo handler follows the same pattern: show the group boxes for the new
        /// key, and for key 2 reset the skip fields to their defaults ("1" and "0") and set the end
        /// delimiter to the device's stop byte. It then calls the max-length Leave handler, which
        /// only reinterprets the part.
        /// </summary>
        private void cmbZoneProtocol_SelectionChangeCommitted_1(object sender, EventArgs e)
        {
            ShowHideVisuals(Zonepart, cmbZoneProtocol.SelectedKey, grbZonePos, grbZoneDelim, grbZoneValues, grbZoneSinglePos, null, null);
            if (cmbZoneProtocol.SelectedKey == 2)
            {
                txbZoneNrDelimSkip.Text = "1";
                txbZoneNrPosSkip.Text = "0";
                // The stop byte is decoded as one ASCII character; the stored end delimiter byte
                // itself is only updated when the end delimiter box's own Leave handler runs.
                this.txbZoneEndDelim.Text = System.Text.Encoding.ASCII.GetString(new byte[] { this.mDevice.mRecByteStop });
                txbMaxLenZone_Leave(sender, e);

            }
            else if(cmbZoneProtocol.SelectedKey == 1) {
                // Key 1 (position) changes no fields, only reinterprets the part.
                txbMaxLenZone_Leave(sender, e);
            }

        }
        private void cmbSrcProtocol_SelectionChangeCommitted_1(object sender, EventArgs e)
        {
            ShowHideVisuals(Srcpart, cmbSrcProtocol.SelectedKey, grbSrcPos, grbSrcDelim, grbSrcValues, grbSrcSinglePos, null, null);
            if (cmbSrcProtocol.SelectedKey == 2)
            {
                txbSrcNrDelimSkip.Text = "1";
                txbSrcNrPosSkip.Text = "0";
                this.txbSrcEndDelim.Text = System.Text.Encoding.ASCII.GetString(new byte[] { this.mDevice.mRecByteStop });
                txbMaxSrcLen_Leave(sender, e);

            }
            else if (cmbSrcProtocol.SelectedKey == 1)
            {
                txbMaxSrcLen_Leave(sender, e);
            }
        }
        private void cmbPwrProtocol_SelectionChangeCommitted_1(object sender, EventArgs e)
        {
            // The power and volume tabs pass a fixed-values box and a config box, with no
            // translation values grid.
            ShowHideVisuals(Pwrpart, cmbPwrProtocol.SelectedKey, grbPwrPos, grbPwrDelim, null, grbPwrFix, grbPowerConfig, null);
            if (cmbPwrProtocol.SelectedKey == 2)
            {
                txbPwrNrDelimSkip.Text = "1";
                txbPwrNrPosSkip.Text = "0";
                this.txbPwrEndDelim.Text = System.Text.Encoding.ASCII.GetString(new byte[] { this.mDevice.mRecByteStop });
                txbMaxLenPwr_Leave(sender, e);

            }
            else if (cmbPwrProtocol.SelectedKey == 1 || cmbPwrProtocol.SelectedKey == 3)
            {
                txbMaxLenPwr_Leave(sender, e);
            }
        }
        private void cmbVolProtocol_SelectionChangeCommitted_1(object sender, EventArgs e)
        {
            ShowHideVisuals(Volpart, cmbVolProtocol.SelectedKey, grbVolPosinCode, grbVolDelim, null, grbVolFix, grbVolumeConfig, null);
            if (cmbVolProtocol.SelectedKey == 2)
            {
                txbVolNrDelimSkip.Text = "1";
                txbVolNrPosSkip.Text = "0";
                this.txbVolEndDelim.Text = System.Text.Encoding.ASCII.GetString(new byte[] { this.mDevice.mRecByteStop });
                txbMaxLenVol_Leave(sender, e);
            }
            else if (cmbVolProtocol.SelectedKey == 1 || cmbVolProtocol.SelectedKey == 3)
            {
                txbMaxLenVol_Leave(sender, e);
            }
        }
        private void cmbLine1Protocol_SelectionChangeCommitted_1(object sender, EventArgs e)
        {
            // The line tabs pass only the position, delimiter and straight-forward boxes, so keys
            // 4 (position) and 5 (straight text) drive them.
            ShowHideVisuals(Line1part, cmbLine1Protocol.SelectedKey, grbLine1Pos, grbLine1Delim, null, null, null, grbLine1StraightForward);
            if (cmbLine1Protocol.SelectedKey == 2)
            {
                txbLine1NrDelimSkip.Text = "1";
                txbLine1NrPosSkip.Text = "0";
                this.txbLine1EndCodeDelim.Text = System.Text.Encoding.ASCII.GetString(new byte[] { this.mDevice.mRecByteStop });
                txbMaxLenLine1_Leave(sender, e);

            }
            else if (cmbLine1Protocol.SelectedKey == 4 || cmbLine1Protocol.SelectedKey == 5)
            {
                txbMaxLenLine1_Leave(sender, e);
            }
        }
        private void cmbLine2Protocol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ShowHideVisuals(Line2part, cmbLine2Protocol.SelectedKey, grbLine2Pos, grbLine2Delim, null, null,null,grbLine2StraightForward);
            if (cmbLine2Protocol.SelectedKey == 2)
            {
                txbLine2NrDelimSkip.Text = "1";
                txbLine2NrPosSkip.Text = "0";
                this.txbLine2EndCodeDelim.Text = System.Text.Encoding.ASCII.GetString(new byte[] { this.mDevice.mRecByteStop });
                txbMaxLenLine2_Leave(sender, e);

            }
            else if (cmbLine2Protocol.SelectedKey == 4 || cmbLine2Protocol.SelectedKey == 5)
            {
                txbMaxLenLine2_Leave(sender, e);
            }
        }




        /// <summary>
        /// Sets box visibility for a protocol key: 0 hides all, 1 shows position, values and
        /// config, 2 shows delimiter, values and config, 3 shows only the fixed box, 4 shows
        /// position and 5 the straight-forward box. Keys 4 and 5 leave values, config and fix as
        /// they were, and any null box is skipped by ShowHideVisual.
        /// </summary>
        private void ShowHideVisuals(ReceiveCodePart part, int protocol, GroupBox pos, GroupBox delim, GroupBox values, GroupBox fix, GroupBox config, GroupBox exact)
        {
            if (protocol == 0) {
                if (part != null)
                {
                    part = null;
                }

                ShowHideVisual(pos, false);
                ShowHideVisual(delim, false);
                ShowHideVisual(values, false);
                ShowHideVisual(config, false);
                ShowHideVisual(fix, false);
                ShowHideVisual(exact, false);
                ShowHideVisual(exact, false);
            }
            else if(protocol == 2)
            {
                ShowHideVisual(pos, false);
                ShowHideVisual(delim, true);
                ShowHideVisual(values, true);
                ShowHideVisual(config, true);
                ShowHideVisual(fix, false);
            }
            if (protocol == 1)
            {

                ShowHideVisual(pos, true);
                ShowHideVisual(delim, false);
                ShowHideVisual(values, true);
                ShowHideVisual(config, true);
                ShowHideVisual(fix, false);
            }
            else if (protocol == 3)
            {
                ShowHideVisual(pos, false);
                ShowHideVisual(delim, false);
                ShowHideVisual(config, false);
                ShowHideVisual(values, false);
                ShowHideVisual(fix, true);
            }
            else if (protocol == 4)
            {
                ShowHideVisual(pos, true);
                ShowHideVisual(delim, false);
                ShowHideVisual(exact, false);
            }
            else if (protocol == 5)
            {
                ShowHideVisual(pos, false);
                ShowHideVisual(delim, false);
                ShowHideVisual(exact, true);
            }
        }
        /// <summary>
        /// Null check lets callers pass null for boxes a tab does not have.
        /// </summary>
        private void ShowHideVisual(Control c, bool visible)
        {
            if (c != null)
            {
                c.Visible = visible;
            }
        }

        /// <summary>
        /// Entering a tab reinterprets that tab's part, so its display matches the fields before
        /// the user edits.
        /// </summary>
        private void tbpZone_Enter(object sender, EventArgs e)
        {
            InterpretZonePart(false);
        }
        private void tbpSrc_Enter(object sender, EventArgs e)
        {
            InterpretSrcPart(false);
        }
        private void tbpPwr_Enter(object sender, EventArgs e)
        {
            InterpretPwrPart(false);
        }
        private void tbpVol_Enter(object sender, EventArgs e)
        {
            InterpretVolPart(false);
        }
        private void tbpLine1_Enter(object sender, EventArgs e)
        {
            InterpretLine1Part(false);
        }
        private void tbpLine2_Enter(object sender, EventArgs e)
        {
            InterpretLine2Part(false);
        }

        private void txbZonePosinCode_Leave(object sender, EventArgs e)
        {
            InterpretZonePart(false);
        }
        /// <summary>
        /// Delimiter Leave handlers store the validated byte in element 0 of the tab's array;
        /// passing a null EventArgs stores the byte without reinterpreting the part.
        /// </summary>
        private void txbZoneDelim_Leave(object sender, EventArgs e)
        {
            // ValidateInput also clears the text box when the entry is invalid, so the box and the
            // stored 255 agree.
            ZoneBgnDelim[0] = ValidateInput(txbZoneDelim);
            if (e != null)
            {
                InterpretZonePart(false);
            }
        }
        private void txbZoneEndDelim_Leave(object sender, EventArgs e)
        {
            ZoneEndDelim[0] = ValidateInput(txbZoneEndDelim);
            if (e != null)
            {
                InterpretZonePart(false);
            }
        }
        private void txbZoneNrDelimSkip_Leave(object sender, EventArgs e)
        {
            InterpretZonePart(false);
        }
        private void txbZoneNrPosSkip_Leave(object sender, EventArgs e)
        {
            InterpretZonePart(false);
        }
        private void txbMaxLenZone_Leave(object sender, EventArgs e)
        {
            InterpretZonePart(false);
        }
        private void cmbZoneSinglePos_SelectionChangeCommitted(object sender, EventArgs e) 
        {
            InterpretZonePart(false);
        }

        private void txbSrcPosinCode_Leave(object sender, EventArgs e)
        {
            InterpretSrcPart(false);
        }
        private void txbSrcDelim_Leave(object sender, EventArgs e)
        {
            SrcBgnDelim[0] = ValidateInput(txbSrcDelim);
            if (e != null)
            {
                InterpretSrcPart(false);
            }
        }
        private void txbSrcEndDelim_Leave(object sender, EventArgs e)
        {
            SrcEndDelim[0] = ValidateInput(txbSrcEndDelim);
            if (e != null)
            {
                InterpretSrcPart(false);
            }
        }
        private void txbSrcNrDelimSkip_Leave(object sender, EventArgs e)
        {
            InterpretSrcPart(false);
        }
        private void txbSrcNrPosSkip_Leave(object sender, EventArgs e)
        {
            InterpretSrcPart(false);
        }
        private void txbMaxSrcLen_Leave(object sender, EventArgs e)
        {
            InterpretSrcPart(false);
        }
        private void cmbSrcSinglePos_SelectionChangeCommitted(object sender, EventArgs e)
        {
            InterpretSrcPart(false);
        }

        private void txbPwrPosinCode_Leave(object sender, EventArgs e)
        {
            InterpretPwrPart(false);
        }
        private void txbPwrDelim_Leave(object sender, EventArgs e)
        {
            PwrBgnDelim[0] = ValidateInput(txbPwrDelim);
            if (e != null)
            {
                InterpretPwrPart(false);
            }
        }
        private void txbPwrEndDelim_Leave(object sender, EventArgs e)
        {
            PwrEndDelim[0] = ValidateInput(txbPwrEndDelim);
            if (e != null)
            {
                InterpretPwrPart(false);
            }
        }
        private void txbPwrNrDelimSkip_Leave(object sender, EventArgs e)
        {
            InterpretPwrPart(false);
        }
        private void txbPwrNrPosSkip_Leave(object sender, EventArgs e)
        {
            InterpretPwrPart(false);
        }
        private void txbMaxLenPwr_Leave(object sender, EventArgs e)
        {
            InterpretPwrPart(false);
        }
        /// <summary>
        /// For IPASCII the whole ON value array is replaced by the box text's ASCII bytes, so its
        /// length follows the text; other protocols set only byte 0 to the validated single byte.
        /// </summary>
        private void txbPwrONVal_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.mDevice.mProtocolAsString == "IPASCII")
                {
                    // The cast uses sender, so this branch reads whichever TextBox raised the
                    // event; a non-TextBox sender throws into the empty catch and leaves PwrValON
                    // unchanged.
                    this.PwrValON = System.Text.Encoding.ASCII.GetBytes((sender as TextBox).Text);
                }
                else 
                {
                    PwrValON[0] = ValidateInput(txbPwrONVal);
                }
            }
            catch (Exception)
            {
                
            }
            if (e != null)
            {
                InterpretPwrPart(false);
            }
        }
        private void txbPwrOFFVal_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.mDevice.mProtocolAsString == "IPASCII")
                {
                    // Same rule as the ON value: any length of ASCII text for IPASCII, one
                    // validated byte otherwise.
                    this.PwrValOFF = System.Text.Encoding.ASCII.GetBytes((sender as TextBox).Text);
                }
                else
                {
                    PwrValOFF[0] = ValidateInput(txbPwrOFFVal);
                }
            }
            catch (Exception)
            {
                
            }
            if (e != null)
            {
                InterpretPwrPart(false);
            }
        }
        private void cmbPwrValue_SelectionChangeCommitted(object sender, EventArgs e)
        {
            InterpretPwrPart(false);
        }

        /// <summary>
        /// The volume tab's handlers follow the same rules as the zone and source tabs.
        /// </summary>
        private void txbVolDelim_Leave(object sender, EventArgs e)
        {
            VolBgnDelim[0] = ValidateInput(txbVolDelim);
            if (e != null)
            {
                InterpretVolPart(false);
            }
        }
        private void txbVolEndDelim_Leave(object sender, EventArgs e)
        {
            VolEndDelim[0] = ValidateInput(txbVolEndDelim);
            if (e != null)
            {
                InterpretVolPart(false);
            }
        }
        private void txbVolNrDelimSkip_Leave(object sender, EventArgs e)
        {
            InterpretVolPart(false);
        }
        private void txbVolNrPosSkip_Leave(object sender, EventArgs e)
        {
            InterpretVolPart(false);
        }
        private void txbVolPosinCode_Leave(object sender, EventArgs e)
        {
            InterpretVolPart(false);
        }

        private void txbMaxLenVol_Leave(object sender, EventArgs e)
        {
            InterpretVolPart(false);
        }
        private void cmbVolValue_SelectionChangeCommitted(object sender, EventArgs e)
        {
            InterpretVolPart(false);
        }

        private void txbLine1Delim_Leave(object sender, EventArgs e)
        {
            Line1BgnDelim[0] = ValidateInput(txbLine1Delim);
            if (e != null)
            {
                InterpretLine1Part(false);
            }
        }
        private void txbLine1EndCodeDelim_Leave(object sender, EventArgs e)
        {
            Line1EndDelim[0] = ValidateInput(txbLine1EndCodeDelim);
            if (e != null)
            {
                InterpretLine1Part(false);
            }
        }
        private void txbLine1NrDelimSkip_Leave(object sender, EventArgs e)
        {
            InterpretLine1Part(false);
        }
        private void txbLine1NrPosSkip_Leave(object sender, EventArgs e)
        {
            InterpretLine1Part(false);
        }
        private void txbMaxLenLine1_Leave(object sender, EventArgs e)
        {
            InterpretLine1Part(false);
        } 
        private void txbLine1DisplayCharsFromPos_Leave(object sender, EventArgs e)
        {
            InterpretLine1Part(false);
        }
        private void txbLine1CharsDisplayed_Leave(object sender, EventArgs e)
        {
            InterpretLine1Part(false);
        }

        private void txbLine2Delim_Leave(object sender, EventArgs e)
        {
            Line2BgnDelim[0] = ValidateInput(txbLine2Delim);
            if (e != null)
            {
                InterpretLine2Part(false);
            }
        }
        private void txbLine2EndCodeDelim_Leave(object sender, EventArgs e)
        {
            Line2EndDelim[0] = ValidateInput(txbLine2EndCodeDelim);
            if (e != null)
            {
                InterpretLine2Part(false);
            }
        }
        private void txbLine2NrDelimSkip_Leave(object sender, EventArgs e)
        {
            InterpretLine2Part(false);
        }
        private void txbLine2NrPosSkip_Leave(object sender, EventArgs e)
        {
            InterpretLine2Part(false);
        }
        private void txbMaxLenLine2_Leave(object sender, EventArgs e)
        {
            InterpretLine2Part(false);
        }
        private void txbLine2DisplayCharsFromPos_Leave(object sender, EventArgs e)
        {
            InterpretLine2Part(false);
        }
        private void txbLine2CharsDisplayed_Leave(object sender, EventArgs e)
        {
            InterpretLine2Part(false);
        }




        /// <summary>
        /// Copies column 1 of each row into values[i], so values must have at least as many entries
        /// as the grid has rows. IPASCII replaces each entry with the cell's ASCII bytes; other
        /// protocols overwrite only byte 0 of an existing array.
        /// </summary>
        private void ReadTranslationDataFromDatagrid(DataGridView dtgv,byte[][] values) {
            try
            {


                for (int i = 0; i < dtgv.Rows.Count; i++)
                {
                    if (this.mDevice.mProtocolAsString == "IPASCII")
                    {
                        values[i] = ValidateStringInput(dtgv.Rows[i].Cells[1]);
                    }
                    else 
                    {
                        values[i][0] = ValidateInput(dtgv.Rows[i].Cells[1]);
                    }
                }
            }
            catch (InvalidTranslationDataException)
            {
                // An InvalidTranslationDataException passes through unchanged; any other failure,
                // such as a short values array, is reported as that type too.
                throw;
            }
            catch (Exception)
            {
                throw new InvalidTranslationDataException();
            }
        
        }

        private void AddPartsToSerialRcvCode()
        {
            mRcvCode.AddSerialRcvCodePartToList(this.SignaturePart);
            mRcvCode.AddSerialRcvCodePartToList(this.SamplePart);
            mRcvCode.AddSerialRcvCodePartToList(this.Zonepart);
            mRcvCode.AddSerialRcvCodePartToList(this.Srcpart);
            mRcvCode.AddSerialRcvCodePartToList(this.Pwrpart);
            mRcvCode.AddSerialRcvCodePartToList(this.Volpart);
            mRcvCode.AddSerialRcvCodePartToList(this.Line1part);
            mRcvCode.AddSerialRcvCodePartToList(this.Line2part);

        }
        /// <summary>
        /// Returns null for a null part or a protocol string other than the four listed, which
        /// ShowSrcValues and ShowZoneValues then meet as an exception in their loops.
        /// </summary>
        private string[] ReadTranslationArray(int count, ReceiveCodePart part)
        {
            if (part == null)
            {
                return null;
            }
            switch (this.mDevice.mProtocolAsString)
            {
                case "ASCII":
                    return ReadAsciiTranslationArray(count, part.Code);
                case "IPASCII":
                    return this.ReadIPAsciiTranslationArray(count, part.Code);
                case "IPHEX":
                    return this.ReadIPHexTranslationArray(count, part.Code, part.mPayloadEncoding);
                case "HEX":
                    return this.ReadHexTranslationArray(count, part.Code);
                default:
                    return null;
            }
        }

        /// <summary>
        /// The table is a run of length-prefixed strings starting right after the delimiter header.
        /// Example: bytes 2, 'O', 'N', 0 give "ON" then "", with i moving 1 + length each step.
        /// </summary>
        private string[] ReadIPAsciiTranslationArray(int count, byte[] code)
        {
            string[] result = new string[count];
            int i = DELIMITER_BYTES_CNT;
            for (int x = 0; x < count; x++)
            {
                try
                {
                    int length = code[i];
                    i++;
                    if (length > 0)
                    {
                        byte[] p = new byte[length];
                        // If a length runs past the end of code, Array.Copy throws and the catch
                        // stores "" for that entry.
                        System.Array.Copy(code, i, p, 0, length);
                        result[x] = System.Text.Encoding.ASCII.GetString(p);
                    }
                    else
                    {
                        result[x] = "";
                    }
                    i += length;
                }
                catch (Exception)
                {
                    if (result[x] == null)
                    {
                        result[x] = "";
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns hex strings read from after the delimiter header; the loop stops at count
        /// entries or when it runs out of bytes, and the entries it never reaches stay null.
        /// </summary>
        private string[] ReadIPHexTranslationArray(int count, byte[] code, string encoding)
        {
            int i = DELIMITER_BYTES_CNT;
            string[] result = new string[count];
            for (int x = 0; x < (code.Length - i) && x < count; x++)
            {
                i++;
                result[x] = HexCodec.ByteToHexString(code[x + i]);
            }
            return result;
        }
        /// <summary>
        /// The code array is read as a lookup table indexed by byte value, each holding a 1-based
        /// slot number; 0 or a slot above count is ignored. Example: code[0x41] = 3 stores the hex
        /// text of 0x41 in result[2].
        /// </summary>
        private string[] ReadHexTranslationArray(int count, byte[] code)
        {
            string[] result = new string[count];

            for (int i = 0; i < code.Length; i++)
            {
                if (code[i] > 0 && code[i] <= count)
                {
                    // When two byte values name the same slot, the higher byte value wins, since
                    // it is written last.
                    result[code[i] - 1] = HexCodec.ByteToHexString((byte)i);
                }
            }
            return result;
        }

        /// <summary>
        /// Same table layout as the hex variant, but each slot gets the byte as an ASCII character.
        /// Example: code[65] = 2 gives result[1] = "A".
        /// </summary>
        private string[] ReadAsciiTranslationArray(int count, byte[] code)
        {
            string[] result = new string[count];

            for (int i = 0; i < code.Length; i++)
            {
                if (code[i] != 0)
                {
                    byte c = code[i];
                    if (c <= count)
                    {
                        result[c - 1] = System.Text.Encoding.ASCII.GetString(new[] { (byte)i });
                    }
                }
            }
            return result;
        }
          

        /// <summary>
        /// Shows up to eight source translations in column 1 of the source grid; a null array or
        /// too few rows ends the fill in the empty catch.
        /// </summary>
        private void ShowSrcValues() {
            try
            {
                string[] values = this.ReadTranslationArray(8, this.mRcvCode.GetSrcPart());

                for (int i = 0; i < values.Length; i++)
                {
                    this.dgvSrcSignatures.Rows[i].Cells[1].Value = values[i];
                }
            }
            catch (Exception)
            {
            }
        }
        private void ShowZoneValues()
        {
            try
            {
                // Zone values are only shown for amplifier devices, whose zone count sets how many
                // translations are read.
                if (this.mDevice is SerialTypeAmplifier)
                {
                    string[] values = this.ReadTranslationArray(((SerialTypeAmplifier)this.mDevice).mZoneCount, this.mRcvCode.GetZonePart());

                    for (int i = 0; i < values.Length; i++)
                    {
                        this.dgvZoneSignatures.Rows[i].Cells[1].Value = values[i];
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Restores each sample cell's base colour from its Tag: 2 fixed colour, 1 variable colour.
        /// Every Tag must be a boxed int, and any other int value is turned into a variable cell.
        /// </summary>
        private void RemoveHighlights()
        {
            try
            {
                for (int i = 0; i < this.dgvSampleCode.Rows[0].Cells.Count; i++)
                {
                    if ((int)this.dgvSampleCode.Rows[0].Cells[i].Tag == 2)
                    {
                        this.dgvSampleCode.Rows[0].Cells[i].Style.BackColor = this.FIXIDColor;
                        continue;
                    }
                    if ((int)this.dgvSampleCode.Rows[0].Cells[i].Tag == 1)
                    {
                        this.dgvSampleCode.Rows[0].Cells[i].Style.BackColor = this.VARColor;
                        continue;
                    }
                    if ((int)this.dgvSampleCode.Rows[0].Cells[i].Tag == 2)
                    {
                        this.dgvSampleCode.Rows[0].Cells[i].Style.BackColor = this.FIXIDColor;
                        continue;
                    } 
                    
                    this.dgvSampleCode.Rows[0].Cells[i].Tag = 1;
                    this.dgvSampleCode.Rows[0].Cells[i].Style.BackColor = this.VARColor;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Turns one entry into a byte, using 255 for empty or invalid input. For ASCII protocols
        /// it accepts exactly one printable character from 33 to 126, so "A" gives 65 while a space
        /// or "AB" gives 255. For hex protocols it takes whatever HexStringToByte parses, and an
        /// invalid character gives 255. Any input that yields 255 counts as not set.
        /// </summary>
        private byte ValidateInput(string input)
        {
            if (input == null || input.Length == 0)
            {
                return 255;
            }
            if (this.mDevice.IsAsciiProtocol)
            {
                if (input.Length == 1 && Convert.ToByte(input[0]) > 32 && Convert.ToByte(input[0]) < 127)
                { 
                    return System.Text.Encoding.ASCII.GetBytes(input)[0];
                }
            }
            else if (this.mDevice.IsHexProtocol)
            {
                try
                {
                    return HexCodec.HexStringToByte(input);
                }
                catch (InvalidCharacterException)
                {
                }
            }
            return 255;
        }
        /// <summary>
        /// Clears the box whenever the result is 255, so invalid text does not stay visible.
        /// </summary>
        private byte ValidateInput(TextBox txb)
        {
            try
            {
                byte temp = ValidateInput(txb.Text);
                if (temp == 255)
                {
                    txb.Text = "";
                }
                return temp;
            }
            catch (Exception)
            {
            }
            return 255;
        }
        /// <summary>
        /// A null cell value throws on ToString; the catch then clears the cell and returns 255.
        /// </summary>
        private byte ValidateInput(DataGridViewCell cell)
        {
            try
            {
                byte temp = ValidateInput(cell.Value.ToString());
                if (temp == 255)
                {
                    cell.Value = "";
                }
                return temp;
            }
            catch (Exception)
            {
                if (cell != null)
                {

                    cell.Value = "";
                }
            }
            return 255;
        }
        /// <summary>
        /// A null cell value gives an empty array, not an exception.
        /// </summary>
        private byte[] ValidateStringInput(DataGridViewCell cell)
        {
            try
            {
                return System.Text.Encoding.ASCII.GetBytes(cell.Value.ToString());
            }
            catch (Exception)
            {
                return new byte[] { };
            }
        }



        /// <summary>
        /// Highlights the sample bytes that a delimiter part selects. code holds the part's Code
        /// layout: start delimiter at 2, count at 3, end delimiter at 4, skip at 7, max length at
        /// 8. With MakeVariables set, the selected fixed cells become variable instead of turning
        /// yellow.
        /// </summary>
        private void ShowCharsHighlightedForDelim(byte[] code, bool MakeVariables)
        {
            try
            {
                int posDelim = 0;
                int posEndDelim = 0;

                this.RemoveHighlights();

                List<byte> data = new List<byte>();

                // The byte list is rebuilt from the grid and stops at the first empty cell; "?"
                // cells become 255 so they never match a real delimiter.
                for (int i = 0; i < dgvSampleCode.Rows[0].Cells.Count; i++)
                {
                    if (this.dgvSampleCode.Rows[0].Cells[i].Value == null || this.dgvSampleCode.Rows[0].Cells[i].Value.ToString() == "")
                    {
                        break;
                    }
                    if (this.dgvSampleCode.Rows[0].Cells[i].Value.ToString() == "?")
                    {
                        data.Add(255);
                    }
                    else if (this.mDevice.IsAsciiProtocol)
                    {
                        data.Add(Convert.ToByte(this.dgvSampleCode.Rows[0].Cells[i].Value.ToString()[0]));

                    }
                    else
                    {
                        data.Add(HexCodec.HexStringToByte(this.dgvSampleCode.Rows[0].Cells[i].Value.ToString(), 255));
                    }
                }

                try
                {
                    posDelim = this.FindDelimPos(data, code[2], code[3]);

                    if (code[7] != 255)
                    {
                        posDelim += code[7];
                    }
                    // The increment steps past the delimiter itself. Example: data "A,BC,D",
                    // delimiter ',' and count 1 give index 1, no skip, so selection starts at 2.
                    posDelim++;
                }
                catch (InvalidDelimiterDataException)
                {
                    // nothing could be highlighted
                    return;
                }
                if (code[4] == 255)
                {
                    posEndDelim = -1;
                }
                else
                {
                    // The end delimiter is searched from the start position; in the example the
                    // next ',' is at 4.
                    posEndDelim = data.IndexOf(code[4],posDelim);
                }
                if (posEndDelim == -1)
                {
                    posEndDelim = data.Count;
                }
                // Makes the end inclusive: 4 becomes 3, so cells 2 and 3 ("BC") are highlighted.
                // With no end delimiter it runs to the last byte.
                posEndDelim--;
                if (posEndDelim - posDelim < 0) {return;}
                // Code[8] caps the number of cells; 255 allows up to 255, and 0 highlights
                // nothing.
                for (int i = posDelim; i <= posEndDelim && (i - posDelim) < code[8]; i++)
                {
                    ShowCellHiglighted(i, MakeVariables);
                }
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Returns the index of the delimCount-th occurrence of delimChar, treating a count of 255
        /// as 1. Example: ",x,y" with ',' and count 2 returns 2. An unset delimiter, a count of 0
        /// or too few occurrences throws InvalidDelimiterDataException.
        /// </summary>
        private int FindDelimPos(List<byte> data, byte delimChar, int delimCount)
        {
            if (delimChar == 255)
            {
                throw new InvalidDelimiterDataException();
            }
            if (delimCount == 255)
            {
                delimCount = 1;
            }
            int cntr = 1;

            for (int i = 0; i < data.Count; i++)
            {
                if (data[i] == delimChar)
                {
                    if (cntr == delimCount)
                    {
                        return i;
                    }
                    cntr++;
                }
            }

            throw new InvalidDelimiterDataException();
        }
        /// <summary>
        /// The position is 1-based text, so "3" highlights cell index 2; non-numeric text returns
        /// after the old highlights are already cleared.
        /// </summary>
        private void ShowCharHighlightedOnPosition(string pos, bool MakeVariables)
        {
            this.RemoveHighlights();
            try
            {
                ShowCellHiglighted(Convert.ToInt32(pos) - 1, MakeVariables);
            }
            catch (Exception)
            {
                return;
            }
        }
        /// <summary>
        /// Highlights from the 1-based start position to the last grid cell; RemoveHighlights runs
        /// first so only this range is marked.
        /// </summary>
        private void ShowCharsHighlightedFromPosition(string startpos, bool MakeVariables)
        {
            this.RemoveHighlights();
            try
            {
                for (int i = Convert.ToInt32(startpos) - 1; i < dgvSampleCode.Rows[0].Cells.Count; i++)
                {
                    ShowCellHiglighted(i, MakeVariables);
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// With MakeVariables set, only fixed cells (Tag 2) change, to Tag 1, and VariablesCreated
        /// records that at least one was converted. Without it the cell turns yellow until
        /// RemoveHighlights repaints it from its Tag. An index out of range is swallowed by the
        /// catch.
        /// </summary>
        private void ShowCellHiglighted(int index, bool MakeVariables)
        {
            try
            {
                if (MakeVariables)
                {
                    if ((int)this.dgvSampleCode.Rows[0].Cells[index].Tag == 2)
                    {
                        this.VariablesCreated = true;
                        this.dgvSampleCode.Rows[0].Cells[index].Tag = 1;
                        this.dgvSampleCode.Rows[0].Cells[index].Style.BackColor = this.FIXIDColor;
                    }
                }
                else
                {
                    this.dgvSampleCode.Rows[0].Cells[index].Style.BackColor = Color.Yellow;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
