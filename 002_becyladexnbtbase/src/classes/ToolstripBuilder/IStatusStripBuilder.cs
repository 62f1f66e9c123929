/*
 * Builds status-bar labels for central-unit connections. One call creates a label for a
 * connection, the other updates an existing label for it, and builders are disposable.
 */
using System;
using System.Windows.Forms;

using be.cyladex.connection.Interfaces;

namespace be.cyladex.nbtbase.Classes.ToolstripBuilder
{
	public interface IStatusStripBuilder : IDisposable
	{
		ToolStripStatusLabel GetConnectionStatusToolStrip(ICentraleConnectionManager connection);

		ToolStripStatusLabel UpdateConnectionStatusToolStrip(ICentraleConnectionManager connection, ToolStripStatusLabel toolstripLabel);
	}
}
