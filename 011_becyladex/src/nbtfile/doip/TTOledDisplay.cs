/*
 * Display supporting messages and alarms that carries a timeout value, which it exposes as its
 * only function set, plus an AutoDisplayOn function set.
 */
namespace be.cyladex.nbtfile.doip
{
    using System.Collections.Generic;
    using be.cyladex.nbtbase.classes;
    using be.cyladex.nbtbase.constants;
    using be.cyladex.nbtfile.interfaces;

	public sealed class TTOledDisplay : TTDisplay, IDisplayTimeout
	{
		private int _displayTimeout = 1;

		public int DisplayTimeOut
		{
			get { return this._displayTimeout; }
			set { this._displayTimeout = value; }
		}

		public TTOledDisplay(byte cen, byte fnc, short nr): base(cen, fnc, nr)
		{
			this.Icon = 0;
		}

		private byte _sensorPageNumber = 0xFF;

		private byte _audioPageNumber = 0xFF;

		private TTFncSet _autoDisplayOn = TTFncSet.Empty.Clone();
        
		public override IEnumerable<TTFncSet> GetAllFunctionSets()
		{
				// A timeout of 0 yields no function sets. Otherwise one set with action
				// DisplayTimeOut carries the timeout cast to a byte, so 300 becomes 44.
				if (this._displayTimeout == 0)
				{
					return new List<TTFncSet>();
				}
				TTFncSet such = new TTFncSet(Address.mFnc, Address.mNr, Address.CentralUnit, Actions.DisplayTimeOut, (byte)DisplayTimeOut, 4) { NbtType = "t" };
				return new List<TTFncSet> { such };
		}

		/// <summary>
		/// Keeps only the timeout; AutoDisplayOn in the copy starts again from its initial clone of
		/// TTFncSet.Empty.
		/// </summary>
		public override object Clone()
		{
			var result = new TTOledDisplay(this.Centrale, this.Fnc, this.Load);
			result.DisplayTimeOut = this.DisplayTimeOut;
			return result;
		}
		
		public override bool SupportMessages
		{
			get { return true; }
		}

		public override bool SupportAlarms
		{
			get { return true; }
		}


		public TTFncSet AutoDisplayOn
		{
			get { return this._autoDisplayOn; }
			set { this._autoDisplayOn = value; }
		}
	}
}
