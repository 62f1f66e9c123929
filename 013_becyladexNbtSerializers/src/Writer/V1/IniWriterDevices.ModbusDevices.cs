/*
 * Writes the device records of a Modbus input interface into a semicolon-separated text buffer,
 * choosing which device collections to emit from the interface's Modbus type. A TTCP interface
 * emits its mCPConnectors entries, and a TTSolarInverter or TTSolarStringControlled interface
 * emits all mSolarPanels entries followed by all mSmartBatteries entries. Each device produces a
 * "+" header line, then whatever writeFunctionSet.WriteFunctionSet appends for it, then a "-" line
 * that pairs the device address with the interface bus address. An Info entry is pushed to
 * innerLogStream before each device is written, and any other Modbus type writes nothing.
 */
namespace be.cyladex.NbtSerializers.Writer.V1
{
    public sealed partial class IniWriterDevices : be.cyladex.nbtbase.interfaces.ILogProvider, System.IDisposable
    {
        /// <summary>
        /// inputInterface must actually be a ModBusInterface, because the direct casts below throw
        /// InvalidCastException for any other type. The builder is only appended to, so these
        /// records follow whatever the caller has already written.
        /// </summary>
        private void WriteModbusDevices(be.cyladex.nbtfile.doip.InputInterface inputInterface,
            System.Text.StringBuilder stringBuilder)
        {
            
                // The type is read through a fresh cast in each condition; when neither branch
                // matches, the method returns without touching the builder.
                if (((be.cyladex.nbtfile.doip.interfaces.ModBusInterface)inputInterface).TypeOfModbusInterface == be.cyladex.nbtfile.doip.interfaces.ModBusInterface.ModBusInterfaceType.TTCP)
                {
                    // Records come out in the enumeration order of mCPConnectors.Values, and an
                    // empty collection adds no lines.
                    foreach (var ttcpConnector in inputInterface.mCPConnectors.Values)
                    {
                       
                // The log entry is emitted before any text for the connector, so a failure while
                // writing shows up after the last logged name.
                innerLogStream.OnNext(new be.cyladex.nbtbase.classes.LogEntry(be.cyladex.nbtbase.classes.Origin.Nbt, "Write Doip Config", 
                    "DevicesWriter", "Start writing cp connector " + ttcpConnector.Name, be.cyladex.nbtbase.classes.LogLevel.Info));
                        
                        // Header line fields in order: "+", IndexOnInterface, Address.mFnc,
                        // Address.mNr, Centrale text, BaseName, PowerPhase. For example, index 3,
                        // mFnc 2 and mNr 17 give "+;3;2;17;<Centrale>;<BaseName>;<phase>".
                        stringBuilder.Append("+");           // +
                        stringBuilder.Append(";");           //  ;
                        stringBuilder.Append(ttcpConnector.IndexOnInterface);
                        stringBuilder.Append(";");           // ;
                        stringBuilder.Append(ttcpConnector.Address.mFnc);
                        stringBuilder.Append(";");           // ;
                        stringBuilder.Append(ttcpConnector.Address.mNr);
                        stringBuilder.Append(";");
                        stringBuilder.Append(ttcpConnector.Centrale.ToString());
                        stringBuilder.Append(";");
                        stringBuilder.Append(ttcpConnector.BaseName);
                        stringBuilder.Append(";");
                        // The cast writes the enum's numeric value rather than its name.
                        stringBuilder.Append((int)ttcpConnector.PowerPhase);
                        // AppendLine ends the header with Environment.NewLine before the function
                        // set lines begin.
                        stringBuilder.AppendLine();

                        // This call sits between the header and the closing line, so each device's
                        // function set lines are bracketed by its own "+" and "-" lines; moving it
                        // would break that grouping.
                        writeFunctionSet.WriteFunctionSet(ttcpConnector, stringBuilder);
                        // Closing line fields: "-", "O", Address.mFnc, Address.CentralUnit,
                        // Address.mNr, "i", then the interface's CentralUnit, Autobus and
                        // AutobusAddress. Here CentralUnit comes between mFnc and mNr, unlike the
                        // header, which has no CentralUnit field.
                        stringBuilder.Append("-");           // -
                        stringBuilder.Append(";");           //  ;
                        stringBuilder.Append("O");
                        stringBuilder.Append(";");           //  ;
                        stringBuilder.Append(ttcpConnector.Address.mFnc);
                        stringBuilder.Append(";");           // ;
                        stringBuilder.Append(ttcpConnector.Address.CentralUnit);
                        stringBuilder.Append(";");           // ;
                        stringBuilder.Append(ttcpConnector.Address.mNr);
                        stringBuilder.Append(";");
                        stringBuilder.Append("i");
                        stringBuilder.Append(";");
                        // These three trailing fields come from the interface and not from the
                        // device, so every device on one interface repeats the same values.
                        stringBuilder.Append(inputInterface.BusAddress.CentralUnit);   // Bus addr
                        stringBuilder.Append(";");
                        stringBuilder.Append(inputInterface.BusAddress.Autobus);       // Bus addr
                        stringBuilder.Append(";");
                        stringBuilder.Append(inputInterface.BusAddress.AutobusAddress);// Bus addr
                        stringBuilder.AppendLine();
                    }
                }
                else if (((be.cyladex.nbtfile.doip.interfaces.ModBusInterface)inputInterface).TypeOfModbusInterface == be.cyladex.nbtfile.doip.interfaces.ModBusInterface.ModBusInterfaceType.TTSolarInverter
                         ||  ((be.cyladex.nbtfile.doip.interfaces.ModBusInterface)inputInterface).TypeOfModbusInterface == be.cyladex.nbtfile.doip.interfaces.ModBusInterface.ModBusInterfaceType.TTSolarStringControlled )
                {
                    // All solar panels are written before any smart battery, and both kinds appear
                    // under either solar interface type.
                    foreach (var ttSolarPanelDevice in inputInterface.mSolarPanels.Values)
                    {
                        
                        // The log text names the device with its Name property, while the record
                        // itself uses BaseName.
                        innerLogStream.OnNext(new be.cyladex.nbtbase.classes.LogEntry(be.cyladex.nbtbase.classes.Origin.Nbt, "Write Doip Config", 
                            "DevicesWriter", "Start writing solar panel " + ttSolarPanelDevice.Name, be.cyladex.nbtbase.classes.LogLevel.Info));
                        
                        // The solar panel header has the same seven-field layout as the connector
                        // header, with PowerPhase last.
                        stringBuilder.Append("+");           // +
                        stringBuilder.Append(";");           //  ;
                        stringBuilder.Append(ttSolarPanelDevice.IndexOnInterface);
                        stringBuilder.Append(";");           // ;
                        stringBuilder.Append(ttSolarPanelDevice.Address.mFnc);
                        stringBuilder.Append(";");           // ;
                        stringBuilder.Append(ttSolarPanelDevice.Address.mNr);
                        stringBuilder.Append(";");
                        stringBuilder.Append(ttSolarPanelDevice.Centrale.ToString());
                        stringBuilder.Append(";");
                        stringBuilder.Append(ttSolarPanelDevice.BaseName);
                        stringBuilder.Append(";");
                        stringBuilder.Append((int)ttSolarPanelDevice.PowerPhase);
                        stringBuilder.AppendLine();

                        writeFunctionSet.WriteFunctionSet(ttSolarPanelDevice, stringBuilder);
                        stringBuilder.Append("-");           // -
                        stringBuilder.Append(";");           //  ;
                        stringBuilder.Append("O");
                        stringBuilder.Append(";");           //  ;
                        stringBuilder.Append(ttSolarPanelDevice.Address.mFnc);
                        stringBuilder.Append(";");           // ;
                        stringBuilder.Append(ttSolarPanelDevice.Address.CentralUnit);
                        stringBuilder.Append(";");           // ;
                        stringBuilder.Append(ttSolarPanelDevice.Address.mNr);
                        stringBuilder.Append(";");
                        stringBuilder.Append("i");
                        stringBuilder.Append(";");
                        stringBuilder.Append(inputInterface.BusAddress.CentralUnit);   // Bus addr
                        stringBuilder.Append(";");
                        stringBuilder.Append(inputInterface.BusAddress.Autobus);       // Bus addr
                        stringBuilder.Append(";");
                        stringBuilder.Append(inputInterface.BusAddress.AutobusAddress);// Bus addr
                        stringBuilder.AppendLine();
                        
                    }
                    
                    // The smart battery loop reuses the name ttSolarPanelDevice for its loop
                    // variable, and its log message uses the same "Start writing solar panel" text
                    // as the panel loop.
                    foreach (var ttSolarPanelDevice in inputInterface.mSmartBatteries.Values)
                    {
                        
                        innerLogStream.OnNext(new be.cyladex.nbtbase.classes.LogEntry(be.cyladex.nbtbase.classes.Origin.Nbt, "Write Doip Config", 
                            "DevicesWriter", "Start writing solar panel " + ttSolarPanelDevice.Name, be.cyladex.nbtbase.classes.LogLevel.Info));
                        
                        stringBuilder.Append("+");           // +
                        stringBuilder.Append(";");           //  ;
                        stringBuilder.Append(ttSolarPanelDevice.IndexOnInterface);
                        stringBuilder.Append(";");           // ;
                        stringBuilder.Append(ttSolarPanelDevice.Address.mFnc);
                        stringBuilder.Append(";");           // ;
                        stringBuilder.Append(ttSolarPanelDevice.Address.mNr);
                        stringBuilder.Append(";");
                        stringBuilder.Append(ttSolarPanelDevice.Centrale.ToString());
                        stringBuilder.Append(";");
                        // The battery header stops after BaseName and writes no PowerPhase, so it
                        // has six fields where panels and connectors have seven.
                        stringBuilder.Append(ttSolarPanelDevice.BaseName);
                        stringBuilder.AppendLine();

                        // As with the other devices, the function set lines fall between this
                        // battery's header and its closing line.
                        writeFunctionSet.WriteFunctionSet(ttSolarPanelDevice, stringBuilder);
                        // The battery closing line has the same layout as the panel and connector
                        // closing lines, ending in the interface bus address.
                        stringBuilder.Append("-");           // -
                        stringBuilder.Append(";");           //  ;
                        stringBuilder.Append("O");
                        stringBuilder.Append(";");           //  ;
                        stringBuilder.Append(ttSolarPanelDevice.Address.mFnc);
                        stringBuilder.Append(";");           // ;
                        stringBuilder.Append(ttSolarPanelDevice.Address.CentralUnit);
                        stringBuilder.Append(";");           // ;
                        stringBuilder.Append(ttSolarPanelDevice.Address.mNr);
                        stringBuilder.Append(";");
                        stringBuilder.Append("i");
                        stringBuilder.Append(";");
                        stringBuilder.Append(inputInterface.BusAddress.CentralUnit);   // Bus addr
                        stringBuilder.Append(";");
                        stringBuilder.Append(inputInterface.BusAddress.Autobus);       // Bus addr
                        stringBuilder.Append(";");
                        stringBuilder.Append(inputInterface.BusAddress.AutobusAddress);// Bus addr
                        stringBuilder.AppendLine();
                        
                    }
                    
                }
   
        }

       
    }
}
