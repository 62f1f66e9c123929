#define TRACE
#define TraceActionDefaultValues
#define TraceLevelDefaultValues

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Diagnostics;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
#if OPUS
#endif
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.ActionProvider;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.interfaces;
using ActionProvider = be.cyladex.nbtfile.doip.ActionProvider;
using Convertors = be.cyladex.nbtbase.doip.GConvertor;

namespace be.cyladex.nbtbase.usercontrols
{
	/// <summary>
	/// Summary description for FncSelector.
	/// </summary>
	public partial class FncSelector : UserControl
	{
		#region class properties

		private void ReCalculateInputSource()
		{
			if (_parentDevice is TTButton)
			{
				var button = (TTButton)_parentDevice;
				
				if (button.IsBistable)
				{
					_inputSource = mParentIndex % 2 == 0 ? InputSource.BTN_SWITCH_TRIGGER_ON : InputSource.BTN_SWITCH_TRIGGER_OFF;
				}
				else
				{
					_inputSource = mParentIndex % 2 == 0 ? InputSource.BTN_TRIGGER_ON : InputSource.BTN_SWITCH_TRIGGER_ON;
				}
			}
			else
			{
				_inputSource = InputSource.Undifined;
			}
		}

		#endregion class properties

		#region public methods

		private string GetTCDisplayString()
		{
			short kelvin = TTFncSetEx.GetTemperatureColor(mFncset);
			byte brightness = TTFncSetEx.GetBrightnessFor(mFncset);

			string strReturnString = null;

			bool blnIsTempColorEnabled = TTFncSetEx.IsTemperatureColorEnabled(mFncset);
			bool blnIsMarkedForDayLightCurve = TTFncSetEx.IsMarkedForDayLightCurve(mFncset);

			if ((kelvin > 0) & (blnIsTempColorEnabled) & (!blnIsMarkedForDayLightCurve))
			{
				strReturnString = kelvin + " (k) ";
			}

			if ((brightness >= 0) & (brightness <= 100))
			{
				if (strReturnString != null)
					strReturnString += "- ";
				strReturnString += brightness + "% ";
			}

			if (brightness == 254 & mFncset.Act == Actions.ACT_SET)
			{
				strReturnString += RsmPSTxt.GetString("ON") + " ";
			}

			if ((GetView() == Views.DAILY_SCENARIOS) | (mFncset.Act == Actions.ACT_SCEN_SAVE) | (mFncset.Act == Actions.ACT_SET))
			{
				strReturnString += "/ " + RsmPSTxt.GetString("OFF");
			}

			return strReturnString;
		}

		public void SetFunctionEnabled(bool enabled)
		{
			this.cmbFunction.Enabled = enabled;
		}
		
		public void setTables(DoipTable t)
		{
			this.tabel = t;
			if (mFncset != null)
			{
				setFncSet(mFncset);
			}
		}

        public void setParentFnc(int fnc)
		{
			this.mParentFnc = fnc;
		}

		public void setParentFncKey(int key)
		{
			this.mParentFncKey = key;
		}
		
		public void setParentIndex(int index)
		{
			this.mParentIndex = index;
			ReCalculateInputSource();
		}

		public int GetParentIndex()
		{
			return this.mParentIndex;
		}

		public void setParentOpt(int opt)
		{
			this.mParentOpt = opt;
			setFncSet(mFncset);
		}		

		public void setParentBusAdres(Interface adr)
		{
			this.mParentInterface = adr;
		}

		public void setFncSet(FncSet f)
		{
			setFncSet(Convertors.ConvertFncSet(f, tabel));
		}
		
