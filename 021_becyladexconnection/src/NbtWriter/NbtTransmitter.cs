/*
 * Bundles a serialized project result into an ordered list of project parts, uploads them to a
 * central unit through the injected service, and then asks that service to clean charts.
 * ApplyWrite reads the environment once and derives two things from it: file names per part type
 * and the project home folder. It then adds the fixed parts, followed by the optional parts whose
 * source data is present. OLED parts are built separately by getOledProjectParts. Progress is
 * reported at start, at upload start, and per part through a Subject wrapped in an
 * ObservableProcess. Log entries flow through a second Subject that Dispose completes.
 */
using be.cyladex.communication.Extensions;
using be.cyladex.communication.Interfaces;
using be.cyladex.communication.Interfaces.Projectparts;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.NbtSerializers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;

namespace be.cyladex.connection.NbtWriter
{
    /// <summary>
    /// Input and output are the same SerializedResult type, and the input instance is handed back
    /// unchanged once upload and chart cleanup have both finished.
    /// </summary>
    public class NbtTransmitter :
        INbtWriter<SerializedResult, SerializedResult>,
        ILogProvider
    {
        /// <summary>
        /// Performs both remote steps, the part upload and the chart cleanup; this class stores the
        /// reference but never disposes it.
        /// </summary>
        private ICentralUnitService _sshSerice;
        /// <summary>
        /// Called once per ApplyWrite call, so changes to the environment between transmissions are
        /// picked up on the next write.
        /// </summary>
        private Func<IDictionary<string, string>> _environmentSupplier;
        /// <summary>
        /// A plain Subject does not replay, so a subscriber sees only entries emitted after it
        /// subscribes.
        /// </summary>
        private Subject<LogEntry> _logStream = new Subject<LogEntry>();

        /// <summary>
        /// Exposed only as IObservable so callers can listen but cannot push entries into the
        /// stream.
        /// </summary>
        public IObservable<LogEntry> LogStream => _logStream;

        public NbtTransmitter(ICentralUnitService sshSerice, Func<IDictionary<string, string>> environmentSupplier)
        {
            _sshSerice = sshSerice;
            _environmentSupplier = environmentSupplier;
        }

        /// <summary>
        /// Produces the OLED parts in a fixed order: one text-as-image part, one bitmap part, then
        /// one table part per OLED table.
        /// </summary>
        private IList<IProjectPart> getOledProjectParts(SerializedOledResult oledResult)
        {
            List<IProjectPart> parts = new List<IProjectPart>();
            parts.Add(new DoipProjectPart()
            {
                DoipProjectPartType = DoipProjectPartType.Oled_Display_As_Image,
                Configuration = oledResult.TextAsImage
            });
            // LibraryImages is built as a new dictionary from the custom icon library files, so
            // later changes to this part's dictionary do not alter that source collection.
            OledBmpProjectPart bmpPart = new OledBmpProjectPart()
            {
                DoipProjectPartType = DoipProjectPartType.Oled_Bmps,
                Configuration = oledResult.IconsConfigurationAsString.ToBytes(),
                Images = new Dictionary<byte, byte[]>(),
                LibraryImages = new Dictionary<string, byte[]>(oledResult.GetCustomIconLibraryFiles())
            };
            // Each icon is keyed by its list position, so the third icon is stored under key 2.
            for (byte i = 0; i < oledResult.IconsAsBmpBytes.Count; i++)
            {
                bmpPart.Images[i] = oledResult.IconsAsBmpBytes[i];
            }
            parts.Add(bmpPart);
            foreach (SerializedOledTableResult oledTableResult in oledResult.OledTablesResult)
            {
                OledInterfacePart tablePart = new OledInterfacePart()
                {
                    DoipProjectPartType = DoipProjectPartType.Oled_Tables,
                    Configuration = oledTableResult.OledTableAsNbtString.ToBytes(),
                    InterfaceHashCode = oledTableResult.AddressHashCode,
                    Pages = new Dictionary<byte, byte[]>(),
                    Strings = new Dictionary<byte, byte[]>()
                };
                // The int index with the extra bound stops at 255 so the byte cast always fits;
                // with 300 pages only keys 0 through 255 are filled, and the last 44 pages are
                // left out.
                for (int i = 0; i < oledTableResult.Pages.Count && i <= byte.MaxValue; i++)
                {
                    tablePart.Pages[(byte)i] = oledTableResult.Pages[i];
                }
                parts.Add(tablePart);

                // Extra strings are keyed by list position in the same way as the icons, so the
                // first string lands under key 0.
                for (byte i = 0; i < oledTableResult.ExtraStrings.Count; i++)
                {
                    tablePart.Strings[i] = oledTableResult.ExtraStrings[i];
                }
            }

            return parts;
        }

        /// <summary>
        /// Transmits the serialized result to the central unit
        /// </summary>
        public async Task<SerializedResult> ApplyWrite(SerializedResult toApply, IProgress<ProgressInfo> progress, CancellationToken cancellationToken)
        {
            // Logs the start and reports Init before any data is read, so listeners see activity
            // even if a later step throws.
            _logStream.OnNext(new LogEntry(Origin.Service, "Transmit", "NbtTransmitter", $"Start uploading doip table", LogLevel.Info));
            progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.Init, string.Empty));
            // The environment is read once here, and the same snapshot feeds both the table names
            // and the project home passed to the upload.
            var env = _environmentSupplier();

