/*
 * Builds a VoiceTable from a DoipTable project, starting from an empty table and adding each kind
 * of project element in turn through extension methods, then removing unsupported icon categories
 * and ordering the functions.
 */
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using VoiceTable.Generator.Extensions;

namespace VoiceTable.Generator
{
    class DoipTableToVoiceTableGenerator : ITableArtifactGeneratorT<VoiceTable, DoipTable, IConfigTable<VoiceTable>>
    {
        public VoiceTable GetArtifact(DoipTable project, IConfigTable<VoiceTable> inputInterface, ArtifactMode mode)
        {
            VoiceTable voiceTable = new VoiceTable().
                                    AddRooms(project).
                                    AddRelays(project).
                                    AddDimmers(project).
                                    AddMotors(project).
                                    AddLocalMoods(project).
                                    AddDimGroups(project).
                                    AddGeneralMoods(project).
                                    AddTimedLocalMoods(project).
                                    AddRgb(project).
                                    AddTunableWhite(project).
                                    AddSensorZones(project).
                                    AddFlags(project).
                                    FilterNonSupportedIconCategories().
                                    OrderFunctions();
            return voiceTable;
        }

        /// <summary>
        /// Returns the given table as is; the project does not affect the result.
        /// </summary>
        public VoiceTable SyncOpusTable(VoiceTable currentTable, DoipTable project)
        {
            return currentTable;
        }

    }

}
