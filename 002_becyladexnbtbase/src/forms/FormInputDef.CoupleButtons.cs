/*
 * Couples two buttons of one input so that they work as a pair. The second button's function sets
 * are derived from the function set already configured on the button being edited. Kinds 71, 72
 * and 73 pair an input with its even/odd neighbour and follow only the vertical checkbox. All
 * other kinds go through the OLED path, which finds the partner with getOledCoupleNr and edits the
 * page selected in tbcAurusOLED. Both paths write through InputInterface.SetFncSet and then
 * refresh the form with SetButtonOptions, FillFunctionData and FillSwitchData, in that order. The
 * mButtonChanged flag guards against re-entry when the method reverts a checkbox itself.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.interfaces;
using System.Drawing;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.doip.Extensions;
using System.Collections.Generic;

namespace be.cyladex.nbtbase.forms
{
	public partial class FormInputDef : Form
	{
		/// <summary>
		/// coupleHorizontal picks which checkbox drives the OLED path and how the lead button is
		/// chosen there; the neighbour-pair path ignores it.
		/// </summary>
		private void CoupleButtons(bool coupleHorizontal)
		{
			// The checkbox is chosen before the early return, but only the OLED path reads it.
			CheckBox coupleCheckBox;
			coupleCheckBox = this.inputDescription.chbCoupleVertical;
			if (coupleHorizontal)
			{
				coupleCheckBox = this.inputDescription.chbCoupleHorizontal;
			}
			// Exits when the form is initialising, when this method is reverting a checkbox
			// (mButtonChanged), or when cascades are suppressed. Setting Checked at the revert
			// below raises the handler again, and this guard stops that nested call.
			if (this.InitForm || this.mButtonChanged || this.mSuppressCoupleButtonsCascade)
			{
				return;
			}
			// These three kinds take the neighbour-pair path. Every other kind falls through to
			// the OLED code, which casts InputInterface to AURUS_OLED_Interface.
			if (this.InputInterface.GetKind() == 71 || this.InputInterface.GetKind() == 72 || this.InputInterface.GetKind() == 73)
			{
				// All four start as default sets. A function code not handled by the switch
				// therefore writes these defaults to both buttons.
				TTFncSet firstPrimary = new TTFncSet();
				TTFncSet firstSecondary = new TTFncSet();
				TTFncSet secondPrimary = new TTFncSet();
				TTFncSet secondSecondary = new TTFncSet();
				// Only the vertical checkbox is read here, whatever coupleHorizontal says. When it
				// is unchecked, the uncoupling branch further down runs.
				if (this.inputDescription.chbCoupleVertical.Checked)
				{
					// The current button's primary set is the template. Every derived set copies
					// its mFnc, Load and Centrale and differs only in action, value and option.
					TTFncSet fncSet = this.InputInterface.GetFncSet(this.mInputNr, true);
					bool keepSecondary = false;
					// Each case fills a "first" set pair and a "second" set pair. Further down,
					// the first sets always go to the even-numbered button and the second sets to
					// the odd one.
					switch (fncSet.mFnc)
					{
						case 41:
						case 217:
						{
							// The second button gets action 40 with value 0 and colour black. The
							// first button gets action 40 with value 255 and colour red. Both
							// secondaries are marked PrefilledByInterface.
							secondPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 0, 49)
							{
								PrefilledByInterface = true
							};
							secondPrimary.SetRgbColor(Color.Black);
							secondSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)19, 255, 0)
							{
								PrefilledByInterface = true
							};
							firstPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 255, 49)
							{
								PrefilledByInterface = true
							};
							firstPrimary.SetRgbColor(Color.Red);
							firstSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)18, 255, 0)
							{
								PrefilledByInterface = true
							};
							break;
						}
						case 2:
						case 13:
						{
							secondPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 0, 19);
							secondSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)19, 255, 0);
							firstPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)61, 255, 19);
							firstSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)18, 255, 0);
							break;
						}
						case 40:
						case 6:
						{
							// The motor lookup may return null. In that case Opt is left at its
							// default on both secondaries.
							TTMotor motor = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevice<TTMotor>(fncSet.GetSourceAdres(), false);
							secondPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)68, 255, 0);
							secondSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)19, 255, 0);
							if (motor != null && motor.getMotorFunctionType() == (MotorFunctionTypes)6)
							{
								secondSecondary.Opt = 1;
							}
							firstPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)67, 255, 0);
							firstSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)18, 255, 0);
							if (motor != null && motor.getMotorFunctionType() == (MotorFunctionTypes)6)
							{
								firstSecondary.Opt = 1;
							}
							break;
						}
						// Codes 1, 5, 15 and 20 build only primaries (values 255 and 0). Their
						// secondaries stay default, yet they are still marked auto-filled and
						// written below.
						case 1:
						{
							firstPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 255, 0)
							{
								PrefilledByInterface = true
							};
							secondPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 0, 0)
							{
								PrefilledByInterface = true
							};
							break;
						}
						case 5:
						{
							firstPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 255, 0)
							{
								PrefilledByInterface = true
							};
							secondPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 0, 0)
							{
								PrefilledByInterface = true
							};
							break;
						}
						case 8:
						{
							// The secondaries are only built when the local mood device exists and
							// is dimmable. The first secondary uses the source-address constructor
							// instead of the fnc/load/centrale one.
							TTLocalMood localMood = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevice<TTLocalMood>(fncSet.GetSourceAdres(), false);
							firstPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 255, 0);
							secondPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 0, 0);
							if (localMood != null && localMood.Dimmable)
							{
								secondSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)19, 255, 0);
								firstSecondary = new TTFncSet(fncSet.GetSourceAdres(), (Actions)18, 255, 0);
							}
							break;
						}
						case 14:
						{
							// With keepSecondary set, the buttons' existing secondary sets are not
							// overwritten. They are read back instead.
							keepSecondary = true;
							firstPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)210, 112, 0);
							secondPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)210, 113, 0);
							break;
						}
						case 15:
						{
							firstPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 255, 0)
							{
								PrefilledByInterface = true
							};
							secondPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 0, 0)
							{
								PrefilledByInterface = true
							};
							break;
						}
						case 19:
						{
							firstPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)210, 112, 0);
							firstSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 4, 0);
							secondPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)210, 113, 0);
							secondSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 0, 0);
							break;
						}
						case 20:
						{
							firstPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 255, 0)
							{
								PrefilledByInterface = true
							};
							secondPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 0, 0)
							{
								PrefilledByInterface = true
							};
							break;
						}
						case 31:
						{
							firstPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 255, 0);
							secondPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 0, 0);
							firstSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)18, 255, 0);
							secondSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)19, 255, 0);
							break;
						}
						case 42:
						case 220:
						{
							TTAdres sourceAdres = fncSet.GetSourceAdres();
							// For code 42, the lookup address becomes the source address of the
							// dimmer group's first function set, when the group and such a set
							// exist. Otherwise the set's own source address is kept.
							if (fncSet.mFnc == 42)
							{
								TTTCDimmerGroup dimmerGroup = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevice<TTTCDimmerGroup>(sourceAdres, false);
								TTAdres groupAdres = ((dimmerGroup != null ? dimmerGroup.GetAllFunctionSets().Select<TTFncSet, TTAdres>((TTFncSet x) => x.GetSourceAdres()).FirstOrDefault<TTAdres>() : null));
								if (groupAdres != null)
								{
									sourceAdres = groupAdres;
								}
							}
							// The match uses Fnc, Load and Centrale. First throws
							// InvalidOperationException when no tunable white matches, so no sets
							// are written in that case.
							short warmWhiteKelvin = (
								from x in Enumerable.Where<KeyValuePair<int, TTCDimmerBase>>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TunableWhites, (KeyValuePair<int, TTCDimmerBase> x) => {
								if (x.Value.Fnc != sourceAdres.mFnc || x.Value.Load != sourceAdres.mNr)
								{
									return false;
								}
								return x.Value.Centrale == sourceAdres.CentralUnit;
							})
								select x.Value.GetWarmWhiteKelvin()).First<short>();
							secondPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 0, 49)
							{
								PrefilledByInterface = true
							};
							secondPrimary.SetTemperatureColor(warmWhiteKelvin);
							secondSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)19, 254, 0)
							{
								PrefilledByInterface = true
							};
							firstPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)61, 254, 49)
							{
								PrefilledByInterface = true
							};
							firstPrimary.SetTemperatureColor(warmWhiteKelvin);
							firstSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)18, 254, 0)
							{
								PrefilledByInterface = true
							};
							break;
						}
					}
					// Derived secondaries are flagged mAutoFilled. Kept ones are left as they
					// were.
					if (!keepSecondary)
					{
						firstSecondary.mAutoFilled = true;
						secondSecondary.mAutoFilled = true;
					}
					// An odd input pairs with the one below it, and an even input with the one
					// above. Example: mInputNr 5 gives buttons 4 and 5; mInputNr 4 gives 4 and 5
					// as well. In both cases button 4 gets IsCoupled 2 and the first sets, and
					// button 5 gets IsCoupled 3 and the second sets.
					if (this.mInputNr % 2 != 0)
					{
						(this.InputInterface.mButtons[this.mInputNr - 1] as CoupleButton).IsCoupled = 2;
						(this.InputInterface.mButtons[this.mInputNr] as CoupleButton).IsCoupled = 3;
						this.InputInterface.SetFncSet(this.mInputNr - 1, true, firstPrimary, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
						this.InputInterface.SetFncSet(this.mInputNr, true, secondPrimary, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
						if (!keepSecondary)
						{
							this.InputInterface.SetFncSet(this.mInputNr - 1, false, firstSecondary, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
							this.InputInterface.SetFncSet(this.mInputNr, false, secondSecondary, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
						}
						else
						{
							// When secondaries are kept, the current secondary sets of both
							// buttons are read back into the locals, and the buttons themselves
							// stay unchanged.
							firstSecondary = this.InputInterface.GetFncSet(this.mInputNr - 1, false);
							secondSecondary = this.InputInterface.GetFncSet(this.mInputNr, false);
						}
					}
					else
					{
						(this.InputInterface.mButtons[this.mInputNr] as CoupleButton).IsCoupled = 2;
						(this.InputInterface.mButtons[this.mInputNr + 1] as CoupleButton).IsCoupled = 3;
						this.InputInterface.SetFncSet(this.mInputNr, true, firstPrimary, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
						this.InputInterface.SetFncSet(this.mInputNr + 1, true, secondPrimary, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
						if (!keepSecondary)
						{
							this.InputInterface.SetFncSet(this.mInputNr, false, firstSecondary, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
							this.InputInterface.SetFncSet(this.mInputNr + 1, false, secondSecondary, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
						}
						else
						{
							firstSecondary = this.InputInterface.GetFncSet(this.mInputNr, false);
							secondSecondary = this.InputInterface.GetFncSet(this.mInputNr + 1, false);
						}
					}
					// Drawing is suspended while the form is refilled. The same refresh runs once
					// now and once more after queued messages have been processed.
					SetRedraw(this, false);
					this.SetButtonOptions();
					this.FillFunctionData();
					this.FillSwitchData(this.mInputNr);
					// A copy of the input number is captured so the deferred refresh can detect
					// that another input was selected in the meantime.
					int inputNrToRefresh = this.mInputNr;
					// The deferred refresh is skipped if mInputNr has changed. The finally block
					// still turns drawing back on in every case, so the form is never left frozen.
					base.BeginInvoke(new Action(() => {
						try
						{
							if (inputNrToRefresh == this.mInputNr)
							{
								this.SetButtonOptions();
								this.FillFunctionData();
								this.FillSwitchData(inputNrToRefresh);
							}
						}
						finally
						{
							SetRedraw(this, true);
						}
					}));
					// This path returns here, so the synchronous refresh at the end of the method
					// does not run for it.
					return;
				}
				(this.InputInterface.mButtons[this.mInputNr] as CoupleButton).IsCoupled = 4;
				if (this.mInputNr % 2 == 0)
				{
					(this.InputInterface.mButtons[this.mInputNr + 1] as CoupleButton).IsCoupled = 4;
					return;
				}
				(this.InputInterface.mButtons[this.mInputNr - 1] as CoupleButton).IsCoupled = 4;
				return;
			}
			// The partner number is used in two ways: as a full input index for Get/SetFncSet and
			// getButton, and as % 8 for the button position on the selected page.
			int oledCoupleNr = this.getOledCoupleNr();
			if (coupleCheckBox.Checked)
			{
				// Asks for confirmation only if the partner already has a primary or secondary set
				// with a non-zero mFnc. The message shows the partner's 1-based position on its
				// page, e.g. partner 11 gives 11 % 8 + 1 = 4. A literal "\n" in the resource text
				// becomes a real newline.
				if ((this.InputInterface.GetFncSet(oledCoupleNr, true).mFnc != 0 || this.InputInterface.GetFncSet(oledCoupleNr, false).mFnc != 0) && MessageBox.Show(string.Format(this._formList.FrmMain.RsmText.GetString("msbText63").Replace("\\n", "\n"), oledCoupleNr % 8 + 1), "CYLADEX " + this._formList.FrmMain.RsmPro.GetString("Domotic_System"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					// On "No" the checkbox is flipped back. mButtonChanged is set around the
					// change so the nested handler call returns at the guard at the top.
					this.mButtonChanged = true;
					coupleCheckBox.Checked = !coupleCheckBox.Checked;
					this.mButtonChanged = false;
					return;
				}
				// The lead button is the even input for horizontal coupling, or a position 0-3 of
				// the eight for vertical coupling. Example: vertical, mInputNr 13 → 13 % 8 = 5, so
				// it is not the lead and its partner is.
				bool isLeadButton = (coupleHorizontal ? this.mInputNr % 2 == 0 : this.mInputNr % 8 < 4);
				// The non-lead button of the pair gets IsCoupled 3. The chain below then gives the
				// lead 1 for horizontal or 2 for vertical. Example: horizontal, mInputNr 6 is the
				// lead, so 6 gets 1 and its partner gets 3.
				if (isLeadButton)
				{
					(this.InputInterface as AURUS_OLED_Interface).mOledTable.mPages[this.tbcAurusOLED.SelectedIndex].mButtons[oledCoupleNr % 8].IsCoupled = 3;
				}
				else
				{
					(this.InputInterface as AURUS_OLED_Interface).mOledTable.mPages[this.tbcAurusOLED.SelectedIndex].mButtons[this.mInputNr % 8].IsCoupled = 3;
				}
				if (coupleHorizontal && isLeadButton)
				{
					(this.InputInterface as AURUS_OLED_Interface).mOledTable.mPages[this.tbcAurusOLED.SelectedIndex].mButtons[this.mInputNr % 8].IsCoupled = 1;
				}
				else if (coupleHorizontal && !isLeadButton)
				{
					(this.InputInterface as AURUS_OLED_Interface).mOledTable.mPages[this.tbcAurusOLED.SelectedIndex].mButtons[oledCoupleNr % 8].IsCoupled = 1;
				}
				else if (!coupleHorizontal && isLeadButton)
				{
					(this.InputInterface as AURUS_OLED_Interface).mOledTable.mPages[this.tbcAurusOLED.SelectedIndex].mButtons[this.mInputNr % 8].IsCoupled = 2;
				}
				else if (!coupleHorizontal && !isLeadButton)
				{
					(this.InputInterface as AURUS_OLED_Interface).mOledTable.mPages[this.tbcAurusOLED.SelectedIndex].mButtons[oledCoupleNr % 8].IsCoupled = 2;
				}
				(this.InputInterface as AURUS_OLED_Interface).mOledTable.mPages[this.tbcAurusOLED.SelectedIndex].mButtons[oledCoupleNr % 8].mText.Clear();
				// The partner's text and arrow are always cleared. Its image is cleared unless it
				// is "airq01".
				if ((this.InputInterface as AURUS_OLED_Interface).mOledTable.mPages[this.tbcAurusOLED.SelectedIndex].mButtons[oledCoupleNr % 8].ImageName != "airq01")
				{
					(this.InputInterface as AURUS_OLED_Interface).mOledTable.mPages[this.tbcAurusOLED.SelectedIndex].mButtons[oledCoupleNr % 8].ImageName = null;
				}
				(this.InputInterface as AURUS_OLED_Interface).mOledTable.mPages[this.tbcAurusOLED.SelectedIndex].mButtons[oledCoupleNr % 8].ArrowName = null;
				// The template is the current primary set. If that has mFnc 0 while Load is not
				// -1, the secondary set is used instead.
				TTFncSet fncSet = this.InputInterface.GetFncSet(this.mInputNr, true);
				if (fncSet.mFnc == 0 && fncSet.Load != -1)
				{
					fncSet = this.InputInterface.GetFncSet(this.mInputNr, false);
				}
				TTFncSet leadPrimary = new TTFncSet();
				TTFncSet leadSecondary = new TTFncSet();
				TTFncSet coupledPrimary = new TTFncSet();
				TTFncSet coupledSecondary = new TTFncSet();
				bool keepSecondary = false;
				// With no function (mFnc 0) or Load -1, no sets are derived or written. The
				// coupling flags and cleared partner text still stand, and the refresh at the end
				// runs.
				if (fncSet.mFnc != 0 && fncSet.Load != -1)
				{
					// Here "lead" gets what the neighbour-pair path gives the second (odd) button,
					// and "coupled" gets the first's. Example: code 14 gives lead 113 and coupled
					// 112, while that path gives first 112 and second 113.
					switch (fncSet.mFnc)
					{
						case 2:
						case 13:
						{
							leadPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 0, 19);
							leadSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)19, 255, 0);
							coupledPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)61, 255, 19);
							coupledSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)18, 255, 0);
							break;
						}
						case 6:
						case 40:
						{
							TTMotor motor = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevice<TTMotor>(fncSet.GetSourceAdres(), false);
							leadPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)68, 255, 0);
							leadSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)19, 255, 0);
							if (motor != null && motor.getMotorFunctionType() == (MotorFunctionTypes)6)
							{
								leadSecondary.Opt = 1;
							}
							coupledPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)67, 255, 0);
							coupledSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)18, 255, 0);
							if (motor != null && motor.getMotorFunctionType() == (MotorFunctionTypes)6)
							{
								coupledSecondary.Opt = 1;
							}
							break;
						}
						case 14:
						{
							keepSecondary = true;
							leadPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)210, 113, 0);
							coupledPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)210, 112, 0);
							break;
						}
						case 8:
						{
							leadPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 0, 0);
							leadSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)19, 255, 0);
							coupledPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 255, 0);
							coupledSecondary = new TTFncSet(fncSet.GetSourceAdres(), (Actions)18, 255, 0);
							break;
						}
						case 19:
						{
							leadPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)210, 113, 0);
							leadSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 0, 0);
							coupledPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)210, 112, 0);
							coupledSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 4, 0);
							break;
						}
						case 20:
						{
							// Any action other than 109 gives action 212 primaries plus action 41
							// secondaries. Action 109 keeps 109 on both primaries and leaves the
							// secondaries default, still auto-filled.
							if (fncSet.Act != (Actions)109)
							{
								leadPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)212, 113, 1);
								coupledPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)212, 112, 1);
								leadSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)41, 3, 0);
								coupledSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)41, 1, 0);
							}
							else
							{
								leadPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)109, 255, 0);
								coupledPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)109, 255, 0);
							}
							break;
						}
						// The existing set is cloned onto whichever side the current button plays.
						// GetCoupledLCDFncSet derives the other side from it, and the secondaries
						// are kept.
						case 30:
						{
							keepSecondary = true;
							if (!isLeadButton)
							{
								coupledPrimary = fncSet.Clone();
								leadPrimary = this.GetCoupledLCDFncSet(coupledPrimary);
							}
							else
							{
								leadPrimary = fncSet.Clone();
								coupledPrimary = this.GetCoupledLCDFncSet(leadPrimary);
							}
							break;
						}
						// Actions 32/33, 88/89 and 211 each give a lead/coupled pair and keep the
						// secondaries. Any other action leaves all four sets default with
						// keepSecondary false, so defaults are written.
						case 31:
						{
							Actions action = fncSet.Act;
							if (action != (Actions)32 && action != (Actions)33)
							{
								if (action != (Actions)88 && action != (Actions)89)
								{
									if (action == (Actions)211)
									{
										leadPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)211, 113, 0);
										coupledPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)211, 112, 0);
										keepSecondary = true;
										break;
									}
								}
								else
								{
									leadPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)89, 255, 0);
									coupledPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)88, 255, 0);
									keepSecondary = true;
									break;
								}
							}
							else
							{
								leadPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)33, 255, 0);
								coupledPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)32, 255, 0);
								keepSecondary = true;
							}
							break;
						}
						case 41:
						case 217:
						{
							leadPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 0, 49)
							{
								PrefilledByInterface = true
							};
							leadPrimary.SetRgbColor(Color.Black);
							leadSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)19, 255, 0)
							{
								PrefilledByInterface = true
							};
							coupledPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 255, 49)
							{
								PrefilledByInterface = true
							};
							coupledPrimary.SetRgbColor(Color.Red);
							coupledSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)18, 255, 0)
							{
								PrefilledByInterface = true
							};
							break;
						}
						case 42:
						{
							// Code 42 looks up the tunable white group with the same Fnc, Load and
							// Centrale and takes the warm-white value of its first dimmer. First
							// throws when the group or its dimmers are absent.
							short warmWhiteKelvin = (
								from x in Enumerable.Where<KeyValuePair<int, TTTCDimmerGroup>>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TunableWhiteGroups, (KeyValuePair<int, TTTCDimmerGroup> x) => {
								if (x.Value.Fnc != fncSet.mFnc || x.Value.Load != fncSet.Load)
								{
									return false;
								}
								return x.Value.Centrale == fncSet.Centrale;
							})
								select x.Value.TcDimmers.First<TTCDimmerBase>().GetWarmWhiteKelvin()).First<short>();
							leadPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 0, 49)
							{
								PrefilledByInterface = true
							};
							leadPrimary.SetTemperatureColor(warmWhiteKelvin);
							leadSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)19, 254, 0)
							{
								PrefilledByInterface = true
							};
							coupledPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)61, 254, 49)
							{
								PrefilledByInterface = true
							};
							coupledPrimary.SetTemperatureColor(warmWhiteKelvin);
							coupledSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)18, 254, 0)
							{
								PrefilledByInterface = true
							};
							break;
						}
						case 220:
						{
							// Code 220 matches a single tunable white by the same three fields. If
							// none matches, First throws before any set is written.
							short warmWhiteKelvin = (
								from x in Enumerable.Where<KeyValuePair<int, TTCDimmerBase>>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TunableWhites, (KeyValuePair<int, TTCDimmerBase> x) => {
								if (x.Value.Fnc != fncSet.mFnc || x.Value.Load != fncSet.Load)
								{
									return false;
								}
								return x.Value.Centrale == fncSet.Centrale;
							})
								select x.Value.GetWarmWhiteKelvin()).First<short>();
							leadPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)40, 0, 49)
							{
								PrefilledByInterface = true
							};
							leadPrimary.SetTemperatureColor(warmWhiteKelvin);
							leadSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)19, 254, 0)
							{
								PrefilledByInterface = true
							};
							coupledPrimary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)61, 254, 49)
							{
								PrefilledByInterface = true
							};
							coupledPrimary.SetTemperatureColor(warmWhiteKelvin);
							coupledSecondary = new TTFncSet(fncSet.mFnc, fncSet.Load, fncSet.Centrale, (Actions)18, 254, 0)
							{
								PrefilledByInterface = true
							};
							break;
						}
					}
					// For vertical coupling, lead and coupled sets are swapped for the listed
					// codes. Example: code 14 vertical ends with lead 112 and coupled 113.
					if (!coupleHorizontal)
					{
						bool swapFncSets;
						switch (fncSet.mFnc)
						{
							case 2:
							case 6:
							case 8:
							case 13:
							case 14:
							case 19:
							case 20:
							case 31:
							case 40:
							case 42:
							case 220:
							{
								swapFncSets = true;
								break;
							}
							case 217:
							{
								// For code 217, the swap depends on IsHorizontalCouplingAvailable
								// of the first RGB dimmer with the same Fnc, Load and Centrale.
								swapFncSets = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rgbs.Select<KeyValuePair<int, TTRGBDimmerBase>, TTRGBDimmerBase>((KeyValuePair<int, TTRGBDimmerBase> x) => x.Value).FirstOrDefault<TTRGBDimmerBase>((TTRGBDimmerBase x) => {
									if (x.Fnc != fncSet.mFnc || fncSet.Load != x.Load)
									{
										return false;
									}
									return fncSet.Centrale == x.Centrale;
								}).IsHorizontalCouplingAvailable();
								break;
							}
							default:
							{
								swapFncSets = false;
								break;
							}
						}
						if (swapFncSets)
						{
							// The lead sets are cloned before the lead variables are reassigned,
							// so the coupled side ends up holding the old lead values.
							TTFncSet swapPrimary = leadPrimary.Clone();
							TTFncSet swapSecondary = leadSecondary.Clone();
							leadPrimary = coupledPrimary;
							leadSecondary = coupledSecondary;
							coupledPrimary = swapPrimary;
							coupledSecondary = swapSecondary;
						}
					}
					// As in the pair path, derived secondaries are flagged mAutoFilled unless they
					// are kept.
					if (!keepSecondary)
					{
						leadSecondary.mAutoFilled = true;
						coupledSecondary.mAutoFilled = true;
					}
					// If the current button is the lead, it receives the lead sets and the partner
					// the coupled ones. Otherwise the roles are reversed. Both buttons always take
					// their device name, icon and device from leadPrimary.
					if (isLeadButton)
					{
						this.InputInterface.SetFncSet(this.mInputNr, true, leadPrimary, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
						this.InputInterface.SetFncSet(oledCoupleNr, true, coupledPrimary, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
						if (!keepSecondary)
						{
							this.InputInterface.SetFncSet(this.mInputNr, false, leadSecondary, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
							this.InputInterface.SetFncSet(oledCoupleNr, false, coupledSecondary, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
						}
						else
						{
							leadSecondary = this.InputInterface.GetFncSet(this.mInputNr, false);
							coupledSecondary = this.InputInterface.GetFncSet(oledCoupleNr, false);
						}
						// The image name is read before the layout calls, first from the current
						// button and then from the partner. It is put back on both buttons
						// afterwards only when it is "airq01".
						string imageName = (this.InputInterface as AURUS_OLED_Interface).mOledTable.getButton(this.mInputNr).ImageName;
						if (imageName == null)
						{
							imageName = (this.InputInterface as AURUS_OLED_Interface).mOledTable.getButton(oledCoupleNr).ImageName;
						}
						(this.InputInterface as AURUS_OLED_Interface).mOledTable.getButton(this.mInputNr).SetCoupledLayout(leadPrimary, leadSecondary, this.GetDeviceName(leadPrimary), this.GetOledIcon(leadPrimary), this.GetDevice(leadPrimary));
						(this.InputInterface as AURUS_OLED_Interface).mOledTable.getButton(oledCoupleNr).SetCoupledLayout(coupledPrimary, coupledSecondary, this.GetDeviceName(leadPrimary), this.GetOledIcon(leadPrimary), this.GetDevice(leadPrimary));
						if (imageName == "airq01")
						{
							(this.InputInterface as AURUS_OLED_Interface).mOledTable.getButton(this.mInputNr).ImageName = imageName;
							(this.InputInterface as AURUS_OLED_Interface).mOledTable.getButton(oledCoupleNr).ImageName = imageName;
						}
					}
					else
					{
						// Mirror of the lead case: the current button takes the coupled sets and
						// the partner, as lead, takes the lead sets.
						this.InputInterface.SetFncSet(this.mInputNr, true, coupledPrimary, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
						this.InputInterface.SetFncSet(oledCoupleNr, true, leadPrimary, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
						if (!keepSecondary)
						{
							this.InputInterface.SetFncSet(this.mInputNr, false, coupledSecondary, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
							this.InputInterface.SetFncSet(oledCoupleNr, false, leadSecondary, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
						}
						else
						{
							leadSecondary = this.InputInterface.GetFncSet(oledCoupleNr, false);
							coupledSecondary = this.InputInterface.GetFncSet(this.mInputNr, false);
						}
						// The same image handling as in the lead branch.
						string imageName = (this.InputInterface as AURUS_OLED_Interface).mOledTable.getButton(this.mInputNr).ImageName;
						if (imageName == null)
						{
							imageName = (this.InputInterface as AURUS_OLED_Interface).mOledTable.getButton(oledCoupleNr).ImageName;
						}
						(this.InputInterface as AURUS_OLED_Interface).mOledTable.getButton(this.mInputNr).SetCoupledLayout(coupledPrimary, coupledSecondary, this.GetDeviceName(leadPrimary), this.GetOledIcon(leadPrimary), this.GetDevice(leadPrimary));
						(this.InputInterface as AURUS_OLED_Interface).mOledTable.getButton(oledCoupleNr).SetCoupledLayout(leadPrimary, leadSecondary, this.GetDeviceName(leadPrimary), this.GetOledIcon(leadPrimary), (this.InputInterface as AURUS_OLED_Interface).mOledTable.getButton(this.mInputNr), this.GetDevice(leadPrimary));
						if (imageName == "airq01")
						{
							(this.InputInterface as AURUS_OLED_Interface).mOledTable.getButton(this.mInputNr).ImageName = imageName;
							(this.InputInterface as AURUS_OLED_Interface).mOledTable.getButton(oledCoupleNr).ImageName = imageName;
						}
					}
				}
			}
			else
			{
				(this.InputInterface as AURUS_OLED_Interface).mOledTable.mPages[this.tbcAurusOLED.SelectedIndex].mButtons[this.mInputNr % 8].IsCoupled = 0;
				(this.InputInterface as AURUS_OLED_Interface).mOledTable.mPages[this.tbcAurusOLED.SelectedIndex].mButtons[oledCoupleNr % 8].IsCoupled = 0;
			}
			// The OLED path refreshes synchronously without suspending drawing. It runs after both
			// coupling and uncoupling, and when no function was set.
			this.SetButtonOptions();
			this.FillFunctionData();
			this.FillSwitchData(this.mInputNr);
		}
	}
}
