/*
 * Encodes an HVAC setting as one action number: cool starts from 590 and heat from 510, dry gives
 * 502 plus speed, vent gives 501 and any other mode 500.
 */
using be.cyladex.nbtbase.constants;

namespace be.cyladex.irtable.irtable.serialtype
{
    class HvacActionCreator
    {
        public static int CreateHvacAction(Sensors mode, int tempIndex, int speed, bool swing)
		{
			switch (mode)
			{
				case Sensors.MODE_COOL:
					return CreateHeatCoolAction(590, tempIndex, speed, swing);
				case Sensors.MODE_HEAT:
					return CreateHeatCoolAction(510, tempIndex, speed, swing);
				case Sensors.MODE_DRY:
					return (502 + speed);
				case Sensors.MODE_VENT:
					return 501;
				default:
					return 500;
			}
		}

		private static int CreateHeatCoolAction(int baseAction, int tempIndex, int speed, bool swing)
		{			
			// Example: speed 2, tempIndex 3 and swing in cool mode give 590 + 23 + 40 = 653.
			int action = (speed*10+tempIndex);
			if (swing)
				action += 40;

			return baseAction + action;
		}
    }
}
