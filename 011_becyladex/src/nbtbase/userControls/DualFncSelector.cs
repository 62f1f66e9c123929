/*
 * Pairs two function selectors, one for a short press and one for a long press (or, with edge
 * triggering, for the two edges of an input), and keeps them consistent. Most configuration
 * setters forward the same value to both inner selectors; ParentIndex gives the second selector
 * the next index. When the user changes the first selector, fncSelector1_Changed may derive a
 * matching second function set, push it into the second selector, raise ShortFncSetChangedEvent
 * and redo the captions and visibility through SetLayout. Changed notifications from either
 * selector are ignored while DataChangedByUser is false, so code can fill the selectors without
 * auto-fill or events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.usercontrols;

namespace be.cyladex.nbtbase.userControls
{
  public partial class DualFncSelector: FncSelectorContainer
  {
    /// <summary>
    /// Raised after a user change in the short selector. It carries the short set, the long set
    /// pushed into the long selector (null when none was pushed) and whether the short set was
    /// newly chosen.
    /// </summary>
    public event FncSetChangedHandler ShortFncSetChangedEvent;
    /// <summary>
    /// Raised after a user change in the long selector. It carries the current short and long sets
    /// and the long selector's own new-set flag.
    /// </summary>
    public event FncSetChangedHandler LongFncSetChangedEvent;

    /// <summary>
    /// Resource set from which SetLayout reads the group box captions by key.
    /// </summary>
    private ResourceManager RsmInt;

    /// <summary>
    /// Interface kind cached by the public SetLayout, so the parameterless SetLayout can run again
    /// after each user change.
    /// </summary>
    private int mInterfaceType;
    private bool mEdgeTriggered;
    private DoipTable mTable;
    /// <summary>
    /// Keeps the caller's ShowLong choice. Edge-triggered layouts overwrite grbLong.Visible, and
    /// normal layout restores it from this field.
    /// </summary>
    private bool _showLong = true;

    public DualFncSelector()
    {
      InitializeComponent();
      RsmInt = new ResourceManager("be.cyladex.resources.Resources.InputDefForm", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
      // Starts true, so user edits are handled as soon as the control exists.
      DataChangedByUser = true;

      // Changed is handled per selector. New, Edit and TableChanged from both selectors go to the
      // shared base handlers, which re-raise them to this control's subscribers.
      fncSelector1.Changed += fncSelector1_Changed;
      fncSelector2.Changed += fncSelector2_Changed;

      fncSelector1.New_Button_Clicked += fncSelector_New_Button_Clicked;
      fncSelector2.New_Button_Clicked += fncSelector_New_Button_Clicked;

      fncSelector1.Edit_Button_Clicked += fncSelector_Edit_Button_Clicked;
      fncSelector2.Edit_Button_Clicked += fncSelector_Edit_Button_Clicked;

      fncSelector1.TableChanged += fncSelector_TableChanged;
      fncSelector2.TableChanged += fncSelector_TableChanged;
    }

    /// Indicates if the data in this control is changed by the user or by the program itself
    public bool DataChangedByUser { get; set; }

    /// Sets and gets the FncLayout of both FncSelectors
    public string FncLayout
    {
      // Reads the first selector only; the setter keeps both selectors equal.
      get { return fncSelector1.LayOut; }
      set
      {
        fncSelector1.LayOut = value;
        fncSelector2.LayOut = value;
      }
    }

    /// Sets and gets the valid devices of both FncSelectors
    public List<TTAdres> ValidDevices
    {
      get { return fncSelector1.ValidDevices; }
      set { fncSelector1.ValidDevices = value; fncSelector2.ValidDevices = value; }
    }

    /// Sets the database of both FncSelectors
    public DoipTable Table
    {
      get { return mTable; }
      set
      {
        // A null table is ignored, so both selectors keep the previous table.
        if (value != null)
        {
          mTable = value;
          fncSelector1.setTables(value);
          fncSelector2.setTables(value);
        }
      }
    }

    /// Sets and Gets the first TTFncSet.
    public TTFncSet ShortTTFncSet
    {
      
      get { return fncSelector1.GetTTFncSet(); }
      set { fncSelector1.setFncSet(value, -1, false, false); }
    }

    /// Sets and Gets the second TTFncSet.
    public TTFncSet LongTTFncSet
    {
      get { return fncSelector2.GetTTFncSet(); }
      set { fncSelector2.setFncSet(value, -1, false, false); }
    }

    /// Sets the ParentDevice of both TTFncSet-selectors.
    public TTDevice ParentDevice
    {
      set { fncSelector1.ParentDevice = value; fncSelector2.ParentDevice = value; }
    }

    /// Sets the parent function of both TTFncSet-selectors.
    public Functions ParentFnc
    {
      set { fncSelector1.setParentFnc((int)value); fncSelector2.setParentFnc((int)value); }
    }

    /// Sets the parent index of the selector. Argument = index of first TTFncSet. Index of second will be this argument + 1.
    public int ParentIndex
    {
      // Example: ParentIndex = 4 gives the short selector index 4 and the long selector index 5.
      set { fncSelector1.setParentIndex(value); fncSelector2.setParentIndex(value + 1); }
    }

    /// Sets the parent option of both TTFncSet-selectors.
    public int ParentOption
    {
      set { fncSelector1.setParentOpt(value); fncSelector2.setParentOpt(value); }
    }

    /// Sets the Parent Interface of both TTFncSet-selectors. Used to fill the correct interface busadresses.
    public Interface ParentInterface
    {
      set { fncSelector1.setParentBusAdres(value); fncSelector2.setParentBusAdres(value); }
    }

    /// Enables or disables the short function selector.
    public bool EnableShortFncSelector
    {
      set { grbShort.Enabled = value; }
    }

    /// Show or hide the short function selector.
    public bool ShowShort
    {
      set { grbShort.Visible = value; }
    }

    ///Show or hide the long functions selector
    public bool ShowLong
    {
      set
      {
        _showLong = value;
        // SetLayout can hide grbLong again in edge-triggered mode, regardless of this value.
        grbLong.Visible = value;
      }
    }

    #region METHODS

    /// Used to set the layout of the two FncSelectors in function of the inputInterface type, and the edge triggered boolean.
    /// This method also sets the buttons of the dualFncSelector to the correct name.
    public void SetLayout(InputInterface inputInterface, bool isEdgeTriggered)
    {
      // Kind and flag are stored so the private SetLayout can run later without the interface
      // argument.
      mInterfaceType = inputInterface.GetKind();
      mEdgeTriggered = isEdgeTriggered;
      //Because of edge detection, ui shows only the short function selector but with a different name
      SetLayout();
      // Each selector is given its own current parent index again after SetLayout has switched its
      // InputSource.
      fncSelector1.setParentIndex(this.fncSelector1.GetParentIndex());
      fncSelector2.setParentIndex(this.fncSelector2.GetParentIndex());
    }

    /// Method is called in method above
    private void SetLayout()
    {
      // In edge-triggered mode the short selector is bound to release and the long selector to
      // click, the reverse of normal operation.
      if (mEdgeTriggered)
      {
        // The long group is hidden only when the short set needs an edge action and the long set
        // is either empty (mFnc 0) or itself an EDGE_ACTION.
        bool requireEdgeAction = false;
        if (fncSelector1.GetTTFncSet().IsEdgeTriggeredRequired(fncSelector1.ParentDevice))
        {
          requireEdgeAction = true;
          if (fncSelector2.GetTTFncSet().mFnc != 0 && fncSelector2.GetTTFncSet().Act != Actions.EDGE_ACTION)
          {
            requireEdgeAction = false;
          }
        }
        if (requireEdgeAction)
        {
          grbShort.Text = RsmInt.GetString("Function");
          grbLong.Visible = false;
        }
        else if (mInterfaceType == Constants.INTERFACE_KIND_DOOR_DETECTOR
              || mInterfaceType == Constants.INTERFACE_KIND_MOTION_DETECTOR
              || mInterfaceType == Constants.INTERFACE_KIND_GLASS_BREAKING_DETECTOR)
        {
          // Detector inputs label the pair as motion start and end; any other edge-triggered input
          // labels it as closing and opening.
          grbShort.Text = RsmInt.GetString("ON_MOTION_START");
          grbLong.Text = RsmInt.GetString("ON_MOTION_END");
          grbLong.Visible = true;
        }
        else
        {
          grbShort.Text = RsmInt.GetString("ON_CLOSING");
          grbLong.Text = RsmInt.GetString("ON_OPENING");
          grbLong.Visible = true;
        }
        fncSelector1.InputSource = InputSource.FUNCTION_SELECTOR_RELEASED;
        fncSelector2.InputSource = InputSource.FUNCTION_SELECTOR_CLICKED;

        // Each selector's current set is fed back through setFncSet after its InputSource has
        // changed.
        fncSelector1.setFncSet(fncSelector1.GetTTFncSet(), -1, false, false);
        fncSelector2.setFncSet(fncSelector2.GetTTFncSet(), -1, false, false);
      }
      else            //Normal operation
      {
        // Restores the caller's ShowLong choice, which an edge-triggered layout may have hidden.
        grbLong.Visible = _showLong;
        // For a door input only the long caption is replaced, and the short caption keeps its
        // previous text.
        if (mInterfaceType == Constants.INTERFACE_KIND_DOOR)        //input is a REED-door
        {
          grbLong.Text = RsmInt.GetString("DoorFunction");
        }
        else
        {
          grbShort.Text = RsmInt.GetString("Short");
          grbLong.Text = RsmInt.GetString("Long");
        }
        fncSelector1.InputSource = InputSource.FUNCTION_SELECTOR_CLICKED;
        fncSelector2.InputSource = InputSource.FUNCTION_SELECTOR_RELEASED;
      }
    }

    // This method is called when a change is made in the shortFncSet-selector
    // Based on the change, also change the longFncSet-selector if necessary.
    // This sender-method also updates the layout
    private void fncSelector1_Changed(object sender)
    {
      // While this is false, nothing is auto-filled, no event is raised and the layout is not
      // redone.
      if (DataChangedByUser)
      {
        // Get copy of the short TTFncSet (which contains the changes) and the longTTFncSet
        TTFncSet shortFncSet = fncSelector1.GetTTFncSet();
        // A null longFncSet means the long selector is left untouched; the branches below set it
        // only when the long selector must change.
        TTFncSet longFncSet = null;
        bool isNewFncSet = false;

        // A newly chosen short set either seeds a partner long set, when CompatibleFncSets allows
        // it, or clears the long set.
        if (fncSelector1.GetNewFncSet())
        {
          isNewFncSet = true;
          
          if (CompatibleFncSets())
          {
            // INVALID means that no partner action was found; the audio and climate branches build
            // a long set only when this changes.
            Actions newAction = Actions.INVALID;
            switch ((int)shortFncSet.mFnc)
            {
              case (int)be.cyladex.nbtbase.constants.Functions.FNC_ALARM:
                {
                  // Alarm, panic, moods, dimmable local moods and blinds get a long set with the
                  // same function, load and central, action OFF and level 255. mAutoFilled marks
                  // it as generated, so a later short change may replace or clear it.
                  longFncSet = new TTFncSet(shortFncSet.mFnc, shortFncSet.Load, shortFncSet.Centrale, Actions.OFF, 255, 0);
                  longFncSet.mAutoFilled = true;
                  break;
                }
              case (int)be.cyladex.nbtbase.constants.Functions.FNC_PANIC:
                {
                  longFncSet = new TTFncSet(shortFncSet.mFnc, shortFncSet.Load, shortFncSet.Centrale, Actions.OFF, 255, 0);
                  longFncSet.mAutoFilled = true;
                  break;
                }
              case (int)be.cyladex.nbtbase.constants.Functions.FNC_MOOD:
              case (int)be.cyladex.nbtbase.constants.Functions.FNC_MASTER_MOOD:
                {
                  longFncSet = new TTFncSet(shortFncSet.mFnc, shortFncSet.Load, shortFncSet.Centrale, Actions.OFF, 255, 0);
                  longFncSet.mAutoFilled = true;
                  break;
                }
              case (int)be.cyladex.nbtbase.constants.Functions.FNC_LOCAL_MOOD:
                {
                  // A local mood gets a partner only when its device is found and is dimmable;
                  // otherwise the long selector is left as is.
                  if (Table.GetDevice<TTLocalMood>(shortFncSet.GetSourceAdres(), false) != null)
                  {
                    if (Table.GetDevice<TTLocalMood>(shortFncSet.GetSourceAdres(), false).Dimmable == true)
                    {
                      longFncSet = new TTFncSet(shortFncSet.mFnc, shortFncSet.Load, shortFncSet.Centrale, Actions.OFF, 255, 0);
                      longFncSet.mAutoFilled = true;
                    }
                  }
                  break;
                }
              case (int)be.cyladex.nbtbase.constants.Functions.FNC_BLIND:
              case (int)be.cyladex.nbtbase.constants.Functions.FNC_BLIND_MOOD:
                {
                  longFncSet = new TTFncSet(shortFncSet.mFnc, shortFncSet.Load, shortFncSet.Centrale, Actions.OFF, 255, 0);
                  longFncSet.mAutoFilled = true;
                  break;
                }

              case (int)be.cyladex.nbtbase.constants.Functions.FNC_AUDIO_ZONE:
                {
                  // Maps a short audio action to its long counterpart, for example NEXT to
                  // NEXT_LONG and PLAY to STOP. Actions not listed keep newAction INVALID, and no
                  // long set is built for them.
                  switch (shortFncSet.Act)
                  {
                    case Actions.PLAY:
                      {
                        newAction = Actions.STOP;
                        break;
                      }
                    case Actions.NEXT:
                      {
                        newAction = Actions.NEXT_LONG;
                        break;
                      }
                    case Actions.PLAY_ON_TOP:
                      {
                        newAction = Actions.PLAY_ON_TOP;
                        break;
                      }
                    case Actions.PREVIOUS:
                      {
                        newAction = Actions.PREVIOUS_LONG;
                        break;
                      }
                    case Actions.POWER:
                      {
                        // A POWER set without a load gets no partner. With a load, the zone is
                        // looked up. If an interface passing IsAlbeNorInterface has a serial
                        // device for the zone, ZONE_NAME is used only when that amplifier has an
                        // all-off code and a zone name code. Without such an interface or device,
                        // ZONE_NAME is used directly.
                        if (shortFncSet.Load != -1)
                        {
                          TTAudioZone audioZone = ((from x in Table.GetFunctionList<TTAudioZone>(be.cyladex.nbtbase.constants.Functions.FNC_AUDIO_ZONE, false) where x.Key == TTAudioZone.GenerateLookUpKey(shortFncSet.Centrale, shortFncSet.Load) select x.Value)).FirstOrDefault();
                          bool foundAVInterface = false;
                          irtable.irtable.TTSerialDevice serialDevice = null;
                          // The search stops at the first input interface that owns the zone,
                          // whether or not that interface passes IsAlbeNorInterface.
                          foreach (InputInterface i in Table.InputInterfaces.Values)
                          {
                            if (i.mAudZones.ContainsKey(audioZone.GetHashCode()))
                            {
                              if (i.IsAlbeNorInterface())
                              {
                                foundAVInterface = true;
                                foreach (irtable.irtable.SerialOutput serialOutput in i.IRtable.mOutputs)
                                {
                                  foreach (irtable.irtable.TTSerialDevice serialDev in serialOutput.mDevices)
                                  {
                                    if (serialDev.mZones.Contains(audioZone.GetHashCode()))
                                    {
                                      serialDevice = serialDev;
                                      break;
                                    }
                                  }
                                  if (serialDevice != null)
                                    break;
                                }
                              }
                              break;
                            }
                          }

                          if (foundAVInterface && serialDevice != null)
                          {
                            // The serial library entry for the device's brand and type is read as
                            // an amplifier type.
                            irtable.irtable.serialtype.SerialTypeAmplifier amplifierType = (irtable.irtable.serialtype.SerialTypeAmplifier)irtable.irtable.SerialLibrary.mSerialBrands[serialDevice.mBrand].mTypes[serialDevice.mType];
                            if (amplifierType.mAllOff != 0)
                            {
                              if (amplifierType.GetZoneCodeFor(Actions.ZONE_NAME, audioZone.Param, false) != null)
                              {
                                newAction = Actions.ZONE_NAME;
                              }
                            }
                          }
                          else
                          {
                            newAction = Actions.ZONE_NAME;
                          }

                        }
                        break;
                      }
                    case Actions.PRESET_1:
                      {
                        newAction = Actions.PRESET_1_LONG;
                        break;
                      }
                    case Actions.PRESET_2:
                      {
                        newAction = Actions.PRESET_2_LONG;
                        break;
                      }
                    case Actions.PRESET_3:
                      {
                        newAction = Actions.PRESET_3_LONG;
                        break;
                      }
                    case Actions.VOLUME_UP:
                      {
                        newAction = Actions.VOLUME_UP_LONG;
                        break;
                      }
                    case Actions.MUTE:
                      {
                        newAction = Actions.MUTE;
                        break;
                      }
                    case Actions.VOLUME_DOWN:
                      {
                        newAction = Actions.VOLUME_DOWN_LONG;
                        break;
                      }
                  }
                  if (newAction != Actions.INVALID)
                  {
                    // Unlike the fixed partners above, the audio partner keeps the short set's
                    // level instead of 255.
                    longFncSet = new TTFncSet(shortFncSet.mFnc, shortFncSet.Load, shortFncSet.Centrale, newAction, shortFncSet.Lvl, 0);
                    longFncSet.mAutoFilled = true;
                  }
                  break;
                }
              case (int)be.cyladex.nbtbase.constants.Functions.FNC_CLIMA_ZONE:
              case (int)be.cyladex.nbtbase.constants.Functions.FNC_VENTILATION_ZONE:
                {
                  switch (shortFncSet.Act)
                  {
                    // ECO pairs with SLC_COMFORT and IN pairs with OUT; any other action leaves no
                    // partner.
                    case Actions.VENTILATION_ECO:
                      {
                        newAction = Actions.VENTILATION_SLC_COMFORT;
                        break;
                      }
                    case Actions.VENTILATION_IN:
                      {
                        newAction = Actions.VENTILATION_OUT;
                        break;
                      }
                  }
                  if (newAction != Actions.INVALID)
                  {
                    // Ventilation partners are built with the same function as the short set.
                    longFncSet = new TTFncSet(shortFncSet.mFnc, shortFncSet.Load, shortFncSet.Centrale, newAction, shortFncSet.Lvl, 0);
                    longFncSet.mAutoFilled = true;
                  }
                  break;
                }
            }
          }
          else           // the short fncSet changed. Clear the long one
          {
            // The long set is cleared only when it was auto-filled or the short set needs an edge
            // action, so a long set the user picked by hand is kept.
            if (fncSelector2.GetTTFncSet().mAutoFilled || fncSelector1.GetTTFncSet().IsEdgeTriggeredRequired(fncSelector1.ParentDevice) == true)
            {
              longFncSet = new TTFncSet();
            }
          }
        }

        else if (shortFncSet.mFnc == (int)be.cyladex.nbtbase.constants.Functions.FNC_BLIND || shortFncSet.mFnc == (int)be.cyladex.nbtbase.constants.Functions.FNC_BLIND_MOOD)
        {
          // When an existing blind set is edited, the long action is derived again, but only when
          // both selectors target the same function and load.
          longFncSet = fncSelector2.GetTTFncSet();
          if (longFncSet.mFnc == shortFncSet.mFnc && longFncSet.Load == shortFncSet.Load)
          {
            bool hasToBeChanged = false;
            // A long action of OFF or a *_STOP action counts as derived, so it is replaced even
            // when it is not marked as auto-filled.
            if (longFncSet.Act == Actions.OFF || longFncSet.Act == Actions.MOTOR_UP_STOP || longFncSet.Act == Actions.MOTOR_DOWN_STOP)
            {
              hasToBeChanged = true;
            }
            if (longFncSet.mAutoFilled || hasToBeChanged)
            {
              // Example: short MOTOR_UP gives long MOTOR_UP_STOP, and MOTOR_TOGGLE clears the long
              // set. Any other short action sets longFncSet to null, which leaves the long
              // selector as it was.
              switch (shortFncSet.Act)
              {
                case Actions.ON:
                  {
                    longFncSet.Act = Actions.OFF;
                    break;
                  }
                case Actions.MOTOR_UP:
                  {
                    longFncSet.Act = Actions.MOTOR_UP_STOP;
                    break;
                  }
                case Actions.MOTOR_DOWN:
                  {
                    longFncSet.Act = Actions.MOTOR_DOWN_STOP;
                    break;
                  }
                case Actions.MOTOR_TOGGLE:
                  {
                    longFncSet = new TTFncSet();
                    break;
                  }
                default:
                  {
                    longFncSet = null;
                    break;
                  }
              }
            }
          }
        }

        // If the longFncSet is not null, assign it to the longFncSet-selector
        if (longFncSet != null)
        {
          // In the blind path longFncSet is still non-null when the function or load differ, so
          // the long selector's current set is applied again unchanged.
          fncSelector2.setFncSet(longFncSet, -1, false, false);
        }

        // If there has been an event subscription, call this methods
        if (ShortFncSetChangedEvent != null)
        {
          // Subscribers receive null as the long set when the long selector was not touched.
          ShortFncSetChangedEvent(shortFncSet, longFncSet, isNewFncSet);
        }

        // Layout is redone last, because hiding the long group depends on both sets as they now
        // stand.
        SetLayout();

      }
    }

    /// This method is called when a change is made in the longFncSet-selector.
    /// It fires the LongFncSetChangedEvent and updates the layout.
    private void fncSelector2_Changed(object sender)
    {
      if (DataChangedByUser)
      {
        if (LongFncSetChangedEvent != null)
        {
          // The new-set flag comes from the long selector here, unlike the flag passed by the
          // short handler.
          LongFncSetChangedEvent(fncSelector1.GetTTFncSet(), fncSelector2.GetTTFncSet(), fncSelector2.GetNewFncSet());
        }

        SetLayout();
      }
    }

    /// This method is used to check if the two fncSelectors have compatible fncSets by their functions and loads
    private bool CompatibleFncSets()
    {
      // The first rule that matches decides. A short set without a load is never compatible. Given
      // a load, an empty or load-less long set is compatible. Otherwise both sets must be in the
      // same family, for example MOOD with MASTER_MOOD or BLIND with BLIND_MOOD.
      if (fncSelector1.GetTTFncSet().Load == -1)      //no load
      {
        return false;
      }
      else if (fncSelector2.GetTTFncSet().mFnc == (int)be.cyladex.nbtbase.constants.Functions.FNC_NONE)                 //no fncSet
      {
        return true;
      }
      else if (fncSelector2.GetTTFncSet().Load == -1)  //no load
      {
        return true;
      }
      else if (fncSelector1.GetTTFncSet().mFnc == (int)be.cyladex.nbtbase.constants.Functions.FNC_MASTER_MOOD || fncSelector1.GetTTFncSet().mFnc == (int)be.cyladex.nbtbase.constants.Functions.FNC_MOOD)
      {
        if (fncSelector2.GetTTFncSet().mFnc == (int)be.cyladex.nbtbase.constants.Functions.FNC_MASTER_MOOD || fncSelector2.GetTTFncSet().mFnc == (int)be.cyladex.nbtbase.constants.Functions.FNC_MOOD)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      else if (fncSelector1.GetTTFncSet().mFnc == (int)be.cyladex.nbtbase.constants.Functions.FNC_ALARM)
      {
        if (fncSelector2.GetTTFncSet().mFnc == (int)be.cyladex.nbtbase.constants.Functions.FNC_ALARM)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      else if (fncSelector1.GetTTFncSet().mFnc == (int)be.cyladex.nbtbase.constants.Functions.FNC_PANIC || fncSelector1.GetTTFncSet().mFnc == (int)be.cyladex.nbtbase.constants.Functions.FNC_ALARM)
      {
        if (fncSelector2.GetTTFncSet().mFnc == (int)be.cyladex.nbtbase.constants.Functions.FNC_PANIC || fncSelector2.GetTTFncSet().mFnc == (int)be.cyladex.nbtbase.constants.Functions.FNC_ALARM)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      else if (fncSelector1.GetTTFncSet().mFnc == (int)be.cyladex.nbtbase.constants.Functions.FNC_BLIND_MOOD || fncSelector1.GetTTFncSet().mFnc == (int)be.cyladex.nbtbase.constants.Functions.FNC_BLIND)
      {
        if (fncSelector2.GetTTFncSet().mFnc == (int)be.cyladex.nbtbase.constants.Functions.FNC_BLIND_MOOD || fncSelector2.GetTTFncSet().mFnc == (int)be.cyladex.nbtbase.constants.Functions.FNC_BLIND)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      else if (fncSelector1.GetTTFncSet().mFnc == (int)be.cyladex.nbtbase.constants.Functions.FNC_MOOD_UPDOWN)
      {
        if (fncSelector2.GetTTFncSet().mFnc == (int)be.cyladex.nbtbase.constants.Functions.FNC_MOOD_UPDOWN)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      else if (fncSelector2.GetTTFncSet().mFnc == fncSelector1.GetTTFncSet().mFnc)
      {
        // Identical functions are compatible only for blinds, blind moods, audio, ventilation and
        // climate zones.
        switch ((int)fncSelector1.GetTTFncSet().mFnc)
        {
          case (int)be.cyladex.nbtbase.constants.Functions.FNC_BLIND:
          case (int)be.cyladex.nbtbase.constants.Functions.FNC_BLIND_MOOD:
          case (int)be.cyladex.nbtbase.constants.Functions.FNC_AUDIO_ZONE:
          case (int)be.cyladex.nbtbase.constants.Functions.FNC_VENTILATION_ZONE:
          case (int)be.cyladex.nbtbase.constants.Functions.FNC_CLIMA_ZONE:
            return true;
          default:
            break;
        }
      }
      return false;

    }

    #endregion
    #region PUBLIC METHODS

    /// Clears the function sets that have no device
    public void CheckFunctionSets()
    {
      //Automatically remove wrong function sets
      if (ShortTTFncSet.HasDevice() == false)
      {
        // Assigning through the property resets that selector to an empty set.
        ShortTTFncSet = new TTFncSet();
      }
      if (LongTTFncSet.HasDevice() == false)
      {
        LongTTFncSet = new TTFncSet();
      }
    }

    /// Indicates if there is a TTFncSet defined
    public bool HasDevice()
    {
      // True when either selector holds a set with a device.
      return ShortTTFncSet.HasDevice() || LongTTFncSet.HasDevice();
    }
    #endregion


    #region WINFORMS DESIGNER

    /// <summary>
    /// Disposes the designer components before the base control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Stacks two group boxes in a table layout, each holding one selector; the first selector is
    /// in Short mode and the second in Long mode. Texts and sizes come from the control's
    /// resources.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DualFncSelector));
      this.tlpFunctionSelectors = new System.Windows.Forms.TableLayoutPanel();
      this.grbShort = new System.Windows.Forms.GroupBox();
      this.fncSelector1 = new be.cyladex.nbtbase.usercontrols.FncSelector();
      this.grbLong = new System.Windows.Forms.GroupBox();
      this.fncSelector2 = new be.cyladex.nbtbase.usercontrols.FncSelector();
      this.tlpFunctionSelectors.SuspendLayout();
      this.grbShort.SuspendLayout();
      this.grbLong.SuspendLayout();
      this.SuspendLayout();
      // 
      // tlpFunctionSelectors
      // 
      resources.ApplyResources(this.tlpFunctionSelectors, "tlpFunctionSelectors");
      this.tlpFunctionSelectors.Controls.Add(this.grbShort, 0, 0);
      this.tlpFunctionSelectors.Controls.Add(this.grbLong, 0, 1);
      this.tlpFunctionSelectors.Name = "tlpFunctionSelectors";
      // 
      // grbShort
      // 
      this.grbShort.Controls.Add(this.fncSelector1);
      resources.ApplyResources(this.grbShort, "grbShort");
      this.grbShort.Name = "grbShort";
      this.grbShort.TabStop = false;
      // 
      // fncSelector1
      // 
      resources.ApplyResources(this.fncSelector1, "fncSelector1");
      this.fncSelector1.ColorVisible = false;
      this.fncSelector1.DelayVisible = false;
      this.fncSelector1.FadeEnabled = true;
      this.fncSelector1.LayOut = "normal";
      this.fncSelector1.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.Short;
      this.fncSelector1.Name = "fncSelector1";
      // 
      // grbLong
      // 
      this.grbLong.Controls.Add(this.fncSelector2);
      resources.ApplyResources(this.grbLong, "grbLong");
      this.grbLong.Name = "grbLong";
      this.grbLong.TabStop = false;
      // 
      // fncSelector2
      // 
      resources.ApplyResources(this.fncSelector2, "fncSelector2");
      this.fncSelector2.ColorVisible = false;
      this.fncSelector2.DelayVisible = false;
      this.fncSelector2.FadeEnabled = true;
      this.fncSelector2.LayOut = "normal";
      this.fncSelector2.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.Long;
      this.fncSelector2.Name = "fncSelector2";
      // 
      // this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tlpFunctionSelectors);
      this.Name = "DualFncSelector";
      this.tlpFunctionSelectors.ResumeLayout(false);
      this.grbShort.ResumeLayout(false);
      this.grbShort.PerformLayout();
      this.grbLong.ResumeLayout(false);
      this.grbLong.PerformLayout();
      this.ResumeLayout(false);

    }


    private System.ComponentModel.IContainer components;
    private TableLayoutPanel tlpFunctionSelectors;
    private GroupBox grbShort;
    /// <summary>
    /// Both inner selectors are public, so callers can also reach them directly instead of through
    /// the forwarding properties.
    /// </summary>
    public FncSelector fncSelector1;
    private GroupBox grbLong;
    public FncSelector fncSelector2;

    #endregion
  }
}
