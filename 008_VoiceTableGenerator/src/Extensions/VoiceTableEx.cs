/*
 * Builds a voice-control table from a DoipTable by chaining extension methods on VoiceTable, each
 * of which returns the same table so calls can be strung together. AddRooms must run first: it
 * replaces the room list, and every other Add method looks a device up in that list by room index.
 * A device is added only if IsUIEnabled() is true, and it is skipped silently when its room is not
 * found. OrderFunctions then sorts each room by category and numbers SortOrder.
 * FilterNonSupportedIconCategories removes the categories the voice table does not carry and drops
 * rooms left empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;

namespace VoiceTable.Generator.Extensions
{
    /// <summary>
    /// Every Add method appends to Room.Funtions of rooms already in opusTable.Rooms, so calling
    /// one twice adds the same functions twice.
    /// </summary>
    public static class VoiceTableEx
    {
        /// <summary>
        /// Discards any existing rooms, so running this after other Add methods throws away the
        /// functions they added.
        /// </summary>
        public static VoiceTable AddRooms(this VoiceTable opusTable, DoipTable doipTable)
        {
            opusTable.Rooms = new List<Room>();
            // Room group 0 means "no floor" and is excluded before the RoomGroups lookup. Distinct
            // relies on the equality of the room-group objects. The query is deferred, so it runs
            // again for each room's FirstOrDefault below.
            var floors = doipTable.Rooms.Select(x => x.Value.RoomGroup)
                .Where(x => x != 0).Select(x => doipTable.RoomGroups[x]).Distinct().Select(x => new Floor()
                {
                    Index = x.Address.mNr,
                    Name = x.Name,
                    SortOrder = x.SortOrder
                });

            // Room key 0 is skipped. Each remaining key becomes both Index and SortOrder, so a
            // room with key 5 gets Index 5 and SortOrder 5.
            foreach (var room in doipTable.Rooms.Where(x => x.Key != 0))
            {
                // A floor is found by matching its Index, taken from the group's Address.mNr,
                // against the room's RoomGroup number. If no floor matches, Floor stays null.
                opusTable.Rooms.Add(new Room
                {
                    Index = room.Key,
                    Funtions = new List<Function>(),
                    Floor = room.Value.RoomGroup == 0
                        ? null
                        : floors.FirstOrDefault(x => x.Index == room.Value.RoomGroup),
                    Name = room.Value.Name,
                    IsVisble = true,
                    SortOrder = room.Key,
                });
            }
            return opusTable;
        }
        /// <summary>
        /// Collects relays from every output interface. A relay whose Room matches no Room.Index is
        /// dropped through the null-conditional call.
        /// </summary>
        public static VoiceTable AddRelays(this VoiceTable opusTable, DoipTable doipTable)
        {
            foreach (var relay in doipTable.OutputInterfaces.Values.SelectMany(x => x.mRelays.Values))
            {
                if (relay.IsUIEnabled())
                {
                    var specificRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == relay.Room);
                    specificRoom?.Funtions
                        .Add(relay.ToFunction());
                }
            }

            return opusTable;
        }

        public static VoiceTable AddDimmers(this VoiceTable opusTable, DoipTable doipTable)
        {
            foreach (var dimmer in doipTable.OutputInterfaces.Values.SelectMany(x => x.mDimmers.Values))
            {
                // A dimmer channel is skipped when a tunable-white or RGB function set has the
                // same Fnc, Load and Centrale. Such channels are added as one combined function by
                // AddTunableWhite or AddRgb instead of once per channel.
                if (dimmer.IsUIEnabled() &&
                    !doipTable.TunableWhites.Values.Any(x => x.GetAllFunctionSets().Any(y =>
                        y.mFnc == dimmer.Fnc &&
                        y.Load == dimmer.Load &&
                        y.Centrale == dimmer.Centrale)) &&
                    !doipTable.Rgbs.Values.Any(x => x.GetAllFunctionSets().Any(y =>
                        y.mFnc == dimmer.Fnc &&
                        y.Load == dimmer.Load &&
                        y.Centrale == dimmer.Centrale))
                )
                {
                    var specificRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == dimmer.Room);
                    specificRoom?.Funtions
                        .Add(dimmer.ToFunction());
                }
            }

            return opusTable;
        }

        public static VoiceTable AddMotors(this VoiceTable opusTable, DoipTable doipTable)
        {
            // Motors on output interfaces and those in MotorFncs are cast to TTMotorBase and
            // merged with Union. Union drops entries that compare equal, so the same motor object
            // reached through both sources is added once.
            foreach (var motor in doipTable.OutputInterfaces.Values.SelectMany(x => x.mMotors.Values)
                .Select(x => (x as TTMotorBase))
                .Union(doipTable.MotorFncs.Values.Select(x => (x as TTMotorBase))).ToList())
            {
                if (motor.IsUIEnabled())
                {
                    var specificRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == motor.Room);

                    specificRoom?.Funtions.Add(motor.ToFunction());
                }
            }

            // Motor groups are added after the individual motors, so in an unsorted room they
            // follow them.
            foreach (var motorGroup in doipTable.MotorGroups.Values.Select(x => x).ToList())
            {
                if (motorGroup.IsUIEnabled())
                {
                    var specificRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == motorGroup.Room);

                    specificRoom?.Funtions.Add(motorGroup.ToFunction());
                }
            }

            return opusTable;
        }

        public static VoiceTable AddLocalMoods(this VoiceTable opusTable, DoipTable doipTable)
        {
            foreach (var lmd in doipTable.Localmoods.Values.Select(x => x).ToList())
            {
                if (lmd.IsUIEnabled())
                {
                    var specificRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == lmd.Room);

                    specificRoom?.Funtions.Add(lmd.ToFunction());
                }
            }

            return opusTable;
        }

        public static VoiceTable AddDimGroups(this VoiceTable opusTable, DoipTable doipTable)
        {
            foreach (var dimGroup in doipTable.DimmerGroups.Values.Select(x => x).ToList())
            {
                if (dimGroup.IsUIEnabled())
                {
                    var specificRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == dimGroup.Room);

                    specificRoom?.Funtions.Add(dimGroup.ToFunction());
                }
            }

            return opusTable;
        }

        public static VoiceTable AddTimedLocalMoods(this VoiceTable opusTable, DoipTable doipTable)
        {
            foreach (var tlmd in doipTable.TimedLocalMoods.Values.Select(x => x).ToList())
            {
                if (tlmd.IsUIEnabled())
                {
                    var specificRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == tlmd.Room);

                    specificRoom?.Funtions.Add(tlmd.ToFunction());
                }
            }

            return opusTable;
        }

        public static VoiceTable AddGeneralMoods(this VoiceTable opusTable, DoipTable doipTable)
        {
            foreach (var gmd in doipTable.Generalmoods.Values.Select(x => x).ToList())
            {
                if (gmd.IsUIEnabled())
                {
                    var specificRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == gmd.Room);

                    specificRoom?.Funtions.Add(gmd.ToFunction());
                }
            }

            return opusTable;
        }

        public static VoiceTable AddFlags(this VoiceTable opusTable, DoipTable doipTable)
        {
            foreach (var flag in doipTable.Flags.Values.Select(x => x).ToList())
            {
                if (flag.IsUIEnabled())
                {
                    var specificRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == flag.Room);

                    specificRoom?.Funtions.Add(flag.ToFunction());
                }
            }

            return opusTable;
        }

        public static VoiceTable AddTunableWhite(this VoiceTable opusTable, DoipTable doipTable)
        {
            foreach (var tw in doipTable.TunableWhites.Values.Select(x => x).ToList())
            {
                if (tw.IsUIEnabled())
                {
                    var specificRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == tw.Room);

                    specificRoom?.Funtions.Add(tw.ToFunction());
                }
            }

            return opusTable;
        }

        public static VoiceTable AddRgb(this VoiceTable opusTable, DoipTable doipTable)
        {
            foreach (var rgb in doipTable.Rgbs.Values.Select(x => x).ToList())
            {
                if (rgb.IsUIEnabled())
                {
                    var specificRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == rgb.Room);

                    specificRoom?.Funtions.Add(rgb.ToFunction());
                }
            }

            return opusTable;
        }

        public static VoiceTable AddSensorZones(this VoiceTable opusTable, DoipTable doipTable)
        {
            // A sensor is linked to rooms by hash codes, not room keys. A room qualifies when the
            // hash code of its DoipTable room appears in the sensor's Room collection, so one
            // sensor can be added to several rooms.
            foreach (var sens in doipTable.GetFunctionList<TTSensor>(Functions.SENSORCONTROL))
            {
                foreach (var room in opusTable.Rooms.Select(x => new
                    {
                        room = x,
                        doipRoom = doipTable.Rooms.Where(y => y.Key == x.Index).Select(y => y.Value).FirstOrDefault()
                    }).Where(x => x.doipRoom != null).Where(x => sens.Value.Room.Any(y => y == x.doipRoom.GetHashCode()))
                    .Select(x => x.room))
                {
                    // A sensor that allows heating or cooling and has a control method other than
                    // NOFUNCTION is added as a clone whose function code is set to HEATCTRLSTATUS.
                    // Every other sensor is added as it is.
                    if (sens.Value.AllowHeating && sens.Value.HeatingControlMethode != Functions.NOFUNCTION ||
                        sens.Value.AllowCooling && sens.Value.CoolingControlMethode != Functions.NOFUNCTION)
                    {
                        var sensHeat = (TTSensor) sens.Value.Clone();
                        sensHeat.Address.mFnc = (int) Functions.HEATCTRLSTATUS;
                        room.Funtions
                            .Add(sensHeat.ToFunction());
                    }
                    else
                    {
                        room.Funtions
                            .Add(sens.Value.ToFunction());
                    }
                }
            }

            return opusTable;
        }
        
        public static VoiceTable AddVentilators(this VoiceTable opusTable, DoipTable doipTable)
        {
            // Only fans of type TTFan are taken from the output interfaces. They are merged with
            // VentFncs through Union, which removes entries that compare equal.
            foreach (var fan in doipTable.OutputInterfaces.Values.SelectMany(x => x.mFans.Values.OfType<TTFan>())
                .Union(doipTable.VentFncs.Values.Select(x => x))
                .ToList())
            {
                if (fan.IsUIEnabled())
                {
                    var specificRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == fan.Room);

                    specificRoom?.Funtions.Add(fan.ToFunction());
                }
            }

            return opusTable;
        }

        public static VoiceTable AddAudioZones(this VoiceTable opusTable, DoipTable doipTable)
        {
            // Audio zones use the same hash-code room matching as sensors, and every matched room
            // receives the zone.
            foreach (var audioZone in doipTable.GetFunctionList<TTAudioZone>(Functions.AUDIOCTRL))
            {
                foreach (var room in opusTable.Rooms.Select(x => new
                    {
                        room = x,
                        doipRoom = doipTable.Rooms.Where(y => y.Key == x.Index).Select(y => y.Value).FirstOrDefault()
                    }).Where(x => x.doipRoom != null).Where(x => audioZone.Value.Room.Any(y => y == x.doipRoom.GetHashCode()))
                    .Select(x => x.room))
                {
                    room.Funtions.Add(audioZone.Value.ToFunction());
                }
            }
            
            return opusTable;
        }

        /// <summary>
        /// Replaces each room's list with a sorted copy and overwrites every function's SortOrder.
        /// </summary>
        public static VoiceTable OrderFunctions(this VoiceTable opusTable)
        {
            foreach (var room in opusTable.Rooms)
            {
                room.Funtions = room.Funtions.GetSortedFunctions();
            }

            return opusTable;
        }

        private static List<Function> GetSortedFunctions(this List<Function> unsortedFunctions)
        {
            var orderIndex = 0;
            // Each key is a bool, and descending order puts true first. Functions are therefore
            // grouped relay, sensor, dimmer, ventilation, audio, motor, RGB, tunable white, flag,
            // with all other categories last. OrderBy is stable, so functions within one category
            // keep their insertion order.
            var output =
                unsortedFunctions
                    .OrderByDescending(x => x.Category == Icons.RELAY)
                    .ThenByDescending(x => x.Category == Icons.SENSOR)
                    .ThenByDescending(x => x.Category == Icons.DIMMER)
                    .ThenByDescending(x => x.Category == Icons.VENTILATION)
                    .ThenByDescending(x => x.Category == Icons.AUDIO)
                    .ThenByDescending(x => x.Category == Icons.MOTOR)
                    .ThenByDescending(x => x.Category == Icons.RGB)
                    .ThenByDescending(x => x.Category == Icons.TUNABLE_WHITE)
                    .ThenByDescending(x => x.Category == Icons.FLAG)
                    .Select(x => x.DoIncrement(ref orderIndex));
            // Select is lazy, so DoIncrement runs here once per item, in sorted order. For
            // example, [Flag, Dimmer, Relay] becomes Relay 0, Dimmer 1, Flag 2.
            return output.ToList();
        }

        /// <summary>
        /// Every room not removed by this filter keeps its Floor and room SortOrder unchanged.
        /// </summary>
        public static VoiceTable FilterNonSupportedIconCategories(this VoiceTable voiceTable)
        {
            //Filter Functions
            foreach (var room in voiceTable.Rooms)
            {
                // The five kept categories are the first five in GetSortedFunctions' order. When
                // OrderFunctions ran before this, the surviving SortOrder values stay contiguous
                // from 0. A room holding only motors or moods ends up empty and is removed below.
                room.Funtions =
                    room.Funtions.Where(x => x.Category == Icons.RELAY || x.Category == Icons.DIMMER ||
                                             x.Category == Icons.SENSOR ||
                                             x.Category == Icons.AUDIO || x.Category == Icons.VENTILATION)
                        .ToList();
            }

            //Filter Rooms
            voiceTable.Rooms =
                voiceTable.Rooms.Where(x => x.Funtions.Any()).ToList();


            return voiceTable;
        }

        /// <summary>
        /// Post-increment means the function gets the current counter value and the counter then
        /// moves on by one, so numbering starts at 0.
        /// </summary>
        private static Function DoIncrement(this Function function, ref int currentIndex)
        {
            function.SortOrder = currentIndex++;
            return function;
        }
    }
}
