/*
 * Builds and places the labels and buttons that sit over the interface picture for each supported
 * device layout, as part of FormInputDef. Every SetButtonsFor method follows one sequence: it asks
 * MakeSwitchButtons and MakeSensorButtons for buttons, sizes them, gives sensor buttons (and, in
 * the TPMEC layouts, switch buttons) an icon from RsmPic with empty text, and then sets each
 * Location. All sizes and coordinates pass through GetWidth and GetHeigth. Many coordinates are
 * offsets from picInterface.Left and Top, so a layout is anchored to wherever the picture sits
 * when the method runs. The lists mSwitchButtons, mSensorButtons and mLabels carry the controls
 * from the creating step to the arranging step.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using be.cyladex.communication;
using System.Resources;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormInputDef : Form
    {
        #region  methodes label

        /// <summary>
        /// Shorthand that applies the size to the form's default label list, mLabels.
        /// </summary>
        void SetLabelSize(int w, int h)
        {
            SetLabelSize(w, h, mLabels);
        }

        /// <summary>
        /// Applies one converted size to every label in the given list.
        /// </summary>
        void SetLabelSize(int w, int h, List<Label> list)
        {
            // Width and height are converted once, before the loop, so every label gets the same
            // converted size; an empty list leaves no label changed.
            w = GetWidth(w);
            h = GetHeigth(h);
            foreach (var b in list)
            {
                // Size is a value type, so each label receives its own copy rather than a shared
                // object.
                b.Size = new Size(w, h);
            }
        }

        /// <summary>
        /// Shorthand that adds the new labels to mLabels.
        /// </summary>
        void MakeLabels(int count)
        {
            MakeLabels(count, mLabels);
        }

        /// <summary>
        /// Appends count new labels to list and to the grbTypeInterface group box; a count of zero
        /// or less adds nothing. Existing entries in list are kept, so the new labels follow any
        /// earlier ones in index order.
        /// </summary>
        void MakeLabels(int count, List<Label> list)
        {
            for (int i = 0; i < count; i++)
            {
                Label lbl = new Label();
                lbl.AutoSize = true;
                list.Add(lbl);
                // The label is added to the group box before BringToFront, because BringToFront
                // reorders a control within its parent and only has an effect once the label has a
                // parent.
                grbTypeInterface.Controls.Add(lbl);
                // Moving it to the front keeps the label drawn above the controls already in the
                // group box.
                lbl.BringToFront();
            }
        }
        #endregion

        #region mSwitchButtons
        /// <summary>
        /// Arranges eight switch buttons and one temperature sensor button: four switches in a 2x2
        /// grid at fixed coordinates and four in a column to the right of the picture.
        /// </summary>
        void SetButtonsForAURUS_4_S()
        {
            // The lists must hold at least eight switch buttons and one sensor button before the
            // index accesses below, so the Make calls come first.
            MakeSwitchButtons(8);
            MakeSensorButtons(1);
            SetSwitchButtonSize(32, 32);

            btnVertical.Visible = true;
            btnHorizontal.Visible = true;

            // Sensor buttons get their size set one by one, since SetSwitchButtonSize is the only
            // bulk size call in this method.
            mSensorButtons[0].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[0].Text = "";
            mSensorButtons[0].BackgroundImage = (Image)RsmPic.GetObject("TDS12021_temperature"); ;
            mSensorButtons[0].BackgroundImageLayout = ImageLayout.Zoom;

            // The right-hand column sits at X = picInterface.Left + 267. Its Y values step by 34
            // (a 32-high button plus a gap of 2): for Top = 0, indices 4, 5, 6 and 7 land at 93,
            // 127, 161 and 195, so the column straddles Top + 160.
            mSwitchButtons[7].Location = new Point(GetWidth(picInterface.Left + 267), GetHeigth(picInterface.Top + 160 + 32 + 2 + 1));
            mSwitchButtons[6].Location = new Point(GetWidth(picInterface.Left + 267), GetHeigth(picInterface.Top + 160 + 1));
            mSwitchButtons[5].Location = new Point(GetWidth(picInterface.Left + 267), GetHeigth(picInterface.Top + 160 - 32 - 1));
            mSwitchButtons[4].Location = new Point(GetWidth(picInterface.Left + 267), GetHeigth(picInterface.Top + 160 - 64 - 2 - 1));
            // These four are not tied to picInterface. They form a grid with columns at 115 and
            // 186 and rows at 148 and 218 before conversion. Even indices take the left column,
            // and lower indices take the upper row.
            mSwitchButtons[3].Location = new Point(GetWidth(186), GetHeigth(218));
            mSwitchButtons[2].Location = new Point(GetWidth(115), GetHeigth(218));
            mSwitchButtons[1].Location = new Point(GetWidth(186), GetHeigth(148));
            mSwitchButtons[0].Location = new Point(GetWidth(115), GetHeigth(148));
            // 160 - 83 - 32 - 24 reduces to 21 and 160 + 83 - 32 reduces to 211. With Left = 10
            // and Top = 20, the button sits at (31, 231) before conversion.
            mSensorButtons[0].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24), GetHeigth(picInterface.Top + 160 + 83 - 32));
        }

        /// <summary>
        /// Lays out a row of eight icon sensor buttons under the picture plus a ninth, wide button
        /// below them; this method creates no switch buttons.
        /// </summary>
        private void SetButtonsForTDS12266()
        {
            // Nine buttons are needed: indices 0 to 7 get icons, and index 8 becomes the overall
            // air quality button.
            MakeSensorButtons(9);

            btnVertical.Visible = true;
            btnHorizontal.Visible = true;

            // Each icon button gets an explicit 32 by 32 size and empty text so only the image
            // shows. Zoom layout scales the image inside the button while keeping its aspect
            // ratio.
            mSensorButtons[0].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[0].Text = "";
            mSensorButtons[0].BackgroundImage = (Image)RsmPic.GetObject("TDS12021_temperature");
            mSensorButtons[0].BackgroundImageLayout = ImageLayout.Zoom;
            mSensorButtons[1].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[1].Text = "";
            mSensorButtons[1].BackgroundImage = (Image)RsmPic.GetObject("TDS12027_hum");
            mSensorButtons[1].BackgroundImageLayout = ImageLayout.Zoom;
            mSensorButtons[2].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[2].Text = "";
            mSensorButtons[2].BackgroundImage = (Image)RsmPic.GetObject("TDS12027_voc");
            mSensorButtons[2].BackgroundImageLayout = ImageLayout.Zoom;
            mSensorButtons[3].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[3].Text = "";
            mSensorButtons[3].BackgroundImage = (Image)RsmPic.GetObject("TDS12266_C02");
            mSensorButtons[3].BackgroundImageLayout = ImageLayout.Zoom;
            mSensorButtons[4].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[4].Text = "";
            mSensorButtons[4].BackgroundImage = (Image)RsmPic.GetObject("TDS12266_Baro");
            mSensorButtons[4].BackgroundImageLayout = ImageLayout.Zoom;
            mSensorButtons[5].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[5].Text = "";
            mSensorButtons[5].BackgroundImage = (Image)RsmPic.GetObject("TDS12266_PM_U");
            mSensorButtons[5].BackgroundImageLayout = ImageLayout.Zoom;
            mSensorButtons[6].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[6].Text = "";
            mSensorButtons[6].BackgroundImage = (Image)RsmPic.GetObject("TDS12266_PM_F");
            mSensorButtons[6].BackgroundImageLayout = ImageLayout.Zoom;
            mSensorButtons[7].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[7].Text = "";
            mSensorButtons[7].BackgroundImage = (Image)RsmPic.GetObject("TDS12266_PM_G");
            mSensorButtons[7].BackgroundImageLayout = ImageLayout.Zoom;
            
            // The whole row shares one Y, Top + 257 (160 + 83 - 32 - 32 - 5 - 32 - 5 + 120). X
            // starts at Left + 6 (the base Left + 21 minus 15) and grows by 40 per button, a 32
            // width plus an 8 gap, so index 7 sits at Left + 286.
            mSensorButtons[0].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24 - 15),  GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5 - 32 - 5 + 120));
            mSensorButtons[1].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24 + 25), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5 - 32 - 5 + 120));
            mSensorButtons[2].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24 + 65), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5 - 32 - 5 + 120));
            mSensorButtons[3].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24 + 105), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5 - 32 - 5 + 120));
            mSensorButtons[4].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24 + 145), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5 - 32 - 5 + 120));
            mSensorButtons[5].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24 + 185), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5 - 32 - 5 + 120));
            mSensorButtons[6].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24 + 225), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5 - 32 - 5 + 120));
            mSensorButtons[7].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24 + 265), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5 - 32 - 5 + 120));

            // The last created button, index 8, is handed to the shared helper, which sizes and
            // places it instead of giving it an icon.
            SetAirQualityButton(mSensorButtons[8]);
        }

        /// <summary>
        /// Turns a sensor button into the wide text button below a row of icon buttons. The
        /// TDS12266, TDS12265 and TDS12263 layouts use it, each passing its last created sensor
        /// button.
        /// </summary>
        private void SetAirQualityButton(Button button)
        {
            // The button is 152 wide and 32 high. From its left edge at Left + 6 it reaches Left +
            // 158, which is the right edge of the fourth icon in the row (Left + 126 + 32).
            button.Size = new Size(GetWidth(152), GetHeigth(32));
            // The text comes from the RsmInt resource manager under this key.
            button.Text = RsmInt.GetString("INTERNAL_OverallAirQButton");
            // A new font keeps the button's font family but sets size 9.75 and bold style,
            // replacing any earlier size and style.
            button.Font = new Font(button.Font.FontFamily, 9.75f, FontStyle.Bold);
            button.TextAlign = ContentAlignment.MiddleCenter;
            // Clearing the background image makes the text the button's only content.
            button.BackgroundImage = null;
            // X matches the first icon in the row (Left + 6). Y is the row's Top + 257 plus 32 +
            // 8, so Top + 297: one button height and an 8 gap below the row.
            button.Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24 - 15), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5 - 32 - 5 + 120 + 32 + 8));
        }

        /// <summary>
        /// Same row layout as TDS12266, with five icon buttons at indices 0 to 4 and the air
        /// quality button at index 5.
        /// </summary>
        private void SetButtonsForTDS12265()
        {
            MakeSensorButtons(6);

            btnVertical.Visible = true;
            btnHorizontal.Visible = true;

            mSensorButtons[0].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[0].Text = "";
            mSensorButtons[0].BackgroundImage = (Image)RsmPic.GetObject("TDS12021_temperature");
            mSensorButtons[0].BackgroundImageLayout = ImageLayout.Zoom;
            mSensorButtons[1].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[1].Text = "";
            mSensorButtons[1].BackgroundImage = (Image)RsmPic.GetObject("TDS12027_hum");
            mSensorButtons[1].BackgroundImageLayout = ImageLayout.Zoom;
            mSensorButtons[2].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[2].Text = "";
            mSensorButtons[2].BackgroundImage = (Image)RsmPic.GetObject("TDS12027_voc");
            mSensorButtons[2].BackgroundImageLayout = ImageLayout.Zoom;
            mSensorButtons[3].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[3].Text = "";
            mSensorButtons[3].BackgroundImage = (Image)RsmPic.GetObject("TDS12266_C02");
            mSensorButtons[3].BackgroundImageLayout = ImageLayout.Zoom;
            mSensorButtons[4].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[4].Text = "";
            mSensorButtons[4].BackgroundImage = (Image)RsmPic.GetObject("TDS12266_Baro");
            mSensorButtons[4].BackgroundImageLayout = ImageLayout.Zoom;

            // These positions match the first five slots of the TDS12266 row, so the shared icons
            // appear in the same places across these layouts.
            mSensorButtons[0].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24 - 15), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5 - 32 - 5 + 120));
            mSensorButtons[1].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24 + 25), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5 - 32 - 5 + 120));
            mSensorButtons[2].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24 + 65), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5 - 32 - 5 + 120));
            mSensorButtons[3].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24 + 105), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5 - 32 - 5 + 120));
            mSensorButtons[4].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24 + 145), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5 - 32 - 5 + 120));

            // Index 5 is the last of the six buttons created above.
            SetAirQualityButton(mSensorButtons[5]);
        }

        /// <summary>
        /// Places one light sensor button and a centred control built by MakeAurusSenseBtn. This
        /// method does not make the vertical and horizontal buttons visible, so they keep whatever
        /// visibility they already had.
        /// </summary>
        private void SetButtonsForRADIUS()
        {
            MakeSensorButtons(1);
            mSensorButtons[0].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[0].Text = "";
            mSensorButtons[0].BackgroundImage = (Image)RsmPic.GetObject("TDS12025_light");
            mSensorButtons[0].BackgroundImageLayout = ImageLayout.Zoom;
            SetSwitchButtonSize(32, 32);

            // The control is 76 by 76 and placed at offset 160 - 38 = 122 on both axes, so before
            // conversion its centre lies at 160, 160 from the picture's top-left corner.
            MakeAurusSenseBtn(GetWidth(picInterface.Left + 160 - 38), GetHeigth(picInterface.Top + 160 - 38), GetWidth(76), GetHeigth(76));

            // The top-left corner is at offset 196 on both axes (212 - 16), which centres the 32
            // by 32 button on 212, 212 from the picture's corner.
            mSensorButtons[0].Location = new Point(GetWidth(picInterface.Left + 212 - 16), GetHeigth(picInterface.Top + 212 - 16));
        }

        /// <summary>
        /// Three-icon version of the row layout, with the air quality button at index 3. Its width
        /// of 152 extends past the third icon, which ends at Left + 118.
        /// </summary>
        private void SetButtonsForTDS12263()
        {
            MakeSensorButtons(4);

            btnVertical.Visible = true;
            btnHorizontal.Visible = true;

            mSensorButtons[0].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[0].Text = "";
            mSensorButtons[0].BackgroundImage = (Image)RsmPic.GetObject("TDS12021_temperature");
            mSensorButtons[0].BackgroundImageLayout = ImageLayout.Zoom;
            mSensorButtons[1].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[1].Text = "";
            mSensorButtons[1].BackgroundImage = (Image)RsmPic.GetObject("TDS12027_hum");
            mSensorButtons[1].BackgroundImageLayout = ImageLayout.Zoom;
            mSensorButtons[2].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[2].Text = "";
            mSensorButtons[2].BackgroundImage = (Image)RsmPic.GetObject("TDS12027_voc");
            mSensorButtons[2].BackgroundImageLayout = ImageLayout.Zoom;

            mSensorButtons[0].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24 - 15), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5 - 32 - 5 + 120));
            mSensorButtons[1].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24 + 25), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5 - 32 - 5 + 120));
            mSensorButtons[2].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24 + 65), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5 - 32 - 5 + 120));

            // Index 3 is the fourth and last button created above.
            SetAirQualityButton(mSensorButtons[3]);
        }

        /// <summary>
        /// Places two numbered switch buttons, one above and one below the picture, and three
        /// sensor buttons stacked in a column at the picture's left.
        /// </summary>
        private void SetButtonsForTPMEC_1()
        {
            // Two switch buttons and three sensor buttons must exist before indices 0 to 1 and 0
            // to 2 are used below.
            MakeSwitchButtons(2);
            MakeSensorButtons(3);
            SetSwitchButtonSize(32, 32);

            btnVertical.Visible = true;
            btnHorizontal.Visible = true;

            // Switch buttons show numbered icons instead of text. Their size comes from the
            // SetSwitchButtonSize call above rather than being set here.
            mSwitchButtons[0].Text = "";
            mSwitchButtons[0].BackgroundImage = (Image)RsmPic.GetObject("icons_TPMEC_Numbers_01"); ;
            mSwitchButtons[0].BackgroundImageLayout = ImageLayout.Zoom;
            mSwitchButtons[1].Text = "";
            mSwitchButtons[1].BackgroundImage = (Image)RsmPic.GetObject("icons_TPMEC_Numbers_02");
            mSwitchButtons[1].BackgroundImageLayout = ImageLayout.Zoom;

            mSensorButtons[0].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[0].Text = "";
            mSensorButtons[0].BackgroundImage = (Image)RsmPic.GetObject("TDS12021_temperature");
            mSensorButtons[0].BackgroundImageLayout = ImageLayout.Zoom;
            mSensorButtons[1].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[1].Text = "";
            mSensorButtons[1].BackgroundImage = (Image)RsmPic.GetObject("TDS12027_hum");
            mSensorButtons[1].BackgroundImageLayout = ImageLayout.Zoom;
            mSensorButtons[2].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[2].Text = "";
            mSensorButtons[2].BackgroundImage = (Image)RsmPic.GetObject("TDS12027_voc");
            mSensorButtons[2].BackgroundImageLayout = ImageLayout.Zoom;

            // Both switches sit at a fixed X of 150, with index 0 at Y 80 and index 1 at Y 290,
            // and are not positioned relative to picInterface.
            mSwitchButtons[1].Location = new Point(GetWidth(150), GetHeigth(290));
            mSwitchButtons[0].Location = new Point(GetWidth(150), GetHeigth(80));
            // The sensor column is at X = Left + 21 and climbs in steps of 37 (32 high plus a 5
            // gap). Indices 0, 1 and 2 sit at Top + 211, Top + 174 and Top + 137, so index 0 is
            // the lowest.
            mSensorButtons[0].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24), GetHeigth(picInterface.Top + 160 + 83 - 32));
            mSensorButtons[1].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5));
            mSensorButtons[2].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5 - 32 - 5));
        }

        /// <summary>
        /// Places four numbered switch buttons in two columns, at the top and bottom, plus the same
        /// three-button sensor column as TPMEC_1.
        /// </summary>
        private void SetButtonsForTPMEC_2()
        {
            MakeSwitchButtons(4);
            MakeSensorButtons(3);
            SetSwitchButtonSize(32, 32);

            btnVertical.Visible = true;
            btnHorizontal.Visible = true;

            // Indices 0 to 3 get icons 01 to 04 in order, so each switch's number equals its index
            // plus one.
            mSwitchButtons[0].Text = "";
            mSwitchButtons[0].BackgroundImage = (Image)RsmPic.GetObject("icons_TPMEC_Numbers_01"); ;
            mSwitchButtons[0].BackgroundImageLayout = ImageLayout.Zoom;
            mSwitchButtons[1].Text = "";
            mSwitchButtons[1].BackgroundImage = (Image)RsmPic.GetObject("icons_TPMEC_Numbers_02");
            mSwitchButtons[1].BackgroundImageLayout = ImageLayout.Zoom;
            mSwitchButtons[2].Text = "";
            mSwitchButtons[2].BackgroundImage = (Image)RsmPic.GetObject("icons_TPMEC_Numbers_03");
            mSwitchButtons[2].BackgroundImageLayout = ImageLayout.Zoom;
            mSwitchButtons[3].Text = "";
            mSwitchButtons[3].BackgroundImage = (Image)RsmPic.GetObject("icons_TPMEC_Numbers_04");
            mSwitchButtons[3].BackgroundImageLayout = ImageLayout.Zoom;

            mSwitchButtons[1].Text = "";
            mSwitchButtons[1].BackgroundImage = (Image)RsmPic.GetObject("icons_TPMEC_Numbers_02");
            mSwitchButtons[1].BackgroundImageLayout = ImageLayout.Zoom;

            mSensorButtons[0].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[0].Text = "";
            mSensorButtons[0].BackgroundImage = (Image)RsmPic.GetObject("TDS12021_temperature");
            mSensorButtons[0].BackgroundImageLayout = ImageLayout.Zoom;
            mSensorButtons[1].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[1].Text = "";
            mSensorButtons[1].BackgroundImage = (Image)RsmPic.GetObject("TDS12027_hum");
            mSensorButtons[1].BackgroundImageLayout = ImageLayout.Zoom;
            mSensorButtons[2].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[2].Text = "";
            mSensorButtons[2].BackgroundImage = (Image)RsmPic.GetObject("TDS12027_voc");
            mSensorButtons[2].BackgroundImageLayout = ImageLayout.Zoom;

            // Columns are at X 110 and 190, and rows at Y 80 and 290. Each pair of indices shares
            // a column (0 and 1 on the left), with the even index in the top row.
            mSwitchButtons[3].Location = new Point(GetWidth(190), GetHeigth(290));
            mSwitchButtons[2].Location = new Point(GetWidth(190), GetHeigth(80));
            mSwitchButtons[1].Location = new Point(GetWidth(110), GetHeigth(290));
            mSwitchButtons[0].Location = new Point(GetWidth(110), GetHeigth(80));
            // The sensor column is identical to TPMEC_1: X = Left + 21, and Y = Top + 211, 174 and
            // 137.
            mSensorButtons[0].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24), GetHeigth(picInterface.Top + 160 + 83 - 32));
            mSensorButtons[1].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5));
            mSensorButtons[2].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5 - 32 - 5));
        }

        /// <summary>
        /// Places six numbered switch buttons in three columns above and below the picture, plus
        /// the three-button sensor column.
        /// </summary>
        private void SetButtonsForTPMEC_3()
        {
            MakeSwitchButtons(6);
            MakeSensorButtons(3);
            SetSwitchButtonSize(32, 32);


            btnVertical.Visible = true;
            btnHorizontal.Visible = true;

            // Icons 01 to 06 follow the index order, as in the smaller TPMEC layouts.
            mSwitchButtons[0].Text = "";
            mSwitchButtons[0].BackgroundImage = (Image)RsmPic.GetObject("icons_TPMEC_Numbers_01"); ;
            mSwitchButtons[0].BackgroundImageLayout = ImageLayout.Zoom;
            mSwitchButtons[1].Text = "";
            mSwitchButtons[1].BackgroundImage = (Image)RsmPic.GetObject("icons_TPMEC_Numbers_02");
            mSwitchButtons[1].BackgroundImageLayout = ImageLayout.Zoom;
            mSwitchButtons[2].Text = "";
            mSwitchButtons[2].BackgroundImage = (Image)RsmPic.GetObject("icons_TPMEC_Numbers_03");
            mSwitchButtons[2].BackgroundImageLayout = ImageLayout.Zoom;
            mSwitchButtons[3].Text = "";
            mSwitchButtons[3].BackgroundImage = (Image)RsmPic.GetObject("icons_TPMEC_Numbers_04");
            mSwitchButtons[3].BackgroundImageLayout = ImageLayout.Zoom;
            mSwitchButtons[4].Text = "";
            mSwitchButtons[4].BackgroundImage = (Image)RsmPic.GetObject("icons_TPMEC_Numbers_05");
            mSwitchButtons[4].BackgroundImageLayout = ImageLayout.Zoom;
            mSwitchButtons[5].Text = "";
            mSwitchButtons[5].BackgroundImage = (Image)RsmPic.GetObject("icons_TPMEC_Numbers_06");
            mSwitchButtons[5].BackgroundImageLayout = ImageLayout.Zoom;

            mSensorButtons[0].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[0].Text = "";
            mSensorButtons[0].BackgroundImage = (Image)RsmPic.GetObject("TDS12021_temperature");
            mSensorButtons[0].BackgroundImageLayout = ImageLayout.Zoom;
            mSensorButtons[1].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[1].Text = "";
            mSensorButtons[1].BackgroundImage = (Image)RsmPic.GetObject("TDS12027_hum");
            mSensorButtons[1].BackgroundImageLayout = ImageLayout.Zoom;
            mSensorButtons[2].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[2].Text = "";
            mSensorButtons[2].BackgroundImage = (Image)RsmPic.GetObject("TDS12027_voc");
            mSensorButtons[2].BackgroundImageLayout = ImageLayout.Zoom;

            Font f = new Font(mSwitchButtons[5].Font.FontFamily, mSwitchButtons[5].Font.Size - 1, mSwitchButtons[5].Font.Style);

            // Columns are at X 110, 150 and 190, each 40 apart, and rows at Y 80 and 290. Each
            // index pair shares a column, with the even index on top.
            mSwitchButtons[5].Location = new Point(GetWidth(190), GetHeigth(290));
            mSwitchButtons[4].Location = new Point(GetWidth(190), GetHeigth(80));
            mSwitchButtons[3].Location = new Point(GetWidth(150), GetHeigth(290));
            mSwitchButtons[2].Location = new Point(GetWidth(150), GetHeigth(80));
            mSwitchButtons[1].Location = new Point(GetWidth(110), GetHeigth(290));
            mSwitchButtons[0].Location = new Point(GetWidth(110), GetHeigth(80));
            // Same sensor column as the other TPMEC layouts.
            mSensorButtons[0].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24), GetHeigth(picInterface.Top + 160 + 83 - 32));
            mSensorButtons[1].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5));
            mSensorButtons[2].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5 - 32 - 5));
        }

        /// <summary>
        /// Places eight switch buttons and three sensor buttons. Six switches form a two-column
        /// grid over the picture area, two go in the right-hand column, and the sensors form the
        /// column at the left.
        /// </summary>
        private void SetButtonsForAURUS_6()
        {
            MakeSwitchButtons(8);
            MakeSensorButtons(3);
            SetSwitchButtonSize(32, 32);

            btnVertical.Visible = true;
            btnHorizontal.Visible = true;

            // Unlike in the TPMEC layouts, this method gives the switch buttons no icon or text.
            mSensorButtons[0].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[0].Text = "";
            mSensorButtons[0].BackgroundImage = (Image)RsmPic.GetObject("TDS12021_temperature");
            mSensorButtons[0].BackgroundImageLayout = ImageLayout.Zoom;
            mSensorButtons[1].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[1].Text = "";
            mSensorButtons[1].BackgroundImage = (Image)RsmPic.GetObject("TDS12027_hum");
            mSensorButtons[1].BackgroundImageLayout = ImageLayout.Zoom;
            mSensorButtons[2].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[2].Text = "";
            mSensorButtons[2].BackgroundImage = (Image)RsmPic.GetObject("TDS12027_voc");
            mSensorButtons[2].BackgroundImageLayout = ImageLayout.Zoom;

            // Indices 6 and 7 use the same right-hand column as AURUS_4_S: X = Left + 267, and Y =
            // Top + 161 and Top + 195.
            mSwitchButtons[7].Location = new Point(GetWidth(picInterface.Left + 267), GetHeigth(picInterface.Top + 160 + 32 + 2 + 1));
            mSwitchButtons[6].Location = new Point(GetWidth(picInterface.Left + 267), GetHeigth(picInterface.Top + 160 + 1));
            // The other six switches form a fixed grid with columns at 110 and 190 and rows at
            // 117, 165 and 249. The row gaps are 48 and 84, so the rows are not evenly spaced.
            mSwitchButtons[5].Location = new Point(GetWidth(190), GetHeigth(249));
            mSwitchButtons[4].Location = new Point(GetWidth(110), GetHeigth(249));
            mSwitchButtons[3].Location = new Point(GetWidth(190), GetHeigth(165));
            mSwitchButtons[2].Location = new Point(GetWidth(110), GetHeigth(165));
            mSwitchButtons[1].Location = new Point(GetWidth(190), GetHeigth(117));
            mSwitchButtons[0].Location = new Point(GetWidth(110), GetHeigth(117));
            // The sensor column uses the same offsets as in the TPMEC layouts.
            mSensorButtons[0].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24), GetHeigth(picInterface.Top + 160 + 83 - 32));
            mSensorButtons[1].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5));
            mSensorButtons[2].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24), GetHeigth(picInterface.Top + 160 + 83 - 32 - 32 - 5 - 32 - 5));
        }

        /// <summary>
        /// Places eight switch buttons and one sensor button. Index 0 becomes a large 64 by 64
        /// button in the picture's centre, and indices 1 to 7 form a column on the right.
        /// </summary>
        private void SetButtonsForAURUS_1()
        {
            MakeSwitchButtons(8);
            MakeSensorButtons(1);
            SetSwitchButtonSize(32, 32);

            btnVertical.Visible = true;
            btnHorizontal.Visible = true;

            mSensorButtons[0].Size = new Size(GetWidth(32), GetHeigth(32));
            mSensorButtons[0].Text = "";
            mSensorButtons[0].BackgroundImage = (Image)RsmPic.GetObject("TDS12021_temperature"); ;
            mSensorButtons[0].BackgroundImageLayout = ImageLayout.Zoom;

            // The column uses a base Y of Top + 176 and steps of 34. Indices 1 to 7 sit at Top +
            // 41, 75, 109, 143, 177, 211 and 245, so the column runs down in index order.
            mSwitchButtons[7].Location = new Point(GetWidth(picInterface.Left + 267), GetHeigth(picInterface.Top + 176 + 64 + 4 + 1));
            mSwitchButtons[6].Location = new Point(GetWidth(picInterface.Left + 267), GetHeigth(picInterface.Top + 176 + 32 + 2 + 1));
            mSwitchButtons[5].Location = new Point(GetWidth(picInterface.Left + 267), GetHeigth(picInterface.Top + 176 + 1));
            mSwitchButtons[4].Location = new Point(GetWidth(picInterface.Left + 267), GetHeigth(picInterface.Top + 176 - 32 - 1));
            mSwitchButtons[3].Location = new Point(GetWidth(picInterface.Left + 267), GetHeigth(picInterface.Top + 176 - 64 - 2 - 1));
            mSwitchButtons[2].Location = new Point(GetWidth(picInterface.Left + 267), GetHeigth(picInterface.Top + 176 - 96 - 4 - 1));
            mSwitchButtons[1].Location = new Point(GetWidth(picInterface.Left + 267), GetHeigth(picInterface.Top + 176 - 128 - 6 - 1));
            // The top-left corner is at offset 128 (160 - 32) on both axes. With the 64 by 64 size
            // set next, this centres the button on 160, 160 from the picture's corner.
            mSwitchButtons[0].Location = new Point(GetWidth(picInterface.Left + 160 - 32), GetHeigth(picInterface.Top + 160 - 32));
            // This comes after the SetSwitchButtonSize(32, 32) call, so it is the last size this
            // method gives index 0.
            mSwitchButtons[0].Size = new Size(GetWidth(64), GetHeigth(64));
            mSensorButtons[0].Size = new Size(GetWidth(32), GetHeigth(32));
            // Same spot as the AURUS_4_S sensor button: Left + 21, Top + 211.
            mSensorButtons[0].Location = new Point(GetWidth(picInterface.Left + 160 - 83 - 32 - 24), GetHeigth(picInterface.Top + 160 + 83 - 32));
        }
        #endregion
    }
}
