/*
 * Callback that passes a password requester along with an integer.
 */
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.nbtfile
{
    public delegate void Protected_File_Handler(IPassWordRequester ipass, int i);
}
