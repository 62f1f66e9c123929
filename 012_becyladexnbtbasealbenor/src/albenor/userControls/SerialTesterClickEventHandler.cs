/*
 * Declares a handler signature whose only argument is the ucTest control that raises the event.
 */
using System.IO.Ports;
using System.Windows.Forms;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.albenor.albenor.interfaces;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.albenor.albenor.classes;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.albenor.albenor.userControls
{
	public delegate void SerialTesterClickEventHandler(ucTest sender);
}
