namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class TTRGBDimmerBaseEx
    {
        //Check wheather we can use the HorizontalCoupling functionality for a certain RGBDimmer
        //Currently only available for the internal or external DALI RGB dimmers
        public static bool IsHorizontalCouplingAvailable(this TTRGBDimmerBase rgbDimmer)
        {
            // A null dimmer is treated as not supporting coupling instead of throwing.
            if (rgbDimmer == null) return false;

            return rgbDimmer is TTDaliRGBDimmer;
        }
    }
}
