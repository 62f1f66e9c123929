namespace be.cyladex.NbtSerializers.Reader.V1
{
    /// <summary>
    /// Function codes (TTFncSet.mFnc) the GUI reader gives page-jump and macro buttons when it
    /// maps the legacy item-function codes (1001 to 1011). A page jump is the GUI function the
    /// item editor gives a "Go to page" button (GuiButton.PROSOFT_GUIFNCTYPE); the macro code
    /// takes a byte value no member of Functions uses.
    /// </summary>
    public enum TTFnc
    {
        FUNC_MULTI_NEXT_PAGE = nbtbase.constants.Functions.GUISOFT,
        FUNC_SIMPLE_MACRO = 145
    }
}
