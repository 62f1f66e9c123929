/*
 * Display supporting messages and alarms, with its icon forced to 0. Clone rebuilds it from unit,
 * function and number only, so room resets to 0.
 */
namespace be.cyladex.nbtfile.doip
{
    using be.cyladex.nbtbase.classes;

    public sealed class TTGuiLCD : TTDisplay
	{
		public TTGuiLCD(byte cen, byte fnc, short nr): base(cen, fnc, nr)
		{
			this.Icon = 0;
		}

		public override object Clone()
		{
			return new TTGuiLCD(this.Centrale, this.Fnc, this.Load);
		}


		public override bool SupportMessages
		{
			get { return true; }
		}

		public override bool SupportAlarms
		{
			get { return true; }
		}
	}
}
