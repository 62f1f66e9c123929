/*
 * Card reader interface with no regular inputs and one access-control unit. The access control is
 * also stored in mButtons under its own index. TA5120 gets picture and TDS code 12142; any other
 * kind gets null and 0. The option line is "o;" followed by PortaEnabled, and reading it back
 * parses field 1 into that flag, keeping the previous value if parsing fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.print.print;

namespace be.cyladex.nbtfile.doip.interfaces
{
	public class CardInputInterface : InputInterface
	{
        public bool PortaEnabled = true;

		internal CardInputInterface(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets=null) : base(kind, ba,fillDefaults,offsets)
		{

        }

        protected override void InitializeCounts()
		{
			this.InpCount=0;
			this.AccessControlCount=1;
		}

		protected override void SetStartOffsets_Internal(InputStartOffsets offsets)
		{
			InpStart = offsets.InpStart;
			AccessControlStart = offsets.AccessControlStart;
		}

		internal override TTAccessControl CreateAccessControlForIndex(int i)
		{
			// Address type 58, numbered AccessControlStart + i. The object is stored in mButtons
			// under key i, replacing any button there.
			TTAccessControl temp = new TTAccessControl("Access control", new TTAdres(BusAddress.CentralUnit, 58, (short)(AccessControlStart+i)));
			this.mButtons[i] = temp;
			return temp;
		}

        internal override TTButton CreateButtonForIndex(int i)
        {
			return new CardSoftButton(52, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
        }

		public override Image GetImage(ResourceManager RsmPic)
		{
			Image image = null;
			if (this.Kind == Interfaces.TA5120)
			{
				image = (Image) RsmPic.GetObject("TDS12142");
			}
			return image;
		}

		internal override void WriteDigInputs(NbtStreamWriter stwr, bool kort, bool lang, DoipTable tabel)
		{
			// The kort flag is always passed to the base as false.
			base.WriteDigInputs(stwr, false, lang, tabel);
		}

		protected override void PrintButtons(PrintElement element, DoipTable tabel, int page)
		{
			if (this.Kind == Interfaces.TA5120)
			{
				// Prints eight rows for TA5120 only, with only the lang column enabled and the
				// button labelled "Function".
				for(int i = 0;i < 8;i++)
				{
					PrintButton(element, i, false, true, false, false, false, false, tabel, "", "", "Function");
				}
			}
		}

		protected void PrintButton(PrintElement element, int index, bool kort, bool lang, bool remote, bool button, bool inverted, bool edge, DoipTable tabel, string tkort, string tlang, string knop)
		{
			// The printed label is the 1-based index, e.g. index 0 prints "1".
			PrintButton(element, index, (index + 1).ToString() + "", kort, lang, remote, button, inverted, edge, tabel, tkort, tlang, knop);
		}

        public override List<ConfigurableInputFunctions> ConfigurableFunctionsForInput(int inputNr,DefForm inputType)
        {
            return new List<ConfigurableInputFunctions>()
            {
                ConfigurableInputFunctions.None,


            };
        }

        public override int GetTDS()
        {
            if (Kind == Interfaces.TA5120)
                return 12142;
            return 0;
        }

        protected override void ProcesOptionLineFromNbt(DoipTable table, string[] sets, int version, bool fixAudioZoneLoad = false)
        {
            try
            {
                PortaEnabled = bool.Parse(sets[1]);
            }
            catch (Exception ex)
            {
            }
        }

        protected override string GetOptionLine()
        {
            // bool.ToString writes "True" or "False", which bool.Parse in ProcesOptionLineFromNbt
            // accepts back.
            return "o;" + PortaEnabled;
        }

        public override object Clone()
        {
            CardInputInterface intf = (CardInputInterface)base.Clone();
            intf.PortaEnabled = PortaEnabled;
            return intf;
        }
    }
}
