/*
 * Models an astronomical clock that fires function sets on sunrise or sunset events at a
 * configured latitude and longitude. Each event action is a triple of event kind, a double value
 * and a function set, kept in one list. The constructors fill that list in one of three ways: a
 * given number of sunrise placeholders with TTFncSet.Empty, one sunrise and one sunset slot, or a
 * list the caller supplies. GetAllFunctionSets and GetAllOutputs both return the third item of
 * each triple, in list order. Clone deep-copies the list, each function set, the name and the
 * address.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile.devices
{
    public class TTAstroClock : TTDevice, ICloneable
    {
        public enum Events
        {
            SUNRISE,
            SUNSET
        }

        /// <summary>
        /// Uses "." as the decimal separator whatever the current culture is; it is set up once in
        /// the static constructor.
        /// </summary>
        public static readonly NumberFormatInfo CoordinatesFormatter;

        /// <summary>
        /// Reports the current number of entries, so it grows with AddEventAction.
        /// </summary>
        public int MaximumEventActions => EventActions.Count;

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        /// <summary>
        /// Alias of EventActions; both read and replace the same list.
        /// </summary>
        public List<Tuple<Events, double, TTFncSet>> EventAction { get { return EventActions;} set { EventActions = value;} }

        private List<Tuple<Events, double, TTFncSet>> _eventActions = new List<Tuple<Events, double, TTFncSet>>();

        public List<Tuple<Events, double, TTFncSet>> EventActions { get { return _eventActions; } set { _eventActions = value; }}

        public TTAstroClock(string name, TTAdres adres, int numberOfEvents) : base(name, adres)
        {
            // A zero or negative count leaves the list empty.
            for (int i = 0; i < numberOfEvents; i++)
            {
                EventAction.Add(new Tuple<Events, double, TTFncSet>(Events.SUNRISE, 0, TTFncSet.Empty));
            }
        }

        static TTAstroClock()
        {
            CoordinatesFormatter = new NumberFormatInfo
            {
                NumberDecimalSeparator = "."
            };
        }

        public TTAstroClock(string name, TTAdres adres, int numberOfEvents, double latitude, double longitude) : base(name, adres)
        {
            for (int i = 0; i < numberOfEvents; i++)
            {
                EventAction.Add(new Tuple<Events, double, TTFncSet>(Events.SUNRISE, 0, TTFncSet.Empty));
            }

            Longitude = longitude;
            Latitude = latitude;
        }

        public TTAstroClock(string name, TTAdres adres, double latitude, double longitude) : base(name, adres)
        {
            Longitude = longitude;
            Latitude = latitude;
            EventAction.Add(new Tuple<Events, double, TTFncSet>(Events.SUNRISE, 0, TTFncSet.Empty));
            EventAction.Add(new Tuple<Events, double, TTFncSet>(Events.SUNSET, 0, TTFncSet.Empty));
        }

        /// <summary>
        /// Keeps the caller's list by reference, so later changes made through either side are
        /// shared.
        /// </summary>
        public TTAstroClock(string name, TTAdres adres, List<Tuple<Events, double, TTFncSet>> eventActions)  : base(name, adres)
        {
            Name = name;
            Address = adres;
            EventActions = eventActions;
        }

        public void AddEventAction(Tuple<Events, double, TTFncSet> eventAction)
        {
            EventActions.Add(eventAction);
        }

        public override object Clone()
        {
            var list = EventActions;
            var newList = new List<Tuple<Events, double, TTFncSet>>(list.Count);
            // Calls Clone on every function set, so a null third item throws here.
            list.ForEach((item) => newList.Add(new Tuple<Events, double, TTFncSet>(item.Item1, item.Item2, item.Item3.Clone())));

            return new TTAstroClock(String.Copy(Name), (TTAdres)Address.Clone(), newList)
            {
                Latitude = Latitude,
                Longitude = Longitude
            };
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            // ToList takes a snapshot, so later changes to EventActions do not alter a result
            // already returned.
            return EventActions.Select(x => x.Item3).ToList();
        }

        public static int GenerateLookUpKey(byte centralUnit, int load)
        {
            // Packs the central unit into bits 24 to 31, the constant 27 into bits 16 to 23 and
            // load into the low bits. For example, unit 1 and load 5 give 16777216 + 1769472 + 5 =
            // 18546693. A unit of 128 or more sets the sign bit, and a load above 0xFFFF overlaps
            // the middle byte.
            return (centralUnit << 24) | (27 << 16) | load;
        }

        public override IEnumerable<TTFncSet> GetAllOutputs()
        {
            return GetAllFunctionSets();
        }
    }
}
