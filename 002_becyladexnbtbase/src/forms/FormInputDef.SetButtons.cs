/*
 * Rebuilds the on-screen input buttons for the interface type chosen in cmbInterfaces. SetButtons
 * reads the selected CmbObject's Index and, in one switch, either creates switch and sensor
 * buttons through MakeSwitchButtons and MakeSensorButtons and then places, sizes, labels and
 * decorates them, or hands the whole job to a per-interface helper. Most coordinates pass through
 * GetWidth and GetHeigth. Some are offsets from picInterface's Left and Top, and types 47, 50, 48
 * and 62 choose between two layouts from InputInterface.Orientation. btnCustomize and the
 * tbcAurusOLED tab control are reset at the start, and only the cases that need them show them
 * again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Web;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip.interfaces;

namespace be.cyladex.nbtbase.forms {
	public partial class FormInputDef : Form {
		/// <summary>
		/// A CmbObject must be selected in cmbInterfaces: with an empty selection the cast in the
		/// switch gives null and reading Index throws. The whole rebuild runs between SuspendLayout
		/// and ResumeLayout, so the form's layout logic waits until every button has been placed.
		/// </summary>
		private void SetButtons() {
		
			this.SuspendLayout();
			
			// btnCustomize is reset to hidden and enabled on every call, so a case that disables
			// it (43 and 26) does not leave it disabled for the next interface; only cases that
			// set Visible again show it.
			btnCustomize.Visible=false;
			btnCustomize.Enabled = true;

			// Only cases 48 and 62 show the OLED tab control, so hiding it here keeps it away for
			// every other interface type.
			tbcAurusOLED.Visible = false;

			// ClearButtons runs before the switch, and each case then indexes mSwitchButtons and
			// mSensorButtons from 0 up to the count its own Make calls just created, so a case
			// must not index past that count.
			ClearButtons();

			// Index is the numeric interface type and each case label handles one type. Stacked
			// labels (48/62, 11/12, 246/247, 30/31, 10/34) share one layout, and any type not
			// listed reaches default and gets the generic column of eight.
			switch( ((CmbObject)cmbInterfaces.SelectedItem).Index ) {
			case 55: //		tds12063 normal 4 buttons
				MakeSwitchButtons( 8 );

				// Eight buttons in one row at height 190, placed right to left: index 0 sits at
				// 251 and each higher index 26 further left, so index 7 lands at 251 - 7*26 = 69.
				// The 26 step leaves one unit beside each 25-wide button.
				mSwitchButtons[7].Location = new Point( GetWidth( 69 ), GetHeigth( 190 ) );
				mSwitchButtons[6].Location = new Point( GetWidth( 95 ), GetHeigth( 190 ) );
				mSwitchButtons[5].Location = new Point( GetWidth( 121 ), GetHeigth( 190 ) );
				mSwitchButtons[4].Location = new Point( GetWidth( 147 ), GetHeigth( 190 ) );
				mSwitchButtons[3].Location = new Point( GetWidth( 173 ), GetHeigth( 190 ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 199 ), GetHeigth( 190 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 225 ), GetHeigth( 190 ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 251 ), GetHeigth( 190 ) );

				SetSwitchButtonSize( 25, 25 );
				break;
			case 64: //		64		tds12164  normal 6 buttons
				MakeSwitchButtons( 8 );

				SetButtonNumber( mSwitchButtons, 0, 7, 9 );

				// Indices 7 down to 2 step 26 from x 4 to 134. Indices 1 and 0 come after a wide
				// gap at 230 and 256, so the buttons form a group of six and a group of two, each
				// 25 x 52.
				mSwitchButtons[7].Location = new Point( GetWidth( 4 ), GetHeigth( 185 ) );
				mSwitchButtons[6].Location = new Point( GetWidth( 30 ), GetHeigth( 185 ) );
				mSwitchButtons[5].Location = new Point( GetWidth( 56 ), GetHeigth( 185 ) );
				mSwitchButtons[4].Location = new Point( GetWidth( 82 ), GetHeigth( 185 ) );
				mSwitchButtons[3].Location = new Point( GetWidth( 108 ), GetHeigth( 185 ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 134 ), GetHeigth( 185 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 230 ), GetHeigth( 185 ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 256 ), GetHeigth( 185 ) );

				SetSwitchButtonSize( 25, 52 );
				break;
			case 57: //		tds12167
				MakeSwitchButtons( 4 );

				SetButtonNumber( mSwitchButtons, 0, 3, 17 );

				// Four buttons 26 apart, from 113 for index 0 down to 35 for index 3, with index 0
				// again rightmost.
				mSwitchButtons[3].Location = new Point( GetWidth( 35 ), GetHeigth( 175 ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 61 ), GetHeigth( 175 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 87 ), GetHeigth( 175 ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 113 ), GetHeigth( 175 ) );

				SetSwitchButtonSize( 25, 52 ); 
				break;
			case 61: //		TDS12070 10 (NBT->AURUS)  (can control aurus with TEMP and light Sensor)
				// For this type the complete layout comes from SetButtonsForAURUS_1; the case
				// itself creates and places nothing.
				SetButtonsForAURUS_1();
				break;
			case 50: //		TDS12055 20 8 NBT input (only temp and light sens (NBT main !!)

				// Eight switch buttons and one temperature sensor button. Switch indices 2 to 7
				// form a column at x = picInterface.Left + 267 that is identical in both
				// orientation branches.
				MakeSwitchButtons( 8 );
				MakeSensorButtons( 1 );

				SetSwitchButtonSize( 32, 32 );

				btnVertical.Visible = true;
				btnHorizontal.Visible = true;

				// Sensor button 0 shows the temperature picture instead of text; ImageLayout.Zoom
				// scales the image to fit the 32 x 32 button while keeping its proportions.
				mSensorButtons[0].Size = new Size( GetWidth( 32 ), GetHeigth( 32 ) );
				mSensorButtons[0].Text = "";
				mSensorButtons[0].BackgroundImage = (Image) RsmPic.GetObject( "TDS12021_temperature" );
				mSensorButtons[0].BackgroundImageLayout = ImageLayout.Zoom;

				// normal vertical
				if( InputInterface.Orientation == 0 ) {

					// Column y values are offsets from picInterface.Top + 160 with a 34 step
					// (32-high button plus 2): index 7 at Top + 229, 6 at Top + 195, 5 at Top +
					// 161, 4 at Top + 127, 3 at Top + 93 and 2 at Top + 59. Any Orientation other
					// than 0 takes the horizontal branch.
					mSwitchButtons[7].Location = new Point( GetWidth(picInterface.Left+  267 ), GetHeigth(picInterface.Top+  160 + 64 + 4 + 1 ) );
					mSwitchButtons[6].Location = new Point( GetWidth(picInterface.Left+  267 ), GetHeigth(picInterface.Top+  160 + 32 + 2 + 1 ) );
					mSwitchButtons[5].Location = new Point( GetWidth(picInterface.Left+  267 ), GetHeigth(picInterface.Top+  160 + 1 ) );
					mSwitchButtons[4].Location = new Point( GetWidth(picInterface.Left+  267 ), GetHeigth(picInterface.Top+  160 - 32 - 1 ) );
					mSwitchButtons[3].Location = new Point( GetWidth(picInterface.Left+  267 ), GetHeigth(picInterface.Top+  160 - 64 - 2 - 1 ) );
					mSwitchButtons[2].Location = new Point( GetWidth(picInterface.Left+  267 ), GetHeigth(picInterface.Top+  160 - 96 - 4 - 1 ) );
					mSwitchButtons[1].Location = new Point( GetWidth( 181 ), GetHeigth( 184 ) );
					mSwitchButtons[0].Location = new Point( GetWidth( 119 ), GetHeigth( 184 ) );

					// The sensor sits at Left + 160 - 83 - 32 - 24 = Left + 21 and Top + 160 + 83
					// - 32 = Top + 211; types 52 and 59 use the same point for their sensor 0.
					mSensorButtons[0].Location = new Point( GetWidth(picInterface.Left+  160 - 83 - 32 - 24 ), GetHeigth(picInterface.Top+  160 + 83 - 32 ) );
				}
				else {	//// horizontal
					mSwitchButtons[7].Location = new Point( GetWidth(picInterface.Left+  267 ), GetHeigth(picInterface.Top+  160 + 64 + 4 + 1 ) );
					mSwitchButtons[6].Location = new Point( GetWidth(picInterface.Left+  267 ), GetHeigth(picInterface.Top+  160 + 32 + 2 + 1 ) );
					mSwitchButtons[5].Location = new Point( GetWidth(picInterface.Left+  267 ), GetHeigth(picInterface.Top+  160 + 1 ) );
					mSwitchButtons[4].Location = new Point( GetWidth(picInterface.Left+  267 ), GetHeigth(picInterface.Top+  160 - 32 - 1 ) );
					mSwitchButtons[3].Location = new Point( GetWidth(picInterface.Left+  267 ), GetHeigth(picInterface.Top+  160 - 64 - 2 - 1 ) );
					mSwitchButtons[2].Location = new Point( GetWidth(picInterface.Left+  267 ), GetHeigth(picInterface.Top+  160 - 96 - 4 - 1 ) );
					// Only buttons 1 and 0 differ from the vertical branch: here they share x 150
					// and stack at y 152 and 215, instead of sitting side by side at height 184.
					mSwitchButtons[1].Location = new Point( GetWidth( 150 ), GetHeigth( 215 ) );
					mSwitchButtons[0].Location = new Point( GetWidth( 150 ), GetHeigth( 152 ) );

					mSensorButtons[0].Location = new Point( GetWidth(picInterface.Left+  160 - 83 - 32 - 24 ), GetHeigth(picInterface.Top+  160 + 83 - 32 ) );

				}

				break;
			case 52: // TDS12051 21 8 NBT input (temp sens and light sens, with NBT sense buttons for a Aurus) 
				// Type 52 is laid out like type 50, plus a second, light sensor button and an
				// Aurus sense button from MakeAurusSenseBtn. This type has no orientation branch.
				MakeSwitchButtons( 8 );
				MakeSensorButtons( 2 );

				SetSwitchButtonSize( 32, 32 );

				// MakeAurusSenseBtn receives four values that have already been passed through
				// GetWidth and GetHeigth: 147 and 181, then 38 and 38.
				MakeAurusSenseBtn( GetWidth( 147 ), GetHeigth( 181 ), GetWidth( 38 ), GetHeigth( 38 ) );

				mSensorButtons[0].Size = new Size( GetWidth( 32 ), GetHeigth( 32 ) );
				mSensorButtons[0].Text = "";
				mSensorButtons[0].BackgroundImage = (Image) RsmPic.GetObject( "TDS12021_temperature" );
				mSensorButtons[0].BackgroundImageLayout = ImageLayout.Zoom;

				mSensorButtons[1].Size = new Size( GetWidth( 32 ), GetHeigth( 32 ) );
				mSensorButtons[1].Text = "";
				mSensorButtons[1].BackgroundImage = (Image) RsmPic.GetObject( "TDS12025_light" );
				mSensorButtons[1].BackgroundImageLayout = ImageLayout.Zoom;


				// normal vertical
				mSwitchButtons[7].Location = new Point( GetWidth(picInterface.Left+  267 ), GetHeigth(picInterface.Top+  160 + 64 + 4 + 1 ) );
				mSwitchButtons[6].Location = new Point( GetWidth(picInterface.Left+  267 ), GetHeigth(picInterface.Top+  160 + 32 + 2 + 1 ) );
				mSwitchButtons[5].Location = new Point( GetWidth(picInterface.Left+  267 ), GetHeigth(picInterface.Top+  160 + 1 ) );
				// Indices 4, 3 and 2 drop the extra -1 used by type 50, so they land at Top + 128,
				// Top + 94 and Top + 60, one unit lower than in that layout.
				mSwitchButtons[4].Location = new Point( GetWidth(picInterface.Left+  267 ), GetHeigth(picInterface.Top+  160 - 32 ) );
				mSwitchButtons[3].Location = new Point( GetWidth(picInterface.Left+  267 ), GetHeigth(picInterface.Top+  160 - 64 - 2 ) );
				mSwitchButtons[2].Location = new Point( GetWidth(picInterface.Left+  267 ), GetHeigth(picInterface.Top+  160 - 96 - 4 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 186 ), GetHeigth( 184 ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 114 ), GetHeigth( 184 ) );

				mSensorButtons[0].Location = new Point( GetWidth(picInterface.Left+  160 - 83 - 32 - 24 ), GetHeigth(picInterface.Top+  160 + 83 - 32 ) );
				// Sensor 1 stacks 37 above sensor 0: Top + 160 + 83 - 32 - 32 - 5 = Top + 174,
				// against Top + 211.
				mSensorButtons[1].Location = new Point( GetWidth(picInterface.Left+  160 - 83 - 32 - 24 ), GetHeigth(picInterface.Top+  160 + 83 - 32 - 32 - 5 ) );

				break;
			case 65://65  TDS12065 21  switchble 4 led light controler
				SetButtonsForRADIUS();
				break;
			case 67://67  TDS12061 20  light sensor 
				// Type 67 creates one light-sensor button and an 80 x 80 Aurus sense button; this
				// case makes no switch buttons.
				MakeSensorButtons( 1 );

				mSensorButtons[0].Size = new Size( GetWidth( 32), GetHeigth( 32 ) );
				mSensorButtons[0].Text = "";
				mSensorButtons[0].BackgroundImage = (Image) RsmPic.GetObject( "TDS12025_light" );
				mSensorButtons[0].BackgroundImageLayout = ImageLayout.Zoom;

				SetSwitchButtonSize( 32, 32 );
				MakeAurusSenseBtn( GetWidth( 125 ), GetHeigth( 155 ), GetWidth( 80 ), GetHeigth( 80 ) );
				
				// The sensor is placed in proportion to picInterface using integer arithmetic. A
				// 300-wide, 350-high picture gives Left + 300*18/20 = Left + 270 and Top + 350*3/7
				// = Top + 150, with any remainder dropped.
				mSensorButtons[0].Location = new Point( GetWidth(picInterface.Left+   picInterface.Width*18/20 ), GetHeigth(picInterface.Top+ picInterface.Height*3/7 ) );

				break;
			case 160:
				// Types 160, 161 and 162 each delegate their full layout to a dedicated helper.
				SetButtonsForTDS12266();
				break;
			case 161:
				SetButtonsForTDS12263();
				break;
			case 162:
				SetButtonsForTDS12265();
				break;
			case 53: //		AURUS 4 NBT-NODE
				SetButtonsForAURUS_4_S();
				break;

			case 54: //		AURUS 7 NBT-NODE
				// Type 54 reuses the helper of type 53 and adds the Customize button below the
				// layout at y 292.
				SetButtonsForAURUS_4_S();
				btnCustomize.Visible = true;
				btnCustomize.Size = new Size( GetWidth( 154 ), GetHeigth( 32 ) );
				btnCustomize.Location = new Point( GetWidth( 89 ), GetHeigth( 292 ) );
				break;
			case 81: //		AURUS 5 	NBT-node
				SetButtonsForAURUS_6();
				break;
			case 71: //		TPMEC 1
				SetButtonsForTPMEC_1();
				break;
			case 72: //		TPMEC 2
				SetButtonsForTPMEC_2();
				break;
			case 73: //		TPMEC 3

				SetButtonsForTPMEC_3();
				break;
			case 82: // 82 AURUS 8 NBT-node
				// Type 82 reuses type 81's helper and adds Customize at y 322, thirty units lower
				// than for type 54.
				SetButtonsForAURUS_6();
				btnCustomize.Visible = true;
				btnCustomize.Size = new Size( GetWidth( 154 ), GetHeigth( 32 ) );
				btnCustomize.Location = new Point( GetWidth( 89 ), GetHeigth( 322 ) );
				break;
			case 47: //		TDS12016 *8 normal n buttons
				// Type 47 has four buttons that move with orientation (indices 4 to 7) and a
				// two-by-two block (indices 0 to 3 at x 112/189, y 144/222) that stays put in both
				// branches.
				MakeSwitchButtons( 8 );
				MakeSensorButtons( 1 );
				SetSwitchButtonSize( 32, 32 );

				btnVertical.Visible = true;
				btnHorizontal.Visible = true;

				mSensorButtons[0].Size = new Size( GetWidth( 32 ), GetHeigth( 32 ) );
				mSensorButtons[0].Text = "";
				mSensorButtons[0].BackgroundImage = (Image) RsmPic.GetObject( "TDS12021_temperature" );
				mSensorButtons[0].BackgroundImageLayout = ImageLayout.Zoom;

				// normal vertical
				if( InputInterface.Orientation == 0 ) {

					// Vertical: indices 7 to 4 stack at Top + 142, 108, 74 and 40, a 34 step,
					// along the right edge at x = Left + 267.
					mSwitchButtons[7].Location = new Point( GetWidth(picInterface.Left+  267 ), GetHeigth( 142+picInterface.Top ) );
					mSwitchButtons[6].Location = new Point( GetWidth(picInterface.Left+  267 ), GetHeigth( 108+picInterface.Top ) );
					mSwitchButtons[5].Location = new Point( GetWidth(picInterface.Left+  267 ), GetHeigth(  74+picInterface.Top ) );
					mSwitchButtons[4].Location = new Point( GetWidth(picInterface.Left+  267 ), GetHeigth( 40+picInterface.Top ) );
					mSwitchButtons[3].Location = new Point( GetWidth( 189 ), GetHeigth( 222 ) );
					mSwitchButtons[2].Location = new Point( GetWidth( 112 ), GetHeigth( 222 ) );
					mSwitchButtons[1].Location = new Point( GetWidth( 189 ), GetHeigth( 144 ) );
					mSwitchButtons[0].Location = new Point( GetWidth( 112 ), GetHeigth( 144 ) );

					mSensorButtons[0].Location = new Point( GetWidth(picInterface.Left+  160 - 83 - 32 - 24 ), GetHeigth(picInterface.Top+  280 - 32 ) );
				}
				else {	//// horizontal
					// Horizontal: the same four buttons form a row at y = Top + 160 - 83 - 32 - 24
					// = Top + 21, with x = Left + 248, 214, 180 and 146 for indices 7 to 4, again
					// 34 apart.
					mSwitchButtons[7].Location = new Point( GetWidth(picInterface.Left+  280 - 32 ), GetHeigth(picInterface.Top+  160 - 83 - 32 - 24 ) );
					mSwitchButtons[6].Location = new Point( GetWidth(picInterface.Left+  280 - 64 - 2 ), GetHeigth(picInterface.Top+  160 - 83 - 32 - 24 ) );
					mSwitchButtons[5].Location = new Point( GetWidth(picInterface.Left+  280 - 96 - 4 ), GetHeigth(picInterface.Top+  160 - 83 - 32 - 24 ) );
					mSwitchButtons[4].Location = new Point( GetWidth(picInterface.Left+  280 - 128 - 6 ), GetHeigth(picInterface.Top+  160 - 83 - 32 - 24 ) );
					mSwitchButtons[3].Location = new Point( GetWidth( 189 ), GetHeigth( 222 ) );
					mSwitchButtons[2].Location = new Point( GetWidth( 112 ), GetHeigth( 222 ) );
					mSwitchButtons[1].Location = new Point( GetWidth( 189 ), GetHeigth( 144 ) );
					mSwitchButtons[0].Location = new Point( GetWidth( 112 ), GetHeigth( 144 ) );

					// The sensor moves from the lower left (Left + 21, Top + 248) in the vertical
					// branch to Left + 248, Top + 267 here.
					mSensorButtons[0].Location = new Point( GetWidth(picInterface.Left+  280 - 32 ), GetHeigth(picInterface.Top+  267 ) );

				}
				break;
			// Types 48 and 62 share the OLED layout: 32 switch buttons arranged as four groups of
			// eight, with the tab control visible and Customize shown.
			case 48: //	48		//TDS12062 *8 OLED DISPLAY
			case 62:	// 62 // TDS12248 * 8
				// only for aurus modules not for nbt (for radius build an extra part for the led)

				tbcAurusOLED.Visible = true;
			
				MakeSwitchButtons( 32 );

				MakeSensorButtons( 1 );

				SetSwitchButtonSize( 32, 32 );

				// Labels repeat 1 to 8 in every group of eight because index h gets (h % 8) + 1;
				// button 13 shows 6 and button 24 shows 1.
				for (int h = 0; h < 32; h++)
					mSwitchButtons[h].Text = ((h % 8) + 1).ToString();

				mSensorButtons[0].Size = new Size( GetWidth( 32 ), GetHeigth( 32 ) );

				btnVertical.Visible = true;
				btnHorizontal.Visible = true;

				mSensorButtons[0].Text = "";

				mSensorButtons[0].BackgroundImage = (Image) RsmPic.GetObject( "TDS12021_temperature" );
				mSensorButtons[0].BackgroundImageLayout = ImageLayout.Zoom;
			
				btnCustomize.Visible = true;

				// normal vertical
				if( InputInterface.Orientation == 0 ) {
					// Every group of eight gets the same eight positions, with index 8*h + k
					// sharing the slot of k. For h = 2 and k = 7 that is button 23 at 197, 248, so
					// all four groups occupy one two-column, four-row grid.
					for (int h = 0; h < 4; h++) {

						mSwitchButtons[8 * h + 7].Location = new Point( GetWidth(197), GetHeigth(248) );
						mSwitchButtons[8 * h + 6].Location = new Point( GetWidth(103), GetHeigth(248) );
						mSwitchButtons[8 * h + 5].Location = new Point( GetWidth(197), GetHeigth(205) );
						mSwitchButtons[8 * h + 4].Location = new Point( GetWidth(103), GetHeigth(205) );
						mSwitchButtons[8 * h + 3].Location = new Point( GetWidth(197), GetHeigth(162) );
						mSwitchButtons[8 * h + 2].Location = new Point( GetWidth(103), GetHeigth(162) );
						mSwitchButtons[8 * h + 1].Location = new Point( GetWidth(197), GetHeigth(119) );
						mSwitchButtons[8 * h + 0].Location = new Point( GetWidth(103), GetHeigth(119) );

					}

					mSensorButtons[0].Location = new Point( GetWidth( 20 ), GetHeigth( 322 ) );

					btnCustomize.Size = new Size( GetWidth( 154 ), GetHeigth( 32 ) );
					btnCustomize.Location = new Point( GetWidth( 89 ), GetHeigth( 322 ) );
				}
				else {	//// horizontal
					// Horizontal: the same grouping in two rows of four, with rows at y 136 and
					// 231 and columns 44 apart from 85 to 217.
					for(int h=0;h<4;h++){

						mSwitchButtons[8 * h + 7].Location = new Point( GetWidth(217), GetHeigth(231) );
						mSwitchButtons[8 * h + 6].Location = new Point( GetWidth(173), GetHeigth(231) );
						mSwitchButtons[8 * h + 5].Location = new Point( GetWidth(129), GetHeigth(231) );
						mSwitchButtons[8 * h + 4].Location = new Point( GetWidth(85), GetHeigth(231) );

						mSwitchButtons[8 * h + 3].Location = new Point( GetWidth(217), GetHeigth(136) );
						mSwitchButtons[8 * h + 2].Location = new Point( GetWidth(173), GetHeigth(136) );
						mSwitchButtons[8 * h + 1].Location = new Point( GetWidth(129), GetHeigth(136) );
						mSwitchButtons[8 * h + 0].Location = new Point( GetWidth(85), GetHeigth(136) );

					}
					mSensorButtons[0].Location = new Point( GetWidth( 258 ), GetHeigth( 300 ) );

					// In this branch Customize is resized as well as moved: 146 x 40, against 154
					// x 32 in the vertical branch.
					btnCustomize.Size = new Size( GetWidth( 146 ), GetHeigth( 40 ) );
					btnCustomize.Location = new Point( GetWidth( 95 ), GetHeigth( 179 ) );
				}
	
				// Tab titles come from the OLED page table. InputInterface must therefore be an
				// AURUS_OLED_Interface, and mPages must hold at least as many entries as there are
				// tab pages, or the cast or the index fails.
				for(int h=0;h<tbcAurusOLED.TabPages.Count;h++)
					tbcAurusOLED.TabPages[h].Text = ((AURUS_OLED_Interface)InputInterface).mOledTable.mPages[h].mName;
				// The tab-change handler is called once directly, after the titles are set, with
				// null sender and null event arguments, so it must accept null for both.
				tbcAurusOLED_SelectedIndexChanged(null, null);
				break;
			case 127: // 	127   TDS12111 30 4 NBT input 
				MakeSwitchButtons( 8 );
				// SetButtonImage puts the toetsled picture on indices 0 to 7, which covers all
				// eight buttons of this type.
				SetButtonImage( mSwitchButtons, 0, 7, (Image) RsmPic.GetObject( "toetsled" ) );
				SetSwitchButtonSize( 30, 42  );

				// Three rows 47 apart (142, 189, 236) over columns 114, 150 and 186. The bottom
				// row holds only the two outer buttons, 6 and 7.
				mSwitchButtons[7].Location = new Point( GetWidth( 186 ), GetHeigth( 236 ) );
				mSwitchButtons[6].Location = new Point( GetWidth( 114 ), GetHeigth( 236 ) );
				mSwitchButtons[5].Location = new Point( GetWidth( 186 ), GetHeigth( 189 ) );
				mSwitchButtons[4].Location = new Point( GetWidth( 150 ), GetHeigth( 189 ) );
				mSwitchButtons[3].Location = new Point( GetWidth( 114 ), GetHeigth( 189 ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 186 ), GetHeigth( 142 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 150 ), GetHeigth( 142 ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 114 ), GetHeigth( 142 ) );
				break;
			case 69: //69  TDS12071 54 KNX 4 toetsen sensor  8 outputs
				MakeSwitchButtons( 8 );
				// Type 69 puts the picture only on indices 3 to 7. Indices 0 to 2 form a separate
				// column at x 40, with y 141, 188 and 235.
				SetButtonImage( mSwitchButtons, 3, 7, (Image) RsmPic.GetObject( "toetsled" ) );
				SetSwitchButtonSize( 30, 42  );


				mSwitchButtons[7].Location = new Point( GetWidth( 186 ), GetHeigth( 235 ) );
				mSwitchButtons[6].Location = new Point( GetWidth( 114 ), GetHeigth( 235 ) );
				mSwitchButtons[5].Location = new Point( GetWidth( 186 ), GetHeigth( 188 ) );
				mSwitchButtons[4].Location = new Point( GetWidth( 150 ), GetHeigth( 188 ) );
				mSwitchButtons[3].Location = new Point( GetWidth( 114 ), GetHeigth( 188 ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 40 ), GetHeigth( 235 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 40 ), GetHeigth( 188 ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 40 ), GetHeigth( 141 ) );

				btnCustomize.Visible = true;
				btnCustomize.Size = new Size( GetWidth( 140 ), GetHeigth( 35 ) );
				btnCustomize.Location = new Point( GetWidth( 98 ), GetHeigth( 137 ) );
				break;
			case 51: //51	TDS12131 uthus 8   normal 4 buttons 
				MakeSwitchButtons( 8 );

				// Type 51 staggers its rows, 22 apart for 21-high buttons: indices 0, 1, 4 and 5
				// sit at x 105/162 and indices 2, 3, 6 and 7 at x 119/176. Type 83 below uses the
				// same rows with every button at x 119/176.
				mSwitchButtons[7].Location = new Point( GetWidth( 176 ), GetHeigth( 223 ) );
				mSwitchButtons[6].Location = new Point( GetWidth( 119 ), GetHeigth( 223 ) );
				mSwitchButtons[5].Location = new Point( GetWidth( 162 ), GetHeigth( 201 ) );
				mSwitchButtons[4].Location = new Point( GetWidth( 105 ), GetHeigth( 201 ) );
				mSwitchButtons[3].Location = new Point( GetWidth( 176 ), GetHeigth( 179 ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 119 ), GetHeigth( 179 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 162 ), GetHeigth( 157 ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 105 ), GetHeigth( 157 ) );

				SetSwitchButtonSize( 51, 21 );

				btnCustomize.Visible = true;
				btnCustomize.Size = new Size( GetWidth( 154 ), GetHeigth( 32 ) );
				btnCustomize.Location = new Point( GetWidth( 89 ), GetHeigth( 300 ) );
				break;
			case 83://83  TDS12151 normeel 8    normal 4 buttons 
				MakeSwitchButtons( 8 );

				mSwitchButtons[7].Location = new Point( GetWidth( 176 ), GetHeigth( 223 ) );
				mSwitchButtons[6].Location = new Point( GetWidth( 119 ), GetHeigth( 223 ) );
				mSwitchButtons[5].Location = new Point( GetWidth( 176 ), GetHeigth( 201 ) );
				mSwitchButtons[4].Location = new Point( GetWidth( 119 ), GetHeigth( 201 ) );
				mSwitchButtons[3].Location = new Point( GetWidth( 176 ), GetHeigth( 179 ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 119 ), GetHeigth( 179 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 176 ), GetHeigth( 157 ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 119 ), GetHeigth( 157 ) );

				SetSwitchButtonSize( 51, 21 );

				btnCustomize.Visible = true;
				btnCustomize.Size = new Size( GetWidth( 154 ), GetHeigth( 32 ) );
				btnCustomize.Location = new Point( GetWidth( 89 ), GetHeigth( 300 ) );
				break;
			case 260: //	260 	TDS12058 knx sensor knx closeble 1 button 
				// Type 260 calls MakeSwitchButtons with a count of 0. Customize is already hidden
				// by the reset at the top, so setting it again changes nothing.
				MakeSwitchButtons( 0 );
				btnCustomize.Visible = false;

				break;
			case 43: //43 	TDS12040 *8 knx sensor knx closeble 4 buttons
				MakeSwitchButtons( 8 );

				// Two rows of four at y 161 and 219, 33 apart horizontally for 32-wide buttons.
				// Customize is then shown but disabled and placed at y 182, between the rows.
				mSwitchButtons[7].Location = new Point( GetWidth( 173 ), GetHeigth( 219 ) );
				mSwitchButtons[6].Location = new Point( GetWidth( 140 ), GetHeigth( 219 ) );
				mSwitchButtons[5].Location = new Point( GetWidth( 107 ), GetHeigth( 219 ) );
				mSwitchButtons[4].Location = new Point( GetWidth( 74 ), GetHeigth( 219 ) );
				mSwitchButtons[3].Location = new Point( GetWidth( 173 ), GetHeigth( 161 ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 140 ), GetHeigth( 161 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 107 ), GetHeigth( 161 ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 74 ), GetHeigth( 161 ) );

				SetSwitchButtonSize( 32, 19 );

				btnCustomize.Visible = true;

				btnCustomize.Enabled = false;
				btnCustomize.Size = new Size( GetWidth( 130 ), GetHeigth( 35 ) );
				btnCustomize.Location = new Point( GetWidth( 75 ), GetHeigth( 182 ) );

				break;
			case 16://   16	TDS12016 *8 normal n buttons
				MakeSwitchButtons( 8 );
				// The picture goes on indices 0 to 4 only. Indices 5 to 7 form a bottom row at y
				// 300, 43 apart.
				SetButtonImage( mSwitchButtons, 0, 4, (Image) RsmPic.GetObject( "toetsled" ) );
				SetSwitchButtonSize( 32, 42  );

				mSwitchButtons[7].Location = new Point( GetWidth( 268 ), GetHeigth( 300 ) );
				mSwitchButtons[6].Location = new Point( GetWidth( 225 ), GetHeigth( 300 ) );
				mSwitchButtons[5].Location = new Point( GetWidth( 182 ), GetHeigth( 300 ) );
				mSwitchButtons[4].Location = new Point( GetWidth( 198 ), GetHeigth( 200 ) );
				mSwitchButtons[3].Location = new Point( GetWidth( 106 ), GetHeigth( 200 ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 198 ), GetHeigth( 156 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 152 ), GetHeigth( 156 ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 106 ), GetHeigth( 156 ) );
				break;
			case 26           :	//	        26	TDS12055 20 normal n buttons
				MakeSwitchButtons( 8 );
				// Type 26 puts the picture on indices 3 to 7 and keeps 0 to 2 in a top row at y
				// 50; Customize is shown disabled at the left edge.
				SetButtonImage( mSwitchButtons, 3, 7, (Image) RsmPic.GetObject( "toetsled" ) );
				SetSwitchButtonSize( 32, 44  );

				mSwitchButtons[7].Location = new Point( GetWidth( 290 ), GetHeigth( 203 ) );
				mSwitchButtons[6].Location = new Point( GetWidth( 188 ), GetHeigth( 203 ) );
				mSwitchButtons[5].Location = new Point( GetWidth( 290 ), GetHeigth( 152 ) );
				mSwitchButtons[4].Location = new Point( GetWidth( 240 ), GetHeigth( 152 ) );
				mSwitchButtons[3].Location = new Point( GetWidth( 188 ), GetHeigth( 152 ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 116 ), GetHeigth( 50 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 73 ), GetHeigth( 50 ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 30 ), GetHeigth( 50 ) );

				btnCustomize.Visible = true;
				btnCustomize.Enabled = false;
				btnCustomize.Size = new Size( GetWidth( 140 ), GetHeigth( 41 ) );
				btnCustomize.Location = new Point( GetWidth( 6 ), GetHeigth( 178 ) );

				break;
			case 1:	// 1	TDS12002 1 1 NBT input (8 buttons)
				MakeSwitchButtons( 8 );
				SetSwitchButtonSize( 35, 35 );

				// Two columns (x 125 and 173) and four rows 50 apart from y 77 to 227, with even
				// indices on the left.
				mSwitchButtons[7].Location = new Point( GetWidth( 173 ), GetHeigth( 227 ) );
				mSwitchButtons[6].Location = new Point( GetWidth( 125 ), GetHeigth( 227 ) );
				mSwitchButtons[5].Location = new Point( GetWidth( 173 ), GetHeigth( 177 ) );
				mSwitchButtons[4].Location = new Point( GetWidth( 125 ), GetHeigth( 177 ) );
				mSwitchButtons[3].Location = new Point( GetWidth( 173 ), GetHeigth( 127 ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 125 ), GetHeigth( 127 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 173 ), GetHeigth( 77 ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 125 ), GetHeigth( 77 ) );
				break;
			case 38: //	TDS12038 tcp to ip intut 8 buttons
				MakeSwitchButtons( 8 );
				SetSwitchButtonSize( 42, 23 );


				// Three rows 27 apart. The rows at 161 and 188 hold three buttons each at x 75,
				// 119 and 163, and the bottom row at 215 holds only 6 and 7 at the outer columns.
				mSwitchButtons[7].Location = new Point( GetWidth( 163 ), GetHeigth( 215 ) );
				mSwitchButtons[6].Location = new Point( GetWidth( 75 ), GetHeigth( 215 ) );
				mSwitchButtons[5].Location = new Point( GetWidth( 163 ), GetHeigth( 188 ) );
				mSwitchButtons[4].Location = new Point( GetWidth( 119 ), GetHeigth( 188 ) );
				mSwitchButtons[3].Location = new Point( GetWidth( 75 ), GetHeigth( 188 ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 163 ), GetHeigth( 161 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 119 ), GetHeigth( 161 ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 75 ), GetHeigth( 161 ) );

				break;
			case 39: //	TDS12039 tcp to ip intut 9 buttons
				MakeSwitchButtons( 8 );
				SetButtonNumber( mSwitchButtons, 0, 7, 9 );
				SetSwitchButtonSize( 35, 19 );

				// Four rows 20 apart for 19-high buttons. Type 44 below is the same except that
				// its left column sits at 206 instead of 211.
				mSwitchButtons[7].Location = new Point( GetWidth( 248 ), GetHeigth( 220 ) );
				mSwitchButtons[6].Location = new Point( GetWidth( 211 ), GetHeigth( 220 ) );
				mSwitchButtons[5].Location = new Point( GetWidth( 248 ), GetHeigth( 200 ) );
				mSwitchButtons[4].Location = new Point( GetWidth( 211 ), GetHeigth( 200 ) );
				mSwitchButtons[3].Location = new Point( GetWidth( 248 ), GetHeigth( 180 ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 211 ), GetHeigth( 180 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 248 ), GetHeigth( 160 ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 211 ), GetHeigth( 160 ) );


				break;
			case 44: //	TDS12044 tcp to ip intut 9 buttons
				MakeSwitchButtons( 8 );
				SetButtonNumber( mSwitchButtons, 0, 7, 9 );
				SetSwitchButtonSize( 35, 19 );

				mSwitchButtons[7].Location = new Point( GetWidth( 248 ), GetHeigth( 220 ) );
				mSwitchButtons[6].Location = new Point( GetWidth( 206 ), GetHeigth( 220 ) );
				mSwitchButtons[5].Location = new Point( GetWidth( 248 ), GetHeigth( 200 ) );
				mSwitchButtons[4].Location = new Point( GetWidth( 206 ), GetHeigth( 200 ) );
				mSwitchButtons[3].Location = new Point( GetWidth( 248 ), GetHeigth( 180 ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 206 ), GetHeigth( 180 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 248 ), GetHeigth( 160 ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 206 ), GetHeigth( 160 ) );


				break;
			case 88://	TDS12088KNX SENSOR DALI
				MakeSwitchButtons( 8 );
				// The picture goes on indices 0 to 5: two groups of three at y 178, 28 apart
				// within each group, with 6 and 7 placed apart at y 302.
				SetButtonImage( mSwitchButtons, 0, 5, (Image) RsmPic.GetObject( "toetsled" ) );

				mSwitchButtons[7].Location = new Point( GetWidth( 274 ), GetHeigth( 302 ) );
				mSwitchButtons[6].Location = new Point( GetWidth( 242 ), GetHeigth( 302 ) );
				mSwitchButtons[5].Location = new Point( GetWidth( 240 ), GetHeigth( 178 ) );
				mSwitchButtons[4].Location = new Point( GetWidth( 212 ), GetHeigth( 178 ) );
				mSwitchButtons[3].Location = new Point( GetWidth( 184 ), GetHeigth( 178 ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 114 ), GetHeigth( 178 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 86 ), GetHeigth( 178 ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 58 ), GetHeigth( 178 ) );

				SetSwitchButtonSize( 26, 38 );

				break;
			case 35:	//	TDS12027 Ir intut 1 buttons
				MakeSwitchButtons( 1 );

				// The single button is labelled from the RsmInt resource string DoorFunction
				// instead of a number, and is placed 70 to the right of picInterface.Left.
				mSwitchButtons[0].Text = RsmInt.GetString( "DoorFunction" );

				mSwitchButtons[0].Location = new Point( GetWidth( picInterface.Left +70), GetHeigth(186) );

				SetSwitchButtonSize( 180, 25 );


				break;
			case 58:	//TDS12006			58	temp sensor 2 knoppen
				MakeSensorButtons( 2 );
				// Two sensor buttons 26 apart at y 95 with index 0 on the right; their size is
				// applied after they are placed.
				mSensorButtons[0].Location = new Point( GetWidth( 227 ), GetHeigth( 95 ) );
				mSensorButtons[1].Location = new Point( GetWidth( 201 ), GetHeigth( 95 ) );
				SetSenorButtonSize( 18, 24 );
				break;
			case 11:	//TDS12014	11 temp sensor
			case 12:	//TDS12014	12 temp sensor

				// Type 12 gets 4 sensor buttons and type 11 gets 8. Only type 11 places indices 4
				// to 7, in a right column at x 244. Both types place 0 to 3 in a left column at x
				// 62, rows 38 apart from 196 to 310.
				MakeSensorButtons(( (CmbObject)cmbInterfaces.SelectedItem ).Index == 12 ? 4 : 8 );

				if( ( (CmbObject) cmbInterfaces.SelectedItem ).Index != 12 ) {
					mSensorButtons[4].Location = new Point( GetWidth( 244 ), GetHeigth( 310 ) );
					mSensorButtons[5].Location = new Point( GetWidth( 244 ), GetHeigth( 272 ) );
					mSensorButtons[6].Location = new Point( GetWidth( 244 ), GetHeigth( 234 ) );
					mSensorButtons[7].Location = new Point( GetWidth( 244 ), GetHeigth( 196 ) );
				}

				mSensorButtons[3].Location = new Point( GetWidth( 62 ), GetHeigth( 310 ) );
				mSensorButtons[2].Location = new Point( GetWidth( 62 ), GetHeigth( 272 ) );
				mSensorButtons[1].Location = new Point( GetWidth( 62 ), GetHeigth( 234 ) );
				mSensorButtons[0].Location = new Point( GetWidth( 62 ), GetHeigth( 196 ) );

				SetSenorButtonSize( 22, 34 );
				break;
			case 59: //TDS12021 59 temp sensor
				MakeSensorButtons( 1 );

				mSensorButtons[0].Size = new Size( GetWidth( 32 ), GetHeigth( 32 ) );
				// This is the same point as the sensor of types 50 and 52, Left + 21 and Top +
				// 211. The size is set directly rather than through SetSenorButtonSize.
				mSensorButtons[0].Location = new Point( GetWidth(picInterface.Left+  160 - 83 - 32 - 24 ), GetHeigth(picInterface.Top+  160 + 83 - 32 ) );
				break;
			case 246:	// 246 tdstempsensor 8 button
			case 247:
				MakeSensorButtons( 8 );

				// For types 246 and 247, indices 4 to 7 run left to right along the top (x 173 to
				// 218) and indices 0 to 3 along the bottom (x 170 to 215), both 15 apart for
				// 15-wide buttons.
				mSensorButtons[4].Location = new Point( GetWidth( 173 ), GetHeigth( 75 ) );
				mSensorButtons[5].Location = new Point( GetWidth( 188 ), GetHeigth( 75 ) );
				mSensorButtons[6].Location = new Point( GetWidth( 203 ), GetHeigth( 75 ) );
				mSensorButtons[7].Location = new Point( GetWidth( 218 ), GetHeigth( 75 ) );

				mSensorButtons[3].Location = new Point( GetWidth( 215 ), GetHeigth( 302 ) );
				mSensorButtons[2].Location = new Point( GetWidth( 200 ), GetHeigth( 302 ) );
				mSensorButtons[1].Location = new Point( GetWidth( 185 ), GetHeigth( 302 ) );
				mSensorButtons[0].Location = new Point( GetWidth( 170 ), GetHeigth( 302 ) );

				SetSenorButtonSize( 15, 25 );
				break;
			case 258:	// tds12022 8
				MakeSensorButtons( 8 );

				// One row of eight at y 275, 15 apart, from x 100 for index 0 to x 205 for index
				// 7.
				mSensorButtons[7].Location = new Point( GetWidth( 205 ), GetHeigth( 275 ) );
				mSensorButtons[6].Location = new Point( GetWidth( 190 ), GetHeigth( 275 ) );
				mSensorButtons[5].Location = new Point( GetWidth( 175 ), GetHeigth( 275 ) );
				mSensorButtons[4].Location = new Point( GetWidth( 160 ), GetHeigth( 275 ) );
				mSensorButtons[3].Location = new Point( GetWidth( 145 ), GetHeigth( 275 ) );
				mSensorButtons[2].Location = new Point( GetWidth( 130 ), GetHeigth( 275 ) );
				mSensorButtons[1].Location = new Point( GetWidth( 115 ), GetHeigth( 275 ) );
				mSensorButtons[0].Location = new Point( GetWidth( 100 ), GetHeigth( 275 ) );

				SetSenorButtonSize( 15, 25 );
				break;
			
			case 30:	// 30	TDS12002 1 1 NBT input (8 buttons)
			case 31:	//    TDS12011 KNX 4 knoppen sensor in sensor out (8 buttons sensors)
				// ytop is the shared row height: 320 for type 30, changed to 52 for type 31.
				int ytop = 320;
				MakeSwitchButtons( 8 );

				// Each switch button is also added to mSensorButtons, so the same control objects
				// are reachable from both lists.
				for (int i = 0; i < mSwitchButtons.Count; i++) {
					mSensorButtons.Add(mSwitchButtons[i]);
				}

				if( ( (CmbObject) cmbInterfaces.SelectedItem ).Index == 31 ) {
					SetButtonNumber( mSwitchButtons, 0, 7, 9 );
					ytop = 52;
				}

				// x values step 16 for 16-wide buttons. A wider 24 gap between index 3 at 196 and
				// index 4 at 220 splits the row into two groups of four.
				mSwitchButtons[7].Location = new Point( GetWidth( 268 ), GetHeigth( ytop ) );
				mSwitchButtons[6].Location = new Point( GetWidth( 252 ), GetHeigth( ytop ) );
				mSwitchButtons[5].Location = new Point( GetWidth( 236 ), GetHeigth( ytop ) );
				mSwitchButtons[4].Location = new Point( GetWidth( 220 ), GetHeigth( ytop ) );
				mSwitchButtons[3].Location = new Point( GetWidth( 196 ), GetHeigth( ytop ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 180 ), GetHeigth( ytop ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 164 ), GetHeigth( ytop ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 148 ), GetHeigth( ytop ) );

				SetSwitchButtonSize( 16, 34 );
				break;
			case 63: //TDS12029 KNX sensor dim 63

				MakeSwitchButtons( 16 );

				// Type 63 has sixteen switch buttons, and each is again also added to
				// mSensorButtons.
				for (int i = 0; i < mSwitchButtons.Count; i++) {
					mSensorButtons.Add(mSwitchButtons[i]);
				}

				// x steps by 8 from 114 for index 0 to 234 for index 15 while y alternates, with
				// even indices at 260 and odd ones at 294 (index 5 is at 154, 294). Buttons on the
				// same row are therefore 16 apart, touching but not overlapping.
				mSwitchButtons[15].Location = new Point( GetWidth( 234 ), GetHeigth( 294 ) );
				mSwitchButtons[14].Location = new Point( GetWidth( 226 ), GetHeigth( 260 ) );
				mSwitchButtons[13].Location = new Point( GetWidth( 218 ), GetHeigth( 294 ) );
				mSwitchButtons[12].Location = new Point( GetWidth( 210 ), GetHeigth( 260 ) );
				mSwitchButtons[11].Location = new Point( GetWidth( 202 ), GetHeigth( 294 ) );
				mSwitchButtons[10].Location = new Point( GetWidth( 194 ), GetHeigth( 260 ) );
				mSwitchButtons[9].Location = new Point( GetWidth( 186 ), GetHeigth( 294 ) );
				mSwitchButtons[8].Location = new Point( GetWidth( 178 ), GetHeigth( 260 ) );
				mSwitchButtons[7].Location = new Point( GetWidth( 170 ), GetHeigth( 294 ) );
				mSwitchButtons[6].Location = new Point( GetWidth( 162 ), GetHeigth( 260 ) );
				mSwitchButtons[5].Location = new Point( GetWidth( 154 ), GetHeigth( 294 ) );
				mSwitchButtons[4].Location = new Point( GetWidth( 146 ), GetHeigth( 260 ) );
				mSwitchButtons[3].Location = new Point( GetWidth( 138 ), GetHeigth( 294 ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 130 ), GetHeigth( 260 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 122 ), GetHeigth( 294 ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 114 ), GetHeigth( 260 ) );

				SetSwitchButtonSize( 16, 34 );
				break;
			case 9: //9 	TDS12010 10 1 HVAC control (8 buttons)

				MakeSwitchButtons( 8 );

				// One column at x 60 with eight rows 24 apart, from y 156 to 324, for 18-high
				// buttons.
				mSwitchButtons[7].Location = new Point( GetWidth( 60 ), GetHeigth( 324 ) );
				mSwitchButtons[6].Location = new Point( GetWidth( 60 ), GetHeigth( 300 ) );
				mSwitchButtons[5].Location = new Point( GetWidth( 60 ), GetHeigth( 276 ) );
				mSwitchButtons[4].Location = new Point( GetWidth( 60 ), GetHeigth( 252 ) );
				mSwitchButtons[3].Location = new Point( GetWidth( 60 ), GetHeigth( 228 ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 60 ), GetHeigth( 204 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 60 ), GetHeigth( 180 ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 60 ), GetHeigth( 156 ) );

				SetSwitchButtonSize( 30, 18 );
				break;
			case 244:	//	TDS12004 temp ctrl 4in 4 uit 
				MakeSwitchButtons( 4 );

				// Four buttons in one row at y 305, 21 apart for 17-wide buttons, with index 0 at
				// the left.
				mSwitchButtons[3].Location = new Point( GetWidth( 201 ), GetHeigth( 305 ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 180 ), GetHeigth( 305 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 159 ), GetHeigth( 305 ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 138 ), GetHeigth( 305 ) );

				SetSwitchButtonSize( 17, 25 );
				break;
			case 220:	//	TDS12000 relais 4uit
				 
				MakeSwitchButtons( 4 );

				// The same row shape as type 244, but 20 apart and starting at x 80.
				mSwitchButtons[3].Location = new Point( GetWidth( 140 ), GetHeigth( 305 ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 120 ), GetHeigth( 305 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 100 ), GetHeigth( 305 ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 80 ), GetHeigth( 305 ) );

				SetSwitchButtonSize( 17, 25 );
				break;
			case 221:

				MakeSwitchButtons( 4 );
				MakeSensorButtons( 1 );
				SetSwitchButtonSize( 17, 25 );
				SetSenorButtonSize( 17, 25 );

				// Type 221 places indices left to right (0 at 80 to 3 at 140), plus one sensor
				// labelled S at x 245 on the same row.
				mSwitchButtons[0].Location = new Point( GetWidth( 80 ), GetHeigth( 310 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 100 ), GetHeigth( 310 ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 120 ), GetHeigth( 310 ) );
				mSwitchButtons[3].Location = new Point( GetWidth( 140 ), GetHeigth( 310 ) );
				mSensorButtons[0].Location = new Point( GetWidth( 245 ), GetHeigth( 310 ) );
				mSensorButtons[0].Text = "S";

				break;
			case 245:	// TDS12008 mood 6
				MakeSwitchButtons( 8 );

				// Type 245: indices 4 to 7 form a two-by-two block at x 247/270 and y 229/260, and
				// 0 to 3 form a row at y 310, 21 apart.
				mSwitchButtons[7].Location = new Point( GetWidth( 270 ), GetHeigth( 260 ) );
				mSwitchButtons[6].Location = new Point( GetWidth( 247 ), GetHeigth( 260 ) );
				mSwitchButtons[5].Location = new Point( GetWidth( 270 ), GetHeigth( 229 ) );
				mSwitchButtons[4].Location = new Point( GetWidth( 247 ), GetHeigth( 229 ) );
				mSwitchButtons[3].Location = new Point( GetWidth( 199 ), GetHeigth( 310 ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 178 ), GetHeigth( 310 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 157 ), GetHeigth( 310 ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 136 ), GetHeigth( 310 ) );

				SetSwitchButtonSize( 17, 25 );
				break;
			case 207:// TDS12007mood 3
				MakeSwitchButtons( 1 );
				MakeSensorButtons( 1 );
				SetSwitchButtonSize( 17, 25 );
				SetSenorButtonSize( 17, 25 );

				// Type 207: one switch and one sensor labelled S side by side, 25 apart at y 310.
				mSwitchButtons[0].Location = new Point( GetWidth( 136 ), GetHeigth( 310 ) );
				mSensorButtons[0].Location = new Point( GetWidth( 161 ), GetHeigth( 310 ) );
				mSensorButtons[0].Text = "S";
				break;
			// Type 10 has no statements of its own and shares the layout of type 34.
			case 10: //10 TDS12033 10 Analog,stepless light control inluding touch switches and conventional switches 

			case 34:	// TDS12025 34
				MakeSwitchButtons( 8 );

				// One column at x 78 with rows 22 apart, from y 160 to 314, for 18-high buttons.
				mSwitchButtons[7].Location = new Point( GetWidth( 78 ), GetHeigth( 314 ) );
				mSwitchButtons[6].Location = new Point( GetWidth( 78 ), GetHeigth( 292 ) );
				mSwitchButtons[5].Location = new Point( GetWidth( 78 ), GetHeigth( 270 ) );
				mSwitchButtons[4].Location = new Point( GetWidth( 78 ), GetHeigth( 248 ) );
				mSwitchButtons[3].Location = new Point( GetWidth( 78 ), GetHeigth( 226 ) );
				mSwitchButtons[2].Location = new Point( GetWidth( 78 ), GetHeigth( 204 ) );
				mSwitchButtons[1].Location = new Point( GetWidth( 78 ), GetHeigth( 182 ) );
				mSwitchButtons[0].Location = new Point( GetWidth( 78 ), GetHeigth( 160 ) );

				SetSwitchButtonSize( 30,18 );
				break;
			case 66:	//		66		tds12166 (energy meter )
				MakeSwitchButtons( 2 );
				// Nine sensor buttons are created but only 0, 4, 6 and 8 stay visible. Hiding 1,
				// 2, 3, 5 and 7 instead of not creating them keeps the visible ones at those list
				// positions.
				MakeSensorButtons( 9 );

				SetSwitchButtonSize( 100, 25 );
				SetSenorButtonSize( 100, 25 );

				mSensorButtons[1].Visible = false; //split button
				mSensorButtons[2].Visible = false; 
				mSensorButtons[3].Visible = false; 
				mSensorButtons[5].Visible = false; 
				mSensorButtons[7].Visible = false; 

				// Two rows at y 350 and 380: switch buttons at x 5 and visible sensors at x 115
				// and 225, each 100 wide with 10 between the columns.
				mSwitchButtons[0].Location = new Point( GetWidth(  5 ), GetHeigth( 350 ) );
				mSwitchButtons[1].Location = new Point( GetWidth(  5 ), GetHeigth( 380 ) );

				mSensorButtons[0].Location = new Point( GetWidth( 115 ), GetHeigth( 350 ) );
				mSensorButtons[4].Location = new Point( GetWidth( 115 ), GetHeigth( 380 ) );
				mSensorButtons[6].Location = new Point( GetWidth( 225 ), GetHeigth( 350 ) );
				mSensorButtons[8].Location = new Point( GetWidth( 225 ), GetHeigth( 380 ) );

				// Labels for the visible sensors and both switches come from RsmInt resource
				// strings.
				mSensorButtons[0].Text = RsmInt.GetString( "consumption.Text" );
				mSensorButtons[4].Text = RsmInt.GetString( "injection.Text" );
				mSensorButtons[6].Text = RsmInt.GetString( "gas.Text" );
				mSensorButtons[8].Text = RsmInt.GetString( "water.Text" );

				mSwitchButtons[0].Text = RsmInt.GetString( "tariff1.Text" );
				mSwitchButtons[1].Text = RsmInt.GetString( "tariff2.Text" );

				break;
			case 68: //68 TPMEC connection
				// For this type InputInterface must be a ModBusInterface, or the cast throws; its
				// NrOfCPConnectors decides how many switch buttons are made.
				ModBusInterface inter = (ModBusInterface)InputInterface;
				MakeSwitchButtons(inter.NrOfCPConnectors);
				SetSwitchButtonSize( 75, 27 );
				for(int i=0; i< inter.NrOfCPConnectors; i++)
                {
					// These positions are raw and not passed through GetWidth or GetHeigth: x 21,
					// y = 78 + i*33, so connector 2 lands at y 144. With zero connectors the loop
					// places nothing.
					mSwitchButtons[i].Location = new Point( 21, 78 + i*33 );
				}
				break;

			// These types create no buttons at all; after the reset at the top this case does
			// nothing further.
			case 45:
			case 49:
			case 60:
			case 240:
			case 256:
				break;

			default:
				// Any unlisted type gets eight generic switch buttons in one column at x 21, 33
				// apart, from y 78 for index 0 to 78 + 7*33 = 309 for index 7, using raw
				// coordinates like type 68.
				MakeSwitchButtons( 8 );

				SetSwitchButtonSize( 75, 27 );

				mSwitchButtons[7].Location = new Point( 21, 309 );
				mSwitchButtons[6].Location = new Point( 21, 276 );
				mSwitchButtons[5].Location = new Point( 21, 243 );
				mSwitchButtons[4].Location = new Point( 21, 210 );
				mSwitchButtons[3].Location = new Point( 21, 177 );
				mSwitchButtons[2].Location = new Point( 21, 144 );
				mSwitchButtons[1].Location = new Point( 21, 111 );
				mSwitchButtons[0].Location = new Point( 21, 78 );
				break;


			}

			// Ends the layout suspension begun at the top, so the rebuilt buttons are laid out
			// together.
			this.ResumeLayout();

		}
	}
}
