/*
 * Downloads a project's configuration files from a central unit in parallel, packs them into a
 * SerializedResult and passes that result to the next reader in the chain. ApplyRead reads an
 * environment dictionary, starts one background download per project part (each wrapped by
 * TrackDownload for logging and progress) and first waits for the required parts. It aborts when
 * Doip, CentralUnit or ProjectInoConfiguration could not be fetched, and otherwise fills in the
 * optional and multi-file parts whose downloads succeeded. For Opus, Voice and GUI it compares the
 * names listed in the Doip table with what arrived and pushes a NotifyIncompleteConfigurations
 * onto the user interaction stream. That stream is one published merge of inner streams: the
 * receiver's own subject is added in the constructor and the next reader's stream is added just
 * before delegating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.communication.Exceptions;
using be.cyladex.communication.Extensions;
using be.cyladex.communication.Interfaces;
using be.cyladex.communication.Interfaces.Projectparts;
using be.cyladex.connection.Exceptions;
using be.cyladex.NbtSerializers;
using be.cyladex.NbtSerializers.NbtReader.Query;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.connection.NbtReader
{
    public class NbtReceiver<R> : INbtReader<object, R>
    {
        /// <summary>
        /// Source of every file download; each call runs on a thread-pool task started by
        /// ApplyRead.
        /// </summary>
        private readonly ICentralUnitService _connectionService;
        /// <summary>
        /// Called once per ApplyRead; its dictionary supplies the project-home and table-name
        /// values passed to every download.
        /// </summary>
        private readonly Func<IDictionary<string, string>> _environmentSupplier;
        /// <summary>
        /// Receives the assembled SerializedResult; its result becomes the result of ApplyRead.
        /// </summary>
        private readonly INbtReader<SerializedResult, R> _next;

        // This subject is used as a wrapper around the combined subject below. This way, the combinedUserInteractionStream can be replaced
        // without this change being visible to the outside observers.
        public IObservable<object> UserInteractionStream { get; private set; }

        /// <summary>
        /// Receives info entries for successful downloads and warning or error entries for failed
        /// ones.
        /// </summary>
        private readonly Subject<LogEntry> _logstream = new Subject<LogEntry>();
        public IObservable<LogEntry> LogStream => _logstream;

        private readonly Subject<object> _userInteractionStream = new Subject<object>();

        /// <summary>
        /// Stream of streams: each observable pushed here is flattened by Merge into
        /// UserInteractionStream, so new sources can be attached after outside observers have
        /// subscribed.
        /// </summary>
        private readonly Subject<IObservable<object>> _combinedUserInteractionStream = new Subject<IObservable<object>>();


        /// <summary>
        /// Carries this receiver's own interactions, the NotifyIncompleteConfigurations raised by
        /// NotifyMissingConfigurations.
        /// </summary>
        private readonly Subject<object> _innerUserInteractionStream = new Subject<object>();

        public NbtReceiver(ICentralUnitService connectionService,
            INbtReader<SerializedResult, R> next,
            Func<IDictionary<string, string>> environmentSupplier)
        {
            _connectionService = connectionService;
            _next = next;
            _environmentSupplier = environmentSupplier;
            // Publish with an immediate Connect gives one shared, hot subscription to the merge.
            // Every outside observer sees the same events, and streams pushed later are subscribed
            // even before anyone observes. Events raised while nobody is subscribed are not
            // replayed.
            var subject = _combinedUserInteractionStream.Merge().Publish();
            subject.Connect();
            UserInteractionStream = subject;

            // Only add the inner user interaction subject after UserInteractionStream has been set in order to avoid stack overflow.
            _combinedUserInteractionStream.OnNext(_innerUserInteractionStream);
        }

        public async Task<R> ApplyRead(object entry, IProgress<ProgressInfo> progress,
            CancellationToken cancellationToken)
        {
            // Checks for cancellation before anything is logged or downloaded; the same token is
            // later passed to Task.Run, which only stops tasks that have not started yet, so
            // downloads already running are not interrupted.
            cancellationToken.ThrowIfCancellationRequested();
            _logstream.OnNext(new LogEntry(Origin.NbtReceiver, "Receive", "NbtReceiver",
                $"Start downloading doip table",
                LogLevel.INF));
            progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.Downloading, string.Empty));

            // A null or empty dictionary throws InvalidG3Environment before any download is
            // started.
            var environment = _environmentSupplier();
            if (environment == null|| environment.Count == 0)
            {
                throw new InvalidG3Environment($"Could not retrieve G3 environment from central unit");
            }

            // Both derived values are captured by every download closure below, so all parts are
            // fetched for the same project and configuration.
            var projectHomes = environment.ToDoipProjectHome();
            var configurationName = environment.ToTableNames();
            // Eleven single-file parts start immediately and run concurrently. All of them are
            // awaited in the first stage, but only License and Infrared may fail without breaking
            // the result built afterwards.
            var fileTasks = new Dictionary<DoipProjectPartType, Task<byte[]>>
            {
                {
                    DoipProjectPartType.Doip,
                    TrackDownload(
                        Task.Run(() => _connectionService.GetConfigFileFromCentral(DoipProjectPartType.Doip, projectHomes, configurationName),
                            cancellationToken), DoipProjectPartType.Doip, progress)
                },
                {
                    DoipProjectPartType.CentralUnit,
                    TrackDownload(
                        Task.Run(() => _connectionService.GetConfigFileFromCentral(DoipProjectPartType.CentralUnit, projectHomes, configurationName),
                            cancellationToken), DoipProjectPartType.CentralUnit, progress)
                },
                {
                    DoipProjectPartType.Settings,
                    TrackDownload(
                        Task.Run(() => _connectionService.GetConfigFileFromCentral(DoipProjectPartType.Settings, projectHomes, configurationName),
                            cancellationToken), DoipProjectPartType.Settings, progress)
                },
                {
                    DoipProjectPartType.License,
                    TrackDownload(
                        Task.Run(() => _connectionService.GetConfigFileFromCentral(DoipProjectPartType.License, projectHomes, configurationName),
                            cancellationToken), DoipProjectPartType.License, progress)
                },
                {
                    DoipProjectPartType.ProjectInoConfiguration,
                    TrackDownload(
                        Task.Run(() => _connectionService.GetConfigFileFromCentral(DoipProjectPartType.ProjectInoConfiguration, projectHomes, configurationName),
                            cancellationToken), DoipProjectPartType.ProjectInoConfiguration, progress)
                },
                {
                    DoipProjectPartType.UserTableSettings,
                        TrackDownload(
                            Task.Run(() => _connectionService.GetConfigFileFromCentral(DoipProjectPartType.UserTableSettings, projectHomes, configurationName), cancellationToken),
                            DoipProjectPartType.UserTableSettings, progress)
                },
                {
                    DoipProjectPartType.UserTable,
                        TrackDownload(
                            Task.Run(() => _connectionService.GetConfigFileFromCentral(DoipProjectPartType.UserTable, projectHomes, configurationName), cancellationToken),
                            DoipProjectPartType.UserTable, progress)
                },
                {
                    DoipProjectPartType.PermissionTable,
                        TrackDownload(
                            Task.Run(() => _connectionService.GetConfigFileFromCentral(DoipProjectPartType.PermissionTable, projectHomes, configurationName), cancellationToken),
                            DoipProjectPartType.PermissionTable, progress)
                },
                {
                    DoipProjectPartType.Gateway,
                        TrackDownload(
                            Task.Run(()=> _connectionService.GetConfigFileFromCentral(DoipProjectPartType.Gateway, projectHomes, configurationName), cancellationToken),
                            DoipProjectPartType.Gateway, progress)
                },
                {
                    DoipProjectPartType.GatewaySettings,
                        TrackDownload(
                            Task.Run(() => _connectionService.GetConfigFileFromCentral(DoipProjectPartType.GatewaySettings, projectHomes, configurationName), cancellationToken),
                            DoipProjectPartType.GatewaySettings, progress)
                },
                {
                    DoipProjectPartType.Infrared,
                        TrackDownload(
                            Task.Run(() => _connectionService.GetConfigFileFromCentral(DoipProjectPartType.Infrared, projectHomes, configurationName), cancellationToken),
                            DoipProjectPartType.Infrared, progress)
                },
            };

            // Optional single-file parts also start now, running alongside the required ones, but
            // they are awaited only after the required result has been built, and each one may
            // fail on its own.
            var optionalFileTasks = new Dictionary<DoipProjectPartType, Task<byte[]>>
            {
                {
                    DoipProjectPartType.Bose,
                        TrackDownload(
                        Task.Run(() => _connectionService.GetConfigFileFromCentral(DoipProjectPartType.Bose, projectHomes, configurationName), cancellationToken),
                        DoipProjectPartType.Bose, progress)
                },
                {
                    DoipProjectPartType.Nuvo,
                        TrackDownload(Task.Run(() =>
                        {
                            return _connectionService.GetConfigFileFromCentral(DoipProjectPartType.Nuvo, projectHomes, configurationName);
                        }, cancellationToken),
                    DoipProjectPartType.Nuvo, progress)
                },
                {
                    DoipProjectPartType.Sonos,
                        TrackDownload(Task.Run(() =>
                        {
                            return _connectionService.GetConfigFileFromCentral(DoipProjectPartType.Sonos, projectHomes, configurationName);
                        }, cancellationToken),
                    DoipProjectPartType.Sonos, progress)
                },
                {
                    DoipProjectPartType.Linkplay,
                        TrackDownload(Task.Run(() =>
                        {
                            return _connectionService.GetConfigFileFromCentral(DoipProjectPartType.Linkplay, projectHomes, configurationName);
                        }, cancellationToken),
                    DoipProjectPartType.Linkplay, progress)
                },
                {
                    DoipProjectPartType.Heos,
                        TrackDownload(Task.Run(() =>
                        {
                            return _connectionService.GetConfigFileFromCentral(DoipProjectPartType.Heos, projectHomes, configurationName);
                        }, cancellationToken),
                    DoipProjectPartType.Heos, progress)
                },
                {
                    DoipProjectPartType.CtpCdc200,
                        TrackDownload(Task.Run(() =>
                        {
                            return _connectionService.GetConfigFileFromCentral(DoipProjectPartType.CtpCdc200, projectHomes, configurationName);
                        }, cancellationToken),
                    DoipProjectPartType.CtpCdc200, progress)
                },
            };

            // Multi-file downloads return a list of groups, each a list of (name, bytes) pairs.
            // Across the file, the first pair of a group is treated as that group's main file.
            var optionalFileTasksWithMultipleConfigs = new Dictionary<DoipProjectPartType, Task<List<List<Tuple<string, byte[]>>>>>
            {
                {
                    DoipProjectPartType.CoolMasterNetConfig,
                        TrackDownload(Task.Run(() =>
                        {
                            return _connectionService.GetConfigFilesFromCentral(
                                DoipProjectPartType
                                    .CoolMasterNetConfig, projectHomes, configurationName);
                        }, cancellationToken),
                        DoipProjectPartType.CoolMasterNetConfig, progress)
                }
            };

            // Nine multi-file parts are awaited together with the required parts. Any of them may
            // fail: later steps check each task's Exception and skip that part.
            var daliTask = TrackDownload(Task.Run(() => _connectionService.GetConfigFilesFromCentral(DoipProjectPartType.Dali, projectHomes, configurationName), cancellationToken),
                DoipProjectPartType.Dali, progress);

            var oledTask = TrackDownload(Task.Run(() => _connectionService.GetConfigFilesFromCentral(DoipProjectPartType.Oled, projectHomes, configurationName), cancellationToken),
                    DoipProjectPartType.Oled, progress);
            var oledIconLibraryTask = TrackDownload(Task.Run(() => _connectionService.GetConfigFilesFromCentral(DoipProjectPartType.OledIcon, projectHomes, configurationName), cancellationToken),
                    DoipProjectPartType.OledIcon, progress);

            var clockTask = TrackDownload(Task.Run(() => _connectionService.GetConfigFilesFromCentral(DoipProjectPartType.Clock, projectHomes, configurationName), cancellationToken),
                DoipProjectPartType.Clock, progress);

            var opusTasks = TrackDownload(Task.Run(() => _connectionService.GetConfigFilesFromCentral(DoipProjectPartType.Opus, projectHomes, configurationName), cancellationToken),
                DoipProjectPartType.Opus, progress);

            var voiceTasks = TrackDownload(Task.Run(() => _connectionService.GetConfigFilesFromCentral(DoipProjectPartType.Voice, projectHomes, configurationName), cancellationToken),
                DoipProjectPartType.Voice, progress);

            var guiTasks = TrackDownload(Task.Run(() => _connectionService.GetConfigFilesFromCentral(DoipProjectPartType.Gui, projectHomes, configurationName), cancellationToken),
                DoipProjectPartType.Gui, progress);
            var tftTasks = TrackDownload(Task.Run(() => _connectionService.GetConfigFilesFromCentral(DoipProjectPartType.Tft, projectHomes, configurationName), cancellationToken),
                DoipProjectPartType.Tft, progress);
            var pentusTasks = TrackDownload(Task.Run(() => _connectionService.GetConfigFilesFromCentral(DoipProjectPartType.Pentus, projectHomes, configurationName), cancellationToken),
                DoipProjectPartType.Pentus, progress);
            
            // Task.WhenAll finishes only after every listed task has completed, even when some
            // fail. So after this try/catch, the later Exception and Result reads on these tasks
            // never block. The optional tasks are left out so that they cannot delay or abort this
            // stage.
            var tasksToWait = fileTasks.Values.Select(x => (Task) x).ToList();
            tasksToWait.Add(oledTask);
            tasksToWait.Add(oledIconLibraryTask);
            tasksToWait.Add(clockTask);
            tasksToWait.Add(opusTasks);
            tasksToWait.Add(daliTask);
            tasksToWait.Add(guiTasks);
            tasksToWait.Add(voiceTasks);
            tasksToWait.Add(tftTasks);
            tasksToWait.Add(pentusTasks);
            
            try
            {
                await Task.WhenAll(tasksToWait).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // Only the eleven single-file tasks are checked here. A failure among the
                // multi-file tasks logs nothing at this point and is handled later by that part's
                // own Exception check. The query is lazy and is evaluated again by each Any below.
                var failedTasks = fileTasks.Where(x => x.Value.Exception != null);
                foreach (var task in failedTasks)
                {
                    _logstream.OnNext(new LogEntry(Origin.NbtReceiver, "Receive", "NbtReceiver", $"Failed to retreive {task.Key}. {task.Value.Exception.InnerException.Message}",
                        LogLevel.ERR));
                }

                // A missing Doip or CentralUnit file aborts the read. The AggregateException
                // thrown is that of whichever faulted entry the enumeration of fileTasks reaches
                // first.
                if (failedTasks.Any(x => x.Key == DoipProjectPartType.Doip || x.Key == DoipProjectPartType.CentralUnit))
                {
                    throw fileTasks.Select(x => x.Value).First(x => x.Exception != null).Exception;
                }

                // Checked only after Doip and CentralUnit, so a run where those also failed
                // reports their exception instead.
                if (failedTasks.Any(x => x.Key == DoipProjectPartType.ProjectInoConfiguration))
                {
                    throw new InvalidG3Environment("No PROSOFT 5 project on the central unit, project.inf is missing");
                }
            }

            // Reading Result on a faulted task rethrows its AggregateException, so any of the
            // first nine required parts that failed surfaces here. License and Infrared are
            // guarded and become null when their download failed.
            var result = new SerializedResult
            {
                GateWaySettingsAsString = System.Text.Encoding.UTF8.GetString(fileTasks[DoipProjectPartType.GatewaySettings].Result),
                GatewayConfigurationAsString = System.Text.Encoding.UTF8.GetString(fileTasks[DoipProjectPartType.Gateway].Result),
                UserTableSettingsAsString = System.Text.Encoding.UTF8.GetString(fileTasks[DoipProjectPartType.UserTableSettings].Result),
                UserTableConfiguration = new SerializedUserTableConfigResult("usertable",
                    System.Text.Encoding.UTF8.GetString(fileTasks[DoipProjectPartType.UserTable].Result)),
                CentralUnitConfigurationAsString = System.Text.Encoding.UTF8.GetString(fileTasks[DoipProjectPartType.CentralUnit].Result),
                DoipConfigurationAsString = System.Text.Encoding.UTF8.GetString(fileTasks[DoipProjectPartType.Doip].Result),
                SettingsConfigurationAsString = System.Text.Encoding.UTF8.GetString(fileTasks[DoipProjectPartType.Settings].Result),
                ProjectInoAsString = System.Text.Encoding.UTF8.GetString(fileTasks[DoipProjectPartType.ProjectInoConfiguration].Result),
                PermissionsTableConfiguration = new SerializedPermissionTableConfigResult("permissionTable",
                    System.Text.Encoding.UTF8.GetString(fileTasks[DoipProjectPartType.PermissionTable].Result)),
                LicenseConfigurationAsString = fileTasks[DoipProjectPartType.License].Exception == null ? System.Text.Encoding.UTF8.GetString(fileTasks[DoipProjectPartType.License].Result) : null,
                InfraredConfigurationAsString = fileTasks[DoipProjectPartType.Infrared].Exception == null ? System.Text.Encoding.UTF8.GetString(fileTasks[DoipProjectPartType.Infrared].Result) : null,
            };

            // Second stage: the optional tasks have been running since the start, so awaiting them
            // here usually costs little extra time.
            var optionalTasksToWait = optionalFileTasks.Values.Select(x => (Task) x).ToList();
            var optionalTasksWithMultipeConfigToWait = optionalFileTasksWithMultipleConfigs.Values.Select(x => (Task)x).ToList();
            
            try
            {
                // If this first await throws, the second one is skipped, so the CoolMaster task
                // may still be running when the catch block reads it; Result then waits for it to
                // finish.
                await Task.WhenAll(optionalTasksToWait).ConfigureAwait(false);
                await Task.WhenAll(optionalTasksWithMultipeConfigToWait).ConfigureAwait(false);

                result.SonosConfigurationAsString = System.Text.Encoding.UTF8.GetString(optionalFileTasks[DoipProjectPartType.Sonos].Result);
                result.LinkplayConfigurationAsString = System.Text.Encoding.UTF8.GetString(optionalFileTasks[DoipProjectPartType.Linkplay].Result);
                result.BoseConfigurationAsString = System.Text.Encoding.UTF8.GetString(optionalFileTasks[DoipProjectPartType.Bose].Result);
                result.NuvoConfigurationAsString =System.Text.Encoding.UTF8.GetString(optionalFileTasks[DoipProjectPartType.Nuvo].Result);
                result.HeosConfigurationAsString =System.Text.Encoding.UTF8.GetString(optionalFileTasks[DoipProjectPartType.Heos].Result);
                result.CPConfigurationAsString =System.Text.Encoding.UTF8.GetString(optionalFileTasks[DoipProjectPartType.CtpCdc200].Result); 
                // Combines every CoolMaster file into one string through
                // getCoolmasterConfigurationAsString.
                result.CoolmasterConfigurationsAsString = getCoolmasterConfigurationAsString(optionalFileTasksWithMultipleConfigs[DoipProjectPartType.CoolMasterNetConfig].Result);
            }
            catch (Exception e)
            {
                // Each optional part is read only if its own task is not faulted, so one failing
                // download leaves just its own property unset.
                if (!optionalFileTasks[DoipProjectPartType.Sonos].IsFaulted)
                {
                    result.SonosConfigurationAsString = System.Text.Encoding.UTF8.GetString(optionalFileTasks[DoipProjectPartType.Sonos].Result);
                }
                if (!optionalFileTasks[DoipProjectPartType.Linkplay].IsFaulted)
                {
                    result.LinkplayConfigurationAsString = System.Text.Encoding.UTF8.GetString(optionalFileTasks[DoipProjectPartType.Linkplay].Result);
                }
                if (!optionalFileTasks[DoipProjectPartType.Bose].IsFaulted)
                {
                    result.BoseConfigurationAsString = System.Text.Encoding.UTF8.GetString(optionalFileTasks[DoipProjectPartType.Bose].Result);
                }
                if (!optionalFileTasks[DoipProjectPartType.Nuvo].IsFaulted)
                {
                    result.NuvoConfigurationAsString = System.Text.Encoding.UTF8.GetString(optionalFileTasks[DoipProjectPartType.Nuvo].Result);
                }
                if (!optionalFileTasks[DoipProjectPartType.Heos].IsFaulted)
                {
                    result.HeosConfigurationAsString = System.Text.Encoding.UTF8.GetString(optionalFileTasks[DoipProjectPartType.Heos].Result);
                }
                if (!optionalFileTasks[DoipProjectPartType.CtpCdc200].IsFaulted)
                {
                    result.CPConfigurationAsString = System.Text.Encoding.UTF8.GetString(optionalFileTasks[DoipProjectPartType.CtpCdc200].Result);
                }
                if (!optionalFileTasksWithMultipleConfigs[DoipProjectPartType.CoolMasterNetConfig].IsFaulted)
                {
                    result.CoolmasterConfigurationsAsString = getCoolmasterConfigurationAsString(optionalFileTasksWithMultipleConfigs[DoipProjectPartType.CoolMasterNetConfig].Result);
                }
            }
            
            // Takes the first file of each group and keeps only names ending in .ini or .trn. The
            // key is the name with every ".ini" removed, so "a.ini" becomes "a" while "b.trn"
            // keeps its suffix. The value pairs the UTF-8 text with null. Two files that map to
            // the same key make ToDictionary throw.
            if (clockTask.Exception == null)
            {
                result.ClockTableConfigurations = clockTask.Result.Select(x => x[0]).Where(x=> x.Item1.EndsWith(".ini") || x.Item1.EndsWith(".trn")).ToDictionary(
                    x => x.Item1.Replace(".ini", ""),
                    x => new Tuple<string, string>(System.Text.Encoding.UTF8.GetString(x.Item2), null));
            }

            if (oledTask.Exception == null)
            {
                // The number for each table comes from the file name with "aurus" and ".ini"
                // removed: "aurus12.ini" gives 12. Any other leftover text makes int.Parse throw
                // FormatException, which leaves ApplyRead.
                var result1 = new List<SerializedOledTableResult>();

                foreach (var res in oledTask.Result.Select(x => x[0]))
                {
                    result1.Add(new SerializedOledTableResult(int.Parse(res.Item1.Replace("aurus","").Replace(".ini", "")),
                        System.Text.Encoding.UTF8.GetString(res.Item2)));
                }
                
                result.OledResult = new SerializedOledResult(result1);

                // Icons are attached only when both the OLED tables and the icon library
                // downloaded, and only when at least one icon arrived. Each icon is keyed by its
                // full file name, and a duplicate name throws.
                if (oledIconLibraryTask.Exception == null)
                {
                    var icons = oledIconLibraryTask.Result.Select(x => x[0]).ToDictionary(
                        x => x.Item1,
                        x => x.Item2);

                    if (icons.Count > 0)
                    {
                        result.OledResult.OLEDIconsSerialized = icons;
                    }
                }
            }

            if (daliTask.Exception == null)
            {
                var results = new List<SerializedDaliTableResult>();
                
                foreach (var dali in daliTask.Result.Select(x => x[0]))
                {
                    // The bus number is the text between "interface" and the next '/':
                    // ".../interface17/x.xml" gives "interface17" and then 17. A path without
                    // "interface" makes IndexOf throw on the -1 start index, and one without a
                    // later '/' gives a negative length, so Substring throws.
                    var interfaceStart = dali.Item1.IndexOf("interface");
                    var interfaceEnd = dali.Item1.IndexOf("/", interfaceStart);
                    var hashedBussAddress = dali.Item1.Substring(interfaceStart, interfaceEnd - interfaceStart);
                    results.Add(new SerializedDaliTableResult
                    {
                        HashedBussAddress = int.Parse(hashedBussAddress.Replace("interface","")),
                        SerializedTableAsXml = System.Text.Encoding.UTF8.GetString(dali.Item2)
                    });  
                }

                result.DaliResult = new SerializedDaliResult(results);
            }

            if (tftTasks.Exception == null)
            {
                var results = new List<SerializedTftConfigResult>();
                // Uses the same interface-number extraction as the DALI loop, with the same
                // exceptions for paths that do not match.
                foreach (var tft in tftTasks.Result.Select(x => x[0]))
                {
                    var interfaceStart = tft.Item1.IndexOf("interface");
                    var interfaceEnd = tft.Item1.IndexOf("/", interfaceStart);
                    var hashedBussAddress = tft.Item1.Substring(interfaceStart, interfaceEnd - interfaceStart);
                    results.Add(new SerializedTftConfigResult(int.Parse(hashedBussAddress.Replace("interface", "")),System.Text.Encoding.UTF8.GetString(tft.Item2)));
                }

                result.TftConfigurations = new SerializedTftResult(results);
            }
            
            if (pentusTasks.Exception == null)
            {
                var results = new List<SerializedPentusConfigResult>();
                foreach (var pentus in pentusTasks.Result.Select(x => x[0]))
                {
                    var interfaceStart = pentus.Item1.IndexOf("interface");
                    var interfaceEnd = pentus.Item1.IndexOf("/", interfaceStart);
                    // "interface" is stripped before parsing, so the number text, for example
                    // "17", is kept both as an int and as the original string.
                    var hashedBussAddress = pentus.Item1.Substring(interfaceStart, interfaceEnd - interfaceStart).Replace("interface","");
                    results.Add(new SerializedPentusConfigResult(int.Parse(hashedBussAddress), System.Text.Encoding.UTF8.GetString(pentus.Item2), hashedBussAddress));
                }

                result.PentusConfigurations = new SerializedPentusResult(results);
            }
            
            // Null means no Opus part is set, either because none exist or because the download
            // failed outright. A partial download still yields the files that did arrive.
            var opusConfigurations = GetDownloadedConfigurations(opusTasks, "Opus");
            if (opusConfigurations != null)
            {
                // Each name is the first file's name up to its first dot: "living.cfg" gives
                // "living".
                result.OpusConfigurations = new SerializedOpusResult( opusConfigurations.Select(x => x[0]).Select(
                    x => new SerializedOpusConfigResult(x.Item1.Split('.')[0], System.Text.Encoding.UTF8.GetString(x.Item2))).ToList());
            }

            // Expected names come from Doip table lines starting with "I;260;", taking field 2:
            // "I;260;Kitchen;..." gives "Kitchen". This runs even when the download failed, so
            // missing files are still reported.
            NotifyMissingConfigurations(opusTasks, opusConfigurations, "Opus", GetConfigurationNames(result.DoipConfigurationAsString, @"I;" + 260 + ";", 2));

            var voiceConfigs = GetDownloadedConfigurations(voiceTasks, "Voice");
            if (voiceConfigs != null)
            { 
                result.VoiceConfigurations = new SerializedVoiceResult(voiceConfigs.Select(x => x[0]).Select(
                    x => new SerializedVoiceConfigResult(x.Item1.Split('.')[0], System.Text.Encoding.UTF8.GetString(x.Item2))).ToList());
            }

            // Same check as Opus, but using lines starting with "I;261;".
            NotifyMissingConfigurations(voiceTasks, voiceConfigs, "Voice", GetConfigurationNames(result.DoipConfigurationAsString, @"I;" + 261 + ";", 2));
            
            var guiConfigs = GetDownloadedConfigurations(guiTasks, "GUI");
            if (guiConfigs != null)
            {
                // The first file of each group is the GUI configuration. The remaining files
                // become its icons, keyed by the last segment of their path, so two icons with the
                // same file name in one group make ToDictionary throw.
                result.GuiConfigurations = new SerializedGuiResult(guiConfigs.Select(
                    x =>
                        new SerializedGuiConfigResult(x[0].Item1.Split('.')[0], System.Text.Encoding.UTF8.GetString(x[0].Item2))
                        {
                            Icons = x.Skip(1).ToDictionary(
                            y => y.Item1.Split(new []{'/'}, StringSplitOptions.RemoveEmptyEntries).Last(),
                            y => y.Item2)
                        }).ToList());
            }

            // Expected GUI names come from lines starting with "F;55;", taking field 4:
            // "F;55;a;b;Main" gives "Main".
            NotifyMissingConfigurations(guiTasks, guiConfigs, "GUI", GetConfigurationNames(result.DoipConfigurationAsString, @"F;" + 55 + ";", 4));
            
            if (_next != null)
            {
                // The next reader's interactions are merged into UserInteractionStream before
                // delegating, so they reach the observers already subscribed here.
                _combinedUserInteractionStream.OnNext(_next.UserInteractionStream);
            }

            return await _next.ApplyRead(result, progress, cancellationToken).ConfigureAwait(false);
        }

        public void Dispose()
        {
            // Completing the log stream ends LogStream for its observers. Once the inner subject
            // is disposed, a later NotifyMissingConfigurations call throws
            // ObjectDisposedException, so Dispose belongs after the last read.
            _logstream.OnCompleted();
            _next.Dispose();
            _combinedUserInteractionStream.Dispose();
            _innerUserInteractionStream.Dispose();
        }

        /// <summary>
        /// Returns the original task rather than the continuation, so callers still see its result
        /// or fault. The continuation logs only a successful completion, but reports progress with
        /// the part name however the task ends. ExecuteSynchronously runs it on the thread that
        /// completes the download.
        /// </summary>
        private Task<T> TrackDownload<T>(Task<T> downloadTask, DoipProjectPartType projectPart, IProgress<ProgressInfo> progress)
        {
            downloadTask.ContinueWith(x =>
                {
                    if (x.Status == TaskStatus.RanToCompletion)
                    {
                        _logstream.OnNext(new LogEntry(Origin.NbtReceiver, "Receive",
                            "NbtReceiver", $"Downloaded {projectPart}",
                            LogLevel.INF));
                    }

                    progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.Downloading,
                        projectPart.ToString()));
                }, TaskContinuationOptions.ExecuteSynchronously);
            return downloadTask;
        }

        /// <summary>
        /// Turns a finished multi-file download into the usable groups or null. A full success
        /// returns everything. NoConfigurationsFoundException returns null without logging.
        /// PartialConfigurationDownloadException logs the failed names as a warning and returns
        /// what did download. Any other exception logs its message and stack trace and returns
        /// null.
        /// </summary>
        private List<List<Tuple<string, byte[]>>> GetDownloadedConfigurations( Task<List<List<Tuple<string,  byte[]>>>> downloadTask, string configurationType)
        {
            if (downloadTask.Exception == null)
            {
                return downloadTask.Result;
            }

            var exception = downloadTask.Exception.InnerException;
            if (exception is NoConfigurationsFoundException)
            {
                return null;
            }

            if (exception is PartialConfigurationDownloadException partialException)
            {
                _logstream.OnNext(new LogEntry(Origin.NbtReceiver, "Receive", "NbtReceiver",
                    $"Failed to retreive {configurationType} configuration(s) {string.Join(", ", partialException.FailedConfigurations)}",
                    LogLevel.WRN));
                return partialException.DownloadedConfigurations;
            }
            _logstream.OnNext(new LogEntry(Origin.NbtReceiver, "Receive", "NbtReceiver",
                $"Failed to retreive {configurationType} configurations. " + exception.Message, exception.StackTrace,
                LogLevel.WRN));
            return null;
        }

        /// <summary>
        /// Reports missing and failed configurations of one type as a single user interaction.
        /// Received names come from the first file of each group. Names expected from the Doip
        /// table but not received, and names listed as failed by a partial download, are joined and
        /// de-duplicated by Union. Example: expected {A, B}, received A, failed "x/B.cfg": the
        /// result is {B}.
        /// </summary>
        private void NotifyMissingConfigurations(Task<List<List<Tuple<string,  byte[]>>>> downloadTask, List<List<Tuple<string,  byte[]>>> downloadedConfigurations, string configurationType, IEnumerable<string> expectedNames)
        {
            // A null list counts as nothing received, so every expected name is reported as
            // missing.
            var receivedNames = (downloadedConfigurations ?? new List<List<Tuple<string, byte[]>>>()).Select(x =>  ToConfigurationName(x[0].Item1))
                .ToList();
            var foundMissingNames = expectedNames.Where(x => !receivedNames.Contains(x)).ToList();
            
            var exception = downloadTask.Exception?.InnerException;
            var notifyNames = (exception is PartialConfigurationDownloadException partialException
                    ? partialException.FailedConfigurations.Select(ToConfigurationName)
                    : Enumerable.Empty<string>())
                .Union(foundMissingNames).ToList();
            // An unexpected exception with no missing or failed names would otherwise go
            // unreported, so its message is sent in place of a name.
            if (!notifyNames.Any() && exception != null && !(exception is NoConfigurationsFoundException) && !(exception is PartialConfigurationDownloadException))
            {
                notifyNames.Add(exception.Message);
            }

            if (!notifyNames.Any())
            {
                return;
            }

            // Only names expected from the Doip table produce this log warning. Failed names were
            // already logged by GetDownloadedConfigurations.
            if (foundMissingNames.Any())
            {
                _logstream.OnNext(new LogEntry(Origin.NbtReceiver, "Receive",
                    "NbtReceiver",
                    $"{configurationType} configuration(s) {string.Join(", ", foundMissingNames)} are part of the project but were not found on the central unit",
                    LogLevel.WRN));
            }
            _innerUserInteractionStream.OnNext(new NotifyIncompleteConfigurations(configurationType, notifyNames));
        }

        /// <summary>
        /// Returns an empty sequence for a null or empty table. Otherwise it splits the table into
        /// non-empty lines, keeps those starting with recordPrefix, splits each on ';' and takes
        /// field nameIndex, skipping lines with too few fields and removing duplicates.
        /// </summary>
        private static IEnumerable<string> GetConfigurationNames(string doipConfiguration, string recordPrefix, int nameIndex)
        {
            if (string.IsNullOrEmpty(doipConfiguration))
            {
                return Enumerable.Empty<string>();
            }
            return doipConfiguration.Split(new []{ '\r', '\n'}, StringSplitOptions.RemoveEmptyEntries).Where(x =>
                x.StartsWith(recordPrefix)).Select(x => x.Split(';'))
                .Where(x => x.Length > nameIndex)
                .Select(x => x[nameIndex]).Distinct().ToList();
        }

        /// <summary>
        /// Keeps the last '/' segment and cuts it at the last dot: "gui/main.xml" gives "main" and
        /// "a.b.c" gives "a.b". Names with no dot, or whose only dot is the first character such as
        /// ".cfg", are returned unchanged.
        /// </summary>
        private static string ToConfigurationName(string configurationPath)
        {
            var name = configurationPath.Split('/').Last();
            var dotIndex = name.LastIndexOf('.');
            if (dotIndex <= 0)
            {
                return name;
            }

            return name.Substring(0, dotIndex);
        }
        
        /// <summary>
        /// Concatenates the UTF-8 text of every file in every group in list order, with no
        /// separator between files.
        /// </summary>
        private string getCoolmasterConfigurationAsString(List<List<Tuple<string, byte[]>>> coolmasterConfigs)
        {
            string coolmasterConfigAsString = "";
            foreach (var coolmasterConfig in coolmasterConfigs)
            {
                foreach (var coolmasterFile in coolmasterConfig)
                {
                    coolmasterConfigAsString += System.Text.Encoding.UTF8.GetString(coolmasterFile.Item2);
                }
            }
            return coolmasterConfigAsString;
        }
        
        private string getCPConfigurationAsString(List<Tuple<string, byte[]>> cpConfigs)
        {
            string cpConfigAsString = "";
            foreach (var cpConfig in cpConfigs) cpConfigAsString += System.Text.Encoding.UTF8.GetString(cpConfig.Item2);
            return cpConfigAsString;
        }
        
    }  
}
