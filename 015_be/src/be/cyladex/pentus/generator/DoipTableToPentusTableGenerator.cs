/*
 * Builds a PentusTable from a DoipTable by passing a new table through a fixed chain of extension
 * methods, each adding one kind of content taken from the project. Most of these methods also
 * receive one shared single-element counter array. Settings and the table's own display address
 * are applied last, and only for one concrete interface type.
 */
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using Google.Protobuf;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.pentus.generator.Extensions;

namespace be.cyladex.pentus.generator
{
    class DoipTableToPentusTableGenerator : ITableArtifactGeneratorT<PentusTable, DoipTable, IPentusInterface<PentusTable>>
    {
        /// <summary>
        /// Assigned only in the constructor. It is used for the categories at the start of the
        /// chain and for the translations at the end.
        /// </summary>
        ITranslationResourceService _translationResourceService;

        public DoipTableToPentusTableGenerator(ITranslationResourceService translationResourceService)
        {
            _translationResourceService = translationResourceService;
        }

        public PentusTable GetArtifact(DoipTable project, IPentusInterface<PentusTable> inputInterface, ArtifactMode mode)
        {
            // A one-element array lets every adder that receives it read and change the same int.
            // If the adders advance it, changing their order changes the value each one sees.
            int[] objectCount = new[] { 0 };
            var table = 
                new PentusTable()
                    .AddCategories(project, _translationResourceService)
                    .AddRooms(project)
                    .AddAudioSources(project)
                    .AddRelays(project, objectCount)
                    .AddDimmers(project, objectCount)
                    .AddDimGroups(project, objectCount)
                    .AddMotors(project, objectCount)
                    .AddMotorGroups(project, objectCount)
                    .AddMotorDescriptions(project, objectCount)
                    .AddVentilators(project, objectCount)
                    .AddLocalMoods(project, objectCount)
                    .AddVentilationEngines(project, objectCount)
                    .AddGeneralMoods(project, objectCount)
                    .AddTimedLocalMoods(project, objectCount)
                    .AddStepFunctions(project, objectCount)
                    .AddTimedFunctions(project, objectCount)
                    .AddRgb(project, objectCount)
                    .AddRgbGroup(project, objectCount)
                    .AddTunableWhite(project, objectCount)
                    .AddTunableWhiteGroup(project, objectCount)
                    .AddClc(project, objectCount)
                    .AddFlags(project, objectCount)
                    .AddRegimes(project, objectCount)
                    .AddSensors(project, objectCount)
                    .AddAudioZones(project, objectCount)
                    .AddSensorDescriptions(project)
                    .AddAudioZoneDescriptions(project)
                    .AddVentilationDescriptions(project)
                    .AddAlarms(project, inputInterface.GetDisplay().GetHashCode())
                    .AddClockRegimesGroupDescriptions(project)
                    .AddTranslations(project, _translationResourceService);

            // Any other IPentusInterface implementation gets the table back without settings or an
            // own display address.
            if(inputInterface is PentusInterface doip)
            {
                table = table.SetSettings(doip).SetOwnDisplayAddress(doip);
            }

            return table;
        }
    }
}
