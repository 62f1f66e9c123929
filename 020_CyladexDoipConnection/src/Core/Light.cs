/*
 * Immutable light reading that pairs a unit, with lux the only one defined, with a float value.
 */
namespace Cyladex.Doip.Connection.Core
{
    public class Light
    {
        public enum LightUnit
        {
            Lux
        }

        /// <summary>
        /// Sentinel value marking a reading that has no data.
        /// </summary>
        public const float NO_DATA = -99999f;

        public LightUnit Unit { get; private set; }
        public float Value { get; private set; }

        public Light(LightUnit unit, float value)
        {
            this.Unit = unit;
            this.Value = value;
        }


    }
}
