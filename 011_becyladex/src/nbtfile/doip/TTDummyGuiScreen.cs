/*
 * Display without message or alarm support. Clone rebuilds it from unit, function and number, so
 * room and icon return to the constructor defaults.
 */
namespace be.cyladex.nbtfile.doip
{
    using be.cyladex.nbtbase.classes;
    using be.cyladex.nbtbase.constants;

    public sealed class TTDummyGuiScreen : TTDisplay
	{
		public TTDummyGuiScreen(byte cen, byte fnc, short nr): base(cen, fnc, nr)
		{
		}

		public override object Clone()
		{
			return new TTDummyGuiScreen(this.Centrale, this.Fnc, this.Load);
		}


		public override bool SupportMessages
		{
			get { return false; }
		}

		public override bool SupportAlarms
		{
			get { return false; }
		}
	}
}
