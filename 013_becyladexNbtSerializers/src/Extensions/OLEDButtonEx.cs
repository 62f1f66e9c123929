/*
 * Gets one of a button's text lines as the fixed 16-byte OLED field.
 */
using be.cyladex.oledtable.oledtable;

namespace be.cyladex.NbtSerializers.Extensions
{
    public static class OLEDButtonEx
    {
        public static byte[] GetOLEDButtonText(this OLEDButton btn, int nr)
        {
            string content = null;
            // An index past the end of mText and a null entry both become an empty string, which
            // FormatOLEDText turns into 16 zero bytes.
            if (btn.mText.Count > nr)
            {
                content = btn.mText[nr];
            }

            //stay in range
            if (content == null)
            {
                content = "";
            }

            return content.FormatOLEDText();
        }
    }
}
