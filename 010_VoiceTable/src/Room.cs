/*
 * Describes a room with its floor, visibility, sort order and function list for JSON. Clone copies
 * the floor and each function, so edits to the copy's floor or function objects leave this room
 * alone. Merge brings this room in line with another room. It copies the scalar fields, merges the
 * functions it finds in both rooms, adds the new ones and removes the missing ones, and reports
 * each add and remove to the given observer.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Collections.Generic;
using be.cyladex.nbtbase.interfaces;

namespace VoiceTable {

    public class Room : ICloneable, IMergable {
        [JsonProperty ("id")]
        public int Index { get; set; }

        [JsonProperty ("name")]
        public string Name { get; set; }

        [JsonProperty ("functions")]
        public List<Function> Funtions { get; set; }

        [JsonProperty ("floor")]
        public Floor Floor { get; set; }

        [JsonProperty ("visible")]
        public bool IsVisble { get; set; }

        /// <summary>
        /// Order of this room in the list of rooms
        /// </summary>
        [JsonProperty ("sort_order")]
        public int SortOrder { get; set; }

        public object Clone () {
            return new Room {
                Index = Index,
                Name = Name,
                Floor = (Floor == null) ? null : (Floor) Floor.Clone (),
                IsVisble = IsVisble,
                SortOrder = SortOrder,
                Funtions = Funtions == null ? null : Funtions.Select (x => x.Clone ()).OfType<Function> ().ToList ()
            };
        }

        /// <summary>
        /// Functions are matched on the triple of load, function type and central unit. Floor is
        /// assigned by reference, not cloned. Both function lists must be non-null, because the
        /// loops read them directly.
        /// </summary>
        public void Merge (object source, IObserver<ItemChanged> changes) {
            if (source is Room x) {
                Index = x.Index;
                Name = x.Name;
                Floor = x.Floor;
                IsVisble = x.IsVisble;
                SortOrder = x.SortOrder;
                //functions merge non existing
                foreach (var function in x.Funtions) {
                    var oldItem = Funtions.FirstOrDefault (
                        y => y.Load == function.Load &&
                        y.FunctionType == function.FunctionType &&
                        y.Central == function.Central);
                    if (oldItem != null) {
                        // A matched function keeps its own Name, because Function.Merge does not
                        // copy Name.
                        oldItem.Merge (function, changes);
                    } else {
                        // The source's own function object is added, not a copy, so both rooms
                        // then share it.
                        Funtions.Add (function);
                        changes.OnNext (new ItemChangedT<Function> (function, Change.Add));
                    }
                }
                //functions to delete
                foreach (var function in Funtions.ToList ()) {
                    // The loop runs over a snapshot of the list, so removing items here is
                    // allowed. Functions just added from the source always match and stay.
                    if (!x.Funtions.Any (y => y.Load == function.Load && y.FunctionType == function.FunctionType && y.Central == function.Central)) {
                        Funtions.Remove (function);
                        changes.OnNext (new ItemChangedT<Function> (function, Change.Remove));
                    }
                }
            }
        }
    }
}
