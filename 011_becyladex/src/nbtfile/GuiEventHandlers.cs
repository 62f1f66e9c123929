/*
 * Callback that receives a skin number, a GuiButton and a DoipTable.
 */
using System.Windows.Forms;
using be.cyladex.nbtfile;
using be.cyladex.nbtfile.doip;
using be.cyladex.guitable.guitable;

namespace be.cyladex.nbtfile
{
    public delegate void GUI_Button_V1_Read_Handler(int skin, GuiButton gb, DoipTable tabel);
}
