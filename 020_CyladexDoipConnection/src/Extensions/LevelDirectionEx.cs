/*
 * Gives the step sign of a level direction and whether a value has not yet passed its target.
 */
using be.cyladex.g3.proto.endpoints;

namespace Cyladex.Doip.Connection.Extensions {
    public static class LevelDirectionEx {
        public static int GetIncrementValue(this LevelDirection direction) {
            // Any direction other than Increase counts as -1.
            return direction == LevelDirection.Increase ? 1 : -1;
        }

        /// <summary>
        /// Example: with target 5, the value 3 is valid and 6 is not when increasing. Decrease
        /// reverses this.
        /// </summary>
        public static bool IsValueValid(this LevelDirection direction, int value, int target) {
            if (direction == LevelDirection.Decrease) {
                return value >= target;
            }

            return value <= target;
        }
    }
}
