/*
 * Drives the function and option panel of an input-definition form. It loads a button's stored
 * settings into the description checkboxes and the two dual function selectors, and writes user
 * edits back to the current input interface at mInputNr. The checkbox handlers copy each flag onto
 * the button returned by GetButtonForKey. The edge-triggered flag also decides whether the
 * extra-functions tab is shown and how both selectors lay out. Short-function changes store the
 * new set and refresh the edge-triggered lock; for fan, dim and touch-panel interfaces they also
 * keep an even input and the odd input after it vertically coupled or uncoupled. Setting a couple
 * checkbox in code raises its change handler, which calls CoupleButtons, so several paths here
 * rely on that side effect.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.oled;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtbase.forms
{
	public partial class FormInputDef : Form
	{
		/// <summary>
		/// Points the selector at the shared table and at the context of the current input;
		/// ParentIndex is mInputNr * 2, so input 3 gives 6. A function set is only replaced when it
		/// is non-null, so passing null keeps whatever the selector already holds.
		/// </summary>
		private void FillFunctionDataToSelector(be.cyladex.nbtbase.userControls.DualFncSelector dualFncSelector, TTFncSet shortFncSet, TTFncSet longFncSet)
		{
			dualFncSelector.Table = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
			dualFncSelector.ParentIndex = mInputNr * 2;
			dualFncSelector.ParentOption = ((CmbObject) cmbInterfaces.SelectedItem).Index;
			dualFncSelector.ParentFnc = Functions.Undefined;
			dualFncSelector.ParentInterface = InputInterface;
			dualFncSelector.ParentDevice = InputInterface.GetButtonForKey(mInputNr);
			if (shortFncSet != null)
				dualFncSelector.ShortTTFncSet = shortFncSet;
			if (longFncSet != null)
				dualFncSelector.LongTTFncSet = longFncSet;
		}

		/// <summary>
		/// Copies the stored settings of button sw into the description controls and does nothing
		/// when the interface has no button for that key.
		/// </summary>
		private void FillSwitchData(int sw)
		{
			TTButton oledBbutton = InputInterface.GetButtonForKey(sw);
			if (oledBbutton != null)
			{
				inputDescription.txbEngraveBottom.Text = oledBbutton.EngravingBottom;
				inputDescription.txbEngraveTop.Text = oledBbutton.EngravingTop;
				inputDescription.txbDescription.Text = oledBbutton.Comment;
				inputDescription.chbButtonEnable.Checked = oledBbutton.EnableButton;
				inputDescription.chkCludeForPresentReset.Checked = oledBbutton.IncludeInResetVisible;
				// Going input kinds show remote control unchecked, Going output kinds force the
				// button bistable and hide the invert, enable and edge-triggered boxes, and every
				// other kind shows EnableRemote.
				if (InputInterface.GetKind() == (int) Interfaces.Cbus_Going_Input)
					inputDescription.chbRemoteControl.Checked = false;
				else if (InputInterface.GetKind() == (int) Interfaces.Cbus_Going_Output)
				{
					// This writes to the stored button, not just the view, so the IsBistable reads
					// below see true and the edge-triggered box ends up checked for output kinds.
					oledBbutton.IsBistable = true;
					inputDescription.chbInvertInput.Visible = false;
					inputDescription.chbButtonEnable.Visible = false;
					inputDescription.chbInvertInput.Visible = false;
					inputDescription.chbEdgeTriggered.Visible = false;
				}
				else
					inputDescription.chbRemoteControl.Checked = oledBbutton.EnableRemote;
				inputDescription.chbEdgeTriggered.Checked=oledBbutton.IsBistable;
				inputDescription.chbInvertInput.Checked=oledBbutton.Invert;
				inputDescription.chbPulse.Checked = false;
				// Both selector layouts and the extra tab follow the bistable flag, the same three
				// updates chbEdgeTriggered_CheckedChanged makes.
				dualFncSelectorButton.SetLayout(InputInterface, oledBbutton.IsBistable);
				dualFncSelectorExtra.SetLayout(InputInterface, oledBbutton.IsBistable);
				ShowHidExtraFunctionsTab(oledBbutton.IsBistable);
				// When the short function set requires edge triggering, the box is locked so the
				// user cannot untick it.
				if (oledBbutton.IsEdgeTriggeredRequired(oledBbutton.getSFncSet()))
				{
					inputDescription.chbEdgeTriggered.Enabled = false;
				}
				else
				{
					inputDescription.chbEdgeTriggered.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Looks up the current input's button and shows or hides the tab from its bistable flag;
		/// with no button the tab is left as it is.
		/// </summary>
		private void ShowHidExtraFunctionsTab()
		{
			TTButton oledBbutton = InputInterface.GetButtonForKey(mInputNr);
			if (oledBbutton != null)
			{
				ShowHidExtraFunctionsTab(oledBbutton.IsBistable);
			}
		}

		private void ShowHidExtraFunctionsTab(bool show)
		{
			if (show)
			{
				// The Contains check stops the page from being added a second time when it is
				// already shown.
				if (!TBC_functions.TabPages.Contains(tab_ExtraFunctions))
				{
					TBC_functions.TabPages.Add(tab_ExtraFunctions);
				}
			}
			else
			{
				TBC_functions.TabPages.Remove(tab_ExtraFunctions);
			}
		}

		/// <summary>
		/// Shows or hides each option by what the button reports it supports, then sets up the
		/// couple checkboxes. It returns early when GetButtonAtIndex finds no button.
		/// </summary>
		private void SetButtonOptions()
		{
			// selIf is the Index of the selected interface combo entry and is compared with
			// Interfaces values below.
			int selIf = ((CmbObject) cmbInterfaces.SelectedItem).Index;
			TTButton oledBbutton = InputInterface.GetButtonAtIndex(mInputNr);
			if (oledBbutton == null) return;
			if (oledBbutton.IsTouchPanelButton)
				tab_buttonFncs.Text = "Button functions";
			else if (oledBbutton.IsDigitalInput)
				tab_buttonFncs.Text = "Input functions";
			else
				tab_buttonFncs.Text = "Function";
			inputDescription.chkCludeForPresentReset.Visible = oledBbutton.HasIncludeInReset;
			inputDescription.chbButtonEnable.Visible = oledBbutton.HasButtonEnbable;
			inputDescription.chkCludeForPresentReset.Visible = oledBbutton.HasIncludeInReset;
			// Fan, dim and touch-panel controllers never show remote control, whatever
			// HasRemoteEnable says.
			if (InputInterface.Kind == Interfaces.Cbus_Going_Fan_Controller || InputInterface.Kind == Interfaces.Cbus_Going_Dim_Controller || InputInterface.Kind == Interfaces.Cbus_Going_Touch_Panel)
				inputDescription.chbRemoteControl.Visible = false;
			else
				inputDescription.chbRemoteControl.Visible = oledBbutton.HasRemoteEnable;

			// Motion detector buttons hide edge-triggered even when they report support for it.
			inputDescription.chbEdgeTriggered.Visible = oledBbutton.HasEdgeTriggered && !(oledBbutton is MotionDetectorButton);

			inputDescription.chbInvertInput.Visible = oledBbutton.HasInputInverted;
			inputDescription.chbPulse.Visible = oledBbutton.HasPulseCounter;
			inputDescription.CoupeVisible = oledBbutton.HasCoupleButton;

			switch (selIf)
			{
				case (int) Interfaces.AurusOled:
				case (int) Interfaces.Cbus_Going_Crono:
					// The button is taken from the page selected in tbcAurusOLED, with eight slots
					// per page, so input 11 maps to slot 3.
					var oledInterface = (AURUS_OLED_Interface) InputInterface;
					switch (
						oledInterface.mOledTable.mPages[tbcAurusOLED.SelectedIndex].mButtons[mInputNr%8].IsCoupled
						)
					{
						case 0:
							inputDescription.chbCoupleHorizontal.Checked = false;
							inputDescription.chbCoupleVertical.Checked = false;
							if (InputInterface.Orientation == 0)
							{
								inputDescription.chbCoupleHorizontal.Enabled = ButtonCanCouple();
							}
							else
							{
								inputDescription.chbCoupleVertical.Enabled = ButtonCanCouple();
							}
							break;
						case 1:
							inputDescription.chbCoupleHorizontal.Checked = true;
							inputDescription.chbCoupleHorizontal.Enabled = true;
							inputDescription.chbCoupleVertical.Checked = false;
							inputDescription.chbCoupleVertical.Enabled = false;
							break;
						case 2:
							inputDescription.chbCoupleHorizontal.Checked = false;
							inputDescription.chbCoupleHorizontal.Enabled = false;
							inputDescription.chbCoupleVertical.Enabled = true;
							inputDescription.chbCoupleVertical.Checked = true;
							break;
						case 3:
							if (InputInterface.Orientation == 0)
							{
								inputDescription.chbCoupleHorizontal.Checked = true;
								inputDescription.chbCoupleHorizontal.Enabled = false;
							}
							else
							{
								// When Orientation is not 0, scans the page's eight slots for the
								// button whose coupled partner is this one. Vertical is shown
								// checked only if that button has value 2, and it is locked either
								// way. If no slot matches, the boxes keep their previous state.
								var currentButton = oledInterface.mOledTable.mPages[tbcAurusOLED.SelectedIndex].mButtons[mInputNr%8];
								for (var i = 0; i < 8; ++i)
								{
									if (oledInterface.mOledTable.getCoupledButton(tbcAurusOLED.SelectedIndex, i) == currentButton)
									{
										if (oledInterface.mOledTable.mPages[tbcAurusOLED.SelectedIndex].mButtons[i].IsCoupled == 2)
										{
											inputDescription.chbCoupleVertical.Checked = true;
											inputDescription.chbCoupleVertical.Enabled = false;
										}
										else
										{
											inputDescription.chbCoupleVertical.Checked = false;
											inputDescription.chbCoupleVertical.Enabled = false;
										}

										break;
									}
								}
							}
							break;
					}
					break;
				default:
					// Only fan, dim and touch-panel interfaces with a CoupleButton device get the
					// vertical box here, and the method returns for every kind that is not OLED.
					if (selIf == (int) Interfaces.Cbus_Going_Fan_Controller ||
						selIf == (int) Interfaces.Cbus_Going_Dim_Controller ||
						selIf == (int) Interfaces.Cbus_Going_Touch_Panel)
					{
						var coupleButton = CurrentDevice as CoupleButton;
						if (coupleButton != null)
						{
							inputDescription.chbCoupleHorizontal.Visible = false;
							inputDescription.chbCoupleVertical.Visible = true;

							// Any of the values 1, 2 or 3 shows the vertical box as checked.
							inputDescription.chbCoupleVertical.Checked = (coupleButton.IsCoupled == 3 || coupleButton.IsCoupled == 2 || coupleButton.IsCoupled == 1) ? true : false;

							// When no short function is set (mFnc 0), the long function decides
							// whether coupling is allowed.
							var selectedFunction = InputInterface.GetFncSet(mInputNr, isShort: true);
							if (selectedFunction.mFnc == 0)
								selectedFunction = InputInterface.GetFncSet(mInputNr, isShort: false);

							inputDescription.chbCoupleVertical.Enabled = IsTpmecCouplableFunction(selectedFunction.mFnc);
						}

					}
					return;
			}
		}

		/// <summary>
		/// A function can couple only if it is in the allowed set and absent from the excluded set,
		/// so a value in both sets is rejected.
		/// </summary>
		private static bool IsTpmecCouplableFunction(int fnc)
		{
			return TpmecCouplableFunctions.Contains(fnc) && !TpmecFunctionsThatCannotCouple.Contains(fnc);
		}

		/// <summary>
		/// WM_SETREDRAW suspends or resumes painting. On resume, the control and its children are
		/// invalidated and repainted at once, because re-enabling redraw does not itself repaint.
		/// </summary>
		private static void SetRedraw(Control control, bool enabled)
		{
			SendMessage(control.Handle, WM_SETREDRAW, enabled, 0);
			if (enabled)
			{
				control.Invalidate(true);
				control.Refresh();
			}
		}

		private void dualFncSelectorButton_FncSetShortChangedEvent(TTFncSet fsShort, TTFncSet fslong, bool fsNew)
		{
			// Read before SetFncSet overwrites it, so the coupling logic below can compare the old
			// and new source address and action.
			var previousFunction = InputInterface.GetFncSet(mInputNr, isShort: true);
			InputInterface.SetFncSet(mInputNr, true, fsShort.Clone(),
				WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
			// Locks edge-triggered on when the new short set requires it. Otherwise a box that was
			// locked is unlocked and cleared, while one the user set freely is left untouched.
			if (dualFncSelectorButton.fncSelector1.GetTTFncSet().IsEdgeTriggeredRequired(dualFncSelectorButton.fncSelector1.ParentDevice))
			{
				inputDescription.chbEdgeTriggered.Checked = true;
				inputDescription.chbEdgeTriggered.Enabled = false;
			}
			else
			{
				if (!inputDescription.chbEdgeTriggered.Enabled)
				{
					inputDescription.chbEdgeTriggered.Enabled = true;
					inputDescription.chbEdgeTriggered.Checked = false;
				}
			}

			// A null long set means the selector supplied none, so the stored one is loaded and
			// FillDefaults below receives both sets.
			if (fslong != null)
				InputInterface.SetFncSet(mInputNr, false, fslong, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
			else
				fslong = InputInterface.GetFncSet(mInputNr, false);
			// For a newly created function on an OLED interface, the button defaults are filled on
			// page mInputNr/8, slot mInputNr%8; input 10 gives page 1, slot 2.
			if (fsNew && InputInterface is AURUS_OLED_Interface)
			{
				((AURUS_OLED_Interface) InputInterface).mOledTable.mPages[mInputNr/8].mButtons[mInputNr%8].
					FillDefaults(fsShort, fslong, GetDeviceName(fsShort),
						GetDeviceName(fslong), GetOledIcon(fsShort),
						GetOledIcon(fslong), true, GetDevice(fsShort));
			}
			// Passes true here, while the long-function handler passes false.
			CheckOLEDCoupling(true);

			if (InputInterface.GetKind() == (int) Interfaces.Cbus_Going_Fan_Controller ||
				InputInterface.GetKind() == (int) Interfaces.Cbus_Going_Dim_Controller ||
				InputInterface.GetKind() == (int) Interfaces.Cbus_Going_Touch_Panel)
			{
				var buttonCombo = CurrentDevice as CoupleButton;
				if (buttonCombo != null)
				{
					inputDescription.chbCoupleVertical.Enabled = IsTpmecCouplableFunction(fsShort.mFnc);

					// Inputs pair up as even with the next odd one: input 4 pairs with 5, and from
					// input 5 the partner is 4.
					var isOdd = mInputNr % 2 != 0;
					// Marks an even input whose CoupleButton still reports 2, meaning its odd
					// neighbour must also be cleared when this input loses a couplable function.
					var hasStaleCoupleLink = !isOdd && (buttonCombo.IsCoupled == 2);

					if (isOdd)
					{
						// Choosing the same source address and action again on the odd input
						// changes nothing.
						var isSameInput =
							(previousFunction.GetSourceAdres().Equals(fsShort.GetSourceAdres()) &&
							 previousFunction.Act == fsShort.Act);

						var evenFunction = InputInterface.GetFncSet(mInputNr - 1, true);

						if (!isSameInput)
						{
							// The odd input takes the pair when the even input has no function and
							// the new one is couplable with a positive Load; checking the box
							// raises CheckedChanged, which runs CoupleButtons(false).
							if ((evenFunction.mFnc == 0) && IsTpmecCouplableFunction(fsShort.mFnc) && fsShort.Load > 0)
							{
								inputDescription.chbCoupleVertical.Checked = true;
								return;
							}

							if (inputDescription.chbCoupleVertical.Checked)
							{
								// The flag is raised only while unchecking, and finally lowers it
								// even if a handler throws.
								mSuppressCoupleButtonsCascade = true;
								try
								{
									inputDescription.chbCoupleVertical.Checked = false;
								}
								finally
								{
									mSuppressCoupleButtonsCascade = false;
								}
							}

							// Both members of the pair are reset; the even neighbour at mInputNr -
							// 1 is cast to CoupleButton.
							buttonCombo.IsCoupled = 0;
							((CoupleButton)InputInterface.mButtons[mInputNr - 1]).IsCoupled = 0;
						}
						return;
					}

					// The even input only reacts when the source address actually changed.
					if (!previousFunction.GetSourceAdres().Equals(fsShort.GetSourceAdres()))
					{
						if (fsShort.mFnc == 0)
						{
							inputDescription.chbCoupleVertical.Checked = false;
							buttonCombo.IsCoupled = 0;
							// Besides uncoupling, clears this input's auto-filled long set and
							// both sets of input mInputNr + 1.
							if (hasStaleCoupleLink)
							{
								((CoupleButton)InputInterface.mButtons[mInputNr + 1]).IsCoupled = 0;
								ClearAutoFilledLongFunction(mInputNr);
								ResetSlaveFunction(mInputNr + 1);
							}
						}
						else
						{
							if (IsTpmecCouplableFunction(fsShort.mFnc) && fsShort.Load > 0)
							{
								if (inputDescription.chbCoupleVertical.Checked)
								{
									// Called directly because setting Checked to true when it
									// already is true raises no CheckedChanged.
									CoupleButtons(false);
									return;
								}

								// The slave is the next input, for example 2 pairs with 3, and the
								// prompt shows slaveInputNr + 1. Answering No leaves the slave and
								// the box as they are, although the new short set is already
								// stored.
								var slaveInputNr = mInputNr + 1;
								var slaveFunction = InputInterface.GetFncSet(slaveInputNr, true);
								var slaveLongFunction = InputInterface.GetFncSet(slaveInputNr, false);
								if ((slaveFunction.mFnc != 0 || slaveLongFunction.mFnc != 0)
									&& MessageBox.Show(string.Format(_formList.FrmMain.RsmText.GetString("msbText63").Replace(@"\n", "\n"), slaveInputNr + 1), "CYLADEX " + _formList.FrmMain.RsmPro.GetString("Domotic_System"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
								{
									return;
								}

								// The box is unchecked at this point, so checking it raises
								// CheckedChanged and CoupleButtons(false) links the pair.
								inputDescription.chbCoupleVertical.Checked = true;
							}
							else
							{
								// A function that cannot couple, or one with Load of 0 or less,
								// uncouples exactly as the cleared-function path does.
								inputDescription.chbCoupleVertical.Checked = false;
								buttonCombo.IsCoupled = 0;
								if (hasStaleCoupleLink)
								{
									((CoupleButton)InputInterface.mButtons[mInputNr + 1]).IsCoupled = 0;
									ClearAutoFilledLongFunction(mInputNr);
									ResetSlaveFunction(mInputNr + 1);
								}
							}
						}
					}
					else if (IsTpmecCouplableFunction(fsShort.mFnc) && fsShort.Load > 0)
					{
						// With the same source address, coupling is dropped only when the action
						// changed from a previous value that was not Actions.wv.
						var isActionChanged = (previousFunction.Act != Actions.wv) && (previousFunction.Act != fsShort.Act);
						if (isActionChanged)
						{
							inputDescription.chbCoupleVertical.Checked = false;
							buttonCombo.IsCoupled = 0;
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores an empty long set; the selector is updated only when inputNr is the displayed
		/// input, because it shows mInputNr.
		/// </summary>
		private void ClearAutoFilledLongFunction(int inputNr)
		{
			InputInterface.SetFncSet(inputNr, false, new TTFncSet(),
				WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);

			if (inputNr == mInputNr)
			{
				dualFncSelectorButton.LongTTFncSet = new TTFncSet();
			}
		}

		/// <summary>
		/// Empties both the short and long set of the slave input.
		/// </summary>
		private void ResetSlaveFunction(int slaveInputNr)
		{
			InputInterface.SetFncSet(slaveInputNr, true, new TTFncSet(),
				WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
			InputInterface.SetFncSet(slaveInputNr, false, new TTFncSet(),
				WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
		}

		private void dualFncSelectorButton_FncSetLongChangedEvent(TTFncSet fsShort, TTFncSet fslong, bool fsNew)
		{
			// Clears mAutoFilled on the incoming long set before storing it.
			fslong.mAutoFilled = false;
			int fnc = fslong.mFnc;
			// For card interfaces, a swipe or insert function with Load -1 gets Actions.None.
			if (InputInterface is CardInputInterface)
			{
				switch (fnc)
				{
					case (int) Functions.CardSwipe1:
					case (int) Functions.CardSwipe2:
					case (int) Functions.CardInsert1:
						if (fslong.Load == -1) //if none
							fslong.Act = Actions.None;
						break;
				}
			}

			InputInterface.SetFncSet(mInputNr, false, fslong, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
			// Fills OLED defaults from the sets the selector currently holds, not the event
			// arguments, and passes false where the short handler passes true.
			if ((InputInterface is AURUS_OLED_Interface) & fsNew)
			{
				TTFncSet shortFunc = dualFncSelectorButton.ShortTTFncSet;
				TTFncSet longFunc = dualFncSelectorButton.LongTTFncSet;
				((AURUS_OLED_Interface)InputInterface).mOledTable.mPages[mInputNr/8].mButtons[mInputNr%8].
					FillDefaults(shortFunc, longFunc, GetDeviceName(fsShort),
						GetDeviceName(fslong), GetOledIcon(fsShort),
						GetOledIcon(fslong), false, GetDevice(fsShort));
			}

			CheckOLEDCoupling(false);
		}

		/// <summary>
		/// Extra functions are stored with SetExtraFncSet, without a table, clone or coupling
		/// logic; a null long set keeps the stored one.
		/// </summary>
		private void dualFncSelectorExtra_FncSetShortChangedEvent(TTFncSet fsShort, TTFncSet fslong, bool fsNew)
		{
			InputInterface.SetExtraFncSet(mInputNr, true, fsShort);
			if (fslong != null)
				InputInterface.SetExtraFncSet(mInputNr, false, fslong);
		}

		private void dualFncSelectorExtra_FncSetLongChangedEvent(TTFncSet fsShort, TTFncSet fslong, bool fsNew)
		{
			fslong.mAutoFilled = false;
			InputInterface.SetExtraFncSet(mInputNr, false, fslong);
		}
		
		private void fncSelector_TableChanged(object sender)
		{
			// Layout is suspended so re-pointing both selectors triggers a single relayout.
			SuspendLayout();
			dualFncSelectorButton.Table = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
			dualFncSelectorExtra.Table = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
			ResumeLayout();
		}

		private void CheckFunctionSets()
		{
			// Reset before the InitForm check, so the user-change flags are also cleared during
			// initialisation.
			dualFncSelectorButton.DataChangedByUser = false;
			dualFncSelectorExtra.DataChangedByUser = false;

			if (InitForm) return;

			// switches or sensors
			TTButton oledBbutton = InputInterface.GetButtonForKey(mInputNr);

			dualFncSelectorButton.CheckFunctionSets();
			dualFncSelectorExtra.CheckFunctionSets();
			// When neither selector has a device, the button's bistable and invert flags are
			// cleared.
			if (!dualFncSelectorButton.HasDevice() && !dualFncSelectorExtra.HasDevice() &&  oledBbutton != null)
			{
				oledBbutton.IsBistable = false;
				oledBbutton.Invert = false;
			}
			// A sensor set with Load -1 gets mFnc 0.
			if (fncSelectorSens.GetTTFncSet().Load == -1)
			{
				fncSelectorSens.GetTTFncSet().mFnc = 0;
			}
		}

		private TTDevice fncSelector_New_Button_Clicked(FncSelector sender)
		{
			// Only the temperature function on a TFT2 interface goes through the sensor dialog. OK
			// with a sensor chosen edits the device at that sensor's address; cancel, or OK
			// without a sensor, falls through to the normal new-device handler.
			if (sender.GetTTFncSet().mFnc == (int) Functions.Temperature &&
				InputInterface.Kind == Interfaces.AurusTFT2) //std. temperatuur van Aurus TFT wordt Light-Sensor 1
			{
				var _formAurus_Dialog = new FormAURUS_2_Sens(InputInterface, 1,4);
				_formAurus_Dialog.ShowDialog();
				if (_formAurus_Dialog.DialogResult == DialogResult.OK)
				{
					if (_formAurus_Dialog.AurusLightSensor != null)
					{
						// The address is built from the sensor's Centrale, Fnc and Load, and its
						// mFnc, mNr and CentralUnit are passed to the edit handler.
						var fn = new TTAdres(_formAurus_Dialog.AurusLightSensor.Centrale, _formAurus_Dialog.AurusLightSensor.Fnc,
							_formAurus_Dialog.AurusLightSensor.Load);
						return be.cyladex.nbtbase.Classes.FunctionSelectorButtonHandler.Handle_Edit_Press(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, _formList, fn.mFnc, fn.mNr, fn.CentralUnit);
					}
				}
				return be.cyladex.nbtbase.Classes.FunctionSelectorButtonHandler.Handle_New_Press(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, _formList, sender.GetTTFncSet().mFnc, null);
			}
			return be.cyladex.nbtbase.Classes.FunctionSelectorButtonHandler.Handle_New_Press(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, _formList, sender.GetTTFncSet().mFnc, null);
		}

		private TTDevice fncSelector_Edit_Button_Clicked(FncSelector sender)
		{
			var currentFunction = sender.GetTTFncSet();
			// Hands the current set's function, load and central to the edit handler and returns
			// whatever device it yields.
			return be.cyladex.nbtbase.Classes.FunctionSelectorButtonHandler.TryHandle_Edit_Press(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, _formList, currentFunction.mFnc, currentFunction.Load, currentFunction.Centrale);
		}

		private void btnCustomize_Click(object sender, EventArgs e)
		{
			// Opens the customisation dialog that matches the interface kind.
			switch (InputInterface.Kind)
			{
				case Interfaces.AurusLcd4Temp:
					ShowFormAURUS_4_TEMP((AURUS_4_TEMP_Interface) InputInterface);
					break;
				case Interfaces.RC_18_BALANCE_6TEMP:
					ShowFormAURUS_4_TEMP((AURUS_6_TEMP_Interface)InputInterface);
					break;
				case Interfaces.AurusOled:
				case Interfaces.Cbus_Going_Crono:
					var oledInterface = (AURUS_OLED_Interface) InputInterface;
					var tmp = new FormOLED(_formList.FrmMain, oledInterface, tbcAurusOLED.SelectedIndex);
					tmp.ShowDialog();
					tmp.Dispose();
					// Tab titles are refreshed from the page names after the dialog closes,
					// indexing mPages by tab position.
					for (var i = 0; i < tbcAurusOLED.TabPages.Count; ++i)
					{
						tbcAurusOLED.TabPages[i].Text = oledInterface.mOledTable.mPages[i].mName;
					}
					break;
				case Interfaces.AurusTFT:
					// The TFT dialog works on a clone; only OK replaces InputInterface with the
					// dialog's interface, so cancel discards the edits.
					var touchInterface =
						(AURUS_TFT_Interface) ((AURUS_TFT_Interface) InputInterface).Clone();
					var simulator =
						new be.cyladex.nbtbase.screentables.ScreenVisualiser(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, x =>
							WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager(x));
					simulator.init((be.cyladex.aurustft.table.TftTable)touchInterface.GetScreenTable(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager));
					var tmpform3 = new FormTouchScreen(simulator, touchInterface, _formList.FrmMain);
					tmpform3.ShowDialog();
					if (tmpform3.DialogResult == DialogResult.OK)
					{
						InputInterface = tmpform3.GetInterface();
					}
					tmpform3.Dispose();
					break;
				case Interfaces.Cbus_Going_Media_Server:
					var dialog = new FormCustomDialog(itemSelection);
					dialog.ShowDialog();
					break;
				default:
					// Any other kind opens the LCD form with the table's sensor list.
					var lcdInterface = new FormLCD(InputInterface, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTSensor>(Functions.Sensor, false).CreateGenericTTDeviceList());
					lcdInterface.ShowDialog();
					break;
			}
		}

		private void chbRemoteControl_CheckedChanged(object sender, EventArgs e)
		{
			// Like the three handlers after it, writes the checkbox straight to the current
			// input's button and does nothing when there is none.
			var oledBbutton = InputInterface.GetButtonForKey(mInputNr);
			if (oledBbutton != null) oledBbutton.EnableRemote = inputDescription.chbRemoteControl.Checked;
		}

		private void chbButtonControl_CheckedChanged(object sender, EventArgs e)
		{
			var oledBbutton = InputInterface.GetButtonForKey(mInputNr);
			if (oledBbutton != null) oledBbutton.EnableButton = inputDescription.chbButtonEnable.Checked;
		}

		private void chkCludeForPresentReset_CheckedChanged(object sender, EventArgs e)
		{
			var oledBbutton = InputInterface.GetButtonForKey(mInputNr);
			if (oledBbutton != null) oledBbutton.IncludeInResetVisible = inputDescription.chkCludeForPresentReset.Checked;
		}

		private void chbInputInverted_CheckedChanged(object sender, EventArgs e)
		{
			var oledBbutton = InputInterface.GetButtonForKey(mInputNr);
			if (oledBbutton != null) oledBbutton.Invert = inputDescription.chbInvertInput.Checked;
		}

		private void chbEdgeTriggered_CheckedChanged(object sender, EventArgs e)
		{
			var oledBbutton = InputInterface.GetButtonForKey(mInputNr);
			// Unlike the plain flag handlers, the tab and both layouts are updated even when there
			// is no button.
			if (oledBbutton != null) oledBbutton.IsBistable = inputDescription.chbEdgeTriggered.Checked;
			ShowHidExtraFunctionsTab(inputDescription.chbEdgeTriggered.Checked);
			dualFncSelectorButton.SetLayout(InputInterface, inputDescription.chbEdgeTriggered.Checked);
			dualFncSelectorExtra.SetLayout(InputInterface, inputDescription.chbEdgeTriggered.Checked);
		}

		private void chbPulseSensor_CheckedChanged(object sender, EventArgs e)
		{
			// Checking the box turns the input into a sensor: the button for the key is deleted,
			// the input is reopened as a sensor, and the sensor type is set to index 1. Unchecking
			// does nothing here.
			if (inputDescription.chbPulse.Checked)
			{
				// The version warning appears only for TdsDx and TdsAx kinds.
				if (InputInterface.Kind == Interfaces.TdsDx || InputInterface.Kind == Interfaces.TdsAx)
				{
					MessageBox.Show(
						"The software in the TDS12116, must be V112 or higher, use 'Diagnostics', 'Interfaces' to check the software version. \nIf no version information is available in 'Diagnostics', the TDS12116 is running an older version.",
						"CYLADEX Domotic system");
				}
				InputInterface.DeleteButtonForKey(mInputNr);
				SetActiveInput(mInputNr, DefForm.Sensors, null, -1);
				cmbSensorType.SelectedIndex = 1;
			}
		}

		private void chbCoupleHorizontal_CheckedChanged(object sender, EventArgs e)
		{
			// Both couple boxes call CoupleButtons on every change, including the Checked changes
			// made in code above; horizontal passes true and vertical passes false.
			CoupleButtons(true);
		}

		private void chbCoupleVertical_CheckedChanged(object sender, EventArgs e)
		{
			CoupleButtons(false);
		}
	}
}