            List<IProjectPart> parts = new List<IProjectPart>();
            // Maps part types to file names or name patterns; every indexer lookup below throws
            // KeyNotFoundException if the required type is missing from this map.
            IDictionary<DoipProjectPartType, string> projectSettings = env.ToTableNames();
            // These ten parts are always added, in this order, and the list order is also the
            // order of the array handed to the upload.
            parts.Add(new DoipProjectPart()
            {
                DoipProjectPartType = DoipProjectPartType.Doip_Master_Configuration,
                Configuration = toApply.DoipConfigurationAsString.ToBytes()
            });


            parts.Add(new DoipProjectPart()
            {
                DoipProjectPartType = DoipProjectPartType.Central_Unit_Settings,
                Configuration = toApply.CentralUnitConfigurationAsString.ToBytes()
            });

            parts.Add(new DoipProjectPart()
            {
                DoipProjectPartType = DoipProjectPartType.Settings_Variables,
                Configuration = toApply.SettingsConfigurationAsString.ToBytes()
            });

            parts.Add(new DoipProjectPart()
            {
                DoipProjectPartType = DoipProjectPartType.License_Variables,
                Configuration = toApply.LicenseConfigurationAsString.ToBytes()
            });

            parts.Add(new DoipProjectPart()
            {
                DoipProjectPartType = DoipProjectPartType.Gateway_Discovery_Settings,
                Configuration = toApply.GateWaySettingsAsString.ToBytes()
            });

            parts.Add(new DoipProjectPart()
            {
                DoipProjectPartType = DoipProjectPartType.Project_Ino,
                Configuration = toApply.ProjectInoAsString.ToBytes()
            });

            parts.Add(new DoipProjectPart()
            {
                DoipProjectPartType = DoipProjectPartType.Uart_Discovery_Settings,
                Configuration = toApply.UserTableSettingsAsString.ToBytes()
            });

            parts.Add(new DoipProjectPart()
            {
                DoipProjectPartType = DoipProjectPartType.IR_Discovery_Settings,
                Configuration = toApply.InfraredConfigurationAsString.ToBytes()
            });

            parts.Add(new DoipProjectPart()
            {
                DoipProjectPartType = DoipProjectPartType.Central_Unit_Discovery_Settings,
                Configuration = toApply.GatewayConfigurationAsString.ToBytes()
            });

            // The metadata file name fills the Definition pattern with the address hash; for
            // example, a pattern of "def_{0}.xml" and a hash of 42 gives "def_42.xml".
            parts.Add(new DoipProjectPartWithMetadata()
            {
                DoipProjectPartType = DoipProjectPartType.User_Table_Settings,
                Configuration = toApply.UserTableConfiguration.ConfigAsString.ToBytes(),
                FileName = projectSettings[DoipProjectPartType.User_Table_Settings],
                MetaDataFileName = string.Format(projectSettings[DoipProjectPartType.Definition], toApply.UserTableConfiguration.Addres.GetHashCode().ToString()),
                Metadata = toApply.UserTableConfiguration.Metadata.ToBytes()
            });

            parts.Add(new DoipProjectPartWithMetadata()
            {
                DoipProjectPartType = DoipProjectPartType.GateWay_Table_Settings,
                Configuration = toApply.PermissionsTableConfiguration.ConfigAsString.ToBytes(),
                FileName = projectSettings[DoipProjectPartType.GateWay_Table_Settings],
                MetaDataFileName = string.Format(projectSettings[DoipProjectPartType.Definition], toApply.PermissionsTableConfiguration.Addres.GetHashCode().ToString()),
                Metadata = toApply.PermissionsTableConfiguration.Metadata.ToBytes()
            });

