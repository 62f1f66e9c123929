using System.Linq;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using Xunit;

namespace Program.Tests
{
    public class DimmerCurveTests
    {
        // A project file names a power-FET dimmer's curve by id only; when the table is opened the
        // table manager gives the dimmer the curve of the shipped curve definitions, the same one
        // the shipped default lamp type dims with, so the id is written back on the next save.
        [Fact]
        public void AnOpenedDimmersCurveIdBecomesTheShippedCurve()
        {
            MainWindow.Run(main =>
            {
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                main.NewNBT(SystemType.DOMUS, "House");
                var table = manager.DoipTable;
                var outputs = manager.AddOutputInterface(manager.CreateOutputInterface((int)Interfaces.UDI_PF_DOUBLE_CHANNEL_DIMMER, table.Centrales.Values.First()));
                var dimmer = outputs.mDimmers.Values.OfType<TTPowerFetDimmer>().First();
                dimmer.CurveType = new CurveType { Id = 1 };
                main.NewNBT(SystemType.DOMUS, "Other");

                manager.DoipTable = table;

                Assert.NotNull(manager.CurveTypeService.GetCurveType(1));
                Assert.Same(manager.CurveTypeService.GetCurveType(1), dimmer.CurveType);
                Assert.Same(dimmer.CurveType, manager.LampTypeService.GetLampType(dimmer.LampTypeId).LampTypeSettings.CurveType);
            });
        }
    }
}