		public void setFncSet(TTFncSet f, int eventTrigger = -1, bool skipClone = false, bool skipFillLoad = false)
		{
			Enabled = true;
			cmbFunction.Enabled = true;
			cmbAction.Enabled = true;
			
			if (tabel == null)
			{
				if (DoipTableManager == null)
				{
					return;
				}
				tabel = DoipTableManager.DoipTable;
			}

			this.mEventStarted = true;

			try
			{
				if (!skipClone)
				{
					mFncset = f.Clone();
				}
				else
				{
					mFncset = f;
				}
				
				Views view = GetView();

				LevelFilters filter = GetLevelFilter();
				
				fillcmbFunction(); //Now we have to fill the remaining elements (load, action, level) based on mFncSet.

				if (mCentrale != mFncset.Centrale)
				{
					fillcmbLoad(0, view);
				}
				else if (!skipFillLoad)
				{
					fillcmbLoad(mFncset.Centrale, view);
				}

				fillcmbAction(view, filter);

				fillcmbLvl(view);
				
				fillDla();

				/*Disable almost everything*/

				if (mFncset.mFnc == (byte)Functions.FNC_ACTION)
				{
					if (mFncset.Act == Actions.ACT_ACM)
					{
						this.cmbFunction.Enabled = false;
						this.cmbAction.Enabled = false;
						Enabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				Debug.WriteLine("!! Catch Exception");
				Debug.WriteLine("Created new empty function set.");
				Debug.WriteLine("Exception : " + ex.GetType() + " with message : " + ex.Message);

				setFncSet(TTFncSet.Empty.Clone());
			}

			this.mEventStarted = false;
		}
		
		public TTFncSet GetTTFncSet()
		{
			return this.mFncset;
		}

		public bool GetNewFncSet()
		{
			bool ret = mNewFncSet;
			mNewFncSet = false;
			return ret;
		}

		public string GetLevelString()
		{
			try
			{
				if (cmbLevel.SelectedItem == null)
				{
					return "";
				}
				return cmbLevel.SelectedItem.ToString();
			}
			catch (NullReferenceException)
			{
				return "";
			}
		}
		
		public string GetDelayString()
		{
			return dateTimePicker1.Value.Hour + "h "+ dateTimePicker1.Value.Minute + "m "+ dateTimePicker1.Value.Second + "s";
		}

		public string GetOptionString()
		{
			try
			{
				if (cmbAction.SelectedItem == null)
				{
					return "";
				}

				return cmbAction.SelectedItem.ToString();
			}
			catch (Exception)
			{
				return "";
			}
		}
		
		#endregion public methods

		#region private methods

		#region Sort
		/// <summary>
		/// in volgorde van naam, verdieping, dan categorie
		/// </summary>
		/// <param name="sortlist"></param>
		/// <returns></returns>
		private List<SortItem> Sort(List<SortItem> sortlist)
		{
			int order = 0;
			
			try
			{
				order = ClsGlb.sortorder;
			}
			catch(NullReferenceException)
			{ }
			
			if (order != 0)
			{
				SortedList<string, SortItem> sl = new SortedList<string, SortItem>();
				
				foreach (SortItem si in sortlist)
				{
					string key = tabel.GetDisplayString(si.GetAdres(),false, true);
					
					while (sl.ContainsKey(key))
						key += " ";
					
					sl.Add(key, si);
				}
				
				sortlist.Clear();
				
				foreach (KeyValuePair<string, SortItem> entry in sl)
				{
					sortlist.Add(entry.Value);
				}
			}
			
			switch (order)
			{
				case 0:
					/*
					 * Primary Sorting order: Type
					 * Secondary sorting order: Floor
					*/
					switch (mFncset.mFnc)
					{
						case 1:
						case 2:
						case (byte)Functions.FNC_ACTION:
						case 13:
						case (byte)Functions.FNC_MTR:
						case 30:
						case 31:
						case 40:
						case 41:
						case (byte)Functions.FNC_HEAT:
						case 51:
						case 80:
						case 81:
						case 82:
						case 103:
						case (byte)Functions.FNC_ACT_SC_CM:
						case 217:
						case (byte)Functions.FNC_IDLC:
							sortlist = sortlist
								.OrderBy(si => si.Type)
								.ThenBy(si => si.GetFloor()).ToList();
							break;
						case 3:
						case 4:
						case 5:
						case 7:
						case 8:
						case 9:
						case 10:
						case 11:
						case 12:
						case 15:
						case 19:
						case 23:
						case 25:
						case 53:
						case (byte)Functions.FNC_COND:
						case 118:
							sortlist = sortlist
								.OrderBy(si => si.GetFloor())
								.ThenBy(si => si.GetChannel()).ToList();
							break;
						case (byte)Functions.FNC_GPM:
						case (byte)Functions.FNC_DMX:
						case (byte)Functions.FNC_DMX_RGB:
							sortlist = sortlist
								.OrderBy(si => si.GetChannel())
								.ToList();
							break;
						case 14:
						case 32:
							//Do not sort the list
							break;
						default:
							sortlist = sortlist
								.OrderBy(si => si.Type)
								.ThenBy(si => si.GetChannel()).ToList();
							break;
					}
					
					return sortlist;

				case 3:
					return sortlist;

				case 1:
					SortedList<int, List<SortItem>> sortedlist = new SortedList<int, List<SortItem>>(tabel.Rooms.Count);
					foreach (int i in tabel.Rooms.Keys)
					{
						sortedlist.Add(i, new List<SortItem>());
					}
					
					//order everything in categories
					for (int i = 0; i < sortlist.Count; i++)
					{
						try
						{
							sortedlist[sortlist[i].GetRoom()].Add(sortlist[i]);
						}
						catch (Exception)
						{
							sortedlist[0].Add(sortlist[i]);
						}
					}
					
					//order everything by name
					foreach (int s in tabel.Rooms.Keys)
					{
						try
						{
							List<SortItem>[] TypeSorting = new List<SortItem>[10];
							
							for (int x=0; x < 10; x++)
							{
								TypeSorting[x] = new List<SortItem>();
							}
							
							for (int j=0; j < sortedlist[s].Count; j++)
							{
								TypeSorting[sortedlist[s][j].GetIcon()].Add(sortedlist[s][j]);
							}

							sortedlist[s].Clear();
								
							for (int j = 0; j < 10; j++)
							{
								for (int k = 0; k < TypeSorting[j].Count; k++)
								{
									sortedlist[s].Add(TypeSorting[j][k]);
								}
							}
						}
						catch (Exception) { }
					}
					
					sortlist.Clear();
					
					try
					{
						foreach (int x in tabel.Rooms.Keys)
						{
							for (int j=0; j < sortedlist[x].Count; j++)
							{
								sortlist.Add(sortedlist[x][j]);
							}
						}
					}
					catch (Exception) { }
					
					break;

				case 2:
			
					List<SortItem>[] TypeSorting2 = new List<SortItem>[Enum.GetValues(typeof(Icons)).OfType<Icons>().Select(o => (byte)o).Max() + 1];
					
					for (int i=0; i < TypeSorting2.Length; i++)
					{
						TypeSorting2[i] = new List<SortItem>();
					}
					
					//order everything in categories
					for (int i=0; i < sortlist.Count; i++)
					{
						TypeSorting2[sortlist[i].GetIcon()].Add(sortlist[i]);
					}
					
					//order everything by name
					for (int x= 0; x < TypeSorting2.Length; x++)
					{
						SortedList<int, List<SortItem>> sortedlist2 = new SortedList<int, List<SortItem>>(tabel.Rooms.Count);
						foreach (int i in tabel.Rooms.Keys)
						{
							sortedlist2.Add(i, new List<SortItem>());
						}
						
						for (int j = 0; j < TypeSorting2[x].Count; j++)
						{
							try
							{
								sortedlist2[TypeSorting2[x][j].GetRoom()].Add(TypeSorting2[x][j]);
							}
							catch (Exception)
							{
								sortedlist2[0].Add(TypeSorting2[x][j]);
							}
						}
						
						TypeSorting2[x].Clear();
						
						foreach (int i in tabel.Rooms.Keys)
						{
							for (int j = 0; j < sortedlist2[i].Count; j++)
							{
								TypeSorting2[x].Add(sortedlist2[i][j]);
							}
						}
					}
						
					sortlist.Clear();
					
					for (int i = 0; i < TypeSorting2.Length; i++)
					{
						for (int j = 0; j < TypeSorting2[i].Count; j++)
						{
							sortlist.Add(TypeSorting2[i][j]);
						}
					}
					
					break;
			}
					
			return sortlist;
		}
		
		#endregion
		
		private List<SortItem> MakeSortList<T>(IDictionary<int, T> devicelist) where T:TTDevice
		{
			List<SortItem> result = new List<SortItem>();
			
			foreach (KeyValuePair<int,T> kv in devicelist)
			{
				if (kv.Value.Name.Trim() != "")
				{
					result.Add(kv.Value.GetSortItem(kv.Key, kv.Value.Centrale));
				}
			}
			
            return result;
        }

		public void SetFocusOnLoad()
		{
			this.cmbLoad.Focus();
			this.cmbLoad.DroppedDown = true;
		}
		
		private void SetDelay(int seconds)
		{
			if (Function == null)
				return;

			if (Function.GetType() == typeof(TTLocalMood))
			{
				((TTLocalMood)Function).mDelay[mParentIndex] = seconds;
			}
			else if (Function.GetType() == typeof(TTTimedFnc))
			{
				((TTTimedFnc)Function).mDelay = seconds;
			}
			else if (Function.GetType() == typeof(TTMotionDetector))
			{
				((TTMotionDetector)Function).Delay = seconds;
			}
			else if (Function.GetType() == typeof(TTFanFnc))
			{
				((TTFanFnc)Function).mDelay = seconds;
			}
		}
		
		private void InvokeEvent(int index)
		{
			mEventStarted = true;

			try
			{
				switch (index)
				{
					case (1):
						//function changed
						InvokeFunctionEvent();
						break;
					case (2):
						//load changed
						InvokeLoadEvent();
						break;
					case (7):
						//option changed
						InvokeActionEvent();
						break;
					case (10):
						break;
				}
				
				OnEvent();
			}
			finally
			{
				mEventStarted = false;
			}
		}
		
		#region private event invokers
		
		private void InvokeActionEvent()
		{
			mNewFncSet = true;
			
			TTFncSet fncSet = TTFncSet.Empty.Clone();
			fncSet.Load = (short)((SortItem)cmbLoad.SelectedItem).GetLd();
			fncSet.mFnc = (byte)((SortItem)cmbLoad.SelectedItem).GetFnc();
			fncSet.Centrale = (byte)((SortItem)cmbLoad.SelectedItem).mCen;

			if (GetView() != Views.SCENARIO_CONDITIONS)
			{
				var tuple = ((CmbObjectT<Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>>)cmbAction.SelectedItem).DataObject;

				var action = tuple.Item1;

				fncSet.Act = action;
            
				fncSet.SetDefaultValue(tuple, ActionProvider.ActionProvider.Instance, DoipTableManager.DoipTable, GetView());
			}
			else
			{
				var tuple = ((CmbObjectT<Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>>)cmbAction.SelectedItem).DataObject;

				fncSet.Condition = tuple.Item1;
				fncSet.SetDefaultValue(tuple, ActionProvider.ActionProvider.Instance, DoipTableManager.DoipTable, GetView());
			}
			
			setFncSet(fncSet, skipClone: true);
		}
		
		private void InvokeLoadEvent()
		{
			mNewFncSet = true;

			TTFncSet fncSet = TTFncSet.Empty.Clone();

			if (cmbLoad.Tag != null)
			{
				TTAdres adres = (TTAdres)cmbLoad.Tag;
				fncSet.Load = adres.mNr;
				fncSet.mFnc = adres.mFnc;
				fncSet.Centrale = adres.CentralUnit;
			}
			else
			{
				fncSet.Load = (short)((SortItem)cmbLoad.SelectedItem).GetLd();
				fncSet.mFnc = (byte)((SortItem)cmbLoad.SelectedItem).GetFnc();
				fncSet.Centrale = (byte)((SortItem)cmbLoad.SelectedItem).mCen;
			}

			if (GetView() != Views.SCENARIO_CONDITIONS)
			{
				TTAdres parentAddress = ParentDevice != null ? ParentDevice.Address : new TTAdres(0, (byte)mParentFnc, -1);
			    var action = fncSet.SetDefaultActionForUi(parentAddress, _inputSource, DoipTableManager.DoipTable, ActionProvider.ActionProvider.Instance, GetView(), GetLevelFilter(), mParentOpt);
				
				if ((int)action != 254)
				{
					fncSet.SetDefaultValue(action, ActionProvider.ActionProvider.Instance, DoipTableManager.DoipTable, GetView());
                }
			}
			else
			{
				TTAdres parentAddress = ParentDevice != null ? ParentDevice.Address : new TTAdres(0, (byte)Functions.FNC_COND, -1);
			    var action = fncSet.SetDefaultConditionForUi(parentAddress, _inputSource, DoipTableManager.DoipTable, ActionProvider.ActionProvider.Instance, GetView());
				
				if ((int)action != 254)
				{
					fncSet.SetDefaultValue(action, ActionProvider.ActionProvider.Instance, DoipTableManager.DoipTable, GetView());
				}
			}
			
			setFncSet(fncSet, skipClone: true, skipFillLoad: true);
		}
		
		private void InvokeFunctionEvent()
		{
			mNewFncSet = true;
			
			TTFncSet fncSet = TTFncSet.Empty.Clone();

			try
			{
				if (cmbFunction.SelectedItem == null)
				{
					return;
				}
				
				fncSet.mFnc = (byte)cmbFunction.SelectedItem.Index;
				fncSet.Centrale = (byte)mCentrale;
			}
			finally
			{
				setFncSet(fncSet, skipClone: true);
			}
		}
		
		#endregion
		
		#endregion private methods

		#region events

		protected virtual void OnEvent()
		{
			if (this.Changed != null)
			{
				Changed(this);
			}
		}

		protected virtual void OnTableEvent()
		{
			if (this.TableChanged != null)
			{
				TableChanged(this);
			}
		}

		#endregion events

		#region autogenerated piece

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void PicColorPrev_Paint(object sender, PaintEventArgs e)
		{
			if (mFncset.mFnc != (byte)Functions.FNC_IDLC && mFncset.mFnc != (byte)Functions.FNC_HEAT)
				return;

			Brush brush = mFncset.Load == -1 ? Brushes.DarkGray : Brushes.Black;
			
			Graphics c = e.Graphics;
			c.DrawString(GetTCDisplayString(), this.Font, brush, 3, 3);
		}

		private void cmbFunction_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!mEventStarted)
				InvokeEvent(1);

			//Visualisation
			switch (mFncset.mFnc)
			{
                case 3:
                case 4:
                case 5:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 15:
                case 18:
                case 19:
                case 23:
                case 25:
                case 41:
                case (byte)Functions.FNC_HEAT:
                case (byte)Functions.FNC_GPM:
                case (byte)Functions.FNC_DMX:
                case (byte)Functions.FNC_COND:
                case (byte)Functions.FNC_DMX_RGB:
                case 118:
                case 217:
                case (byte)Functions.FNC_IDLC:
					btnNew.Enabled = true;
					btnEdit.Enabled = false;
					break;
				case (byte)Functions.FNC_ACTION:
				case 40:
					btnNew.Enabled = false;
					btnEdit.Enabled = true;
					break;
				default:
					btnNew.Enabled = false;
					btnEdit.Enabled = false;
					break;
			}
		}

