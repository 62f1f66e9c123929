/*
 * Email device whose address always uses function byte 62, holding a subject, a body and a list of
 * recipient addresses. Clone copies the fields into a new recipient list. GetAllFunctionSets
 * yields one Email-action set aimed at this device. Print writes a heading, the recipients, then
 * subject and body on one page. A static overload computes the hash from a number alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using be.cyladex.resources.Resources;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.classes;
using be.cyladex.print.print;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtfile.doip
{
    public class TTEmail : TTDevice, ICloneable, IPrintable
    {
        private List<string> _eMailAdressen = new List<string>();

        public TTEmail(byte central, string name, short nr, string subject, string body)
            : base(name, new TTAdres(central, 62, nr))
        {
            Subject = subject;
            Body = body;
        }

        /// <summary>
        /// These two constructors leave Subject and Body null, and Clone and Print pass them on as
        /// they are.
        /// </summary>
        public TTEmail(short nr, byte central)
            : base("Email", new TTAdres(central, 62, nr))
        {
        }

        public TTEmail(string name, short nr, byte central)
            : base(name, new TTAdres(central, 62, nr))
        {
        }

        public int RequiredPages { get { return 1; } }

        public string Subject { get; set; }

        public string Body { get; set; }

        public List<string> EMailAdressen
        {
            get
            {
                return _eMailAdressen;
            }
            set
            {
                _eMailAdressen = value;
            }
        }

        public override object Clone()
        {
            // ToList gives the clone its own list, so adding or removing recipients on one leaves
            // the other unchanged.
            return new TTEmail(Centrale, Name, Address.mNr, Subject, Body) { EMailAdressen = EMailAdressen.ToList() };
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            // The address is cloned before mFnc is forced to 62, so the device's own Address is
            // not altered.
            TTAdres newAddress = (TTAdres)Address.Clone();
            newAddress.mFnc = 62;
            return new List<TTFncSet>() { new TTFncSet(newAddress, Actions.Email, 0xFE, 0) };
        }

        public override int GetHashCode()
        {
            return (Address.mFnc << 16) | Address.mNr;
        }

        /// <summary>
        /// Matches the instance hash of an email at that number, e.g. number 5 gives (62 &lt;&lt;
        /// 16) | 5 = 4063237.
        /// </summary>
        public static int GetHashCode(int address)
        {
            return (62 << 16) | address;
        }

        public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {
            ResourceManager rm = new ResourceManager("be.cyladex.resources.Resources.MessageForm", typeof(ProsoftNames).Assembly);
            // Takes the short name from the table's ShortNames rather than a new ShortNames
            // instance.
            string slogan = tabel.ShortNames.FncShort[62] + " " + key.ToString().PadLeft(2, '0');
            // Passes addfunction false and addNumber true to the display string.
            slogan += " " + GetDisplayString(false, true, tabel);
            element.AddText(slogan, 4, 1);
            element.AddBlankLine(6);
            element.AddText(rm.GetString("Email"), 3, 10);
            foreach (string email in EMailAdressen)
            {
                element.AddText(email, 5, 20);
            }
            element.AddData(rm.GetString("Subject"), Subject, 3, 10);
            element.AddData(rm.GetString("Body"), Body, 3, 10);
            element.AddBlankLine();
        }
    }
}
