/*
 * Holds fixed addresses that the static constructor creates once and that the whole program
 * shares. Clock tables sit on centrale 0 with function 75, regimes on centrale 255 with function
 * 14, the default regime group at 255/32/1, and services on centrale 1 with function 53.
 * DefaultIcon attributes give the regime properties an icon. TTAdres equality compares centrale,
 * function and number, so callers can match addresses against these with Equals.
 */
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.classes
{
	public static class TTAdresses
	{
		/// <summary>
		/// Unlike the other properties, None has a public setter, so any code can replace it.
		/// </summary>
		public static TTAdres None { get; set; }
		public static TTAdres DefaultRegimeGroup { get; private set; }
		public static TTAdres ContinuesClockTable { get; private set; }
		public static TTAdres WorkDaysClockTable { get; private set; }
		public static TTAdres WeekendClockTable { get; private set; }
        public static TTAdres SystemClockTable { get; private set; }
        public static TTAdres PresenceSimulationClockTable { get; private set; }
		public static TTAdres SpecialClockTable { get; private set; }
		[DefaultIcon(DefaultIcon.CLOCK_01)]
		public static TTAdres CustomRegime { get; private set; }
		[DefaultIcon(DefaultIcon.REGIME_01_AUTO)]
		public static TTAdres AutoRegime { get; private set; }
		public static TTAdres ActionTimerService { get; private set; }
		public static TTAdres PortaEmailService { get; private set; }
		public static TTAdres StartUpService { get; private set; }
		[DefaultIcon(DefaultIcon.REGIME_01_WORK)]
		public static TTAdres WorkDayRegime { get; private set; }
		[DefaultIcon(DefaultIcon.REGIME_01_WEEKEND)]
		public static TTAdres WeekendRegime { get; private set; }

		[DefaultIcon(DefaultIcon.REGIME_01_SIMUL)]
		public static TTAdres PresenseRegime { get; private set; }
		[DefaultIcon(DefaultIcon.REGIME_01_NONE)]
		public static TTAdres NoneRegime { get; private set; }
        

		static TTAdresses()
		{
			None = new TTAdres(255, 255, short.MaxValue);

			ContinuesClockTable = new TTAdres(0, 75, 1);
			WorkDaysClockTable = new TTAdres(0, 75, 2);
			WeekendClockTable = new TTAdres(0, 75, 3);
            PresenceSimulationClockTable = new TTAdres(0, 75, 4);
			SpecialClockTable = new TTAdres(0, 75, 5);
			// GetHashCode casts the number to ushort, so this hashes as 75 << 16 | 0x8000 =
			// 0x4B8000.
			SystemClockTable = new TTAdres(0, 75, short.MinValue);

			// This shares centrale and function with the other regimes; its number 1001 sets it
			// apart from 1 to 5.
			CustomRegime = new TTAdres(255, 14, 1001);
			AutoRegime = new TTAdres(255, 14, 1);
			WorkDayRegime = new TTAdres(255, 14, 2);
			WeekendRegime = new TTAdres(255, 14, 3);
			PresenseRegime = new TTAdres(255, 14, 4);
			NoneRegime = new TTAdres(255, 14, 5);

			DefaultRegimeGroup = new TTAdres(255, 32, 1);
			ActionTimerService = new TTAdres(1, 53, 8);
            StartUpService = new TTAdres(1, 53, 7);
			PortaEmailService = new TTAdres(1, 53, 9);
        }
	}
}
