/*
 * Handles the button, combo box, key and click events of the function selector, turning user input
 * into changes on the shared mFncset function set and then notifying listeners through OnEvent or
 * InvokeEvent. Adding or editing a load goes through the New_Button_Clicked and
 * Edit_Button_Clicked delegates, after which cmbLoad is refilled and the matching item is selected
 * again. Typed level text is converted per function type and matched against the cmbLevel items.
 * Colour and tunable-white settings are edited in dialogs, written back into mFncset and shown in
 * picColorPrev by SetPicColorForTc. Alt+S changes the sort order and reopens the load list, and
 * closing that list selects the load again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.userControls;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.resources.Resources;
using ListBox = System.Windows.Forms.ListBox;
using be.cyladex.nbtfile.devices;

namespace be.cyladex.nbtbase.usercontrols
{
	public partial class FncSelector : UserControl
	{
		/// <summary>
		/// Static, so every FncSelector instance shares one manager loaded from the assembly that
		/// holds ProsoftNames.
		/// </summary>
		private static readonly ResourceManager RsmPSTxt = new ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof (ProsoftNames).Assembly);

		private static readonly ResourceManager RsmGui = new ResourceManager("be.cyladex.resources.Resources.GuiRes", typeof (ProsoftNames).Assembly);

		/// <summary>
		/// Static and public, so the value is shared by all selectors; it is the central unit
		/// passed to fillcmbLoad after adding and the filter in IsFanCoilForCurrentCentrale.
		/// </summary>
		public static int mCentrale = 1;

		private void btnNew_Click(object sender, EventArgs e)
		{
			// The old index and item count let the handler tell whether the callback added a load,
			// and restore the selection if it did not.
			var num = cmbLoad.SelectedIndex;
			var count = cmbLoad.Items.Count;
			TTAdres newDevice = null;
			if (New_Button_Clicked != null)
			{
				var ttDevice = New_Button_Clicked(this);
				if (ttDevice != null)
				{
					newDevice = ttDevice.Address;
				}
			}
			// With no handler, no returned device or no address, nothing is refreshed.
			if (newDevice == null)
			{
				return;
			}
			try
			{
				fillcmbLoad(mCentrale, GetView());
				// Growth of the list is the only sign of a new load: for example 5 items before
				// and 6 after takes this branch, while 5 and 5 restores the old index.
				if (cmbLoad.Items.Count > count)
				{
					OnTableEvent();
					// The function set takes the new device's number and central unit before the
					// list is filled again and searched for the item whose address equals the new
					// device.
					mFncset.Load = newDevice.mNr;
					mFncset.Centrale = newDevice.CentralUnit;
					fillcmbLoad(mCentrale, GetView());
					// If no item matches, First throws and the surrounding catch ends the handler
					// without raising the event.
					var sortItem = cmbLoad.Items.OfType<SortItem>().Where(x => x.GetAdres().Equals(newDevice)).First();
					cmbLoad.SelectedItem = sortItem;
					// The Tag carries the new device only while InvokeEvent(2) runs; finally
					// clears it even if a listener throws.
					cmbLoad.Tag = newDevice;
					try
					{
						InvokeEvent(2);
					}
					finally
					{
						cmbLoad.Tag = null;
					}
				}
				else
				{
					cmbLoad.SelectedIndex = num;
				}
			}
			catch (Exception)
			{
			}
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			// The old selection is kept because OnTableEvent can rebuild cmbLoad with new item
			// objects.
			var i1 = (SortItem)cmbLoad.SelectedItem;
			if (i1 == null)
			{
				return;
			}
			if (Edit_Button_Clicked != null)
			{
				Edit_Button_Clicked(this);
			}
			OnTableEvent();
			if (i1 != null)
			{
				// Items are matched by GetLd rather than by reference; with no match, the
				// selection left by the rebuild stays.
				foreach (SortItem item in cmbLoad.Items)
				{
					if (item.GetLd() == i1.GetLd())
					{
						cmbLoad.SelectedItem = item;
						break;
					}
				}
			}
			else
			{
				cmbLoad.SelectedIndex = -1;
			}
			// The Edit button's enabled state is set again to match the final selection.
			CheckBtnEdit_Enabled();
		}

		private void cmbLevel_TextChanged(object sender, EventArgs e)
		{
			// Only free text is handled; once an item is selected, including by this handler, it
			// returns here.
			if (cmbLevel.SelectedIndex != -1)
			{
				return;
			}
			Views iDView = GetView();
			var num = 0;
			var value = 0f;
			bool flag;
			try
			{
				var str = ((ComboBox)sender).Text.Trim();
				// Unparsable text ends in the catch, which rebuilds the level list.
				value = (float)NumberHelper.GetDoubleFromText(str);
				// Rounds to the nearest integer, with halves going to the even neighbour, so 42.6
				// gives 43 and 42.5 gives 42.
				num = (int)Math.Round(value, 0);
			}
			catch (Exception)
			{
				fillcmbLvl(iDView);
				return;
			}
			flag = true;
			switch (mFncset.mFnc)
			{
				case (byte)Functions.DIM_Down:
					{
						if (num < 0 || num > 100)
						{
							flag = false;
							break;
						}
						break;
					}
				case (byte)Functions.SetDim256:
					{
						if (num < 0 || num > 100)
						{
							flag = false;
							break;
						}
						else
						{
							// The percentage check keeps the index inside 0 to 100 before it is
							// mapped through tabel.PrcTo256.
							num = tabel.PrcTo256[num];
							break;
						}
					}
				case (byte)Functions.DOIP_IL_SetSpeed:
					{
						if (num < 0 || num > 255)
						{
							flag = false;
							break;
						}
						break;
					}
				case (byte)Functions.GetSensorLevel:
				{
					// For these two actions, the unrounded value is converted by the sensor whose
					// lookup key matches the central unit and load; with no match FirstOrDefault
					// gives 0, and a failure rejects the text. Other actions keep the rounded
					// number.
					if (mFncset.Act == Actions.GetData_resp || mFncset.Act == Actions.GetRawData)
					{
						try
						{
							num = tabel.GetFunctionList<TTSensor>(Functions.GetSensorLevel, false)
							    .Where(x => x.Key == TTSensor.GenerateLookUpKey(mFncset.Centrale, mFncset.Load)).Select(x => x.Value.GetTDSValueFromLevel(value, mFncset.Act)).FirstOrDefault();
						}
						catch (Exception) {
							flag = false;
						}
					}
					
					break;
				}

				default:
					{
						// Functions without a typed level reject any text.
						flag = false;
						break;
					}
			}
			if (flag)
			{
				flag = false;
				// The type of the first item decides whether the list holds CmbObject or DudObject
				// entries, which expose their index differently.
				if (cmbLevel.Items[0].GetType() == typeof(CmbObject))
				{
					for (var i = 0; i < cmbLevel.Items.Count; i++)
					{
						if (((CmbObject)cmbLevel.Items[i]).Index == num)
						{
							((ComboBox)sender).SelectedIndex = i;
							flag = true;
							break;
						}
					}
				}
				else
				{
					var comboBox = (ComboBox)sender;
					for (var i = 0; i < comboBox.Items.Count; i++)
					{
						if (
							((DudObject)comboBox.Items[i]).GetIndex() == num)
						{
							((ComboBox)sender).SelectedIndex = i;
							flag = true;
							break;
						}
					}
				}
			}
			// Rejected or unmatched text makes the list be filled again.
			if (!flag)
			{
				fillcmbLvl(iDView);
			}
		}

		private void btnSelectColor_Click(object sender, EventArgs e)
		{
			var flag = false;
			var flag1 = false;
			if (mFncset.mFnc == (byte)Functions.RGB ||
				mFncset.mFnc == (byte)Functions.DOIP_IL_SetLoadState_RGB)
			{
				// Data[0], Data[1] and Data[2] hold red, green and blue, which seed the dialog
				// with the current colour.
				var color = Color.FromArgb(0xff, mFncset.Data[0], mFncset.Data[1], mFncset.Data[2]);
				var colorDialog = new ColorDialog
				{
					Color = color
				};
				// The global colour list is converted to OLE integers, the form that CustomColors
				// expects.
				var cUs = new int[tabel.GlbVar.mColors.Count];
				var num = 0;
				foreach (var mColor in tabel.GlbVar.mColors)
				{
					cUs[num] = ColorTranslator.ToOle(mColor);
					num++;
				}
				colorDialog.CustomColors = cUs;
				colorDialog.FullOpen = true;
				if (colorDialog.ShowDialog() == DialogResult.OK)
				{
					mFncset.Data[0] = colorDialog.Color.R;
					mFncset.Data[1] = colorDialog.Color.G;
					mFncset.Data[2] = colorDialog.Color.B;
					picColorPrev.BackColor = colorDialog.Color;
					OnEvent();
				}
			}
			else if (mFncset.mFnc == (byte)Functions.TWGROUP)
			{
				var device = tabel.GetDevice<TTTCDimmerGroup>(mFncset.GetSourceAdres(), false);

				var tc = mFncset.GetTemperatureColor();
				byte brightness = mFncset.GetBrightnessFor();
				// flag is true for SetValue or SetValue_repons, and flag1 for SetValue, or for
				// SetValue_repons in the Rituelen view; both go to the dialog constructor.
				if (mFncset.Act == Actions.SetValue_repons || mFncset.Act == Actions.SetValue || mFncset.Act == Actions.SetValue_repons)
				{
					flag = true;
				}
				if (mFncset.Act == Actions.SetValue || (GetView() == Views.Rituelen && mFncset.Act == Actions.SetValue_repons))
				{
					flag1 = true;
				}
				var isTemperatureColorEnabled = mFncset.IsTemperatureColorEnabled();
				var isDayLightCurveEnabled = mFncset.IsMarkedForDayLightCurve();

				// Colour temperature shows as enabled when either a fixed temperature or the
				// daylight curve is set.
				var dial = new TunableWhiteConfigurationDialog(flag, flag1)
				{
					DefaultBrightness = 100,
					DefaultColorTemperature = 2700,
					Text = "Temperature color selector",
					TopLevel = true,
					Brightness = brightness,
					IsSetColorTemperatureEnabled = isTemperatureColorEnabled || isTemperatureColorEnabled | isDayLightCurveEnabled,
					IsColorTemperatureInKelvinAttachedToDaylightCurve = isDayLightCurveEnabled,
					IsSetBrightnessEnabled = brightness != 254
				};

				if (mFncset.Act == Actions.SetValue)
				{
					dial.IsBrightnessMandatory = true;
				}
				else
				{
					dial.IsBrightnessMandatory = false;
				}
				// The group's range runs from the largest warm-end value to the smallest cold-end
				// value over all its dimmers. Max and Min throw on a group without such dimmers.
				var biggestInTC = device.TcDimmers.OfType<TTDaliTcDimmer>().Select(x => x.MinimumKelvin).Union(device.TcDimmers.OfType<TTBasicTcDimmer>().Select(x => x.KelvinWarmWhite)).Max();
				var smallestInTc = device.TcDimmers.OfType<TTDaliTcDimmer>().Select(x => x.MaximumKelvin).Union(device.TcDimmers.OfType<TTBasicTcDimmer>().Select(x => x.KelvinColdWhite)).Min();
				dial.SetMinimumMaxumKelvinRange(biggestInTC, smallestInTc);
				short temp;
				// With no stored temperature, temperature colour off or the daylight curve on, the
				// warm bound is used; any value below that bound is raised to it, so 2200 with a
				// bound of 2700 becomes 2700.
				if (tc == 0 || !isTemperatureColorEnabled || mFncset.IsMarkedForDayLightCurve())
				{
					temp = biggestInTC;
				}
				else
				{
					temp = tc;
				}
				if (temp < biggestInTC)
				{
					temp = biggestInTC;
				}

				dial.ColorTemperatureInKelvin = temp;
				dial.StartPosition = FormStartPosition.CenterParent;
				dial.Height = dial.Height + 20;
				dial.ShowDialog(this);
				// On OK, brightness and temperature are stored or cleared. Linking to the daylight
				// curve adds the function set to the curve and stores the returned address, while
				// turning temperature off removes it from the curve.
				if (dial.UserSelectedOk)
				{
					if (dial.IsSetBrightnessEnabled)
					{
						mFncset.SetBrightnessFor(dial.Brightness);
					}
					else
					{
						mFncset.SetNoBrightnessFor();
					}
					if (dial.IsSetColorTemperatureEnabled)
					{
						if (dial.IsColorTemperatureInKelvinAttachedToDaylightCurve)
						{
							var f = DoipTableManager.AddTunableWhiteFunctionSetToDayLightCurve(mFncset);
							mFncset.SetDaylightCurve(f.Address);
						}
						else
						{
							mFncset.SetTemperatureColor(dial.ColorTemperatureInKelvin);
						}
					}
					else
					{
						DoipTableManager.RemoveTunableWhiteFunctionSetToDayLightCurve(mFncset);
						mFncset.SetNoTemperatureColor();
					}
					SetPicColorForTc();
					OnEvent();
				}
				// The dialog is disposed whether or not the user confirmed.
				dial.Dispose();
			}
			else if (mFncset.mFnc == (byte)Functions.DOIP_IL_TC)
			{
				// The same flow as the group branch, but the lower bound comes from this single
				// dimmer's warm-white value.
				var biggestInTC = tabel.GetDevice<TTCDimmerBase>(mFncset.GetSourceAdres(), false).GetWarmWhiteKelvin();
				var tc = mFncset.GetTemperatureColor();
				byte brightness = mFncset.GetBrightnessFor();
				if (mFncset.Act == Actions.SetValue_repons || mFncset.Act == Actions.SetValue || mFncset.Act == Actions.SetValue_repons)
				{
					flag = true;
				}
				if (mFncset.Act == Actions.SetValue || (GetView() == Views.Rituelen && mFncset.Act == Actions.SetValue_repons))
				{
					flag1 = true;
				}
				var isTemperatureColorEnabled = mFncset.IsTemperatureColorEnabled();
				var isDayLightCurveEnabled = mFncset.IsMarkedForDayLightCurve();

				var dial = new TunableWhiteConfigurationDialog(flag, flag1)
				{
					DefaultBrightness = 100,
					DefaultColorTemperature = 2700,
					Text = "Temperature color selector",
					TopLevel = true,
					Brightness = brightness,
					IsSetColorTemperatureEnabled = isTemperatureColorEnabled || isTemperatureColorEnabled || isTemperatureColorEnabled | isDayLightCurveEnabled,
					IsColorTemperatureInKelvinAttachedToDaylightCurve = isDayLightCurveEnabled,
					IsSetBrightnessEnabled = brightness != 254
				};
				if (mFncset.Act == Actions.SetValue)
				{
					dial.IsBrightnessMandatory = true;
				}
				else
				{
					dial.IsBrightnessMandatory = false;
				}

				var lTcSwitch = DoipTableManager.DoipTable.TunableWhites.Where(x => x.Value.Centrale == mFncset.Centrale)
											 .Where(x => x.Value.Fnc == mFncset.mFnc)
											 .Where(x => x.Value.Load == mFncset.Load)
											 .Select(x => x.Value)
											 .FirstOrDefault();

				// The dialog range is set only when a tunable-white entry matches the central
				// unit, function and load; otherwise the dialog keeps its own range.
				if (lTcSwitch != null)
				{
					var options = lTcSwitch.GetOptions();
					dial.SetMinimumMaxumKelvinRange(options.KelvinWarmWhite.Value, options.KelvinColdWhite.Value);
				}

				short temp;
				if (tc == 0 || !isTemperatureColorEnabled || mFncset.IsMarkedForDayLightCurve())
				{
					temp = biggestInTC;
				}
				else
				{
					temp = tc;
				}
				if (temp < biggestInTC)
				{
					temp = biggestInTC;
				}

				dial.ColorTemperatureInKelvin = temp;
				dial.StartPosition = FormStartPosition.CenterParent;
				dial.Height = dial.Height + 20;
				dial.ShowDialog(this);
				if (dial.UserSelectedOk)
				{
					if (dial.IsSetBrightnessEnabled)
					{
						mFncset.SetBrightnessFor(dial.Brightness);
					}
					else
					{
						mFncset.SetNoBrightnessFor();
					}
					if (dial.IsSetColorTemperatureEnabled)
					{
						if (dial.IsColorTemperatureInKelvinAttachedToDaylightCurve)
						{
							var f = DoipTableManager.AddTunableWhiteFunctionSetToDayLightCurve(mFncset);
							mFncset.SetDaylightCurve(f.Address);
						}
						else
						{
							mFncset.SetTemperatureColor(dial.ColorTemperatureInKelvin);
						}
					}
					else
					{
						DoipTableManager.RemoveTunableWhiteFunctionSetToDayLightCurve(mFncset);
						mFncset.SetNoTemperatureColor();
					}
					SetPicColorForTc();
					OnEvent();
				}
				dial.Dispose();
			}
		}

		private void SetPicForOthers()
		{
			// Removes the daylight gradient overlay so that the plain BackColor of picColorPrev
			// shows again.
			var control = picColorPrev.Controls.OfType<DayLightCurveGradient>().FirstOrDefault();
			if (control != null)
			{
				picColorPrev.Controls.Remove(control);
			}
		}

		private void SetPicColorForTc()
		{
			var isTemperatureColorEnabled = mFncset.IsTemperatureColorEnabled();
			var isDayLightCurveEnabled = mFncset.IsMarkedForDayLightCurve();
			var dayLightCurveGradient = picColorPrev.Controls.OfType<DayLightCurveGradient>().FirstOrDefault();
			// A fixed temperature takes precedence over the daylight curve; when neither is set,
			// the preview turns dark grey.
			if (isTemperatureColorEnabled)
			{
				if (dayLightCurveGradient != null)
				{
					picColorPrev.Controls.Remove(dayLightCurveGradient);
				}
				picColorPrev.BackColor = ((int)mFncset.GetTemperatureColor()).ToRGBColorfromTemperature();
			}
			else if (isDayLightCurveEnabled)
			{
				// The gradient is created only once, docked over the preview, and its Click is
				// forwarded so that clicking it also opens the dialog.
				if (dayLightCurveGradient == null)
				{
					dayLightCurveGradient = new DayLightCurveGradient
					{
						Dock = DockStyle.Fill
					};
					picColorPrev.Controls.Add(dayLightCurveGradient);
					dayLightCurveGradient.Click += picColorPrev_Click;
				}
				dayLightCurveGradient.Text = GetTCDisplayString();
			}
			else
			{
				if (dayLightCurveGradient != null)
				{
					picColorPrev.Controls.Remove(dayLightCurveGradient);
				}
				picColorPrev.BackColor = Color.DarkGray;
			}
			picColorPrev.Refresh();
		}

		private void picColorPrev_Click(object sender, EventArgs e)
		{
			// The preview and its gradient overlay open the same dialog as the button.
			btnSelectColor_Click(sender, e);
		}

		private void btnCondition_Click(object sender, EventArgs e)
		{
			// The button's Tag holds the operators to cycle through; without such a list, a click
			// does nothing.
			var tag = btnCondition.Tag as IList<ConditionalOperator>;
			if (tag == null)
			{
				return;
			}
			// Steps to the next operator and wraps to the first: with 3 operators, index 2 becomes
			// 3 and then 0. An operator missing from the list gives -1 + 1 = 0, the first.
			var num = tag.IndexOf(mFncset.ConditionOperator)+1;
			if (num >= tag.Count)
			{
				num = 0;
			}
			mFncset.ConditionOperator = tag[num > tag.Count ? 0 : num];
			btnCondition.Text = mFncset.ConditionOperator.GetResourceString(TranslationResourceService);
			// The change event is raised only when mEventStarted is false.
			if (!mEventStarted)
			{
				InvokeEvent(10);
			}
		}

		private void FncSelector_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.S && e.Alt)
			{
				LastActionWasSort = true;
				ClsGlb.NextSortOrder();
				// After a "more" request the list is filled with central unit 0, otherwise with
				// the function set's own central unit.
				if (mMoreActive)
				{
					fillcmbLoad(0, GetView());
				}
				else
				{
					fillcmbLoad(mFncset.Centrale, GetView());
				}
				mMoreClicked = false;
				// The list opens again at once, and LastActionWasSort lets the close handler
				// select the load again in the new order.
				cmbLoad.DroppedDown = true;
				e.Handled = true;
			}
		}

		private void cmbLoad_DropDownClosed(object sender, EventArgs e)
		{
			// Any close ends the "more" mode, whether or not a sort happened.
			mMoreActive = false;
			if (LastActionWasSort)
			{
				SelectLoad();
				LastActionWasSort = false;
			}
		}

		private bool IsFanCoilForCurrentCentrale(KeyValuePair<int, TTFanCoil> x)
		{
			// Filters fan coils by the static mCentrale, not by mFncset.Centrale, and by whether
			// they support the action derived from mParentOpt.
			return x.Value.Centrale == mCentrale && x.Value.SupportsMode(((byte)mParentOpt).ToActions());
		}
	}
}
