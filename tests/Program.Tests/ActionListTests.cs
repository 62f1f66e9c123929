/*
 * Runs inside a new DOMUS project opened in the main window and finds each concrete action
 * provider in the provider namespace by reflection. For each provider it builds a device, asks for
 * the actions it offers and checks every action's text and its byte round trip. Each problem,
 * including an exception from one provider, is added to a shared list instead of failing at once.
 * A single assertion at the end reports every failing provider in one run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.ActionProvider;
using be.cyladex.nbtfile.doip.Extensions;
using Xunit;

namespace Program.Tests
{
    public class ActionListTests
    {
        // Every action provider's list, for a device of the provider's function in a new project:
        // each offered action has a text as the selector shows it (the provider's GetTextForAction),
        // and the action, written as the byte the project writer writes ((byte)Act) and read back as
        // the reader reads it (ByteEx.ToActions), is the same action and no other row of that list.
        [Fact]
        public void EveryOfferedActionHasATextAndReadsBackAsItself()
        {
            var failures = new List<string>();
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "Actions");
                var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
                var cen = ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr;
                var translation = new TranslationResourceService();
                // Devices whose provider reads the device's own kind; the others get a plain
                // device at an address of the provider's function.
                var devices = new Dictionary<string, Func<TTDevice>>
                {
                    ["ChargingPoint"] = () => manager.CreateCPConnector(cen, "Charger", "", "", 0),
                    ["SmartBattery"] = () => manager.CreateSmartBatteryDevice(cen, "Battery"),
                    ["SolarPanel"] = () => manager.CreateSolarPanelDevice(cen, "Panel", default(PowerPhase)),
                    ["MotorProviderI"] = () => manager.CreateMotorFunction(cen),
                    ["LocalMood"] = () => manager.CreateLocalMood(cen),
                    ["TimedFunction"] = () => manager.CreateTimedFunction(cen),
                    ["Audio"] = () => new TTAudioZone("Zone", cen, 1),
                    ["Fan"] = () => manager.CreateFanFunction(cen),
                    ["FanExhaustFunction"] = () => manager.CreateFanExhaustFunction(cen),
                    ["ConstantLightControl"] = () => manager.CreateCLCFunction(cen),
                    ["IFThenElse"] = () => manager.CreateIfThenElseFunction(cen),
                    ["Alarm"] = () => manager.CreateAlarm(cen),
                    ["Email"] = () => manager.CreateEmail(cen),
                    ["TunableWhite"] = () => new be.cyladex.nbtfile.devices.TTBasicTcDimmer("White", 1, cen),
                };
                // The shared ActionProvider type is left out. Ordering by name keeps the failure
                // list in the same order from run to run.
                var providers = typeof(IActionProvider).Assembly.GetTypes()
                    .Where(t => t.Namespace == typeof(IActionProvider).Namespace && typeof(IActionProvider).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface && t != typeof(ActionProvider))
                    .OrderBy(t => t.Name);
                foreach (var type in providers)
                {
                    // Passing true lets a provider with a non-public parameterless constructor
                    // still be created.
                    var provider = (IActionProvider)Activator.CreateInstance(type, true);
                    // The type name without its suffix is both the dictionary key and the failure
                    // prefix; FanActionProvider becomes Fan.
                    var name = type.Name.Replace("ActionProvider", "");
                    try
                    {
                        // Function is read by reflection. A provider without that property makes
                        // GetProperty return null, and the resulting exception is reported under
                        // the provider's name.
                        var function = (Functions)type.GetProperty("Function").GetValue(provider);
                        TTDevice device;
                        if (devices.TryGetValue(name, out var create))
                            device = create();
                        else
                        {
                            // Providers missing from the dictionary get a flag that is given an
                            // address built from the provider's function, with 1 as its last part.
                            device = manager.CreateFlag(cen);
                            device.Address = new TTAdres(cen, (byte)function, 1);
                        }
                        var offered = provider.GetPossibleActions(device, Views.NONE, default(LevelFilters), manager.DoipTable).Select(x => x.Item1).ToList();
                        foreach (var action in offered)
                        {
                            // An action whose value is 12 is labelled as the provider name, the
                            // action name and (12).
                            var member = name + "." + action + "(" + (int)action + ")";
                            if (string.IsNullOrEmpty(provider.GetTextForAction(device, action, translation)))
                                failures.Add(member + ": no text");
                            var set = new TTFncSet(device.Fnc, device.Load, cen, action);
                            // The unchecked byte cast keeps only the low eight bits, so an action
                            // of 300 would be written as 44 and reported as reading back as 44.
                            var read = ((byte)set.Act).ToActions();
                            // The duplicate check runs only when the byte reads back correctly. A
                            // value offered twice fails on each of its rows.
                            if (read != action)
                                failures.Add(member + ": reads back as " + (int)read);
                            else if (offered.Count(x => x == read) > 1)
                                failures.Add(member + ": another row has its byte");
                        }
                    }
                    catch (Exception e)
                    {
                        // Only this provider is marked failing; the loop goes on to the next one.
                        failures.Add(name + ": " + e.GetType().Name + " " + e.Message);
                    }
                }
            });
            // The message gives the failure count, then each failure on its own line.
            Assert.True(failures.Count == 0, failures.Count + " failing:" + Environment.NewLine + string.Join(Environment.NewLine, failures));
        }
    }
}
