namespace be.cyladex.nbtfile.doip
{
    using be.cyladex.nbtbase.classes;

    /// <summary>
    /// A placeholder LCD without message or alarm support.
    /// </summary>
    public sealed class TTDummyLCD : TTDisplay
	{
		public TTDummyLCD(short action): base(action) {}

		public TTDummyLCD(TTAdres adr, int room, int icon) : base(adr, room, icon) {}

		public override object Clone()
		{
			// The clone uses the action constructor, so it gets central unit 0 and function code
			// 30, whatever address the source had.
			return new TTDummyLCD(this.Load);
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