            // Public keys are sent only when more than one key exists. The key matching this
            // unit's SerialNumber is skipped, so two keys, one of them the unit's own, yield
            // exactly one part. A single key, even a foreign one, yields none.
            if (toApply.KeysResult != null && toApply.KeysResult.PublicKeys != null && toApply.KeysResult.PublicKeys.Count > 1)
            {
                foreach (var keyValuepair in toApply.KeysResult.PublicKeys)
                {
                    if (keyValuepair.Key == toApply.SerialNumber)
                        continue;
                    parts.Add(new DoipBinaryPart()
                    {
                        DoipProjectPartType = DoipProjectPartType.Public_Key,
                        BinaryFile = keyValuepair.Value,
                        FileName = keyValuepair.Key + "_public_key.pem"
                    });
                }
            }
            
            // Each TFT table becomes one part, and all of them share the Screen_Tables file name.
            // Their metadata name replaces every ".cfg" in it with ".json", so "screen.cfg"
            // becomes "screen.json".
            if (toApply.TftConfigurations != null)
            {
                foreach (SerializedTftConfigResult tftConfig in toApply.TftConfigurations.TftConfigurationResult)
                {
                    parts.Add(new DoipProjectPartWithMetadata()
                    {
                        DoipProjectPartType = DoipProjectPartType.Screen_Tables,
                        Configuration = tftConfig.SerializedTable,
                        InterfaceHashCode = tftConfig.AddressHashcode.ToString(),
                        FileName = projectSettings[DoipProjectPartType.Screen_Tables],
                        Metadata = tftConfig.SerializedTableAsXml.ToBytes(),
                        MetaDataFileName = projectSettings[DoipProjectPartType.Screen_Tables].Replace(".cfg", ".json"),
                    });
                }
            }
            // There is no null check here, so ClockTableConfigurations must be non-null. Each
            // entry yields a part whose config is Item1 and metadata is Item2; key 7 gives the
            // file "7.ini" and fills the Definition pattern with "7".
            foreach (var keyValuePair in toApply.ClockTableConfigurations)
            {
                parts.Add(new DoipProjectPartWithMetadata(false)
                {
                    DoipProjectPartType = DoipProjectPartType.Clock_Configuration,
                    Configuration = keyValuePair.Value.Item1.ToBytes(),
                    Metadata = keyValuePair.Value.Item2.ToBytes(),
                    MetaDataFileName = string.Format(projectSettings[DoipProjectPartType.Definition], keyValuePair.Key.ToString()),
                    FileName = keyValuePair.Key + ".ini"
                });
            }

            // OLED parts are appended as one block, keeping the order set by getOledProjectParts.
            if (toApply.OledResult != null)
            {
                parts.AddRange(getOledProjectParts(toApply.OledResult));
            }

            // Each audio-system configuration is skipped only when null; an empty string still
            // produces a part.
            if (toApply.BoseConfigurationAsString != null)
            {
                parts.Add(new DoipProjectPart()
                {
                    DoipProjectPartType = DoipProjectPartType.BOSE_Configuration,
                    Configuration = toApply.BoseConfigurationAsString.ToBytes()
                });
            }

            if (toApply.NuvoConfigurationAsString != null)
            {
                parts.Add(new DoipProjectPart()
                {
                    DoipProjectPartType = DoipProjectPartType.Nuvo_Configuration,
                    Configuration = toApply.NuvoConfigurationAsString.ToBytes()
                });
            }

            if (toApply.HeosConfigurationAsString != null)
            {
                parts.Add(new DoipProjectPart()
                {
                    DoipProjectPartType = DoipProjectPartType.Heos_Configuration,
                    Configuration = toApply.HeosConfigurationAsString.ToBytes()
                });
            }

            if (toApply.SonosConfigurationAsString != null)
            {
                parts.Add(new DoipProjectPart()
                {
                    DoipProjectPartType = DoipProjectPartType.Sonos_Configuration,
                    Configuration = toApply.SonosConfigurationAsString.ToBytes()
                });
            }

            if (toApply.LinkplayConfigurationAsString != null)
            {
                parts.Add(new DoipProjectPart()
                {
                    DoipProjectPartType = DoipProjectPartType.Linkplay_Configuration,
                    Configuration = toApply.LinkplayConfigurationAsString.ToBytes()
                });
            }

