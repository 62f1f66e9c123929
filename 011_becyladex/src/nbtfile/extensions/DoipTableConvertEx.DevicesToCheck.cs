/*
 * Flattens every device held by a DoipTable into one list of (device, owning interface) pairs that
 * later checks can walk. Devices kept directly in the table's own collections are paired with a
 * null interface. Devices owned by an input or output interface are paired with that interface
 * object. The single extension method returns the list together with the same table it was called
 * on, so a caller gets both from one call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using be.cyladex.nbtfile.doip;

using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;
using be.cyladex.nbtfile.doip.motors;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using be.cyladex.nbtfile.doip.interfaces;

namespace be.cyladex.nbtfile.Extensions
{
	public static partial class DoipTableConvertEx
	{
		/// <summary>
		/// Gathers every device source with a chain of Union calls and then filters and
		/// materializes the result. Union keeps only the first of any pairs that Tuple equality
		/// finds equal, comparing device and interface component by component. For example, if
		/// relay r belongs to interface i and i appears in both InputInterfaces and
		/// OutputInterfaces, the pair (r, i) is listed once. The same device under two different
		/// interfaces, or once with null and once with an interface, stays as separate entries.
		/// Result order follows the order of the sources in the chain, with table-level kinds
		/// first.
		/// </summary>
		static Tuple<DoipTable, IEnumerable<Tuple<TTDevice, Interface>>> ToDevicesToCheck(this DoipTable table)
		{
			// Same reference as the receiver, not a copy, so the returned Item1 is the caller's
			// own table and any later changes to it are visible through the result.
			var t = table;

			// Each table-level dictionary is read here as the chain is built, so a null collection
			// fails at this point. The interface lambdas only run during ToList, so a null Sensors
			// or other per-interface map fails there instead. Every device kind on an interface is
			// taken from both InputInterfaces and OutputInterfaces, and the Union step removes
			// pairs that the two sides produce twice. The Where runs after all the unions, so null
			// values from any dictionary first collapse into shared pairs such as (null, null) and
			// are then dropped entirely. ToList forces the whole query once, so later enumeration
			// does not reread the table's live dictionaries.
			var all = table.Alarms.Values.Select(x => new Tuple<TTDevice, Interface>(x, null)).Union(
					table.Emails.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.Messages.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.VideoDoorPhones.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.MotorGroups.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.MotorFncs.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.Generalmoods.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.Localmoods.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.TimedLocalMoods.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.SystemServices.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.TimedFncs.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.IfElseFncs.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.Procesfncs.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.TunableWhites.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.TunableWhiteGroups.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.Rgbs.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.RgbGroups.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.ConstantLightControls.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.MotionDetectors.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.Flags.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.Conditions.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.DaylightCurves.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.AstroClocks.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.FanFncs.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.Calculations.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.Charts.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.TransparentFncs.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.DimmerGroups.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.Rooms.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.Stepfuncties.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.ClockLines.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.ClockTables.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.Regimes.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.RegimeGroups.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.VentFncs.Values.Select(z => new Tuple<TTDevice, Interface>(z, null))).Union(
					table.InputInterfaces.Values.SelectMany(y => y.Sensors.Values.Select(z => new Tuple<TTDevice, Interface>(z, y)))).Union(
					table.OutputInterfaces.Values.SelectMany(y => y.Sensors.Values.Select(z => new Tuple<TTDevice, Interface>(z, y)))).Union(
					table.InputInterfaces.Values.SelectMany(y => y.mAudSources.Values.Select(z => new Tuple<TTDevice, Interface>(z, y)))).Union(
					table.OutputInterfaces.Values.SelectMany(y => y.mAudSources.Values.Select(z => new Tuple<TTDevice, Interface>(z, y)))).Union(
					table.InputInterfaces.Values.SelectMany(y => y.mAudZones.Values.Select(z => new Tuple<TTDevice, Interface>(z, y)))).Union(
					table.OutputInterfaces.Values.SelectMany(y => y.mAudZones.Values.Select(z => new Tuple<TTDevice, Interface>(z, y)))).Union(
					table.InputInterfaces.Values.SelectMany(y => y.mOtherDevs.Values.Select(z => new Tuple<TTDevice, Interface>(z, y)))).Union(
					table.OutputInterfaces.Values.SelectMany(y => y.mOtherDevs.Values.Select(z => new Tuple<TTDevice, Interface>(z, y)))).Union(
					table.InputInterfaces.Values.SelectMany(y => y.mMotionDetectors.Values.Select(z => new Tuple<TTDevice, Interface>(z, y)))).Union(
					table.OutputInterfaces.Values.SelectMany(y => y.mMotionDetectors.Values.Select(z => new Tuple<TTDevice, Interface>(z, y)))).Union(
					table.InputInterfaces.Values.SelectMany(y => y.mRelays.Values.Select(z => new Tuple<TTDevice, Interface>(z, y)))).Union(
					table.OutputInterfaces.Values.SelectMany(y => y.mRelays.Values.Select(z => new Tuple<TTDevice, Interface>(z, y)))).Union(
					table.InputInterfaces.Values.SelectMany(y => (y.mDimmers.Values.Select(z => new Tuple<TTDevice, Interface>(z, y))))).Union(
					table.OutputInterfaces.Values.SelectMany(y => (y.mDimmers.Values.Select(z => new Tuple<TTDevice, Interface>(z, y))))).Union(
					table.InputInterfaces.Values.SelectMany(y => (y.mFans.Values.Select(z => new Tuple<TTDevice, Interface>(z, y))))).Union(
					table.OutputInterfaces.Values.SelectMany(y => (y.mFans.Values.Select(z => new Tuple<TTDevice, Interface>(z, y))))).Union(
					table.InputInterfaces.Values.SelectMany(y => (y.mAccesssControls.Values.Select(z => new Tuple<TTDevice, Interface>(z, y))))).Union(
						table.OutputInterfaces.Values.SelectMany(y => (y.mAccesssControls.Values.Select(z => new Tuple<TTDevice, Interface>(z, y))))).Union(
						table.InputInterfaces.Values.SelectMany(y => (y.mDisplays.Values.Select(z => new Tuple<TTDevice, Interface>(z, y))))).Union(
					table.OutputInterfaces.Values.SelectMany(y => (y.mDisplays.Values.Select(z => new Tuple<TTDevice, Interface>(z, y))))).Union(
					table.InputInterfaces.Values.SelectMany(y => (y.mButtons.Values.Select(z => new Tuple<TTDevice, Interface>(z, y))))).Union(
					table.OutputInterfaces.Values.SelectMany(y => (y.mButtons.Values.Select(z => new Tuple<TTDevice, Interface>(z, y))))).Union(
					table.InputInterfaces.Values.SelectMany(y => (y.mBuzzers.Values.Select(z => new Tuple<TTDevice, Interface>(z, y))))).Union(
					table.OutputInterfaces.Values.SelectMany(y => (y.mBuzzers.Values.Select(z => new Tuple<TTDevice, Interface>(z, y))))).Where(
					x => x.Item1 != null).ToList();


			// Item2 is the list already built above, typed as IEnumerable. Changes made to the
			// table after this point do not add or remove entries in it.
			return new Tuple<DoipTable, IEnumerable<Tuple<TTDevice, Interface>>>(t, all);

		}

	}
}
