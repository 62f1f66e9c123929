/*
 * Shared base for devices named "Display". Derived classes state whether they support messages and
 * alarms. This class supplies the name lookup, the rule for which short-press actions may use
 * coupled OLED buttons, and the lookup key built with Functions.Display.
 */
namespace be.cyladex.nbtfile.doip
{
    using be.cyladex.nbtbase.classes;
    using be.cyladex.nbtbase.constants;
    using be.cyladex.nbtbase.doip;
    using be.cyladex.nbtfile.doip.Extensions;

	public abstract class TTDisplay : TTScreenDevice
	{
		public abstract bool SupportMessages { get; }

		public abstract bool SupportAlarms { get; }

        /// <summary>
        /// Builds the address on central unit 0 with function 30 and the action as the number.
        /// </summary>
        public TTDisplay(short action): base("Display", new TTAdres(0, 30, action), 0, 0)
        {
        }

        /// <summary>
        /// Defaults room to 0 and icon to 12.
        /// </summary>
        public TTDisplay(byte cen, byte fnc, short nr) : base("Display", new TTAdres(cen, fnc, nr), 0, 12)
        {
        }

        public TTDisplay(TTAdres adr, int room, int icon) : base("Display", adr, room, icon)
        {
            
        }

		/// <summary>
		/// For GUISOFT displays, the name comes first from an input interface keyed by the BusAdres
		/// hash of this unit and number, then from a GUI with the same number, and otherwise is
		/// empty. Other displays use the owning input interface, or fall back to the load as two
		/// digits, for example 5 gives "05". With addNumber, the bus address and a space go in
		/// front.
		/// </summary>
		public override string GetDisplayString(bool addfunction, bool addNumber, DoipTable tabel)
		{
			if (Address.mFnc == (byte)Functions.GUISOFT)
			{
				if (tabel.InputInterfaces.ContainsKey(new BusAdres(Address.CentralUnit, Address.mNr).GetHashCode()))
				{
					string name = "";
					if (addNumber)
					{
						name += tabel.InputInterfaces[new BusAdres(Address.CentralUnit, Address.mNr).GetHashCode()].BusAddress + " ";
					}
					name += tabel.InputInterfaces[new BusAdres(Address.CentralUnit, Address.mNr).GetHashCode()].Name;
					return name;
				}
				else
					if (tabel.Guis.ContainsKey(Address.mNr))
				{
					return tabel.Guis[Address.mNr].GetName();
				}
				else
				{
					return "";
				}
			}
			else
			{
				var result = tabel.GetOwnerInterface<InputInterface>(Address);
				if (result.Item2 != null)
				{
					string name = "";
					if (addNumber)
					{
						name += result.Item2.BusAddress + " ";
					}
					name += result.Item2.Name;
					return name;
				}
				else
				{
					return Load.ToString("00");
				}
			}
		}

		/// <summary>
		/// Long presses never qualify; short presses qualify only for the listed actions.
		/// </summary>
		public override bool CanUseCoupledOledButtons(Actions act, bool shortFunction)
		{
            if (!shortFunction)
            {
                return shortFunction;
            }

			switch (act)
			{
                case Actions.Switch:
                case Actions.On:
                case Actions.Off:
                case Actions.SceneSet:
                case Actions.ShortImpulse:
                case Actions.LongImpulse:
				case Actions.MeasuredValue:
					return shortFunction;
			}

            return false;
		}
      
		/// <summary>
		/// Packs the central unit into bits 24 to 31 with Functions.Display as the function byte.
		/// </summary>
		public static int GenerateLookUpKey(byte centralUnit, int load)
		{
			int num = centralUnit << 24;
            num |= (int)Functions.Display << 16;
            return num | load;
		}

		public override bool ShowCentralDisplayText()
		{
            return true;
		}
	}
}
