/*
 * Selector codes counted from FNC = 1 up to DATA = 11.
 */
namespace be.cyladex.nbtbase.constants
{
    public enum FncSel
    {
	    FNC = 0x01,
    	LD,
	    LVL,
	    FADEIN,
	    FADEOUT,
	    DLA,
	    ACTION,
        NEW,
	    EDIT,
	    CONDITION,

        DATA


    }
}
