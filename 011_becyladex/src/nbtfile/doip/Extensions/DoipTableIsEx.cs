/*
 * Answers yes/no questions about a DoipTable's configuration: whether its global name equals
 * "DEMO", whether particular GUI TDS codes or a card reader input are present, and whether an
 * output interface's first dimmer has an RGB or Tc counterpart.
 */
using System;
using System.Linq;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile.doip.interfaces;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class DoipTableIsEx
    {
        public static bool IsDemo(this DoipTable doiptable)
        {
            return doiptable.GlbVar.nameKl.Equals("DEMO");
        }
        public static bool HasControlTower(this DoipTable doiptable)
        {
            return doiptable.Guis.Values.Any(x => x.TDS == 0x3B07);
        }
        public static bool HasOpenDoip(this DoipTable doiptable)
        {
            return doiptable.Guis.Values.Any(x => x.TDS == 0x3B1C);
        }
        public static bool HasCardReader(this DoipTable doiptable)
        {
            return doiptable.InputInterfaces.Values.Any(x =>x.Kind == Interfaces.Cardreader);
        }

        public static bool? HasFistDimmerRgbSupport(this DoipTable doiptable,OutputInterface ttInterface)
        {
            // Null means undetermined: the interface has no dimmers, or its first entry is null.
            // Otherwise the result is true when a DALI RGB dimmer matches that dimmer's Load,
            // Centrale and function.
            if (ttInterface.mDimmers.Count == 0) return null;
            var dimmer = ttInterface.mDimmers.Values.FirstOrDefault();
            if (dimmer == null) return null;

            return doiptable.Rgbs.Select(x => x.Value).OfType<TTDaliRGBDimmer>().Any(x => x.DaliDimmer.Load == dimmer.Load && x.DaliDimmer.Centrale == dimmer.Centrale && x.DaliDimmer.mFnc == dimmer.Fnc);
        }

        public static bool? HadFirstDimmerTcSupport(this DoipTable doiptable, OutputInterface ttInterface)
        {
            // Despite the nullable return type this never yields null; it is false when
            // GetFirstTcDimmer finds nothing.
            return doiptable.GetFirstTcDimmer(ttInterface) != null;
        }
    }
}
