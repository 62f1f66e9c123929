namespace be.cyladex.NbtSerializers.Writer.V1
{
    /// <summary>
    /// Function keys the GUI configuration writer rewrites: a lighting sensor under a CP12 that is
    /// controlled is written with key 17 instead of its state key 20.
    /// </summary>
    public static class Constants
    {
        public const int FncKeyLightingSensorState = 20;

        public const int FncKeyLightingSensorControlledState = 17;
    }
}
