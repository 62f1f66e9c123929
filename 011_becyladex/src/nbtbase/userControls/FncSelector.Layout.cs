/*
 * Switches the control between fixed arrangements of its function, load, level, action, fade,
 * color and delay controls, and maps the parent function number to a view and a level filter.
 * Setting LayOut places the child controls, shows or hides them and sizes the whole control.
 * FadeEnabled and DelayVisible then branch on the current LayOut value, and single-line sizing
 * reads mDelayVisible, so the result depends on the order these properties are set in. GetView and
 * GetLevelFilter only read mParentFnc, mParentIndex and mParentOpt and change no state.
 */
using System;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.usercontrols
{
    public partial class FncSelector : UserControl
    {
        /// <summary>
        /// Stores the layout name and applies one arrangement. A name matching no case falls to
        /// default. Several cases set Visible on only some children, so any control a case leaves
        /// out keeps whatever visibility an earlier layout or property gave it.
        /// </summary>
        public string LayOut
        {
            get { return mLayout; }
            set
            {
                mLayout = value;
                // Dock is reset before every layout. No case resets Margin or DropDownWidth. A
                // value set by an earlier layout stays when the layout is changed later.
                cmbLoad.Dock = DockStyle.None;
                switch (mLayout)
                {
                    // Only the load box shows: left 5 plus width 282 ends at 287, which leaves 5
                    // pixels inside the 292-pixel control.
                    case LAYOUT_LOADONLY:
                        cmbFadeIn.Visible = false;
                        cmbFadeOut.Visible = false;
                        cmbFunction.Visible = false;
                        cmbLevel.Visible = false;
                        cmbAction.Visible = false;
                        dateTimePicker1.Visible = false;
                        btnEdit.Visible = false;
                        btnNew.Visible = false;
                        btnCondition.Visible = false;
                        cmbLoad.Visible = true;
                        cmbLoad.Enabled = true;
                        cmbLoad.DropDownWidth = 300;
                        cmbLoad.Left = 5;
                        cmbLoad.Top = 1;
                        cmbLoad.Width = 282;
                        Height = 23;
                        Width = 292;
                        break;

                    // Left, Top and a zero margin are set before docking, so the load box fills
                    // the control edge to edge; the control's own size is left as it was.
                    case LAYOUT_LOADONLY_FILL:
                        cmbFadeIn.Visible = false;
                        cmbFadeOut.Visible = false;
                        cmbFunction.Visible = false;
                        cmbLevel.Visible = false;
                        cmbAction.Visible = false;
                        dateTimePicker1.Visible = false;
                        btnEdit.Visible = false;
                        btnNew.Visible = false;
                        btnCondition.Visible = false;
                        cmbLoad.Visible = true;
                        cmbLoad.Enabled = true;
                        cmbLoad.Left = 0;
                        cmbLoad.Top = 0;
                        cmbLoad.Margin = new Padding(0);
                        cmbLoad.Dock = DockStyle.Fill;
                        break;
                    // The load box spans 5 to 287 and the level box spans 290 to 365, so 368
                    // leaves 3 pixels on the right.
                    case LAYOUT_SENSOR_LVL:
                        cmbFadeIn.Visible = false;
                        cmbFadeOut.Visible = false;
                        cmbFunction.Visible = false;
                        cmbLevel.Visible = true;
                        cmbAction.Visible = false;
                        dateTimePicker1.Visible = false;
                        btnEdit.Visible = false;
                        btnNew.Visible = false;
                        btnCondition.Visible = false;
                        cmbLoad.Visible = true;
                        cmbLoad.Enabled = true;
                        cmbLoad.DropDownWidth = 300;
                        SetControlLocationAndSize(cmbLoad, 5, 1, 282, 21);
                        SetControlLocationAndSize(cmbLevel, 290, 1, 75, 21);
                        Height = 23;
                        Width = 368;
                        break;
                    // Two rows at y 4 and y 30, each 21 high, with New beside the function box and
                    // Edit beside the load box; height 55 covers the second row ending at 51.
                    case LAYOUT_SERVICE:
                        cmbFadeIn.Visible = false;
                        cmbFadeOut.Visible = false;
                        cmbFunction.Visible = true;
                        cmbLoad.Visible = true;
                        cmbLevel.Visible = false;
                        cmbAction.Visible = false;
                        dateTimePicker1.Visible = false;
                        btnNew.Visible = true;
                        btnEdit.Visible = true;
                        btnCondition.Visible = false;
                        btnColor.Visible = false;
                        Height = 55;
                        Width = 229;
                        SetControlLocationAndSize(cmbFunction, 4, 4, 194, 21);
                        SetControlLocationAndSize(cmbLoad, 4, 30, 194, 21);
                        SetControlLocationAndSize(btnNew, 200, 4, 26, 21);
                        SetControlLocationAndSize(btnEdit, 200, 30, 26, 21);
                        break;
                    // The level box and the color preview get the same rectangle at x 661, so
                    // LevelVisible and ColorVisible decide which one is seen there.
                    case LAYOUT_SINGLE_LINE:
                        btnCondition.Visible = false;
                        SetSingleLineCommons();
                        SetControlLocationAndSize(cmbLevel, 661, 5, 125, 21);
                        SetControlLocationAndSize(picColorPrev, 661, 5, 125, 21);
                        SetControlLocationAndSize(btnColor, 789, 5, 26, 21);
                        SetControlLocationAndSize(dateTimePicker1, 821, 5, 45, 21);
                        Height = 31;
                        // With the 45-pixel picker placed just above, its right edge is 866, so
                        // the width becomes 881; without delay it is btnColor's right edge 815
                        // plus 15, giving 830.
                        if (mDelayVisible) Width = dateTimePicker1.Right + 15;
                        else Width = btnColor.Right + 15;
                        break;

                    case LAYOUT_FNC_AND_LOAD:
                        // The shared single-line placement runs first, so the visibility lines
                        // after it override whatever it shows.
                        SetSingleLineCommons();
                        btnNew.Visible = true;
                        btnEdit.Visible = true;
                        cmbLevel.Visible = false;
                        cmbAction.Visible = false;
                        cmbFadeIn.Visible = false;
                        cmbFadeOut.Visible = false;

                        // The width follows wherever the shared single-line placement left the
                        // New and Edit buttons beside the load box, plus a 5-pixel margin.
                        Width = btnEdit.Right + 5;
                        Height = 31;
                        btnCondition.Visible = false;
                        break;
                    // Same single line as above, but without New and Edit, so the width ends 5
                    // pixels past the load box.
                    case LAYOUT_FNC_AND_LOAD_ONLY:
                        SetSingleLineCommons();
                        btnNew.Visible = false;
                        btnEdit.Visible = false;
                        cmbLevel.Visible = false;
                        cmbAction.Visible = false;
                        cmbFadeIn.Visible = false;
                        cmbFadeOut.Visible = false;
                        Width = cmbLoad.Right + 5;
                        Height = 31;
                        btnCondition.Visible = false;
                        break;
                    // The width is chosen before placement: the picker at 615 with width 45 ends
                    // at 660, which the 716 width covers, while 616 ends just past the level box
                    // at 611.
                    case LAYOUT_GMD:
                        Height = 31;
                        if (mDelayVisible) Width = 716;
                        else Width = 616;
                        btnCondition.Visible = false;

                        SetControlLocationAndSize(cmbFunction, 5, 5, 120, 21);
                        SetControlLocationAndSize(cmbLoad, 5, 30, 288, 21);
                        SetControlLocationAndSize(btnNew, 295, 30, 26, 21);
                        SetControlLocationAndSize(btnEdit, 320, 30, 26, 21);

                        SetControlLocationAndSize(lblFadeIn, 352, 34, 42, 13);
                        SetControlLocationAndSize(cmbFadeIn, 394, 30, 55, 21);
                        SetControlLocationAndSize(lblFadeOut, 454, 34, 22, 13);
                        // This text is changed only here, and no other layout sets it back.
                        lblFadeOut.Text = "Out:";
                        SetControlLocationAndSize(cmbFadeOut, 476, 30, 55, 21);

                        // The action box covers x 352 to 531, the same span as the fade labels and
                        // boxes above. FadeEnabled then shows one group or the other.
                        SetControlLocationAndSize(cmbAction, 352, 30, 179, 21);
                        SetControlLocationAndSize(cmbLevel, 536, 30, 75, 21);
                        SetControlLocationAndSize(dateTimePicker1, 615, 30, 45, 21);
                        break;
                    // The condition button is moved by Left and Top only, so it keeps its previous
                    // size. Level and color preview then share the slot at x 712.
                    case LAYOUT_CONDITION:
                        Height = 31;
                        Width = 790;
                        btnCondition.Visible = true;
                        btnCondition.Left = 668;
                        btnCondition.Top = 5;
                        SetSingleLineCommons();
                        SetControlLocationAndSize(cmbLevel, 712, 5, 75, 21);
                        SetControlLocationAndSize(picColorPrev, 712, 5, 75, 21);
                        dateTimePicker1.Visible = false;
                        break;
                    // Same size as the condition layout, but the condition button is hidden and
                    // the color preview is not repositioned, so it keeps its last location.
                    case LAYOUT_CONDITION_LIKE:
                        Height = 31;
                        Width = 790;
                        btnCondition.Visible = false;
                        SetSingleLineCommons();
                        SetControlLocationAndSize(cmbLevel, 712, 5, 75, 21);
                        dateTimePicker1.Visible = false;
                        break;
                    // Two rows at y 5 and y 31. The action box is narrowed to 302 so the condition
                    // button fits at x 313 before the level box at 351.
                    case LAYOUT_DUAL_LINE_CONDITION:
                        Height = 31 + 27;
                        Width = 476;

                        SetControlLocationAndSize(cmbFunction, 5, 5, 120, 21);
                        cmbFunction.DropDownWidth = 250;
                        SetControlLocationAndSize(cmbLoad, 130, 5, 288, 21);
                        SetControlLocationAndSize(btnNew, 420, 5, 26, 21);
                        SetControlLocationAndSize(btnEdit, 445, 5, 26, 21);
                        SetControlLocationAndSize(lblFadeIn, 5, 61, 119, 13);
                        SetControlLocationAndSize(cmbFadeIn, 130, 58, 73, 21);

                        SetControlLocationAndSize(cmbAction, 5, 31, 302, 21);
                        SetControlLocationAndSize(btnCondition, 313, 30, 32, 21);
                        SetControlLocationAndSize(cmbLevel, 351, 31, 120, 21);
                        SetControlLocationAndSize(picColorPrev, 351, 31, 91, 21);
                        SetControlLocationAndSize(btnColor, 445, 31, 26, 21);
                        SetControlLocationAndSize(dateTimePicker1, 5, 104, 80, 21);
                        dateTimePicker1.Visible = false;
                        btnCondition.Visible = true;

                        cmbLoad.Enabled = true;

                        break;
                    // Rows at y 5, 31 and 58 fit inside the 82-pixel height. The picker at y 104
                    // lies outside it and is hidden.
                    default:
                        Height = 82;
                        Width = 476;

                        SetControlLocationAndSize(cmbFunction, 5, 5, 120, 21);
                        cmbFunction.DropDownWidth = 250;
                        SetControlLocationAndSize(cmbLoad, 130, 5, 288, 21);
                        SetControlLocationAndSize(btnNew, 420, 5, 26, 21);
                        SetControlLocationAndSize(btnEdit, 445, 5, 26, 21);

                        SetControlLocationAndSize(lblFadeIn, 5, 61, 119, 13);
                        SetControlLocationAndSize(cmbFadeIn, 130, 58, 73, 21);

                        SetControlLocationAndSize(lblFadeOut, 209, 61, 57, 13);
                        SetControlLocationAndSize(cmbFadeOut, 272, 58, 73, 21);

                        SetControlLocationAndSize(cmbAction, 5, 31, 340, 21);
                        SetControlLocationAndSize(cmbLevel, 351, 31, 120, 21);
                        SetControlLocationAndSize(picColorPrev, 351, 31, 91, 21);
                        SetControlLocationAndSize(btnColor, 445, 31, 26, 21);
                        SetControlLocationAndSize(dateTimePicker1, 5, 104, 80, 21);
                        dateTimePicker1.Visible = false;
                        btnCondition.Visible = false;

                        cmbLoad.Enabled = true;

                        break;
                }
            }
        }

        /// <summary>
        /// The setter returns early when the value is unchanged, so setting the same value again
        /// after a LayOut change does not reapply the fade visibility.
        /// </summary>
        public bool FadeEnabled
        {
            get { return mFadeEnabled; }
            set
            {
                if (mFadeEnabled == value) return;

                mFadeEnabled = value;

                // The service layout hides the action and fade controls whether fading is on or
                // off.
                if (LayOut == LAYOUT_SERVICE)
                {
                    cmbAction.Visible = false;
                    cmbAction.Enabled = false;
                    cmbFadeIn.Visible = false;
                    cmbFadeIn.Enabled = false;
                    cmbFadeOut.Visible = false;
                    cmbFadeOut.Enabled = false;
                    lblFadeIn.Visible = false;
                    lblFadeOut.Visible = false;
                }
                else if (LayOut == "normal")
                {
                    if (mFadeEnabled)
                    {
                        cmbAction.Visible = true;
                        cmbFadeIn.Visible = true;
                        cmbFadeIn.Enabled = true;
                        cmbFadeOut.Visible = true;
                        cmbFadeOut.Enabled = true;
                        lblFadeIn.Visible = true;
                        lblFadeOut.Visible = true;
                    }
                    else
                    {
                        cmbAction.Visible = true;
                        cmbFadeIn.Visible = false;
                        cmbFadeIn.Enabled = false;
                        cmbFadeOut.Visible = false;
                        cmbFadeOut.Enabled = false;
                        lblFadeIn.Visible = false;
                        lblFadeOut.Visible = false;
                    }
                }
                else if (LayOut == LAYOUT_FNC_AND_LOAD || LayOut == LAYOUT_FNC_AND_LOAD_ONLY || LayOut == LAYOUT_LOADONLY
                    || LayOut == LAYOUT_LOADONLY_FILL || LayOut == LAYOUT_SENSOR_LVL)
                {
                    cmbAction.Visible = false;
                    cmbFadeIn.Visible = false;
                    cmbFadeIn.Enabled = false;
                    cmbFadeOut.Visible = false;
                    cmbFadeOut.Enabled = false;
                    lblFadeIn.Visible = false;
                    lblFadeOut.Visible = false;
                }
                else
                {
                    // In the remaining layouts, including GMD, dual-line and default, fading on
                    // shows the fade group and hides the action box. Fading off does the reverse,
                    // which matches the overlapping placement in GMD.
                    if (mFadeEnabled)
                    {
                        cmbAction.Visible = false;
                        cmbFadeIn.Visible = true;
                        cmbFadeIn.Enabled = true;
                        cmbFadeOut.Visible = true;
                        cmbFadeOut.Enabled = true;
                        lblFadeIn.Visible = true;
                        lblFadeOut.Visible = true;
                    }
                    else
                    {
                        cmbAction.Visible = true;
                        cmbFadeIn.Visible = false;
                        cmbFadeIn.Enabled = false;
                        cmbFadeOut.Visible = false;
                        cmbFadeOut.Enabled = false;
                        lblFadeIn.Visible = false;
                        lblFadeOut.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// There is no early return, so every set reapplies. Showing the delay widens the picker to
        /// 95: in single line, the left edge at 821 puts the right edge at 916 and the width at
        /// 931, instead of the 881 that LayOut computes with the 45-pixel picker.
        /// </summary>
        public bool DelayVisible
        {
            get { return mDelayVisible; }
            set
            {
                mDelayVisible = value;
                if (mDelayVisible)
                {
                    dateTimePicker1.Visible = true;
                    dateTimePicker1.Width = 95;
                    if (LayOut == LAYOUT_SINGLE_LINE)
                    {
                        Width = dateTimePicker1.Right + 15;
                    }

                    // When mParentFnc is 6, the delay is shown as minutes and seconds. MaxDate
                    // limits the range to 4 minutes 10 seconds above MinDate. Width grows to fit
                    // the picker in every layout, not only single line.
                    if (mParentFnc == 6)
                    {
                        dateTimePicker1.CustomFormat = "mm'm 'ss's '";
                        dateTimePicker1.MaxDate = dateTimePicker1.MinDate + new TimeSpan(0, 04, 10);
                        Width = Math.Max(Width, dateTimePicker1.Right + 15);
                    }
                }
                else
                {
                    // Hiding the delay in single line brings the width back to the color button's
                    // right edge plus 15, which is 830 with the placement LayOut gives.
                    dateTimePicker1.Visible = false;
                    if (LayOut == LAYOUT_SINGLE_LINE)
                    {
                        Width = btnColor.Right + 15;
                    }
                }
            }
        }

        /// <summary>
        /// This reads and writes cmbLevel.Visible directly with no backing field, so any layout or
        /// property that changes that visibility also changes what this returns.
        /// </summary>
        public bool LevelVisible
        {
            get { return cmbLevel.Visible; }
            set { cmbLevel.Visible = value; }
        }

        /// <summary>
        /// Toggles the preview and the color button together. The field is kept separately, so the
        /// service layout hiding btnColor can leave it disagreeing with the button's real
        /// visibility.
        /// </summary>
        public bool ColorVisible
        {
            get { return _colorVisible; }
            set
            {
                _colorVisible = value;
                picColorPrev.Visible = value;
                btnColor.Visible = value;
            }
        }

        /// <summary>
        /// Maps mParentFnc to a Views value, using mParentIndex or mParentOpt for a few numbers.
        /// Numbers not listed return NONE.
        /// </summary>
        public Views GetView()
        {
            var view = Views.NONE;

            switch (mParentFnc)
            {
                case 252:
                    view = Views.RTRSTND;
                    break;

                case 202:
                    // For 202, index 0 gives the sensor options view, and any other index gives
                    // the light-send view.
                    if (mParentIndex == 0) view = Views.RELAISOPTIONS_SENSOR;
                    else view = Views.LIGHTSEND;
                    break;

                case 20:
                    view = Views.LIGHT;
                    break;

                case 100:
                    view = Views.LIGHTSEND;
                    break;

                case 8:
                    // Here the choice depends on mParentOpt, not mParentIndex: any non-zero option
                    // gives LIGHT.
                    if (mParentOpt != 0)
                        view = Views.LIGHT;
                    else
                        view = Views.RTRSTND;
                    break;

                case 23:
                    view = Views.RELAISOPTIONS_SENSOR;
                    break;

                case 3:
                    // Indexes other than 0 and 1 match neither test, so the view stays NONE.
                    if (mParentIndex == 1) view = Views.LIGHT;
                    else if (mParentIndex == 0) view = Views.RELAISOPTIONS_SENSOR;
                    break;

                case 60:
                    view = Views.RELAISOPTIONS_SENSOR;
                    break;

                case 4:
                case 12:
                    // Only indexes 0 to 3 are mapped, 1 and 2 to LIGHT and 0 and 3 to sensor
                    // options; any other index returns NONE.
                    if (mParentIndex == 1 || mParentIndex == 2) view = Views.LIGHT;
                    else if (mParentIndex == 0 || mParentIndex == 3) view = Views.RELAISOPTIONS_SENSOR;
                    break;

                case 25:
                    if (mParentIndex == 1 || mParentIndex == 2) view = Views.LIGHT;
                    else if (mParentIndex == 0 || mParentIndex == 3) view = Views.RELAISOPTIONS_SENSOR;
                    break;

                case 6:
                    view = Views.LIGHT;
                    break;

                case 103:
                    view = Views.RELAISOPTIONS_SENSOR;
                    break;

                case 9:
                    view = Views.LIGHT;
                    break;

                case 19:
                case 22:
                    view = Views.RTRSTND;
                    break;

                case 5:
                case 7:
                case 11:
                case 118:
                    view = Views.LIGHT;
                    break;

                case 69:
                    view = Views.RTRSTND;
                    break;

                case 58:
                case 248:
                    view = Views.RTRSTND;
                    break;
            }

            return view;
        }

        /// <summary>
        /// 6 and 11 always give DIMMED, 7 gives it only at index 1, and every other function number
        /// gives None.
        /// </summary>
        public LevelFilters GetLevelFilter()
        {
            var levelFilter = LevelFilters.None;
            switch (mParentFnc)
            {
                case 7:
                    levelFilter = mParentIndex == 1 ? LevelFilters.DIMMED : LevelFilters.None;
                    break;

                case 6:
                case 11:
                    levelFilter = LevelFilters.DIMMED;
                    break;
            }

            return levelFilter;
        }
    }
}
