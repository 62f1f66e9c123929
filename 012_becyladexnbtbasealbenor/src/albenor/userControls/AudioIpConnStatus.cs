/*
 * Enumerates three connection states: not connected, connecting and connected.
 */
using be.cyladex.nbtbase.doip;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.albenor.albenor.userControls
{
    public enum AudioIpConnStatus { NOT_CONNECTED, CONNECTING, CONNECTED };

}