            // One part is created per tuple, with Item1 as the interface hash and Item2 collected
            // into a byte array; every such part carries the same configured file name.
            if (toApply.AurusTempConfigurations != null)
            {
                parts.AddRange(toApply.AurusTempConfigurations.Select(x => new DoipIpInterfacePart()
                {
                    DoipProjectPartType = DoipProjectPartType.Aurus_Configurations,
                    Configuration = x.Item2.ToArray(),
                    InterfaceHashCode = x.Item1.ToString(),
                    FileName = projectSettings[DoipProjectPartType.Aurus_Configurations]
                }));
            }
            
            // Each Opus config is uploaded as "<Name>.zip", plus an extra "<Name>.json" file
            // holding its string form. Its metadata file name comes from the Definition pattern
            // filled with the bus address hash.
            if (toApply.OpusConfigurations != null)
            {
                foreach (SerializedOpusConfigResult opusConfig in toApply.OpusConfigurations.OpusConfigurationResult)
                {
                    parts.Add(new DoipIpInterfacePart()
                    {
                        DoipProjectPartType = DoipProjectPartType.Opus_Configuration,
                        Configuration = opusConfig.ConfigAsBytes,
                        InterfaceHashCode = opusConfig.BusAddres.GetHashCode().ToString(),
                        FileName = opusConfig.Name + ".zip",
                        AdditionalFiles = new List<Tuple<string, byte[]>>()
                        {
                            new Tuple<string, byte[]>(opusConfig.Name + ".json", opusConfig.ConfigAsString.ToBytes())
                        },
                        Metadata = opusConfig.Metadata.ToBytes(),
                        MetaDataFileName = string.Format(projectSettings[DoipProjectPartType.Definition], opusConfig.BusAddres.GetHashCode().ToString())
                    });
                }
            }

            // The Pentus metadata file name is derived from the Screen_Tables entry, with ".cfg"
            // replaced by ".xml".
            if (toApply.PentusConfigurations != null)
            {
                foreach(var pentusConfig in toApply.PentusConfigurations.PentusConfigurationResult)
                {
                    parts.Add(new DoipProjectPartWithMetadata()
                    {
                        DoipProjectPartType = DoipProjectPartType.Pentus_Configuration,
                        Configuration = pentusConfig.ConfigAsBytes,
                        InterfaceHashCode = pentusConfig.BusAddres.GetHashCode().ToString(),
                        FileName = projectSettings[DoipProjectPartType.Pentus_Configuration],
                        Metadata = pentusConfig.ConfigAsString.ToBytes(),
                        MetaDataFileName = projectSettings[DoipProjectPartType.Screen_Tables].Replace(".cfg", ".xml")
                    });
                }
            }

            // Each voice configuration goes out as "<Name>.json", and its metadata name comes from
            // the Definition pattern filled with the address hash.
            if (toApply.VoiceConfigurations != null)
            {
                foreach(var voiceConfig in toApply.VoiceConfigurations.VoiceConfigurationResult)
                {
                    var part = new DoipIpInterfacePart()
                    {
                        DoipProjectPartType = DoipProjectPartType.Voice_Configuration,
                        Configuration = voiceConfig.ConfigAsBytes,
                        InterfaceHashCode = voiceConfig.Address.GetHashCode().ToString(),
                        FileName = voiceConfig.Name + ".json",
                        Metadata = voiceConfig.Metadata.ToBytes(),
                        MetaDataFileName = string.Format(projectSettings[DoipProjectPartType.Definition], voiceConfig.Address.GetHashCode().ToString())
                    };
                    parts.Add(part);
                }
            }

            // Icon keys are reduced to the text after their last backslash, so
            // "icons\home\light.png" becomes "light.png". A key with no backslash is kept whole,
            // and a null Icons leaves AdditionalFiles null.
            if (toApply.GuiConfigurations != null)
            {
                foreach(var guiConfig in toApply.GuiConfigurations.GuiConfigurationResult)
                {
                    var part = new DoipIpInterfacePart()
                    {
                        DoipProjectPartType = DoipProjectPartType.GUI_Configuration,
                        Configuration = guiConfig.ConfigAsString.ToBytes(),
                        InterfaceHashCode = guiConfig.Addres.GetHashCode().ToString(),
                        FileName = guiConfig.Name + ".xml",
                        AdditionalFiles = guiConfig.Icons?.Select(x=>new Tuple<string, byte[]>(
                            x.Key.Split('\\').Last(),
                            x.Value)).ToList(),
                        Metadata = guiConfig.Metadata.ToBytes(),
                        MetaDataFileName = string.Format(projectSettings[DoipProjectPartType.Definition], guiConfig.Addres.GetHashCode().ToString())
                    };
                    parts.Add(part);
                }
            }

