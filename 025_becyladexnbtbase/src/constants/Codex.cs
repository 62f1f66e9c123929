/*
 * Three formats, jpeg, mjpeg and h264, numbered 0 to 2; jpeg is default(Codex).
 */
namespace be.cyladex.nbtbase.constants
{
    public enum Codex
    {
        jpeg = 0,
        mjpeg = 1,
        h264 = 2,
    }
}
