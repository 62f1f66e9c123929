/*
 * Callback signatures for upgrade start, cancel and finish reports, each keyed by a BusAdres; the
 * start report also carries a list of part bytes.
 */
using System.Collections.Generic;

using be.cyladex.nbtbase.doip;

namespace be.cyladex.nbtbase.classes
{
	public delegate void UpgradeCancelReportHandler(BusAdres adres);

	public delegate void UpgradeFinishedHandler(BusAdres adres);

	public delegate void UpgradeStartReportHandler(BusAdres adres, List<byte> parts);
}
