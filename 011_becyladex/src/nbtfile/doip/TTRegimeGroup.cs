/*
 * Screen device for a group of regimes, holding the function sets it reports in Actions and an
 * optional default-regime address. Group number 1 shows a fixed localized "Regime" name, and other
 * numbers use the base name. The hash packs function and number like other groups.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.resources.NBTRes;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.doip
{
    public class TTRegimeGroup : TTScreenDevice, IGroup
    {
        public List<TTFncSet> Actions { get; set; }
        /// <summary>
        /// The clone copies this value; a null value stays null.
        /// </summary>
        public TTAdres DeaultRegime { get; set; }

        public TTRegimeGroup(string name, TTAdres add) : base(name, add, 0, 0x0d)
        {
            Actions = new List<TTFncSet>();
        }

        public override object Clone()
        {
            // Address, actions and default regime are deep copied, so edits to the clone do not
            // reach this group.
            return new TTRegimeGroup(Name, (TTAdres)this.Address.Clone()) { Actions = this.Actions.Select(x => x.Clone()).ToList(), DeaultRegime = (TTAdres)this.DeaultRegime?.Clone(), Room = Room, Icon = Icon};
        }

        public override int GetHashCode()
        {
            // For example, function 5 with number 2 gives (5 << 16) | 2 = 327682.
            return this.Address.mFnc << 16 | this.Address.mNr;
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            return Actions;
        }
        public override string GetScreenName(CultureInfo cultureInfo = null)
        {
            // A new ResourceManager for the Pentus set is created on every call.
            var resourceManager = new ResourceManager(typeof(ProsoftNames).Namespace + ".Pentus", typeof(ProsoftNames).Assembly);

            // Only number 1 gets the resource string. Number 2 and up fall back to the base name.
            if (Address.mNr == 1)
                return resourceManager.GetString("Regime", cultureInfo);
            else
                return base.GetScreenName(cultureInfo);
        }

        public override string GetDisplayString(bool addfunction, bool addNumber, DoipTable tabel)
        {
            var str = GetDisplayStringStart(addfunction, addNumber, tabel) + this.Name;
            return str.TrimEnd();
        }
    }
}
