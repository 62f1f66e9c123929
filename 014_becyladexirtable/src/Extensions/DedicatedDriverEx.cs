using be.cyladex.irtable.irtable.serialtype;

namespace be.cyladex.irtable.Extensions
{
    public static class DedicatedDriverEx
    {
        /// <summary>
        /// Method to allow only certain Driver Dedicated types to have UUID copyable from other
        /// </summary>
        /// <returns>
        /// Return a <see cref="T:System.Boolean"/> that tell weather or not UUID could be copied from another device.
        /// </returns>
        public static bool AllowedCopyUUIDOfOthers(this DedicatedDriver driverType)
        {
            return driverType == DedicatedDriver.DENON_HEOS;
        }
    }
}
