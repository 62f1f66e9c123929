/*
 * Builds an OpusTable from a DoipTable project. In the factory it is the innermost step of the
 * chain, and the later coercion steps filter duplicate SIP video phones and unreferenced room
 * functions. It starts with an empty table, tries to set the passcode, then fills the table
 * through a single fluent chain of extension methods.
 */
using System;
using Table.Generator.Serializer;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using OpusTable.Generator.Extensions;

namespace OpusTable.Generator
{
    class DoipTableToOpusTableGenerator : ITableArtifactGeneratorT<OpusTable, DoipTable, IOpusInterface<OpusTable>>
    {
        public OpusTable GetArtifact(
            DoipTable project,
            IOpusInterface<OpusTable> inputInterface,
            be.cyladex.nbtbase.interfaces.ArtifactMode mode
        )
        {
            var table = new OpusTable();
            table.SipCredentials = new SipCredentials();

            // add passwords
            try
            {
                // Any exception from the group lookup or the password call is swallowed, so
                // Passcode stays unset and the other sections are still generated.
                table.Passcode = project.UserTable.GetGroup(new be.cyladex.nbtbase.classes.TTAdres(0x00, 0xF9, 0)).GetEncryptedPassWord();
            }
            catch (Exception)
            {
            }


            // Each step works on the table returned by the previous one. FixIsProtected runs after
            // alarms but before ventilation engines, and OrderFunctions runs last. Alarms receive
            // the hash code of the interface's display.
            return table
                .AddRooms(project)
                .AddDevices(project)
                .AddAudioSources(project)
                .AddRelays(project)
                .AddDimmers(project)
                .AddMotors(project)
                .AddVentilators(project)
                .AddLocalMoods(project)
                .AddDimGroups(project)
                .AddGeneralMoods(project)
                .AddTimedLocalMoods(project)
                .AddStepFunctions(project)
                .AddTimedFunctions(project)
                .AddRgb(project)
                .AddTunableWhite(project)
                .AddClc(project)
                .AddSensorZones(project)
                .AddAudioZones(project)
                .AddFlags(project)
                .AddDoipSettings(project)
                .AddRegimes(project)
                .AddAlarms(project,inputInterface.GetDisplay().GetHashCode())
                .FixIsProtected(project)
                .AddVentilationEngines(project)
                .OrderFunctions();
        }
    }
}
