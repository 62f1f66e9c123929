/*
 * Event arguments that carry a single text string, read back through getText.
 */
using System;

namespace be.cyladex.nbtbase.classes
{
    public class FncSelectorChangendListener : EventArgs
    {
        private string mText;

        public FncSelectorChangendListener(string text)
        {
            mText = text;
        }

        public string getText()
        {
            return mText;
        }
    }

}