            // Every part here is named "config.yml", so several HVAC configs produce several parts
            // with the same file name.
            if (toApply.AircoIdConfigurations != null)
            {
                foreach (SerializedConfigResult config in toApply.AircoIdConfigurations.HvacConfigurationResult)
                {
                    DoipProjectPart part = new DoipProjectPart()
                    {
                        DoipProjectPartType = DoipProjectPartType.Aircoid_Configuration,
                        Configuration = config.Config.ToBytes(),
                        FileName = "config.yml"
                    };
                    parts.Add(part);
                }
            }

            // No FileName is set on these control panel parts.
            if (toApply.CPConfigurations != null)
            {
                foreach (SerializedConfigResult config in toApply.CPConfigurations.CPConfigurationResult)
                {
                    DoipProjectPart part = new DoipProjectPart()
                    {
                        DoipProjectPartType = DoipProjectPartType.Control_Panel_Configuration,
                        Configuration = config.Config.ToBytes(),
                    };
                    parts.Add(part);
                }
            }

            // Each DALI table becomes one part keyed by its hashed bus address, with XML metadata
            // named after the DALI file, ".cfg" replaced by ".xml".
            if (toApply.DaliResult != null)
            {
                foreach (SerializedDaliTableResult table in toApply.DaliResult.DaliTableResult)
                {
                    parts.Add(
                        new DoipIpInterfacePart()
                        {
                            DoipProjectPartType = DoipProjectPartType.Dali_Configuration,
                            Configuration = table.SerializedTable.ToArray(),
                            InterfaceHashCode = table.HashedBussAddress.ToString(),
                            FileName = projectSettings[DoipProjectPartType.Dali_Configuration],
                            Metadata = table.SerializedTableAsXml.ToBytes(),
                            MetaDataFileName = projectSettings[DoipProjectPartType.Dali_Configuration].Replace(".cfg", ".xml")
                        });
                }
            }

            // IR cookie parts are sent without metadata; both metadata fields are set to null
            // explicitly.
            if (toApply.IrCookieResult != null)
            {
                foreach (SerializedIrCookieBinaryResult table in toApply.IrCookieResult)
                {
                    parts.Add(
                        new DoipIpInterfacePart()
                        {
                            DoipProjectPartType = DoipProjectPartType.Hk3_Configuration,
                            Configuration = table.SerializedTable.ToArray(),
                            InterfaceHashCode = table.HashedBussAddress.ToString(),
                            FileName = projectSettings[DoipProjectPartType.Hk3_Configuration],
                            Metadata = null,
                            MetaDataFileName = null
                        });
                }
            }

            // Marks the switch from assembling parts to uploading them.
            progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.UploadConfigFiles, "Doip table"));
            // Each part pushed on this subject produces a UploadConfigFileProgress report carrying
            // that part's type name; the subject reaches the service wrapped in the
            // ObservableProcess.
            var progressStream = new Subject<IProjectPart>();
            ObservableProcess<IProjectPart> progressReport = new ObservableProcess<IProjectPart>(progressStream);
            progressStream.Subscribe(x => progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.UploadConfigFileProgress, x.DoipProjectPartType.ToString())));
            // ConfigureAwait(false) lets the rest of the method, including the log pushes, run on
            // a thread-pool thread rather than the caller's context.
            await _sshSerice.UploadDoipConfigAsync(
                env.ToDoipProjectHome(),
                projectSettings,
                progressReport,
                parts.ToArray()).ConfigureAwait(false);

            _logStream.OnNext(new LogEntry(Origin.Service, "Transmit", "NbtTransmitter", $"Finished uploading doip table", LogLevel.Info));

            // Chart cleanup starts only after the upload has completed; if the upload throws,
            // neither the cleanup nor the finishing log entries run.
            _logStream.OnNext(new LogEntry(Origin.Service, "Transmit", "NbtTransmitter", $"Clean unused charts doip table", LogLevel.Info));
            await _sshSerice.CleanChartsAsync(toApply.ChartsList).ConfigureAwait(false);
            _logStream.OnNext(new LogEntry(Origin.Service, "Transmit", "NbtTransmitter", $"Finished cleaning unused charts doip table", LogLevel.Info));

            // The input is returned as is; nothing in it is changed by the transmission.
            return toApply;
        }

        public void Dispose()
        {
            // Completing the subject sends OnCompleted to every current log subscriber; Rx ignores
            // any entry pushed after this.
            _logStream.OnCompleted();
        }
    }
}
