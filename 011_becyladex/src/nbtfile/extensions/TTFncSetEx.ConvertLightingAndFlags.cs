/*
 * Converts one record of the old function-set type into a new TTFncSet, with a separate private
 * extension method for each target kind: flag, if-then-else, timed local mood, dimmer, tunable
 * white and RGB. Each result is built fresh on the address returned by GetTTAdres. The case is
 * chosen by testing, in a fixed order, the view, the source device's Fnc code, and the old
 * record's Act or Lvl. Every branch returns at once, so the order of the tests decides which case
 * wins when a record matches more than one. No state is shared between calls. A record that
 * matches no case raises UnSupportedRelationShipException, which carries the record, the source
 * device and the view.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.nbtfile.extensions;
using be.cyladex.nbtfile.old.Extensions;
using OldTTFncSet = be.cyladex.nbtfile.old.TTFncSet;

namespace be.cyladex.nbtfile.extensions
{
  public static partial class TTFncSetEx
  {
    /// <summary>
    /// Every branch sets Centrale to 255. The view is tested first, then the source device's Fnc
    /// code, then the old record's Lvl or Act.
    /// </summary>
    private static TTFncSet ConvertFlag(this OldTTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
    {
      // The Conditions view fixes the condition to NoCondition and copies Lvl. The cast keeps the
      // numeric value, so an old Condition byte N becomes the ConditionalOperator whose value is
      // N.
      if (views == Views.Conditions)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Centrale = byte.MaxValue,
          Condition = ConditionPropertie.NoCondition,
          Lvl = readerFncSet.Lvl,
          ConditionOperator = (ConditionalOperator) readerFncSet.Condition
        };
      // The Local view accepts only two shapes, both MOOD with a one-element, zero-filled
      // OppositLvl.
      if (views == Views.Local)
      {
        // Lvl is tested before Act. A record with Lvl 255 and Act 0 therefore yields Lvl 255, not
        // 0.
        if (readerFncSet.Lvl == byte.MaxValue)
          return new TTFncSet(readerFncSet.GetTTAdres())
          {
            Centrale = byte.MaxValue,
            Act = Actions.MOOD,
            Lvl = byte.MaxValue,
            OppositLvl = new byte[1]
          };
        // Act is tested here, not Lvl. A record with Act 0 and Lvl 255 has already been handled by
        // the test above.
        if (readerFncSet.Act == 0)
          return new TTFncSet(readerFncSet.GetTTAdres())
          {
            Centrale = byte.MaxValue,
            Act = Actions.MOOD,
            Lvl = 0,
            OppositLvl = new byte[1]
          };
        // Any other Local record ends here, for example Lvl 100 with Act 2.
        throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to flag with view " + views.ToString() + " for action " + readerFncSet.Act.ToString());
      }
      // For sources with Fnc 52 or 58, only Act decides the result. The old Lvl is discarded and
      // replaced by 255, 0 or 103, and no OppositLvl is set.
      if (sourceDevice.Fnc == 52 || sourceDevice.Fnc == 58)
      {
        if (readerFncSet.Act == byte.MaxValue)
          return new TTFncSet(readerFncSet.GetTTAdres())
          {
            Centrale = byte.MaxValue,
            Act = Actions.MOOD,
            Lvl = byte.MaxValue
          };
        if (readerFncSet.Act == 0)
          return new TTFncSet(readerFncSet.GetTTAdres())
          {
            Centrale = byte.MaxValue,
            Act = Actions.MOOD,
            Lvl = 0
          };
        // Act 3 becomes DIM with a fixed Lvl of 103, whatever level the old record held.
        if (readerFncSet.Act == 3)
          return new TTFncSet(readerFncSet.GetTTAdres())
          {
            Centrale = byte.MaxValue,
            Act = Actions.DIM,
            Lvl = 103
          };
        throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to flag with view " + views.ToString() + " for action " + readerFncSet.Act.ToString());
      }
      // For every other source, Lvl is tested first, so Lvl 255 or 0 gives MOOD whatever Act is.
      // Only Act 3 with another level reaches DIM. For example, Lvl 50 with Act 3 gives DIM 103,
      // and Lvl 50 with Act 1 throws.
      if (readerFncSet.Lvl == byte.MaxValue)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Centrale = byte.MaxValue,
          Act = Actions.MOOD,
          Lvl = byte.MaxValue
        };
      if (readerFncSet.Lvl == 0)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Centrale = byte.MaxValue,
          Act = Actions.MOOD,
          Lvl = 0
        };
      if (readerFncSet.Act == 3)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Centrale = byte.MaxValue,
          Act = Actions.DIM,
          Lvl = 103
        };
      throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to flag with view " + views.ToString() + " for action " + readerFncSet.Act.ToString());
    }

    /// <summary>
    /// Follows the same decision order as ConvertFlag, with two differences: Centrale is 1 in every
    /// branch, and the Act-based branch is taken for Fnc 52 or 28.
    /// </summary>
    private static TTFncSet ConvertIfThenElse(
      this OldTTFncSet readerFncSet,
      TTDevice sourceDevice,
      Views views,
      DoipTable doip)
    {
      // The operator is cast from the old Condition byte exactly as in ConvertFlag, and the level
      // passes through unchanged.
      if (views == Views.Conditions)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Centrale = 1,
          Condition = ConditionPropertie.NoCondition,
          Lvl = readerFncSet.Lvl,
          ConditionOperator = (ConditionalOperator) readerFncSet.Condition
        };
      if (views == Views.Local)
      {
        // In the Local view, Lvl 255 wins over Act 0, so the order of these two tests matters.
        if (readerFncSet.Lvl == byte.MaxValue)
          return new TTFncSet(readerFncSet.GetTTAdres())
          {
            Centrale = 1,
            Act = Actions.MOOD,
            Lvl = byte.MaxValue,
            OppositLvl = new byte[1]
          };
        if (readerFncSet.Act == 0)
          return new TTFncSet(readerFncSet.GetTTAdres())
          {
            Centrale = 1,
            Act = Actions.MOOD,
            Lvl = 0,
            OppositLvl = new byte[1]
          };
        throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to flag with view " + views.ToString() + " for action " + readerFncSet.Act.ToString());
      }
      // Fnc 58 is not in this set, so a source with Fnc 58 goes to the Lvl-based tests further
      // down.
      if (sourceDevice.Fnc == 52 || sourceDevice.Fnc == 28)
      {
        if (readerFncSet.Act == byte.MaxValue)
          return new TTFncSet(readerFncSet.GetTTAdres())
          {
            Centrale = 1,
            Act = Actions.MOOD,
            Lvl = byte.MaxValue
          };
        if (readerFncSet.Act == 0)
          return new TTFncSet(readerFncSet.GetTTAdres())
          {
            Centrale = 1,
            Act = Actions.MOOD,
            Lvl = 0
          };
        // Act 3 maps to DIM with Lvl fixed at 103, the same as in the flag conversion.
        if (readerFncSet.Act == 3)
          return new TTFncSet(readerFncSet.GetTTAdres())
          {
            Centrale = 1,
            Act = Actions.DIM,
            Lvl = 103
          };
        throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to flag with view " + views.ToString() + " for action " + readerFncSet.Act.ToString());
      }
      // Lvl 255 or 0 gives MOOD at that level before Act is examined. For example, Lvl 0 with Act
      // 3 gives MOOD 0, not DIM.
      if (readerFncSet.Lvl == byte.MaxValue)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Centrale = 1,
          Act = Actions.MOOD,
          Lvl = byte.MaxValue
        };
      if (readerFncSet.Lvl == 0)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Centrale = 1,
          Act = Actions.MOOD,
          Lvl = 0
        };
      if (readerFncSet.Act == 3)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Centrale = 1,
          Act = Actions.DIM,
          Lvl = 103
        };
      throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to flag with view " + views.ToString() + " for action " + readerFncSet.Act.ToString());
    }

    /// <summary>
    /// Centrale is 1 in every branch. Unlike the two methods above, the Conditions view sets no
    /// ConditionOperator and reduces the level to two values.
    /// </summary>
    private static TTFncSet ConvertTimedLocalMood(
      this OldTTFncSet readerFncSet,
      TTDevice sourceDevice,
      Views views,
      DoipTable doip)
    {
      // Only Lvl 255 survives as 255; any other level becomes 0. For example, 255 gives 255, 128
      // gives 0, and 0 gives 0.
      if (views == Views.Conditions)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Centrale = 1,
          Condition = ConditionPropertie.NoCondition,
          Lvl = readerFncSet.Lvl == byte.MaxValue ? byte.MaxValue : (byte) 0
        };
      if (views == Views.Local)
      {
        // The Local view gives a one-element OppositLvl, and Lvl 255 is tested before Act 0.
        if (readerFncSet.Lvl == byte.MaxValue)
          return new TTFncSet(readerFncSet.GetTTAdres())
          {
            Centrale = 1,
            Act = Actions.MOOD,
            Lvl = byte.MaxValue,
            OppositLvl = new byte[1]
          };
        if (readerFncSet.Act == 0)
          return new TTFncSet(readerFncSet.GetTTAdres())
          {
            Centrale = 1,
            Act = Actions.MOOD,
            Lvl = 0,
            OppositLvl = new byte[1]
          };
        throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to timed local mood with view " + views.ToString() + " for action " + readerFncSet.Act.ToString());
      }
      // Sources with Fnc 52, 28 or 58 all take the Act-based branch here.
      if (sourceDevice.Fnc == 52 || sourceDevice.Fnc == 28 || sourceDevice.Fnc == 58)
      {
        // Act 255 gives MOOD 255 and Act 0 gives MOOD 0. The old Lvl is not read in this block.
        if (readerFncSet.Act == byte.MaxValue)
          return new TTFncSet(readerFncSet.GetTTAdres())
          {
            Centrale = 1,
            Act = Actions.MOOD,
            Lvl = byte.MaxValue
          };
        if (readerFncSet.Act == 0)
          return new TTFncSet(readerFncSet.GetTTAdres())
          {
            Centrale = 1,
            Act = Actions.MOOD,
            Lvl = 0
          };
        if (readerFncSet.Act == 3)
          return new TTFncSet(readerFncSet.GetTTAdres())
          {
            Centrale = 1,
            Act = Actions.DIM,
            Lvl = 103
          };
        throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to timed local mood with view " + views.ToString() + " for action " + readerFncSet.Act.ToString());
      }
      // For any other source, Lvl 255 or 0 wins before Act 3 is checked.
      if (readerFncSet.Lvl == byte.MaxValue)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Centrale = 1,
          Act = Actions.MOOD,
          Lvl = byte.MaxValue
        };
      if (readerFncSet.Lvl == 0)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Centrale = 1,
          Act = Actions.MOOD,
          Lvl = 0
        };
      if (readerFncSet.Act == 3)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Centrale = 1,
          Act = Actions.DIM,
          Lvl = 103
        };
      // A record reaching here has a Lvl other than 0 and 255 and an Act other than 3.
      throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to timed local mood with view " + views.ToString() + " for action " + readerFncSet.Act.ToString());
    }

    /// <summary>
    /// Centrale is left unset in every branch. A source with Fnc 25 is handled before any view
    /// test. The views come next, then Act for the remaining views.
    /// </summary>
    private static TTFncSet ConvertDimmer(
      this OldTTFncSet readerFncSet,
      TTDevice sourceDevice,
      Views views,
      DoipTable doip)
    {
      // For a Fnc 25 source, the view is ignored and the old Act and Lvl are packed into Data as
      // [Act, Lvl]. Opt has its two nibbles swapped: 0x3A gives (0x30 >> 4) | (0x0A << 4) = 0x03 |
      // 0xA0 = 0xA3, which always fits in a byte.
      if (sourceDevice.Fnc == 25)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.MOOD,
          Opt = (byte) (((readerFncSet.Opt & 240) >> 4 | (readerFncSet.Opt & 15) << 4) & byte.MaxValue),
          Data = new byte[2]
          {
            readerFncSet.Act,
            readerFncSet.Lvl
          }
        };
      // The Conditions view sets the condition to Level, copies Lvl, and casts the old Condition
      // byte to ConditionalOperator by numeric value.
      if (views == Views.Conditions)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Condition = ConditionPropertie.Level,
          Lvl = readerFncSet.Lvl,
          ConditionOperator = (ConditionalOperator) readerFncSet.Condition
        };
      // The Local view copies Lvl, adds a one-element, zero-filled OppositLvl, and swaps the
      // nibbles of Opt as above.
      if (views == Views.Local)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.MOOD,
          Lvl = readerFncSet.Lvl,
          OppositLvl = new byte[1],
          Opt = (byte) (((readerFncSet.Opt & 240) >> 4 | (readerFncSet.Opt & 15) << 4) & byte.MaxValue)
        };
      // The Groups view matches Local except that no OppositLvl is set.
      if (views == Views.Groups)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.MOOD,
          Lvl = readerFncSet.Lvl,
          Opt = (byte) (((readerFncSet.Opt & 240) >> 4 | (readerFncSet.Opt & 15) << 4) & byte.MaxValue)
        };
      // This test must stay before the plain Act 2 test. Act 2 from a Fnc 10 source keeps its
      // level as MOOD, while Act 2 from any other source becomes a TOGGLE with no level.
      if (readerFncSet.Act == 2 && sourceDevice.Fnc == 10)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.MOOD,
          Lvl = readerFncSet.Lvl,
          Opt = (byte) (((readerFncSet.Opt & 240) >> 4 | (readerFncSet.Opt & 15) << 4) & byte.MaxValue)
        };
      if (readerFncSet.Act == 2)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.TOGGLE,
          Opt = (byte) (((readerFncSet.Opt & 240) >> 4 | (readerFncSet.Opt & 15) << 4) & byte.MaxValue)
        };
      // Acts 41, 40, 42 and 43 map to DIM, MOOD, DIM_UP and DIM_DOWN. Each keeps Lvl and the
      // nibble-swapped Opt.
      if (readerFncSet.Act == 41)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.DIM,
          Lvl = readerFncSet.Lvl,
          Opt = (byte) (((readerFncSet.Opt & 240) >> 4 | (readerFncSet.Opt & 15) << 4) & byte.MaxValue)
        };
      if (readerFncSet.Act == 40)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.MOOD,
          Lvl = readerFncSet.Lvl,
          Opt = (byte) (((readerFncSet.Opt & 240) >> 4 | (readerFncSet.Opt & 15) << 4) & byte.MaxValue)
        };
      if (readerFncSet.Act == 42)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.DIM_UP,
          Lvl = readerFncSet.Lvl,
          Opt = (byte) (((readerFncSet.Opt & 240) >> 4 | (readerFncSet.Opt & 15) << 4) & byte.MaxValue)
        };
      if (readerFncSet.Act == 43)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.DIM_DOWN,
          Lvl = readerFncSet.Lvl,
          Opt = (byte) (((readerFncSet.Opt & 240) >> 4 | (readerFncSet.Opt & 15) << 4) & byte.MaxValue)
        };
      // Acts 16, 18 and 19 map to DIM_STEP_UP, STOP and DIM_STEP_DOWN, carrying neither a level
      // nor an Opt.
      if (readerFncSet.Act == 16)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.DIM_STEP_UP
        };
      if (readerFncSet.Act == 18)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.STOP
        };
      if (readerFncSet.Act == 19)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.DIM_STEP_DOWN
        };
      // Any other Act in the remaining views ends here.
      throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to dimmer with view " + views.ToString() + " for action " + readerFncSet.Act.ToString());
    }

    /// <summary>
    /// Apart from the Fnc 25 and Conditions cases, the level comes from Data[3] rather than Lvl.
    /// Several branches also attach a daylight curve or a colour temperature after the result is
    /// built.
    /// </summary>
    private static TTFncSet ConvertTunableWhite(
      this OldTTFncSet readerFncSet,
      TTDevice sourceDevice,
      Views views,
      DoipTable doip)
    {
      // A Fnc 25 source is handled as in ConvertDimmer, with Act and Lvl packed into Data and Opt
      // nibble-swapped, whatever the view.
      if (sourceDevice.Fnc == 25)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.MOOD,
          Opt = (byte) (((readerFncSet.Opt & 240) >> 4 | (readerFncSet.Opt & 15) << 4) & byte.MaxValue),
          Data = new byte[2]
          {
            readerFncSet.Act,
            readerFncSet.Lvl
          }
        };
      // The Conditions view copies Lvl, not Data[3], and casts Condition to ConditionalOperator by
      // numeric value.
      if (views == Views.Conditions)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Condition = ConditionPropertie.Level,
          Lvl = readerFncSet.Lvl,
          ConditionOperator = (ConditionalOperator) readerFncSet.Condition
        };
      if (views == Views.Local)
      {
        // Data[3] is indexed directly here, so in the Local view Data must hold at least four
        // bytes.
        TTFncSet ttFncSet = new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.MOOD,
          Lvl = readerFncSet.Data[3],
          OppositLvl = new byte[1],
          Opt = (byte) (((readerFncSet.Opt & 240) >> 4 | (readerFncSet.Opt & 15) << 4) & byte.MaxValue)
        };
        // The daylight curve takes precedence. When the record is marked for it, the colour
        // temperature is not applied even if it is enabled.
        if (readerFncSet.GetIsMarkedForDayLightCurve())
          ttFncSet.SetDaylightCurve(readerFncSet.getDayLightCurveAdress());
        else if (readerFncSet.GetIsTemperatureColorEnabled())
          ttFncSet.SetTemperatureColor(readerFncSet.GetKelvinForTc());
        return ttFncSet;
      }
      // Act 0 from a Fnc 26 source gives a bare MOOD with no level, Opt, curve or colour
      // temperature.
      if (readerFncSet.Act == 0 && sourceDevice.Fnc == 26)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.MOOD
        };
      // Act 2 becomes TOGGLE with Lvl fixed at 254 instead of a level read from Data.
      if (readerFncSet.Act == 2)
      {
        TTFncSet ttFncSet = new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.TOGGLE,
          Lvl = 254,
          Opt = (byte) (((readerFncSet.Opt & 240) >> 4 | (readerFncSet.Opt & 15) << 4) & byte.MaxValue)
        };
        // The same curve-before-temperature rule is applied to the toggle.
        if (readerFncSet.GetIsMarkedForDayLightCurve())
          ttFncSet.SetDaylightCurve(readerFncSet.getDayLightCurveAdress());
        else if (readerFncSet.GetIsTemperatureColorEnabled())
          ttFncSet.SetTemperatureColor(readerFncSet.GetKelvinForTc());
        return ttFncSet;
      }
      // Act 41 reads its level from Data[3], as the branches for Acts 40, 42 and 43 below also do.
      if (readerFncSet.Act == 41)
      {
        TTFncSet ttFncSet = new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.DIM,
          Lvl = readerFncSet.Data[3],
          Opt = (byte) (((readerFncSet.Opt & 240) >> 4 | (readerFncSet.Opt & 15) << 4) & byte.MaxValue)
        };
        if (readerFncSet.GetIsMarkedForDayLightCurve())
          ttFncSet.SetDaylightCurve(readerFncSet.getDayLightCurveAdress());
        else if (readerFncSet.GetIsTemperatureColorEnabled())
          ttFncSet.SetTemperatureColor(readerFncSet.GetKelvinForTc());
        return ttFncSet;
      }
      // Act 40 gives MOOD with the level from Data[3] and the same curve or temperature
      // attachment.
      if (readerFncSet.Act == 40)
      {
        TTFncSet ttFncSet = new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.MOOD,
          Lvl = readerFncSet.Data[3],
          Opt = (byte) (((readerFncSet.Opt & 240) >> 4 | (readerFncSet.Opt & 15) << 4) & byte.MaxValue)
        };
        if (readerFncSet.GetIsMarkedForDayLightCurve())
          ttFncSet.SetDaylightCurve(readerFncSet.getDayLightCurveAdress());
        else if (readerFncSet.GetIsTemperatureColorEnabled())
          ttFncSet.SetTemperatureColor(readerFncSet.GetKelvinForTc());
        return ttFncSet;
      }
      // Act 42 gives DIM_UP, taking its level from Data[3].
      if (readerFncSet.Act == 42)
      {
        TTFncSet ttFncSet = new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.DIM_UP,
          Lvl = readerFncSet.Data[3],
          Opt = (byte) (((readerFncSet.Opt & 240) >> 4 | (readerFncSet.Opt & 15) << 4) & byte.MaxValue)
        };
        if (readerFncSet.GetIsMarkedForDayLightCurve())
          ttFncSet.SetDaylightCurve(readerFncSet.getDayLightCurveAdress());
        else if (readerFncSet.GetIsTemperatureColorEnabled())
          ttFncSet.SetTemperatureColor(readerFncSet.GetKelvinForTc());
        return ttFncSet;
      }
      // Act 43 gives DIM_DOWN, taking its level from Data[3].
      if (readerFncSet.Act == 43)
      {
        TTFncSet ttFncSet = new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.DIM_DOWN,
          Lvl = readerFncSet.Data[3],
          Opt = (byte) (((readerFncSet.Opt & 240) >> 4 | (readerFncSet.Opt & 15) << 4) & byte.MaxValue)
        };
        if (readerFncSet.GetIsMarkedForDayLightCurve())
          ttFncSet.SetDaylightCurve(readerFncSet.getDayLightCurveAdress());
        else if (readerFncSet.GetIsTemperatureColorEnabled())
          ttFncSet.SetTemperatureColor(readerFncSet.GetKelvinForTc());
        return ttFncSet;
      }
      // Acts 16, 18 and 19 carry no level, Opt, curve or colour temperature.
      if (readerFncSet.Act == 16)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.DIM_STEP_UP
        };
      if (readerFncSet.Act == 18)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.STOP
        };
      if (readerFncSet.Act == 19)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.DIM_STEP_DOWN
        };
      // Act 230 is the only branch that checks Data before reading it.
      if (readerFncSet.Act == 230)
      {
        TTAdres ttAdres = readerFncSet.GetTTAdres();
        // The level defaults to 100 when Data is null or has fewer than four bytes. For example, a
        // three-byte Data gives 100, while Data whose fourth byte is 80 gives 80.
        byte num = 100;
        if (readerFncSet.Data != null && readerFncSet.Data.Length > 3)
          num = readerFncSet.Data[3];
        // Opt gets the same nibble swap as in every other branch that sets Opt.
        byte opt = (byte) (((readerFncSet.Opt & 240) >> 4 | (readerFncSet.Opt & 15) << 4) & byte.MaxValue);
        TTFncSet ttFncSet = new TTFncSet(ttAdres)
        {
          Act = Actions.MOOD,
          Lvl = num,
          Opt = opt
        };
        if (readerFncSet.GetIsMarkedForDayLightCurve())
          ttFncSet.SetDaylightCurve(readerFncSet.getDayLightCurveAdress());
        else if (readerFncSet.GetIsTemperatureColorEnabled())
          ttFncSet.SetTemperatureColor(readerFncSet.GetKelvinForTc());
        return ttFncSet;
      }
      // Any other Act, including Act 0 from a source other than Fnc 26, ends here.
      throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to tunable white with view " + views.ToString() + " for action " + readerFncSet.Act.ToString());
    }

    /// <summary>
    /// Unlike the dimmer and tunable-white conversions, Opt is passed on without the nibble swap
    /// and Data is taken from the old record. There is no separate Conditions case, so that view
    /// falls through to the Act tests.
    /// </summary>
    private static TTFncSet ConvertRgb(
      this OldTTFncSet readerFncSet,
      TTDevice sourceDevice,
      Views views,
      DoipTable doip)
    {
      // The Local view always gives MOOD with a three-element OppositLvl, whatever Act is.
      if (views == Views.Local)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.MOOD,
          Opt = readerFncSet.Opt,
          Data = readerFncSet.Data,
          OppositLvl = new byte[3]
        };
      // Acts 233 and 2 both become DIM with a three-element OppositLvl.
      if (readerFncSet.Act == 233 || readerFncSet.Act == 2)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.DIM,
          Opt = readerFncSet.Opt,
          Data = readerFncSet.Data,
          OppositLvl = new byte[3]
        };
      // Act 231 becomes MOOD with Opt and Data but no OppositLvl.
      if (readerFncSet.Act == 231)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.MOOD,
          Opt = readerFncSet.Opt,
          Data = readerFncSet.Data
        };
      // Acts 16, 18 and 19 map to DIM_STEP_UP, STOP and DIM_STEP_DOWN, without Opt or Data.
      if (readerFncSet.Act == 16)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.DIM_STEP_UP
        };
      if (readerFncSet.Act == 18)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.STOP
        };
      if (readerFncSet.Act == 19)
        return new TTFncSet(readerFncSet.GetTTAdres())
        {
          Act = Actions.DIM_STEP_DOWN
        };
      // Any Act other than 233, 2, 231, 16, 18 and 19 outside the Local view ends here.
      throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to rgb view " + views.ToString() + " for action " + readerFncSet.Act.ToString());
    }
  }
}
