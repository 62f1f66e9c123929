using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using Xunit;

namespace Program.Tests
{
    public class ProjectListTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        // The room list shows each room's section: in a new project every room points at a section.
        [Fact]
        public void EveryRoomOfANewProjectHasItsSection()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                Assert.All(table.Rooms.Values, room => Assert.NotNull(table.GetDevice<TTRoomGroup>(new TTAdres(room.RoomGroup), false)));
            });
        }

        // A mood without actions stands under "no outputs" in the hierarchical list, with its own
        // function code, and the list's delete removes it from the project.
        [Fact]
        public void AMoodWithoutOutputsIsListedAndDeleted()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                manager.AddLocalMood(manager.CreateLocalMood(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr));
                main.FillHList();
                var tree = (TreeView)typeof(FormMain).GetField("trvList", Private).GetValue(main);
                var mood = tree.Nodes.Cast<TreeNode>().Last().Nodes[0].Nodes[0];
                Assert.Equal((int)Functions.LMD, ((int[])mood.Tag)[0]);

                tree.SelectedNode = mood;
                typeof(FormMain).GetMethod("deleteFunctionToolStripMenuItem_Click", Private).Invoke(main, new object[] { null, null });

                Assert.Empty(manager.DoipTable.Localmoods);
            });
        }

        // A mood without actions that a clock switches stands under "no outputs" with that clock
        // beneath it.
        [Fact]
        public void AMoodWithoutOutputsShowsTheClockThatSwitchesIt()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var unit = ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr;
                var created = manager.CreateLocalMood(unit);
                manager.AddLocalMood(created);
                var line = manager.CreateClockLine(ClockTableTypes.LST_WORKD, unit, System.DateTime.Today.AddHours(22));
                line.mOutput = new TTFncSet(created.Address.mFnc, created.Address.mNr, unit, Actions.ALL, 0xFF, 0);
                manager.AddClockLine(line);
                main.FillHList();
                var tree = (TreeView)typeof(FormMain).GetField("trvList", Private).GetValue(main);
                var mood = tree.Nodes.Cast<TreeNode>().Last().Nodes[0].Nodes[0];
                Assert.Equal((int)Functions.LMD, ((int[])mood.Tag)[0]);
                Assert.Equal(69, ((int[])mood.Nodes.Cast<TreeNode>().Single().Tag)[0]);
            });
        }

        // The log viewer shows central-unit entries that carry a project tag.
        [Fact]
        public void ALogFileLineGivesACentralUnitEntryWithItsFields()
        {
            var entry = "timestamp:2026-12-13T10:00:00\tlevel:ERROR\tproject:House\toriginal.message:lost".ToLogEntry();

            Assert.Equal(Origin.SERVER, entry.Origin);
            Assert.Equal("House", entry.Tags["project"]);
        }
    }
}