		private void cmbLoad_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			this.LastActionWasSort = false;
		}

		private void cmbLoad_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (cmbLoad.SelectedItem == null || mMoreClicked)
				{
					Console.WriteLine("cmbload index changed: RETURN");
					return;
				}

				if ((((SortItem)cmbLoad.SelectedItem).GetFnc()) == -1 &&
				    (((SortItem)cmbLoad.SelectedItem).GetLd() == -1))
				{
					var savedView = GetView();
					// more device clicked
					// rebuild list
					mMoreClicked = true;
					mMoreActive = true;

					fillcmbLoad(0, savedView);

					mMoreClicked = false;

					cmbLoad.DroppedDown = true;
				}
				else
				{
					//we want no event triggers while a function set is in construction.
					
					if (!mEventStarted)
					{
						if (mFncset.mFnc == (byte)Functions.FNC_MTR && mFncset.Opt == 0)
						{
							mFncset.Opt = (byte)Actions.MOTOR_STOP;
						}

						if ((mFncset.mFnc == (byte)Functions.FNC_DOOR_LOCK) || (mFncset.mFnc == (byte)Functions.FNC_GAR_OP))
						{
							mFncset.mFnc = (byte)((SortItem)cmbLoad.SelectedItem).GetFnc();
						}

						InvokeEvent(2);
					}
					else
					{
						if (mFncset.mFnc == (byte)Functions.FNC_ACT_SC_CM && mFncset.Act == Actions.ACT_TOP_ACTION_MODE_NEW_SEQUENCE_FUNCTION)
						{
							SortItem sortitem = (SortItem)cmbLoad.SelectedItem;
							mFncset.SetExtraFunctionSet((byte)sortitem.mCen, (byte)sortitem.GetFnc(), (short)sortitem.GetLd());
						}
						else
						{
							mFncset.Load = (short)((SortItem)cmbLoad.SelectedItem).GetLd();
							mFncset.Centrale = (byte)((SortItem)cmbLoad.SelectedItem).mCen;
						}
					}
						
					CheckBtnEdit_Enabled();
				}
			}
			catch (Exception ex)
			{
				Debug.WriteLine("failed to add tag for " + cmbLoad.SelectedItem + " (gui) " + ex.Message);
				setFncSet(TTFncSet.Empty.Clone());
			}
		}

		private void CheckBtnEdit_Enabled()
		{
			var edit_check = false;

			if (cmbLoad.SelectedItem != null)
			{
				if (btnNew.Enabled)
				{
					edit_check = true;
				}
				else if (mFncset.mFnc == 1 ||
				         mFncset.mFnc == 2 ||
				         mFncset.mFnc == (byte)Functions.FNC_ACTION ||
				         mFncset.mFnc == 40)
				{
					edit_check = true;
				}
			}
				
			if (cmbLoad.SelectedItem == null)
			{
				btnEdit.Enabled = false;
			}
			else if (edit_check && (((SortItem)cmbLoad.SelectedItem).GetLd() != -1))
			{
				btnEdit.Enabled = true;
			}
			else
			{
				btnEdit.Enabled = false;
			}
		}
		
		private void cmbFadeIn_SelectedIndexChanged(object sender, EventArgs e)
		{
			var value = (cmbFadeIn.SelectedItem as CmbObjectT<object>).DataObject;
			ActionProvider.ActionProvider.Instance.SetValue(mFncset, value, AdditionalProperties.FadeInSpeed);
			OnEvent();			
		}
		
		private void cmbFadeOut_SelectedIndexChanged(object sender, EventArgs e)
		{
			var value = (cmbFadeOut.SelectedItem as CmbObjectT<object>).DataObject;
			ActionProvider.ActionProvider.Instance.SetValue(mFncset, value, AdditionalProperties.FadeOutSpeed);
			OnEvent();
		}
		
		private void cmbLevel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (_isInitializingLevel)
			{
				return;
			}
			
			var item = cmbLevel.SelectedItem as CmbObjectT<object>;
			
			if (item != null)
			{
				if (cmbFunction.SelectedItem != null && cmbFunction.SelectedItem.Index == (int) Functions.FNC_ACT_SC_CM)
				{
					ActionProvider.ActionProvider.Instance.SetValue(Functions.FNC_ACT_SC_CM,
					                                                mFncset,
					                                                item.GetDataObject(),
					                                                GetView());
				}
				else
				{
					ActionProvider.ActionProvider.Instance.SetValue(mFncset,
					                                                item.GetDataObject(),
					                                                GetView());
				}
			}
			else if (cmbLevel.SelectedItem is CmbObject)
			{
				mFncset.Lvl = (byte)((CmbObject)cmbLevel.SelectedItem).Index;
			}
			else if (cmbLevel.SelectedItem is DudObject)
			{
				mFncset.Lvl = (byte)((DudObject)cmbLevel.SelectedItem).GetIndex();
			}
			
			OnEvent();
		}
		
		private void dateTimePicker1_Leave(object sender, EventArgs e)
		{
			if (mFncset == null)
				return;
			else
			{
				var time = dateTimePicker1.Value.Hour * 3600 + dateTimePicker1.Value.Minute * 60 + dateTimePicker1.Value.Second;
				SetDelay(time);
				OnEvent();
			}
		}

		private void cmbAction_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!mEventStarted)
			{
				InvokeEvent(7);
			}
		}
		
		private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e)
		{
			if (!mEventStarted)
			{
				InvokeEvent(6);
			}
		}
		#endregion Windows Form Designer generated code

		#endregion
	}
}
