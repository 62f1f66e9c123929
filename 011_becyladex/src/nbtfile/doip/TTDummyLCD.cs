/*
 * Display without message or alarm support, built either from an action number alone or from an
 * address with room and icon. Clone copies the address and keeps room and icon.
 */
namespace be.cyladex.nbtfile.doip
{
    using be.cyladex.nbtbase.classes;

    public sealed class TTDummyLCD : TTDisplay
	{
		public TTDummyLCD(short action): base(action) {}

		public TTDummyLCD(TTAdres adr, int room, int icon) : base(adr, room, icon) {}

		public override object Clone()
		{
			return new TTDummyLCD((TTAdres)this.Address.Clone(), this.Room, this.Icon);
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
