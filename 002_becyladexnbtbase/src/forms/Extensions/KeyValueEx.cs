/*
 * Builds a tree-node caption from a room entry as prefix, two-digit key, space and name; for
 * example "R", key 3 and name "Hall" give "R03 Hall".
 */
using System.Collections.Generic;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.forms.Extensions {
    public static class KeyValueEx {
        public static string GetTreeNodeTitle(this KeyValuePair<int, TTRoom> room, string shortNameOfRoom) {
            return shortNameOfRoom + room.Key.ToString("00") + ' ' + room.Value.Name;
        }
    }
}
