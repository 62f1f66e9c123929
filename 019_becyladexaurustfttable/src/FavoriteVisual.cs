/*
 * Holds an icon number and display text for one favorite slot, plus a read-only flag that the
 * two-argument constructor leaves false.
 */
namespace be.cyladex.aurustft.table
{
    public class FavoriteVisual
    {
        public int mIcon;
        public string mText;

        public bool mReadOnly;

        public FavoriteVisual(int icon, string text) : this(icon, text, false) { }

        public FavoriteVisual(int icon, string text, bool ro)
        {
            this.mIcon = icon;
            this.mText = text;
            this.mReadOnly = ro;
        }
    }
}
