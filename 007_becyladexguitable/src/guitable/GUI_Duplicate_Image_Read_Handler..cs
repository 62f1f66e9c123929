/*
 * Callback type that passes a button plus an image's directory, name, motor flag and category.
 */
namespace be.cyladex.guitable.guitable
{
    public delegate void GUI_Duplicate_Image_Read_Handler(GuiButton sender, string dir, string name, bool motor, string ImageIcon);
}
