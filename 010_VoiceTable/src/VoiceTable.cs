/*
 * Holds the rooms of a voice table and its bus address, and supports cloning, merging, lookup,
 * filtering and text export. Merge calls MergeRooms, which removes rooms whose id is absent from
 * the new table, adds new rooms and merges the rest through Room.Merge. All of these steps report
 * to one observer, which is completed at the end. FilterNonVisibleElements trims the table in
 * place, and ToStringExport writes each room name followed by tab-separated category and
 * function-name lines.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;

namespace VoiceTable {
    public class VoiceTable : ISearchable, ICloneable, IMergable, IExportT<string> {

        [JsonProperty ("rooms")]
        public List<Room> Rooms { get; set; }

        [JsonProperty ("address")]
        public BusAddress BusAddress { get; set; }

        /// <summary>
        /// Rooms are copied through Room.Clone, but the clone shares the same BusAddress object.
        /// </summary>
        public object Clone () {
            return new VoiceTable {
                Rooms = Rooms.Select (x => x.Clone ()).OfType<Room> ().ToList (),
                BusAddress = BusAddress
            };
        }

        /// <summary>
        /// The observer always gets OnCompleted, after OnError if merging threw. A source that is
        /// not a VoiceTable only completes it. BusAddress is not merged.
        /// </summary>
        public void Merge (object source, IObserver<ItemChanged> changes) {
            try {
                if (source is VoiceTable x) {
                    MergeRooms (x, changes);
                }
            } catch (Exception exc) {
                changes.OnError (exc);
            } finally {
                changes.OnCompleted ();
            }
        }

        /// <summary>
        /// Returns true when any function in any room has the load, central unit and function type
        /// of the given address. An empty table gives false.
        /// </summary>
        public bool HasItem (TTAdres address) {
            return Rooms.SelectMany (room => room.Funtions, (room, item) => new { room, item })
                .Where (x => x.item.Load == address.mNr &&
                            x.item.Central == address.CentralUnit &&
                            x.item.FunctionType == address.mFnc)
                .Select (x => x.item).Any ();
        }

        /// <summary>
        /// Rooms are matched by Index alone, and added rooms are the new table's own objects.
        /// </summary>
        private void MergeRooms (VoiceTable newTable, IObserver<ItemChanged> changes) {
            //roomstodelete
            foreach (var room in Rooms.ToList ()) {
                if (newTable.Rooms.FirstOrDefault (x => x.Index == room.Index) == null) {
                    Rooms.Remove (room);
                    changes.OnNext (new ItemChangedT<Room> (room, Change.Remove));
                }
            }
            foreach (var room in newTable.Rooms) {
                var existingRoom = Rooms.FirstOrDefault (x => room.Index == x.Index);
                if (existingRoom == null) {
                    Rooms.Add (room);
                    changes.OnNext (new ItemChangedT<Room> (room, Change.Add));
                } else {
                    existingRoom.Merge (room, changes);
                }
            }
        }

        /// <summary>
        /// Changes this table and returns it. It drops hidden rooms first, then unnamed functions,
        /// then rooms left with no functions. For example, a visible room whose only function has
        /// an empty name is removed.
        /// </summary>
        public VoiceTable FilterNonVisibleElements () {
            Rooms = Rooms.Where (x => x.IsVisble).ToList ();
            foreach (var room in Rooms) {
                room.Funtions = room.Funtions.Where (x => !string.IsNullOrEmpty (x.Name)).ToList ();
            }
            Rooms = Rooms.Where (x => x.Funtions != null && x.Funtions.Any ()).ToList ();
            return this;
        }

        public string ToStringExport (ITranslationResourceService translationService) {
            var builder = new StringBuilder ();
            foreach (var room in Rooms) {
                builder.AppendLine (room.Name);
                foreach (var item in room.Funtions) {
                    builder.AppendLine (string.Format ("{0}\t{1}", item.Category.GetResourceString (translationService, null), item.Name));
                }

                // A blank line separates one room's block from the next.
                builder.AppendLine (string.Empty);
            }

            return builder.ToString ();
        }
    }
}
