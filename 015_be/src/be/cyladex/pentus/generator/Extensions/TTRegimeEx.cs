/*
 * Builds a ClockRegimeGroupDescription from a TTRegimeGroup, listing the addresses of the clock
 * regimes its actions refer to, in display order.
 */
using be.cyladex.nbtfile.doip;
using System;
using System.Linq;

namespace be.cyladex.pentus.generator.Extensions
{
    public static class TTRegimeEx
    {
        /// <summary>
        /// The caller supplies lookup, which resolves an address to a device; it is called once for
        /// each action in the group.
        /// </summary>
        public static ClockRegimeGroupDescription ToClockRegimeGroupDescription(this TTRegimeGroup regimeGroup, Func<nbtbase.classes.TTAdres, TTDevice> lookup)
        {
            ClockRegimeGroupDescription regimeGroupDescription = new ClockRegimeGroupDescription()
            {
                DeviceAddress = new DeviceAddress()
                {
                    CentralUnitNumber = regimeGroup.Centrale,
                    ComponentType = regimeGroup.Fnc,
                    Load = (uint)regimeGroup.Load
                }
            };

            // Each action's source address goes through lookup. OfType keeps only TTRegime
            // results, so nulls and other device kinds drop out. The remaining regimes are sorted
            // by UiOrder before their addresses are added.
            regimeGroupDescription.ClockRegimeAddress.AddRange(regimeGroup.Actions.Select(x => x.GetSourceAdres()).Select(lookup).OfType<TTRegime>().OrderBy(x => x.UiOrder)
                .Select(x => new DeviceAddress()
                {
                    CentralUnitNumber = x.Address.CentralUnit,
                    Load = (uint)x.Address.mNr,
                    ComponentType = x.Address.mFnc
                }));

            return regimeGroupDescription;
        }
    }
}
