/*
 * Names twelve arrow symbols, numbered 1 to 12 in order; 0 names none, so default(Arrows) has no
 * name.
 */
namespace be.cyladex.nbtbase.constants
{
    public enum Arrows
    {
        ARROW_UP = 1,
        ARROW_DOWN,
        ARROW_LEFT,
        ARROW_RIGHT,
        ARROW_OPEN,
        ARROW_CLOSE,
        ARROW_OPEN_VERTICAL,
        ARROW_CLOSE_VERTICAL,
        ARROW_PLUS,
        ARROW_MINUS,
        ARROW_CLOCK_WISE,
        ARROW_COUNTER_CLOCK_WISE,
    }
}
