/*
 * Copies the selected device into the node and connector name boxes and decides whether the
 * ventilation delete button can be used.
 */
using be.cyladex.nbtfile.doip;
namespace be.cyladex.nbtbase.forms
{
    using be.cyladex.nbtbase.WorkspaceContext;
    using be.cyladex.nbtfile.doip.Definitions;
    using be.cyladex.nbtfile.doip.Extensions;
    using be.cyladex.nbtfile.doip.interfaces;
    using System.Linq;

    public partial class FormInputDef
    {
        void OnCurrentDeviceChanged()
        {
            if (CurrentDevice == null)
            {
                // Empty, not null: Mono raises TextChanged for null on an empty box, and its handler
                // needs a ventilation.
                txtNode.Text = "";
                txbCPConnectorName.Text = null;
                return;
            }

            // For a ventilation, the node box shows its ExternalId.
            if (CurrentDevice is TTVentilation tTVentilation)
            {
                txtNode.Text = tTVentilation.ExternalId;
                txbCPConnectorName.Text = tTVentilation.Name;

                // First() needs at least one entry in mVentilation. The ventilation stored first
                // cannot be deleted; any other one can.
                var defaultVentilation = InputInterface.mVentilation.First();

                if (defaultVentilation.Value == tTVentilation)
                {
                    btnDeleteDaikin.Enabled = false;
                }
                else
                {
                    btnDeleteDaikin.Enabled = true;
                }
            }
            else if (CurrentDevice is TTCPConnector tTCPConnector)
            {
                // A connector updates only the name, and txtNode keeps its earlier text.
                txbCPConnectorName.Text = tTCPConnector.Name;
            }
        }
    }
}
