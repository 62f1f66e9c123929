using be.cyladex.communication.Interfaces;
using be.cyladex.DaliConfigurator;
using be.cyladex.dalitable.exceptions;
using be.cyladex.dalitable.prototcol.Communication;
using be.cyladex.dalitable.prototcol.Discoverer;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;

namespace be.cyladex.dalitable.prototcol.Service
{
    /// <summary>
    /// Generic over the device description T (a DaliDeviceInfo) and the link U (an
    /// IDaliCommunication), so a derived service can expose its own DeviceInfo type while every
    /// frame goes out through U's WriteDaliBusMessageAsync or WriteDaliBusMessageWithResponseAsync.
    /// Derived classes must supply IsDeviceConnectedAsync and may override the virtual bus
    /// operations. The private helpers for the address search, clearing, scanning and free-address
    /// selection are fixed here.
    /// </summary>
    internal abstract class DaliDeviceServiceBase<T, U> : IDaliDeviceService<T>, IDisposable, ILogProvider, System.ComponentModel.INotifyPropertyChanged
        where T : DaliDeviceInfo
        where U : IDaliCommunication
    {
        /// <summary>
        /// Each new subscriber of LogStream receives the entries from the last 30 seconds, followed
        /// by live ones. A viewer that attaches partway through a discovery therefore still sees
        /// the steps just taken. Dispose completes this subject.
        /// </summary>
        protected ReplaySubject<LogEntry> _relayLogStream = new ReplaySubject<LogEntry>(TimeSpan.FromSeconds(30));
        /// <summary>
        /// This is the callback given to the constructor. RestoreDaliDriverStateAsync forwards to
        /// it with a bus address, and that is the only place in this class where it is called.
        /// </summary>
        protected Func<BusAdres, Task> _resetInterfaceAction;
        /// <summary>
        /// 0xFE has two roles. As a target passed to SetDaliBallastLevelAsync, it marks a
        /// broadcast. When OR-ed into a table entry's first byte, it gives the broadcast form of
        /// that frame: 0x00 | 0xFE = 0xFE for direct arc power, and 0x01 | 0xFE = 0xFF for a
        /// command frame.
        /// </summary>
        private readonly byte _broadCastAddress = 0xFE;
        private T _deviceInfo;

        /// <summary>
        /// Stores the link, the device description and the reset callback without checking them.
        /// The instance takes over the link, because Dispose disposes it.
        /// </summary>
        public DaliDeviceServiceBase(T deviceInfo, U deviceCommunication, Func<BusAdres, Task> resetInterfaceAction)
        {
            DaliCommunication = deviceCommunication;
            DeviceInfo = deviceInfo;
            _resetInterfaceAction = resetInterfaceAction;
        }

        /// <summary>
        /// Removes the short address of one driver. It loads 0xFF into DTR, waits 30 ms, and then
        /// sends STORE DTR AS SHORT ADDRESS to that driver's address, so the driver stores DTR as
        /// its address; 0xFF means it has none. This is used by ResetAdressAsync, by the swap
        /// fallback, and to clear an address where the scan saw colliding replies.
        /// </summary>
        private async Task ClearDaliAdressAsync(byte adress)
        {
            var dtrTransport = daliConfiguration[dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_DTR];
            await DaliCommunication.WriteDaliBusMessageAsync(dtrTransport.daliCommandAddr, 0xFF).ConfigureAwait(false);

            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Transferred 0xff to dali ballast register for dali device {DeviceInfo.ToString()}"));
            await Task.Delay(30).ConfigureAwait(false);

            var removeAddressConfig = daliConfiguration[dali_cmd_number.DALI_CMD_STORE_DTR_AS_SHORT_ADDRESS];
            // Puts the short address in bits 1 to 6 and sets the command bit: address 5 gives (5
            // << 1) | 1 = 0x0B. The table's first byte for this command is 0x01, so the OR with it
            // is already built in here. The frame carries command code 128.
            var addr = (byte)((adress << 1) | 1);
            await DaliCommunication.WriteDaliBusMessageAsync(addr, removeAddressConfig.daliCommandCode).ConfigureAwait(false);
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Clear dali ballast adresess {adress} for dali device {DeviceInfo.ToString()}"));
        }

        /// <summary>
        /// Clears the short address and all sixteen group memberships of every driver at once,
        /// using broadcast frames. The steps are DTR = 0xFF, STORE DTR AS SHORT ADDRESS to 0xFF,
        /// and then REMOVE FROM GROUP 0 to 15. The pauses alone add up to 30 + 60 + 16 × 60 = 1050
        /// ms. Each step posts one log entry.
        /// </summary>
        private async Task ClearAllDaliAdressesAsync()
        {
            var dtrTransport = daliConfiguration[dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_DTR];
            await DaliCommunication.WriteDaliBusMessageAsync(dtrTransport.daliCommandAddr, 0xFF).ConfigureAwait(false);
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Transferred 0xff to dali ballast register for dali device {DeviceInfo.ToString()}"));
            await Task.Delay(30).ConfigureAwait(false);

            var removeAddressConfig = daliConfiguration[dali_cmd_number.DALI_CMD_STORE_DTR_AS_SHORT_ADDRESS];
            // 0x01 | 0xFE = 0xFF is the broadcast command address, so every driver on the bus
            // stores DTR (0xFF) and loses its short address.
            var addr = (byte)(removeAddressConfig.daliCommandAddr | BroadCastAddress);
            await DaliCommunication.WriteDaliBusMessageAsync(addr, removeAddressConfig.daliCommandCode).ConfigureAwait(false);
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Clear all dali ballast adresess for dali device {DeviceInfo.ToString()}"));
            await Task.Delay(60).ConfigureAwait(false);

            // Groups 0 to 15 all follow the same pattern: look up REMOVE FROM GROUP n, broadcast
            // it to address 0xFF with command code 112 + n, log it, and pause 60 ms before the
            // next frame.
            removeAddressConfig = daliConfiguration[dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_0];
            await DaliCommunication.WriteDaliBusMessageAsync((byte)(removeAddressConfig.daliCommandAddr | BroadCastAddress), removeAddressConfig.daliCommandCode).ConfigureAwait(false);
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Clear all dali ballasts from group 0 for dali device {DeviceInfo.ToString()}"));
            await Task.Delay(60).ConfigureAwait(false);

            removeAddressConfig = daliConfiguration[dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_1];
            await DaliCommunication.WriteDaliBusMessageAsync((byte)(removeAddressConfig.daliCommandAddr | BroadCastAddress), removeAddressConfig.daliCommandCode).ConfigureAwait(false);
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Clear all dali ballasts from group 1 for dali device {DeviceInfo.ToString()}"));
            await Task.Delay(60).ConfigureAwait(false);

            removeAddressConfig = daliConfiguration[dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_2];
            await DaliCommunication.WriteDaliBusMessageAsync((byte)(removeAddressConfig.daliCommandAddr | BroadCastAddress), removeAddressConfig.daliCommandCode).ConfigureAwait(false);
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Clear all dali ballasts from group 2 for dali device {DeviceInfo.ToString()}"));
            await Task.Delay(60).ConfigureAwait(false);

            removeAddressConfig = daliConfiguration[dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_3];
            await DaliCommunication.WriteDaliBusMessageAsync((byte)(removeAddressConfig.daliCommandAddr | BroadCastAddress), removeAddressConfig.daliCommandCode).ConfigureAwait(false);
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Clear all dali ballasts from group 3 for dali device {DeviceInfo.ToString()}"));
            await Task.Delay(60).ConfigureAwait(false);

            removeAddressConfig = daliConfiguration[dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_4];
            await DaliCommunication.WriteDaliBusMessageAsync((byte)(removeAddressConfig.daliCommandAddr | BroadCastAddress), removeAddressConfig.daliCommandCode).ConfigureAwait(false);
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Clear all dali ballasts from group 4 for dali device {DeviceInfo.ToString()}"));
            await Task.Delay(60).ConfigureAwait(false);

            removeAddressConfig = daliConfiguration[dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_5];
            await DaliCommunication.WriteDaliBusMessageAsync((byte)(removeAddressConfig.daliCommandAddr | BroadCastAddress), removeAddressConfig.daliCommandCode).ConfigureAwait(false);
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Clear all dali ballasts from group 5 for dali device {DeviceInfo.ToString()}"));
            await Task.Delay(60).ConfigureAwait(false);

            removeAddressConfig = daliConfiguration[dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_6];
            await DaliCommunication.WriteDaliBusMessageAsync((byte)(removeAddressConfig.daliCommandAddr | BroadCastAddress), removeAddressConfig.daliCommandCode).ConfigureAwait(false);
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Clear all dali ballasts from group 6 for dali device {DeviceInfo.ToString()}"));
            await Task.Delay(60).ConfigureAwait(false);

            removeAddressConfig = daliConfiguration[dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_7];
            await DaliCommunication.WriteDaliBusMessageAsync((byte)(removeAddressConfig.daliCommandAddr | BroadCastAddress), removeAddressConfig.daliCommandCode).ConfigureAwait(false);
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Clear all dali ballasts from group 7 for dali device {DeviceInfo.ToString()}"));
            await Task.Delay(60).ConfigureAwait(false);

            removeAddressConfig = daliConfiguration[dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_8];
            await DaliCommunication.WriteDaliBusMessageAsync((byte)(removeAddressConfig.daliCommandAddr | BroadCastAddress), removeAddressConfig.daliCommandCode).ConfigureAwait(false);
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Clear all dali ballasts from group 8 for dali device {DeviceInfo.ToString()}"));
            await Task.Delay(60).ConfigureAwait(false);

            removeAddressConfig = daliConfiguration[dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_9];
            await DaliCommunication.WriteDaliBusMessageAsync((byte)(removeAddressConfig.daliCommandAddr | BroadCastAddress), removeAddressConfig.daliCommandCode).ConfigureAwait(false);
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Clear all dali ballasts from group 9 for dali device {DeviceInfo.ToString()}"));
            await Task.Delay(60).ConfigureAwait(false);

            removeAddressConfig = daliConfiguration[dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_10];
            await DaliCommunication.WriteDaliBusMessageAsync((byte)(removeAddressConfig.daliCommandAddr | BroadCastAddress), removeAddressConfig.daliCommandCode).ConfigureAwait(false);
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Clear all dali ballasts from group 10 for dali device {DeviceInfo.ToString()}"));
            await Task.Delay(60).ConfigureAwait(false);

            removeAddressConfig = daliConfiguration[dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_11];
            await DaliCommunication.WriteDaliBusMessageAsync((byte)(removeAddressConfig.daliCommandAddr | BroadCastAddress), removeAddressConfig.daliCommandCode).ConfigureAwait(false);
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Clear all dali ballasts from group 11 for dali device {DeviceInfo.ToString()}"));
            await Task.Delay(60).ConfigureAwait(false);

            removeAddressConfig = daliConfiguration[dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_12];
            await DaliCommunication.WriteDaliBusMessageAsync((byte)(removeAddressConfig.daliCommandAddr | BroadCastAddress), removeAddressConfig.daliCommandCode).ConfigureAwait(false);
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Clear all dali ballasts from group 12 for dali device {DeviceInfo.ToString()}"));
            await Task.Delay(60).ConfigureAwait(false);

            removeAddressConfig = daliConfiguration[dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_13];
            await DaliCommunication.WriteDaliBusMessageAsync((byte)(removeAddressConfig.daliCommandAddr | BroadCastAddress), removeAddressConfig.daliCommandCode).ConfigureAwait(false);
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Clear all dali ballasts from group 13 for dali device {DeviceInfo.ToString()}"));
            await Task.Delay(60).ConfigureAwait(false);

            removeAddressConfig = daliConfiguration[dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_14];
            await DaliCommunication.WriteDaliBusMessageAsync((byte)(removeAddressConfig.daliCommandAddr | BroadCastAddress), removeAddressConfig.daliCommandCode).ConfigureAwait(false);
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Clear all dali ballasts from group 14 for dali device {DeviceInfo.ToString()}"));
            await Task.Delay(60).ConfigureAwait(false);

            removeAddressConfig = daliConfiguration[dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_15];
            await DaliCommunication.WriteDaliBusMessageAsync((byte)(removeAddressConfig.daliCommandAddr | BroadCastAddress), removeAddressConfig.daliCommandCode).ConfigureAwait(false);
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Clear all dali ballasts from group 15 for dali device {DeviceInfo.ToString()}"));
            await Task.Delay(60).ConfigureAwait(false);
        }

        /// <summary>
        /// Each derived service decides how to check that its device is reachable; nothing in this
        /// class calls this method.
        /// </summary>
        public abstract Task<bool> IsDeviceConnectedAsync();

        /// <summary>
        /// Re-addresses one driver with two frames. DTR is loaded with the new address in the
        /// (address &lt;&lt; 1) | 1 form, and then STORE DTR AS SHORT ADDRESS is sent to the old
        /// address. Only the bus is changed here; callers such as the swap routine update the
        /// DaliDriverInfo objects themselves.
        /// </summary>
        public virtual async Task ChangeAddressAsync(byte oldAddress, byte newAddress)
        {
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Change DALI address from {oldAddress} to {newAddress}"));
            var dtrTransmit = daliConfiguration[dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_DTR];
            var dtrAdress = dtrTransmit.daliCommandAddr;
            // The DTR entry's second byte is 0, so the value is ((newAddress << 1) & 0x7F) | 0x01.
            // For example, new address 5 gives 10 | 1 = 0x0B. The 0x7F mask keeps addresses below
            // 64 intact and drops bit 7.
            var dtrValue = (byte)(dtrTransmit.daliCommandCode | ((newAddress << 1) & 0x7f | 0x01));
            await DaliCommunication.WriteDaliBusMessageAsync(dtrAdress, dtrValue).ConfigureAwait(false);

            var cmdConfig = daliConfiguration[dali_cmd_number.DALI_CMD_STORE_DTR_AS_SHORT_ADDRESS];
            // & binds tighter than |, so this reads 0x01 | (0x7E & (oldAddress * 2)). For example,
            // old address 3 gives 0x01 | 0x06 = 0x07, sent with command code 128. An old address
            // of 64 gives 0x01 | 0x00, which targets address 0.
            var cmdAddress = (byte)(cmdConfig.daliCommandAddr | 0x7E & (oldAddress * 2));
            var cmdValue = cmdConfig.daliCommandCode;
            await DaliCommunication.WriteDaliBusMessageAsync(cmdAddress, cmdValue).ConfigureAwait(false);
        }

        /// <summary>
        /// Completes the log stream first, so LogStream subscribers receive OnCompleted, and then
        /// disposes the link that was handed to the constructor.
        /// </summary>
        public virtual void Dispose()
        {
            _relayLogStream.OnCompleted();
            DaliCommunication.Dispose();
        }

        /// <summary>
        /// This is the shared discovery core. unAssignedOnly chooses whether only drivers without a
        /// short address take part or every driver does. statusCounter is ticked for progress.
        /// freeDaliAddresses is called each time the search isolates a driver, to pick that
        /// driver's short address. Confirmed drivers are pushed into driverResultList, and nothing
        /// is returned.
        /// </summary>
        protected async Task DiscoverDaliLoadsAsync(Subject<DaliDriverInfo> driverResultList, bool unAssignedOnly, StatusCounter statusCounter, Func<byte> freeDaliAddresses)
        {

            // start
            var daliTerminateSettings =
                daliConfiguration[dali_cmd_number.DALI_CMD_TERMINATE];
            // TERMINATE is sent first so that any addressing session left from an earlier run is
            // ended before INITIALISE below opens a new one.
            await DaliCommunication.WriteDaliBusMessageAsync(daliTerminateSettings.daliCommandAddr,
                daliTerminateSettings.daliCommandCode).ConfigureAwait(false);

            statusCounter.Counter++;
            await Task.Delay(30).ConfigureAwait(false);

            // INITIALISE with data 0xFF enrols only drivers that have no short address. The else
            // branch sends the entry's second byte, which is 0, and that enrols every driver.
            // These are the two modes the log lines describe.
            if (unAssignedOnly)
            {
                var daliInitSettings = daliConfiguration[dali_cmd_number.DALI_CMD_INITIALISE];
                await DaliCommunication.WriteDaliBusMessageAsync(daliInitSettings.daliCommandAddr, 0xFF);
                statusCounter.Counter++;
                _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Lock all dali ballasts whom are without a short adress for dali device {DeviceInfo.ToString()}"));
            }
            else
            {
                var daliInitAllSettings = daliConfiguration[dali_cmd_number.DALI_CMD_INITIALISE];
                await DaliCommunication.WriteDaliBusMessageAsync(daliInitAllSettings.daliCommandAddr, daliInitAllSettings.daliCommandCode);
                statusCounter.Counter++;
                _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Lock all dali ballasts for dali device {DeviceInfo.ToString()}"));
            }

            await Task.Delay(60).ConfigureAwait(false);
            // RANDOMISE makes each enrolled driver pick a 24-bit random address, and the search in
            // SetShortAdressesAsync then narrows in on those addresses. It is sent 60 ms after
            // INITIALISE.
            var randomSettings = daliConfiguration[dali_cmd_number.DALI_CMD_RANDOMISE];
            await DaliCommunication.WriteDaliBusMessageAsync(randomSettings.daliCommandAddr, randomSettings.daliCommandCode).ConfigureAwait(false);

            statusCounter.Counter++;
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Generate a random number into the register for all locked dali ballasts for dali device {DeviceInfo.ToString()}"));
            // The loop ends when SetShortAdressesAsync returns 0xFF, either because nobody is
            // left or because its pass cap was reached, when the short address read-back fails
            // twice, or when an exception escapes.
            while (true)
            {
                // One tick is counted per search round, before the 60 ms pause that separates
                // rounds.
                statusCounter.Counter++;
                await Task.Delay(60).ConfigureAwait(false);
                // Each call isolates one driver, programs it, and returns its new short address. A
                // NoFreeDaliAdressAvailableException from this call leaves the method without
                // reaching the TERMINATE at the end, but SetShortAdressesAsync has already sent
                // TERMINATE before rethrowing.
                var daliAddress = await SetShortAdressesAsync(freeDaliAddresses);
                if (daliAddress == 0xFF)
                    break;

                // QUERY SHORT ADDRESS is answered by the driver that the search address still
                // selects. This reads back the address that PROGRAM SHORT ADDRESS has just stored.
                var queryShortAdress = daliConfiguration[dali_cmd_number.DALI_CMD_QUERY_SHORT_ADDRESS];
                var adressResult = await DaliCommunication
                    .WriteDaliBusMessageWithResponseAsync(queryShortAdress.daliCommandAddr, queryShortAdress.daliCommandCode).ConfigureAwait(false);
                // One retry of the read-back when the first reply is neither Ok nor InvalidAnswer.
                if (adressResult.Item1 != DaliResponseCode.Ok && adressResult.Item1 != DaliResponseCode.InvalidAnswer)
                {
                    _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Dali ballast did not return an expected short adress for dali device {DeviceInfo.ToString()}.", LogLevel.Warning));
                    adressResult = await DaliCommunication.WriteDaliBusMessageWithResponseAsync(queryShortAdress.daliCommandAddr, queryShortAdress.daliCommandCode).ConfigureAwait(false);
                }

                if (adressResult.Item1 == DaliResponseCode.Ok || adressResult.Item1 == DaliResponseCode.InvalidAnswer)
                {
                    // The reply carries the address in the (address << 1) | 1 form, so one right
                    // shift recovers it: a reply of 0x09 gives 4. An InvalidAnswer reply is
                    // accepted here as well, and its byte is decoded the same way.
                    var newAdress = (byte)(adressResult.Item2 >> 1);
                    // When the addresses do not match, the driver is not withdrawn, so it still
                    // answers COMPARE. The next round's search starts again from the full range
                    // inside SetShortAdressesAsync, so it can reach this driver again.
                    if (newAdress != daliAddress)
                    {
                        _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Dali ballast program error short adress {newAdress}."));
                        statusCounter.Counter++;
                    }
                    else
                    {
                        // WITHDRAW removes the programmed driver from later COMPARE replies, so
                        // the next search round converges on a different driver.
                        var withdrawnConfig = daliConfiguration[dali_cmd_number.DALI_CMD_WITHDRAW];
                        await DaliCommunication.WriteDaliBusMessageAsync(withdrawnConfig.daliCommandAddr, withdrawnConfig.daliCommandCode).ConfigureAwait(false);

                        // Reads the type and version at the new address. A null result (no reply)
                        // is still counted but is not published. A DoubleAdressDetectedException
                        // thrown here leaves both the loop and this method.
                        var newdaliBallastInfo = await GetDaliBallastInfoAsync(newAdress).ConfigureAwait(false);
                        _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Dali ballast PROGRAMMED short adress {newAdress}."));

                        statusCounter.Counter++;
                        if (newdaliBallastInfo != null)
                        {
                            driverResultList.OnNext(newdaliBallastInfo);
                        }
                        await Task.Delay(15).ConfigureAwait(false);
                    }

                }
                else
                {
                    // A second failed read-back ends discovery; the TERMINATE after the loop still
                    // runs.
                    _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Dali ballast did not return an expected short adress for dali device {DeviceInfo.ToString()}. The discovery will be aborted", LogLevel.Warning));
                    break;
                }
            }
            // Closes the addressing session on the normal exits, which are the 0xFF result and a
            // read-back that failed twice.
            var daliTerminateSettings2 = daliConfiguration[dali_cmd_number.DALI_CMD_TERMINATE];
            await DaliCommunication.WriteDaliBusMessageAsync(daliTerminateSettings2.daliCommandAddr,
                daliTerminateSettings2.daliCommandCode).ConfigureAwait(false);
        }

        /// <summary>
        /// Gives short addresses to drivers that lack one and leaves drivers that already have an
        /// address as they are. currentInfos is the caller's view of which addresses are taken.
        /// Newly programmed drivers are reported through driverResultList.
        /// </summary>
        public virtual async Task DiscoverDaliLoadsAsync(Subject<DaliDriverInfo> driverResultList, IEnumerable<DaliDriverInfo> currentInfos, StatusCounter statusCounter)
        {
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Search dali ballasts and discover new once for dali device {DeviceInfo.ToString()}"));
            statusCounter.Counter++;
            // start
            var daliTerminateSettings =
                daliConfiguration[dali_cmd_number.DALI_CMD_TERMINATE];
            // This TERMINATE is followed by another one at the start of the shared routine; both
            // are sent.
            await DaliCommunication.WriteDaliBusMessageAsync(daliTerminateSettings.daliCommandAddr, daliTerminateSettings.daliCommandCode);
            await Task.Delay(30).ConfigureAwait(false);
            statusCounter.Counter++;

            // The lambda enumerates currentInfos again on every call. Successive drivers therefore
            // get distinct addresses only if the caller's collection picks up each driver
            // published to driverResultList. With a collection that does not change, every call
            // returns the same lowest gap.
            await DiscoverDaliLoadsAsync(driverResultList, true, statusCounter, () => FindLowestFreeAddress(currentInfos)).ConfigureAwait(false);

            // After discovery, 0 is written into DTR; the entry's second byte is 0, and OR-ing
            // with 0x00 keeps it 0. STORE THE DTR AS FADE TIME is then broadcast, so every driver
            // stores a fade time of 0.
            var dtrTransmit = daliConfiguration[dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_DTR];
            var shortAdressChangeConfirm = dtrTransmit.daliCommandAddr;
            var addrCmd = dtrTransmit.daliCommandCode = (byte)(dtrTransmit.daliCommandCode | 0x00);
            await DaliCommunication.WriteDaliBusMessageAsync(shortAdressChangeConfirm, addrCmd).ConfigureAwait(false);

            var daliTransmitFunction = daliConfiguration[dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_FADE_TIME];
            // 0x01 | 0xFE = 0xFF is the broadcast command address, sent here with command code 46.
            var daliFrameCmd = daliTransmitFunction.daliCommandAddr = (byte)(daliTransmitFunction.daliCommandAddr | 0xFE);
            await DaliCommunication.WriteDaliBusMessageAsync(daliFrameCmd, daliTransmitFunction.daliCommandCode).ConfigureAwait(false);
        }

        /// <summary>
        /// Works like DiscoverDaliLoadsAsync, but it first reads every short address from 0 to 63
        /// and reports the drivers that already have an address through the same Subject. One
        /// stream therefore carries both existing drivers and newly programmed ones.
        /// </summary>
        public virtual async Task GetAndDiscoverDaliLoadsAsync(Subject<DaliDriverInfo> driverInfo, IEnumerable<DaliDriverInfo> currentInfos, StatusCounter statusCounter)
        {
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Search dali ballasts and discover new once for dali device {DeviceInfo.ToString()}"));
            statusCounter.Counter++;
            // start
            var daliTerminateSettings =
            daliConfiguration[dali_cmd_number.DALI_CMD_TERMINATE];

            await DaliCommunication.WriteDaliBusMessageAsync(daliTerminateSettings.daliCommandAddr, daliTerminateSettings.daliCommandCode).ConfigureAwait(false);
            await Task.Delay(30).ConfigureAwait(false);
            statusCounter.Counter++;

            // The scan also clears any address that answered with colliding replies. Those drivers
            // lose their address and are then reached by the discovery of unaddressed drivers that
            // follows.
            await GetCurrentBallastInfosAsync(driverInfo, statusCounter).ConfigureAwait(false);
            statusCounter.Counter++;
            await DiscoverDaliLoadsAsync(driverInfo, true, statusCounter, () => FindLowestFreeAddress(currentInfos)).ConfigureAwait(false);

            var dtrTransmit = daliConfiguration[dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_DTR];
            var shortAdressChangeConfirm = dtrTransmit.daliCommandAddr;
            var addrCmd = dtrTransmit.daliCommandCode = (byte)(dtrTransmit.daliCommandCode | 0x00);
            await DaliCommunication.WriteDaliBusMessageAsync(shortAdressChangeConfirm, addrCmd);

            var daliTransmitFunction = daliConfiguration[dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_FADE_TIME];
            var daliFrameCmd = daliTransmitFunction.daliCommandAddr = (byte)(daliTransmitFunction.daliCommandAddr | 0xFE);
            await DaliCommunication.WriteDaliBusMessageAsync(daliFrameCmd, daliTransmitFunction.daliCommandCode).ConfigureAwait(false);
        }

        /// <summary>
        /// Wipes every short address and group membership on the bus, then re-addresses the drivers
        /// from scratch and reports each one through driverInfo. New addresses are chosen from
        /// currentInfos, so the caller's collection decides which addresses still count as taken.
        /// </summary>
        public virtual async Task ClearAndDiscoverDaliLoadsAsync(Subject<DaliDriverInfo> driverInfo, IEnumerable<DaliDriverInfo> currentInfos, StatusCounter statusCounter)
        {
            _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Reset all dali ballasts for dali device {DeviceInfo.ToString()}"));

            statusCounter.Counter++;
            // start
            var daliTerminateSettings =
                daliConfiguration[dali_cmd_number.DALI_CMD_TERMINATE];
            await DaliCommunication.WriteDaliBusMessageAsync(daliTerminateSettings.daliCommandAddr,
                daliTerminateSettings.daliCommandCode).ConfigureAwait(false);

            await Task.Delay(30).ConfigureAwait(false);

            // Two ticks are counted for the clearing step that follows.
            statusCounter.Counter++;
            statusCounter.Counter++;
            await ClearAllDaliAdressesAsync().ConfigureAwait(false);
            await Task.Delay(60).ConfigureAwait(false);

            // false makes INITIALISE enrol every driver, not only those without an address.
            await DiscoverDaliLoadsAsync(driverInfo, false, statusCounter, () => FindLowestFreeAddress(currentInfos)).ConfigureAwait(false);

            var dtrTransmit = daliConfiguration[dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_DTR];
            var shortAdressChangeConfirm = dtrTransmit.daliCommandAddr;
            var addrCmd = dtrTransmit.daliCommandCode = (byte)(dtrTransmit.daliCommandCode | 0x00);
            await DaliCommunication.WriteDaliBusMessageAsync(shortAdressChangeConfirm, addrCmd).ConfigureAwait(false);

            var daliTransmitFunction = daliConfiguration[dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_FADE_TIME];
            var daliFrameCmd = daliTransmitFunction.daliCommandAddr = (byte)(daliTransmitFunction.daliCommandAddr | 0xFE);
            await DaliCommunication.WriteDaliBusMessageAsync(daliFrameCmd, daliTransmitFunction.daliCommandCode).ConfigureAwait(false);
        }

        /// <summary>
        /// Gives one driver a new short address. Its current address is removed with DTR = 0xFF and
        /// STORE DTR AS SHORT ADDRESS, and then discovery of unaddressed drivers reprograms it with
        /// the lowest address free in currentInfos. Any other unaddressed driver on the bus joins
        /// the same discovery. Unlike the Discover methods, this one does not end with the
        /// fade-time broadcast.
        /// </summary>
        public virtual async Task ResetAdressAsync(
            DaliDriverInfo selectedBallast,
            IEnumerable<DaliDriverInfo> currentInfos,
            Subject<DaliDriverInfo> driverInfoResult,
            StatusCounter statusCounter)
        {
            // start
            var daliTerminateSettings =
            daliConfiguration[dali_cmd_number.DALI_CMD_TERMINATE];
            await DaliCommunication.WriteDaliBusMessageAsync(daliTerminateSettings.daliCommandAddr, daliTerminateSettings.daliCommandCode).ConfigureAwait(false);
            statusCounter.Counter++;
            await Task.Delay(30).ConfigureAwait(false);

            // set initial
            statusCounter.Counter++;
            statusCounter.Counter++;
            // selectedBallast.Adress is not changed here; the driver's new address arrives as a
            // fresh DaliDriverInfo through driverInfoResult.
            await ClearDaliAdressAsync(selectedBallast.Adress).ConfigureAwait(false);
            statusCounter.Counter++;

            statusCounter.Counter++;
            await DiscoverDaliLoadsAsync(driverInfoResult, true, statusCounter, () => FindLowestFreeAddress(currentInfos)).ConfigureAwait(false);
        }

        /// <summary>
        /// Polls each short address from 0 to 63 with GetDaliBallastInfoAsync and publishes every
        /// driver that answers. Every address is followed by one 60 ms pause, so the pauses alone
        /// take 64 × 60 = 3840 ms.
        /// </summary>
        private async Task GetCurrentBallastInfosAsync(Subject<DaliDriverInfo> list, StatusCounter statusCounter)
        {
            for (byte i = 0; i < 64; i++)
            {
                statusCounter.Counter++;
                _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Try retrieve dali ballast {i} for dali device {DeviceInfo.ToString()}"));
                try
                {
                    var result = await GetDaliBallastInfoAsync(i).ConfigureAwait(false);
                    // With no reply, the loop pauses and moves on without the second tick. An
                    // empty address therefore counts one tick, and an occupied or doubled address
                    // counts two.
                    if (result == null)
                    {
                        await Task.Delay(60).ConfigureAwait(false);
                        continue;
                    }
                    _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Found dali ballast {i} for dali device {DeviceInfo.ToString()}"));
                    list.OnNext(result);
                }
                catch (DoubleAdressDetectedException x)
                {
                    // Colliding replies at one address mean two or more drivers share it. The
                    // frame sent to that address removes the address from all of them, and nothing
                    // is published for it.
                    await ClearDaliAdressAsync(x.DoubleAdress).ConfigureAwait(false);
                }
                statusCounter.Counter++;
                await Task.Delay(60).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Provides the parking address during a swap. It scans from 63 down to 0 and returns the
        /// first address that no entry holds, and it throws NoFreeDaliAdressAvailableException when
        /// all 64 are taken. Entries at 63 and 62 give 61, and an empty list gives 63.
        /// </summary>
        private byte FindHighestFreeAddress(IEnumerable<DaliDriverInfo> currentDaliBallasts)
        {
            for (int i = 63; i >= 0; i--)
            {
                // OfType skips null entries, so a null in the list does not throw here. The list
                // is enumerated again for each candidate, up to 64 times.
                if (!currentDaliBallasts.OfType<DaliDriverInfo>().Any(x => x.Adress == i))
                    return (byte)i;
            }
            throw new NoFreeDaliAdressAvailableException("Could not determine any free dali ballast adress");
        }

        /// <summary>
        /// Returns the lowest address missing from the list by walking the entries in address order
        /// and stopping at the first gap. {0, 1, 3} gives 2, an empty list gives 0, and {0, 1, 2}
        /// gives 3. A repeated address advances the candidate twice, so {0, 0, 2} gives 3.
        /// </summary>
        private byte FindLowestFreeAddress(IEnumerable<DaliDriverInfo> daliBallastInfos)
        {
            byte nextPossibleAddressInRow = 0;
            foreach (var currentDaliBallast in daliBallastInfos.ToList().OrderBy(x => x.Adress))
            {
                if (nextPossibleAddressInRow < currentDaliBallast.Adress)
                    return nextPossibleAddressInRow;
                nextPossibleAddressInRow++;
            }

            // This is reached only when the sorted entries leave no gap. For entries 0 to 63 the
            // candidate ends at 64 and the method throws; shorter runs such as 0 to 9 return 10.
            if (nextPossibleAddressInRow >= 64)
            {
                throw new NoFreeDaliAdressAvailableException("Could not determine any free dali ballast adress");
            }

            return nextPossibleAddressInRow;
        }

        /// <summary>
        /// Reads one driver at a short address. It returns null when the driver does not answer,
        /// and throws DoubleAdressDetectedException on InvalidAnswer. Type and Version stay at their
        /// defaults when their own queries get no answer.
        /// </summary>
        public async Task<DaliDriverInfo> GetDaliBallastInfoAsync(byte daliIndex)
        {
            // Each query goes to one driver. The frame's first byte is the table's 0x01 OR-ed with
            // the address shifted left one bit, so address 5 gives 0x0B, sent with command code
            // 145. Addresses 0 to 63 fit in bits 1 to 6.
            var queryControlCmdConfig = daliConfiguration[dali_cmd_number.DALI_CMD_QUERY_CONTROL_GEAR];
            var index = queryControlCmdConfig.daliCommandAddr;
            index = (byte)(index | (daliIndex << 1));
            var cmdResult = await DaliCommunication.WriteDaliBusMessageWithResponseAsync(index, queryControlCmdConfig.daliCommandCode).ConfigureAwait(false);

            // Ok or InvalidAnswer means something replied; any other code falls through to the
            // final return null.
            if (cmdResult.Item1 == DaliResponseCode.Ok || cmdResult.Item1 == DaliResponseCode.InvalidAnswer)
            {
                // InvalidAnswer (replies of several drivers colliding) means more than one reply was seen at this address. That is reported
                // by throwing, and no info object is returned.
                if (cmdResult.Item1 == DaliResponseCode.InvalidAnswer)
                {
                    throw new DoubleAdressDetectedException($"Double adressing found on adress {daliIndex}", daliIndex);
                }
                // Name is a placeholder built from the address, for example "DRIVER 5".
                var info = new DaliDriverInfo
                {
                    Adress = daliIndex,
                    Name = "DRIVER " + daliIndex
                };

                // Type and version are read with the same frame pattern, using command codes 153
                // and 151. For these two queries, InvalidAnswer is still accepted and its byte
                // stored; only the first query treats it as a collision.
                var driverTypeConfig = daliConfiguration[dali_cmd_number.DALI_CMD_QUERY_DEVICE_TYPE];
                index = driverTypeConfig.daliCommandAddr;
                index = (byte)(index | (daliIndex << 1));
                cmdResult = await DaliCommunication.WriteDaliBusMessageWithResponseAsync(index, driverTypeConfig.daliCommandCode).ConfigureAwait(false);

                if (cmdResult.Item1 == DaliResponseCode.Ok || cmdResult.Item1 == DaliResponseCode.InvalidAnswer)
                {
                    info.Type = cmdResult.Item2;
                }

                var digitalMajorNumberConfig = daliConfiguration[dali_cmd_number.DALI_CMD_QUERY_VERSION_NUMBER];
                index = digitalMajorNumberConfig.daliCommandAddr;
                index = (byte)(index | (daliIndex << 1));
                cmdResult = await DaliCommunication.WriteDaliBusMessageWithResponseAsync(index, digitalMajorNumberConfig.daliCommandCode).ConfigureAwait(false);

                if (cmdResult.Item1 == DaliResponseCode.Ok || cmdResult.Item1 == DaliResponseCode.InvalidAnswer)
                {
                    info.Version = cmdResult.Item2;
                }

                return info;
            }

            return null;
        }

        /// <summary>
        /// Sends a direct arc power frame. The NO_COMMAND entry's first byte is 0x00, so bit 0
        /// stays clear, and the second byte is the level itself. PropertyChanged("Level") is raised
        /// once the frame has been written; this class does not store the level.
        /// </summary>
        public virtual async Task SetDaliBallastLevelAsync(byte level, byte ballastAdress)
        {
            var daliArcLevelFunction = daliConfiguration[dali_cmd_number.DALI_CMD_NO_COMMAND];
            var adressToSet = daliArcLevelFunction.daliCommandAddr;
            // A target equal to BroadCastAddress gives 0x00 | 0xFE = 0xFE, the broadcast arc power
            // address.
            if (ballastAdress == BroadCastAddress)
            {
                adressToSet |= BroadCastAddress;
            }
            else
            {
                // For a single driver, address 10 gives 0x7E & 20 = 0x14. The mask clears bits 7
                // and 0, so address 64 gives 0x00 and reaches address 0.
                adressToSet |= (byte)(0x7E & (ballastAdress * 2));
            }

            await DaliCommunication.WriteDaliBusMessageAsync(adressToSet, level).ConfigureAwait(false);
            FirePropertyChanged("Level");
        }

        /// <summary>
        /// Runs a binary search over the 24-bit random addresses of the drivers enrolled by
        /// INITIALISE. COMPARE is answered by every enrolled driver whose random address is at or
        /// below the search address. The lowest random address is therefore squeezed between
        /// discoverySearchAddrLower and discoverySearchAddrUpper until the two meet. That driver
        /// then receives the address from freeDaliAddresses, and the method returns that address.
        /// </summary>
        private async Task<byte> SetShortAdressesAsync(Func<byte> freeDaliAddresses)
        {
            // discoverySearchAddrCurrent holds what has been sent so far, and
            // discoverySearchAddrNew is the target. They start apart (0 versus 0xFFFFFF), so the
            // first passes send all three bytes. discoverySearchAddrUpper starts at 0x1000000, one
            // past the 24-bit range, which marks that no driver has answered yet.
            uint discoverySearchAddrCurrent = 0x000000;
            uint discoverySearchAddrNew = 0xFFFFFF;
            uint discoverySearchAddrUpper = 0x1000000;
            uint discoverySearchAddrLower = 0x000000;
            uint runcount = 0x0000000;

            byte new_dali_device_addr;

            while (true)
            {
                // Every pass counts, whether it writes a byte or runs a compare, so one new target
                // can take up to four passes. After 100 passes the method returns 0xFF without
                // sending TERMINATE, and the caller's final TERMINATE closes the session.
                if (++runcount > 100)
                {
                    return 0xFF;
                }

                // Only one byte is updated per pass, in the order low, middle, high, and COMPARE
                // runs only on a pass where all three already match. Going from 0x000000 to
                // 0xFFFFFF takes three passes: SEARCHADDRL 0xFF, SEARCHADDRM 0xFF, then
                // SEARCHADDRH 0xFF.
                if ((byte)(discoverySearchAddrCurrent & 0xFF) != (byte)(discoverySearchAddrNew & 0xFF))
                {
                    // Keeps the middle and high bytes and takes the low byte from the target; the
                    // two branches below do the same for their byte.
                    discoverySearchAddrCurrent &= 0xFFFF00;
                    discoverySearchAddrCurrent |= (discoverySearchAddrNew & 0xFF);

                    var searchAddrL = daliConfiguration[dali_cmd_number.DALI_CMD_SEARCH_ADDR_L];
                    await DaliCommunication.WriteDaliBusMessageAsync(searchAddrL.daliCommandAddr,
                        (byte)(discoverySearchAddrCurrent & 0xFF));

                    await Task.Delay(30).ConfigureAwait(false);
                }
                else if ((byte)((discoverySearchAddrCurrent >> 8) & 0xFF) != (byte)((discoverySearchAddrNew >> 8) & 0xFF))
                {
                    discoverySearchAddrCurrent &= 0xFF00FF;
                    discoverySearchAddrCurrent |= (discoverySearchAddrNew & 0x00FF00);

                    var searchAddrM = daliConfiguration[dali_cmd_number.DALI_CMD_SEARCH_ADDR_M];
                    await DaliCommunication.WriteDaliBusMessageAsync(searchAddrM.daliCommandAddr,
                        (byte)((discoverySearchAddrCurrent >> 8) & 0xFF)).ConfigureAwait(false);

                    await Task.Delay(30).ConfigureAwait(false);
                }
                else if ((byte)((discoverySearchAddrCurrent >> 16) & 0xFF) != (byte)((discoverySearchAddrNew >> 16) & 0xFF))
                {
                    discoverySearchAddrCurrent &= 0x00FFFF;
                    discoverySearchAddrCurrent |= (discoverySearchAddrNew & 0xFF0000);

                    var searchAddrH = daliConfiguration[dali_cmd_number.DALI_CMD_SEARCH_ADDR_H];
                    await DaliCommunication.WriteDaliBusMessageAsync(searchAddrH.daliCommandAddr,
                        (byte)((discoverySearchAddrCurrent >> 16) & 0xFF)).ConfigureAwait(false);

                    await Task.Delay(30).ConfigureAwait(false);
                }
                else
                {
                    // All three bytes are in place, so COMPARE is sent; the reply code decides
                    // which bound moves.
                    var daliComparaSettings = daliConfiguration[dali_cmd_number.DALI_CMD_COMPARE];
                    var cmdResult = await DaliCommunication.WriteDaliBusMessageWithResponseAsync(daliComparaSettings.daliCommandAddr, daliComparaSettings.daliCommandCode).ConfigureAwait(false);
                    _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Compared generated random adress with search adress 0x{discoverySearchAddrCurrent:X6} for dali device {DeviceInfo.ToString()}. ballast response= {cmdResult.Item1} device code={cmdResult.Item2}"));
                    Console.WriteLine($"Compared generated random adress with search adress 0x{discoverySearchAddrCurrent:X6} for dali device {DeviceInfo.ToString()}. ballast response= {cmdResult.Item2} device code={cmdResult.Item1}");

                    // This is reached when halving has driven the target down to 0 without any
                    // driver ever answering. Nothing is left to address, so the session is closed
                    // here and 0xFF is returned. The check runs after the COMPARE, whatever its
                    // reply.
                    if (discoverySearchAddrUpper == 0x1000000 && discoverySearchAddrCurrent == 0)
                    {
                        daliComparaSettings = daliConfiguration[dali_cmd_number.DALI_CMD_TERMINATE];
                        await DaliCommunication.WriteDaliBusMessageAsync(daliComparaSettings.daliCommandAddr, daliComparaSettings.daliCommandCode).ConfigureAwait(false);
                        _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Nobody answered, no more 'not yet found' DALI slaves connected on the bus dali device {DeviceInfo.ToString()}. because there was not a device listening at the end adress "));
                        await Task.Delay(30).ConfigureAwait(false);
                        return 0xFF;
                    }

                    // A reply, clean or colliding, means at least one enrolled random address is
                    // at or below discoverySearchAddrCurrent, so that value becomes the new upper
                    // bound.
                    if (cmdResult.Item1 == DaliResponseCode.Ok || cmdResult.Item1 == DaliResponseCode.InvalidAnswer)   // Ballast answered
                    {
                        discoverySearchAddrUpper = discoverySearchAddrCurrent;

                        // The bounds have met at the lowest random address still enrolled, so
                        // PROGRAM SHORT ADDRESS reaches the driver holding that random address.
                        if (discoverySearchAddrUpper == discoverySearchAddrLower)
                        {
                            try
                            {
                                // The chosen address is sent as (address << 1) | 1, so address 4
                                // gives 0x09. The break then leaves the loop and the address is
                                // returned.
                                new_dali_device_addr = freeDaliAddresses();
                                var daliProgrammingSettings = daliConfiguration[dali_cmd_number.DALI_CMD_PROGRAM_SHORT_ADDRESS];
                                await DaliCommunication.WriteDaliBusMessageAsync(daliProgrammingSettings.daliCommandAddr,
                                    (byte)((new_dali_device_addr << 1) | 0x01)).ConfigureAwait(false);

                                Console.WriteLine($"Dali device found {new_dali_device_addr}");
                                await Task.Delay(30).ConfigureAwait(false);
                                break;
                            }
                            catch (NoFreeDaliAdressAvailableException)
                            {
                                // No address is left to give. TERMINATE closes the session, and
                                // the exception is rethrown to the caller, so discovery stops
                                // without programming this driver.
                                _relayLogStream.OnNext(new LogEntry(Origin.Local, "Dali service", GetType().Name, $"Too many dali ballasts on bus for dali device {DeviceInfo.ToString()}", LogLevel.Warning));

                                daliComparaSettings = daliConfiguration[dali_cmd_number.DALI_CMD_TERMINATE];
                                await DaliCommunication.WriteDaliBusMessageAsync(daliComparaSettings.daliCommandAddr, daliComparaSettings.daliCommandCode).ConfigureAwait(false);
                                throw;
                            }
                        }
                        else // refine it a bit
                        {
                            // The new target is Upper minus half of the span Upper + 1 − Lower.
                            // With Upper 0xFFFFFF and Lower 0, that is 0x1000000 − 0x800000 − 1 =
                            // 0x7FFFFF. With Upper 5 and Lower 4, it is 6 − 1 − 1 = 4, which
                            // equals Lower, so the next COMPARE decides between the two.
                            discoverySearchAddrNew = discoverySearchAddrUpper + 1 - ((discoverySearchAddrUpper + 1 - discoverySearchAddrLower) / 2) - 1;
                            await Task.Delay(15).ConfigureAwait(false);
                        }
                    }
                    else
                    {
                        // No reply means every enrolled random address is above
                        // discoverySearchAddrCurrent.
                        if (discoverySearchAddrUpper == 0x1000000)
                        {
                            // Since nobody has answered yet, the target is halved: 0xFFFFFF
                            // becomes 0x7FFFFF, then 0x3FFFFF, and so on down to 0. At 0 the check
                            // above ends the search, unless the pass cap ends it first.
                            discoverySearchAddrNew = ((discoverySearchAddrNew + 1) / 2) - 1;
                        }
                        else
                        {
                            // The lowest random address lies above the value just compared, so the
                            // lower bound moves one past it.
                            discoverySearchAddrLower = discoverySearchAddrCurrent + 1;

                            if (discoverySearchAddrUpper == discoverySearchAddrLower)
                            {
                                // Only one candidate is left, so it is compared directly.
                                discoverySearchAddrNew = discoverySearchAddrLower;
                            }
                            else
                            {
                                // Otherwise the target moves to the middle: Lower 0x400000 and
                                // Upper 0x7FFFFF give 0x400000 + 0x200000 − 1 = 0x5FFFFF.
                                discoverySearchAddrNew = discoverySearchAddrLower + (((discoverySearchAddrUpper + 1) - discoverySearchAddrLower) / 2) - 1;
                            }
                            await Task.Delay(15).ConfigureAwait(false);
                        }
                    }
                }
            }
            // This is reached only through the break after programming, so the address has been
            // assigned by this point.
            return new_dali_device_addr;
        }

        /// <summary>
        /// Exchanges the short addresses of two drivers. The normal path first parks
        /// selectedBallast at the highest free address. If no address is free, the fallback clears
        /// toSwapBallast, moves selectedBallast onto its address, and rediscovers the cleared
        /// driver at the lowest address free in currentBallasts.
        /// </summary>
        public async Task SwitchAdressesAsync(
            Subject<DaliDriverInfo> newAddress,
            DaliDriverInfo selectedBallast,
            DaliDriverInfo toSwapBallast,
            IEnumerable<DaliDriverInfo> currentBallasts,
            Action<DaliDriverInfo> removeDriverInfo)
        {
            try
            {
                await SwitchAdressesAsync(selectedBallast, toSwapBallast, () => FindHighestFreeAddress(currentBallasts)).ConfigureAwait(false);
            }
            catch (NoFreeDaliAdressAvailableException)
            {
                // This is the fallback when all 64 addresses are taken. removeDriverInfo lets the
                // caller drop toSwapBallast from its list before its address is reused.
                await ClearDaliAdressAsync(toSwapBallast.Adress).ConfigureAwait(false);
                removeDriverInfo(toSwapBallast);
                await ChangeAddressAsync(selectedBallast.Adress, toSwapBallast.Adress).ConfigureAwait(false);
                // The object is updated in place. If it is an element of currentBallasts, its old
                // address now shows as a gap to FindLowestFreeAddress below.
                selectedBallast.Adress = toSwapBallast.Adress;

                // A new StatusCounter is used here, so this discovery's ticks are not reported to
                // any caller.
                await DiscoverDaliLoadsAsync(newAddress, true, new StatusCounter(), () => FindLowestFreeAddress(currentBallasts)).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Performs a three-step rotation through a parking address. With selected at 3, toSwap at
        /// 7 and parking at 63, the moves are 3 → 63, 7 → 3, then 63 → 7. Each object's Adress is
        /// updated right after its move, so the next step addresses the driver where it now is.
        /// </summary>
        private async Task SwitchAdressesAsync(DaliDriverInfo selectedBallast, DaliDriverInfo toSwapBallast, Func<byte> tempAddressSelector)
        {
            var oldAdress = selectedBallast.Adress;
            var newAdress = toSwapBallast.Adress;
            // The parking address is drawn before any move, so it is free with respect to the list
            // as given.
            var tempAddress = tempAddressSelector();
            await ChangeAddressAsync(selectedBallast.Adress, tempAddress).ConfigureAwait(false);
            selectedBallast.Adress = tempAddress;
            // A 150 ms pause separates each move from the next.
            await Task.Delay(150).ConfigureAwait(false);
            await ChangeAddressAsync(toSwapBallast.Adress, oldAdress).ConfigureAwait(false);
            toSwapBallast.Adress = oldAdress;
            await Task.Delay(150).ConfigureAwait(false);
            await ChangeAddressAsync(selectedBallast.Adress, newAdress).ConfigureAwait(false);
            selectedBallast.Adress = newAdress;
        }

        /// <summary>
        /// Passes the bus address to the callback given to the constructor and returns its task. A
        /// null callback surfaces here as a NullReferenceException.
        /// </summary>
        public virtual Task RestoreDaliDriverStateAsync(BusAdres busAdress)
        {
            return _resetInterfaceAction(busAdress);
        }

        /// <summary>
        /// Its only caller in this class is SetDaliBallastLevelAsync, which passes "Level". The
        /// null check skips the call when nobody has subscribed.
        /// </summary>
        private void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged == null)
                return;
            PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Listeners receive "Level" after each arc level frame; no other property name is raised
        /// in this class.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Exposes the 0xFE constant so callers can pass it to SetDaliBallastLevelAsync as the
        /// broadcast target.
        /// </summary>
        public byte BroadCastAddress => _broadCastAddress;

        /// <summary>
        /// The link handed to the constructor. Every frame in this class goes through it, and
        /// Dispose disposes it.
        /// </summary>
        protected U DaliCommunication { get; private set; }

        /// <summary>
        /// Set once in the constructor; its ToString text is included in many of the log entries.
        /// </summary>
        public T DeviceInfo
        {
            get => _deviceInfo; private set
            {
                _deviceInfo = value;
            }
        }

        /// <summary>
        /// The replay subject is handed out typed as IObservable. Subscribers see the entries from
        /// the last 30 seconds and then the live ones.
        /// </summary>
        public IObservable<LogEntry> LogStream => _relayLogStream;

        /// <summary>
        /// Lookup table from command number to frame bytes. It is static, so it is shared by all
        /// instances with the same T and U. Judging by use, daliCommandAddr is the first frame byte
        /// and daliCommandCode the second. Standard commands carry 0x01 (command bit set, with the
        /// short address OR-ed in by the caller) and their command number. The commands from
        /// TERMINATE on carry their own first byte and a second byte of 0 or 1. The three boolean
        /// columns are not read in this class.
        /// </summary>
        private static Dictionary<dali_cmd_number, DaliCommand> daliConfiguration = new Dictionary<dali_cmd_number, DaliCommand>
        {
            { dali_cmd_number.DALI_CMD_NO_COMMAND, new DaliCommand(dali_cmd_number.DALI_CMD_NO_COMMAND, "-   DIRECT ARC POWER CONTROL", 0x00, 0, true, true, false) },
            { dali_cmd_number.DALI_CMD_OFF, new DaliCommand(dali_cmd_number.DALI_CMD_OFF, "0   OFF", 0x01, 0, true, false, false) },
            { dali_cmd_number.DALI_CMD_UP, new DaliCommand(dali_cmd_number.DALI_CMD_UP, "1   UP", 0x01, 1, true, false, false) },
            { dali_cmd_number.DALI_CMD_DOWN, new DaliCommand(dali_cmd_number.DALI_CMD_DOWN, "2   DOWN", 0x01, 2, true, false, false) },
            { dali_cmd_number.DALI_CMD_STEP_UP, new DaliCommand(dali_cmd_number.DALI_CMD_STEP_UP, "3   STEP UP", 0x01, 3, true, false, false) },
            { dali_cmd_number.DALI_CMD_STEP_DOWN, new DaliCommand(dali_cmd_number.DALI_CMD_STEP_DOWN, "4   STEP DOWN", 0x01, 4, true, false, false) },
            { dali_cmd_number.DALI_CMD_RECALL_MAX_LEVEL, new DaliCommand(dali_cmd_number.DALI_CMD_RECALL_MAX_LEVEL, "5   RECALL MAX LEVEL", 0x01, 5, true, false, false) },
            { dali_cmd_number.DALI_CMD_RECALL_MIN_LEVEL, new DaliCommand(dali_cmd_number.DALI_CMD_RECALL_MIN_LEVEL, "6   RECALL MIN LEVEL", 0x01, 6, true, false, false) },
            { dali_cmd_number.DALI_CMD_STEP_DOWN_AND_OFF, new DaliCommand(dali_cmd_number.DALI_CMD_STEP_DOWN_AND_OFF, "7   STEP DOWN AND OFF", 0x01, 7, true, false, false) },
            { dali_cmd_number.DALI_CMD_ON_AND_STEP_UP, new DaliCommand(dali_cmd_number.DALI_CMD_ON_AND_STEP_UP, "8   ON AND STEP UP", 0x01, 8, true, false, false) },
            { dali_cmd_number.DALI_CMD_ENABLE_DAPC_SEQUENCE, new DaliCommand(dali_cmd_number.DALI_CMD_ENABLE_DAPC_SEQUENCE, "9   ENABLE DAPC SEQUENCE", 0x01, 9, true, false, false) },
            { dali_cmd_number.DALI_CMD_GO_TO_SCENE_0, new DaliCommand(dali_cmd_number.DALI_CMD_GO_TO_SCENE_0, "16  GO TO SCENE  0", 0x01, 16, true, false, false) },
            { dali_cmd_number.DALI_CMD_GO_TO_SCENE_1, new DaliCommand(dali_cmd_number.DALI_CMD_GO_TO_SCENE_1, "17  GO TO SCENE  1", 0x01, 17, true, false, false) },
            { dali_cmd_number.DALI_CMD_GO_TO_SCENE_2, new DaliCommand(dali_cmd_number.DALI_CMD_GO_TO_SCENE_2, "18  GO TO SCENE  2", 0x01, 18, true, false, false) },
            { dali_cmd_number.DALI_CMD_GO_TO_SCENE_3, new DaliCommand(dali_cmd_number.DALI_CMD_GO_TO_SCENE_3, "19  GO TO SCENE  3", 0x01, 19, true, false, false) },
            { dali_cmd_number.DALI_CMD_GO_TO_SCENE_4, new DaliCommand(dali_cmd_number.DALI_CMD_GO_TO_SCENE_4, "20  GO TO SCENE  4", 0x01, 20, true, false, false) },
            { dali_cmd_number.DALI_CMD_GO_TO_SCENE_5, new DaliCommand(dali_cmd_number.DALI_CMD_GO_TO_SCENE_5, "21  GO TO SCENE  5", 0x01, 21, true, false, false) },
            { dali_cmd_number.DALI_CMD_GO_TO_SCENE_6, new DaliCommand(dali_cmd_number.DALI_CMD_GO_TO_SCENE_6, "22  GO TO SCENE  6", 0x01, 22, true, false, false) },
            { dali_cmd_number.DALI_CMD_GO_TO_SCENE_7, new DaliCommand(dali_cmd_number.DALI_CMD_GO_TO_SCENE_7, "23  GO TO SCENE  7", 0x01, 23, true, false, false) },
            { dali_cmd_number.DALI_CMD_GO_TO_SCENE_8, new DaliCommand(dali_cmd_number.DALI_CMD_GO_TO_SCENE_8, "24  GO TO SCENE  8", 0x01, 24, true, false, false) },
            { dali_cmd_number.DALI_CMD_GO_TO_SCENE_9, new DaliCommand(dali_cmd_number.DALI_CMD_GO_TO_SCENE_9, "25  GO TO SCENE  9", 0x01, 25, true, false, false) },
            { dali_cmd_number.DALI_CMD_GO_TO_SCENE_10, new DaliCommand(dali_cmd_number.DALI_CMD_GO_TO_SCENE_10, "26  GO TO SCENE 10", 0x01, 26, true, false, false) },
            { dali_cmd_number.DALI_CMD_GO_TO_SCENE_11, new DaliCommand(dali_cmd_number.DALI_CMD_GO_TO_SCENE_11, "27  GO TO SCENE 11", 0x01, 27, true, false, false) },
            { dali_cmd_number.DALI_CMD_GO_TO_SCENE_12, new DaliCommand(dali_cmd_number.DALI_CMD_GO_TO_SCENE_12, "28  GO TO SCENE 12", 0x01, 28, true, false, false) },
            { dali_cmd_number.DALI_CMD_GO_TO_SCENE_13, new DaliCommand(dali_cmd_number.DALI_CMD_GO_TO_SCENE_13, "29  GO TO SCENE 13", 0x01, 29, true, false, false) },
            { dali_cmd_number.DALI_CMD_GO_TO_SCENE_14, new DaliCommand(dali_cmd_number.DALI_CMD_GO_TO_SCENE_14, "30  GO TO SCENE 14", 0x01, 30, true, false, false) },
            { dali_cmd_number.DALI_CMD_GO_TO_SCENE_15, new DaliCommand(dali_cmd_number.DALI_CMD_GO_TO_SCENE_15, "31  GO TO SCENE 15", 0x01, 31, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESET, new DaliCommand(dali_cmd_number.DALI_CMD_RESET, "32  RESET", 0x01, 32, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_ACTUAL_LEVEL_IN_THE_DTR, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_ACTUAL_LEVEL_IN_THE_DTR, "33  STORE ACTUAL LEVEL IN THE DTR", 0x01, 33, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_MAX_LEVEL, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_MAX_LEVEL, "42  STORE THE DTR AS MAX LEVEL", 0x01, 42, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_MIN_LEVEL, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_MIN_LEVEL, "43  STORE THE DTR AS MIN LEVEL", 0x01, 43, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SYSTEM_FAILURE_LEVEL, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SYSTEM_FAILURE_LEVEL, "44  STORE THE DTR AS SYSTEM FAILURE LEVEL", 0x01, 44, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_POWER_ON_LEVEL, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_POWER_ON_LEVEL, "45  STORE THE DTR AS POWER ON LEVEL", 0x01, 45, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_FADE_TIME, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_FADE_TIME, "46  STORE THE DTR AS FADE TIME", 0x01, 46, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_FADE_RATE, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_FADE_RATE, "47  STORE THE DTR AS FADE RATE", 0x01, 47, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_0, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_0, "64  STORE THE DTR AS SCENE  0", 0x01, 64, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_1, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_1, "65  STORE THE DTR AS SCENE  1", 0x01, 65, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_2, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_2, "66  STORE THE DTR AS SCENE  2", 0x01, 66, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_3, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_3, "67  STORE THE DTR AS SCENE  3", 0x01, 67, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_4, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_4, "68  STORE THE DTR AS SCENE  4", 0x01, 68, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_5, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_5, "69  STORE THE DTR AS SCENE  5", 0x01, 69, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_6, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_6, "70  STORE THE DTR AS SCENE  6", 0x01, 70, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_7, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_7, "71  STORE THE DTR AS SCENE  7", 0x01, 71, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_8, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_8, "72  STORE THE DTR AS SCENE  8", 0x01, 72, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_9, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_9, "73  STORE THE DTR AS SCENE  9", 0x01, 73, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_10, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_10, "74  STORE THE DTR AS SCENE 10", 0x01, 74, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_11, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_11, "75  STORE THE DTR AS SCENE 11", 0x01, 75, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_12, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_12, "76  STORE THE DTR AS SCENE 12", 0x01, 76, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_13, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_13, "77  STORE THE DTR AS SCENE 13", 0x01, 77, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_14, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_14, "78  STORE THE DTR AS SCENE 14", 0x01, 78, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_15, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SCENE_15, "79  STORE THE DTR AS SCENE 15", 0x01, 79, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_0, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_0, "80  REMOVE FROM SCENE  0", 0x01, 80, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_1, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_1, "81  REMOVE FROM SCENE  1", 0x01, 81, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_2, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_2, "82  REMOVE FROM SCENE  2", 0x01, 82, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_3, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_3, "83  REMOVE FROM SCENE  3", 0x01, 83, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_4, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_4, "84  REMOVE FROM SCENE  4", 0x01, 84, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_5, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_5, "85  REMOVE FROM SCENE  5", 0x01, 85, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_6, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_6, "86  REMOVE FROM SCENE  6", 0x01, 86, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_7, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_7, "87  REMOVE FROM SCENE  7", 0x01, 87, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_8, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_8, "88  REMOVE FROM SCENE  8", 0x01, 88, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_9, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_9, "89  REMOVE FROM SCENE  9", 0x01, 89, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_10, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_10, "90  REMOVE FROM SCENE 10", 0x01, 90, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_11, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_11, "91  REMOVE FROM SCENE 11", 0x01, 91, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_12, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_12, "92  REMOVE FROM SCENE 12", 0x01, 92, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_13, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_13, "93  REMOVE FROM SCENE 13", 0x01, 93, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_14, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_14, "94  REMOVE FROM SCENE 14", 0x01, 94, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_15, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_15, "95  REMOVE FROM SCENE 15", 0x01, 95, true, false, false) },
            { dali_cmd_number.DALI_CMD_ADD_TO_GROUP_0, new DaliCommand(dali_cmd_number.DALI_CMD_ADD_TO_GROUP_0, "96  ADD TO GROUP  0", 0x01, 96, true, false, false) },
            { dali_cmd_number.DALI_CMD_ADD_TO_GROUP_1, new DaliCommand(dali_cmd_number.DALI_CMD_ADD_TO_GROUP_1, "97  ADD TO GROUP  1", 0x01, 97, true, false, false) },
            { dali_cmd_number.DALI_CMD_ADD_TO_GROUP_2, new DaliCommand(dali_cmd_number.DALI_CMD_ADD_TO_GROUP_2, "98  ADD TO GROUP  2", 0x01, 98, true, false, false) },
            { dali_cmd_number.DALI_CMD_ADD_TO_GROUP_3, new DaliCommand(dali_cmd_number.DALI_CMD_ADD_TO_GROUP_3, "99  ADD TO GROUP  3", 0x01, 99, true, false, false) },
            { dali_cmd_number.DALI_CMD_ADD_TO_GROUP_4, new DaliCommand(dali_cmd_number.DALI_CMD_ADD_TO_GROUP_4, "100 ADD TO GROUP  4", 0x01, 100, true, false, false) },
            { dali_cmd_number.DALI_CMD_ADD_TO_GROUP_5, new DaliCommand(dali_cmd_number.DALI_CMD_ADD_TO_GROUP_5, "101 ADD TO GROUP  5", 0x01, 101, true, false, false) },
            { dali_cmd_number.DALI_CMD_ADD_TO_GROUP_6, new DaliCommand(dali_cmd_number.DALI_CMD_ADD_TO_GROUP_6, "102 ADD TO GROUP  6", 0x01, 102, true, false, false) },
            { dali_cmd_number.DALI_CMD_ADD_TO_GROUP_7, new DaliCommand(dali_cmd_number.DALI_CMD_ADD_TO_GROUP_7, "103 ADD TO GROUP  7", 0x01, 103, true, false, false) },
            { dali_cmd_number.DALI_CMD_ADD_TO_GROUP_8, new DaliCommand(dali_cmd_number.DALI_CMD_ADD_TO_GROUP_8, "104 ADD TO GROUP  8", 0x01, 104, true, false, false) },
            { dali_cmd_number.DALI_CMD_ADD_TO_GROUP_9, new DaliCommand(dali_cmd_number.DALI_CMD_ADD_TO_GROUP_9, "105 ADD TO GROUP  9", 0x01, 105, true, false, false) },
            { dali_cmd_number.DALI_CMD_ADD_TO_GROUP_10, new DaliCommand(dali_cmd_number.DALI_CMD_ADD_TO_GROUP_10, "106 ADD TO GROUP 10", 0x01, 106, true, false, false) },
            { dali_cmd_number.DALI_CMD_ADD_TO_GROUP_11, new DaliCommand(dali_cmd_number.DALI_CMD_ADD_TO_GROUP_11, "107 ADD TO GROUP 11", 0x01, 107, true, false, false) },
            { dali_cmd_number.DALI_CMD_ADD_TO_GROUP_12, new DaliCommand(dali_cmd_number.DALI_CMD_ADD_TO_GROUP_12, "108 ADD TO GROUP 12", 0x01, 108, true, false, false) },
            { dali_cmd_number.DALI_CMD_ADD_TO_GROUP_13, new DaliCommand(dali_cmd_number.DALI_CMD_ADD_TO_GROUP_13, "109 ADD TO GROUP 13", 0x01, 109, true, false, false) },
            { dali_cmd_number.DALI_CMD_ADD_TO_GROUP_14, new DaliCommand(dali_cmd_number.DALI_CMD_ADD_TO_GROUP_14, "110 ADD TO GROUP 14", 0x01, 110, true, false, false) },
            { dali_cmd_number.DALI_CMD_ADD_TO_GROUP_15, new DaliCommand(dali_cmd_number.DALI_CMD_ADD_TO_GROUP_15, "111 ADD TO GROUP 15", 0x01, 111, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_0, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_0, "112 REMOVE FROM GROUP  0", 0x01, 112, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_1, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_1, "113 REMOVE FROM GROUP  1", 0x01, 113, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_2, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_2, "114 REMOVE FROM GROUP  2", 0x01, 114, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_3, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_3, "115 REMOVE FROM GROUP  3", 0x01, 115, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_4, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_4, "116 REMOVE FROM GROUP  4", 0x01, 116, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_5, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_5, "117 REMOVE FROM GROUP  5", 0x01, 117, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_6, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_6, "118 REMOVE FROM GROUP  6", 0x01, 118, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_7, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_7, "119 REMOVE FROM GROUP  7", 0x01, 119, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_8, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_8, "120 REMOVE FROM GROUP  8", 0x01, 120, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_9, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_9, "121 REMOVE FROM GROUP  9", 0x01, 121, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_10, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_10, "122 REMOVE FROM GROUP 10", 0x01, 122, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_11, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_11, "123 REMOVE FROM GROUP 11", 0x01, 123, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_12, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_12, "124 REMOVE FROM GROUP 12", 0x01, 124, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_13, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_13, "125 REMOVE FROM GROUP 13", 0x01, 125, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_14, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_14, "126 REMOVE FROM GROUP 14", 0x01, 126, true, false, false) },
            { dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_15, new DaliCommand(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_15, "127 REMOVE FROM GROUP 15", 0x01, 127, true, false, false) },
            { dali_cmd_number.DALI_CMD_STORE_DTR_AS_SHORT_ADDRESS, new DaliCommand(dali_cmd_number.DALI_CMD_STORE_DTR_AS_SHORT_ADDRESS, "128 STORE DTR AS SHORT ADDRESS", 0x01, 128, true, false, false) },
            { dali_cmd_number.DALI_CMD_ENABLE_WRITE_MEMORY, new DaliCommand(dali_cmd_number.DALI_CMD_ENABLE_WRITE_MEMORY, "129 ENABLE WRITE MEMORY", 0x01, 129, true, false, false) },
            { dali_cmd_number.DALI_CMD_QUERY_STATUS, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_STATUS, "144 QUERY STATUS", 0x01, 144, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_CONTROL_GEAR, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_CONTROL_GEAR, "145 QUERY CONTROL GEAR", 0x01, 145, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_LAMP_FAILURE, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_LAMP_FAILURE, "146 QUERY LAMP FAILURE", 0x01, 146, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_LAMP_POWER_ON, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_LAMP_POWER_ON, "147 QUERY LAMP POWER ON", 0x01, 147, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_LIMIT_ERROR, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_LIMIT_ERROR, "148 QUERY LIMIT ERROR", 0x01, 148, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_RESET_STATE, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_RESET_STATE, "149 QUERY RESET STATE", 0x01, 149, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_MISSING_SHORT_ADDRESS, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_MISSING_SHORT_ADDRESS, "150 QUERY MISSING SHORT ADDRESS", 0x01, 150, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_VERSION_NUMBER, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_VERSION_NUMBER, "151 QUERY VERSION NUMBER", 0x01, 151, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_CONTENT_DTR, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_CONTENT_DTR, "152 QUERY CONTENT DTR", 0x01, 152, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_DEVICE_TYPE, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_DEVICE_TYPE, "153 QUERY DEVICE TYPE", 0x01, 153, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_PHYSICAL_MINIMUM_LEVEL, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_PHYSICAL_MINIMUM_LEVEL, "154 QUERY PHYSICAL MINIMUM LEVEL", 0x01, 154, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_POWER_FAILURE, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_POWER_FAILURE, "155 QUERY POWER FAILURE", 0x01, 155, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_CONTENT_DTR1, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_CONTENT_DTR1, "156 QUERY CONTENT DTR1", 0x01, 156, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_CONTENT_DTR2, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_CONTENT_DTR2, "157 QUERY CONTENT DTR2", 0x01, 157, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_ACTUAL_LEVEL, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_ACTUAL_LEVEL, "160 QUERY ACTUAL LEVEL", 0x01, 160, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_MAX_LEVEL, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_MAX_LEVEL, "161 QUERY MAX LEVEL", 0x01, 161, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_MIN_LEVEL, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_MIN_LEVEL, "162 QUERY MIN LEVEL", 0x01, 162, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_POWER_ON_LEVEL, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_POWER_ON_LEVEL, "163 QUERY POWER ON LEVEL", 0x01, 163, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_SYSTEM_FAILURE_LEVEL, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_SYSTEM_FAILURE_LEVEL, "164 QUERY SYSTEM FAILURE LEVEL", 0x01, 164, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_FADE_TIME_FADE_RATE, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_FADE_TIME_FADE_RATE, "165 QUERY FADE TIME/FADE RATE", 0x01, 165, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_0, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_0, "176 QUERY SCENE LEVEL  0", 0x01, 176, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_1, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_1, "177 QUERY SCENE LEVEL  1", 0x01, 177, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_2, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_2, "178 QUERY SCENE LEVEL  2", 0x01, 178, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_3, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_3, "179 QUERY SCENE LEVEL  3", 0x01, 179, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_4, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_4, "180 QUERY SCENE LEVEL  4", 0x01, 180, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_5, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_5, "181 QUERY SCENE LEVEL  5", 0x01, 181, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_6, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_6, "182 QUERY SCENE LEVEL  6", 0x01, 182, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_7, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_7, "183 QUERY SCENE LEVEL  7", 0x01, 183, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_8, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_8, "184 QUERY SCENE LEVEL  8", 0x01, 184, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_9, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_9, "185 QUERY SCENE LEVEL  9", 0x01, 185, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_10, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_10, "186 QUERY SCENE LEVEL 10", 0x01, 186, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_11, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_11, "187 QUERY SCENE LEVEL 11", 0x01, 187, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_12, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_12, "188 QUERY SCENE LEVEL 12", 0x01, 188, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_13, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_13, "189 QUERY SCENE LEVEL 13", 0x01, 189, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_14, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_14, "190 QUERY SCENE LEVEL 14", 0x01, 190, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_15, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_15, "191 QUERY SCENE LEVEL 15", 0x01, 191, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_GROUPS_0_7, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_GROUPS_0_7, "192 QUERY GROUPS 0-7", 0x01, 192, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_GROUPS_8_15, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_GROUPS_8_15, "193 QUERY GROUPS 8-15", 0x01, 193, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_RANDOM_ADDRESS_H, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_RANDOM_ADDRESS_H, "194 QUERY RANDOM ADDRESS H", 0x01, 194, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_RANDOM_ADDRESS_M, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_RANDOM_ADDRESS_M, "195 QUERY RANDOM ADDRESS M", 0x01, 195, true, false, true) },
            { dali_cmd_number.DALI_CMD_QUERY_RANDOM_ADDRESS_L, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_RANDOM_ADDRESS_L, "196 QUERY RANDOM ADDRESS L", 0x01, 196, true, false, true) },
            { dali_cmd_number.DALI_CMD_READ_MEMORY_LOCATION, new DaliCommand(dali_cmd_number.DALI_CMD_READ_MEMORY_LOCATION, "197 READ MEMORY LOCATION", 0x01, 197, true, false, true) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_224, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_224, "224 APPLICATION EXTENDED CMD", 0x01, 224, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_225, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_225, "225 APPLICATION EXTENDED CMD", 0x01, 225, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_226, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_226, "226 APPLICATION EXTENDED CMD", 0x01, 226, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_227, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_227, "227 APPLICATION EXTENDED CMD", 0x01, 227, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_228, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_228, "228 APPLICATION EXTENDED CMD", 0x01, 228, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_229, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_229, "229 APPLICATION EXTENDED CMD", 0x01, 229, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_230, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_230, "230 APPLICATION EXTENDED CMD", 0x01, 230, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_231, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_231, "231 APPLICATION EXTENDED CMD", 0x01, 231, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_232, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_232, "232 APPLICATION EXTENDED CMD", 0x01, 232, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_233, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_233, "233 APPLICATION EXTENDED CMD", 0x01, 233, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_234, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_234, "234 APPLICATION EXTENDED CMD", 0x01, 234, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_235, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_235, "235 APPLICATION EXTENDED CMD", 0x01, 235, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_236, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_236, "236 APPLICATION EXTENDED CMD", 0x01, 236, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_237, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_237, "237 APPLICATION EXTENDED CMD", 0x01, 237, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_238, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_238, "238 APPLICATION EXTENDED CMD", 0x01, 238, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_239, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_239, "239 APPLICATION EXTENDED CMD", 0x01, 239, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_240, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_240, "240 APPLICATION EXTENDED CMD", 0x01, 240, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_241, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_241, "241 APPLICATION EXTENDED CMD", 0x01, 241, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_242, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_242, "242 APPLICATION EXTENDED CMD", 0x01, 242, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_243, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_243, "243 APPLICATION EXTENDED CMD", 0x01, 243, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_244, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_244, "244 APPLICATION EXTENDED CMD", 0x01, 244, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_245, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_245, "245 APPLICATION EXTENDED CMD", 0x01, 245, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_246, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_246, "246 APPLICATION EXTENDED CMD", 0x01, 246, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_247, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_247, "247 APPLICATION EXTENDED CMD", 0x01, 247, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_248, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_248, "248 APPLICATION EXTENDED CMD", 0x01, 248, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_249, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_249, "249 APPLICATION EXTENDED CMD", 0x01, 249, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_250, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_250, "250 APPLICATION EXTENDED CMD", 0x01, 250, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_251, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_251, "251 APPLICATION EXTENDED CMD", 0x01, 251, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_252, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_252, "252 APPLICATION EXTENDED CMD", 0x01, 252, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_253, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_253, "253 APPLICATION EXTENDED CMD", 0x01, 253, true, false, false) },
            { dali_cmd_number.DALI_CMD_APP_EXTENDED_254, new DaliCommand(dali_cmd_number.DALI_CMD_APP_EXTENDED_254, "254 APPLICATION EXTENDED CMD", 0x01, 254, true, false, false) },
            { dali_cmd_number.DALI_CMD_QUERY_EXTENDED_VERSION_NUM, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_EXTENDED_VERSION_NUM, "255 QUERY EXTENDED VERSION NUM", 0x01, 255, true, false, true) },
            { dali_cmd_number.DALI_CMD_TERMINATE, new DaliCommand(dali_cmd_number.DALI_CMD_TERMINATE, "256 TERMINATE", 0xA1, 0, false, false, false) },
            { dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_DTR, new DaliCommand(dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_DTR, "257 DATA TRANSFER REGISTER", 0xA3, 0, false, true, false) },
            { dali_cmd_number.DALI_CMD_INITIALISE, new DaliCommand(dali_cmd_number.DALI_CMD_INITIALISE, "258 INITIALISE", 0xA5, 0, false, true, false) },
            { dali_cmd_number.DALI_CMD_RANDOMISE, new DaliCommand(dali_cmd_number.DALI_CMD_RANDOMISE, "259 RANDOMISE", 0xA7, 0, false, false, false) },
            { dali_cmd_number.DALI_CMD_COMPARE, new DaliCommand(dali_cmd_number.DALI_CMD_COMPARE, "260 COMPARE", 0xA9, 0, false, false, true) },
            { dali_cmd_number.DALI_CMD_WITHDRAW, new DaliCommand(dali_cmd_number.DALI_CMD_WITHDRAW, "261 WITHDRAW", 0xAB, 0, false, false, false) },
            { dali_cmd_number.DALI_CMD_SEARCH_ADDR_H, new DaliCommand(dali_cmd_number.DALI_CMD_SEARCH_ADDR_H, "264 SEARCHADDRH", 0xB1, 0, false, true, false) },
            { dali_cmd_number.DALI_CMD_SEARCH_ADDR_M, new DaliCommand(dali_cmd_number.DALI_CMD_SEARCH_ADDR_M, "265 SEARCHADDRM", 0xB3, 0, false, true, false) },
            { dali_cmd_number.DALI_CMD_SEARCH_ADDR_L, new DaliCommand(dali_cmd_number.DALI_CMD_SEARCH_ADDR_L, "266 SEARCHADDRL", 0xB5, 0, false, true, false) },
            { dali_cmd_number.DALI_CMD_PROGRAM_SHORT_ADDRESS, new DaliCommand(dali_cmd_number.DALI_CMD_PROGRAM_SHORT_ADDRESS, "267 PROGRAM SHORT ADDRESS", 0xB7, 1, false, true, false) },
            { dali_cmd_number.DALI_CMD_VERIFY_SHORT_ADDRESS, new DaliCommand(dali_cmd_number.DALI_CMD_VERIFY_SHORT_ADDRESS, "268 VERIFY SHORT ADDRESS", 0xB9, 1, false, true, false) },
            { dali_cmd_number.DALI_CMD_QUERY_SHORT_ADDRESS, new DaliCommand(dali_cmd_number.DALI_CMD_QUERY_SHORT_ADDRESS, "269 QUERY SHORT ADDRESS", 0xBB, 0, false, false, true) },
            { dali_cmd_number.DALI_CMD_PHYSICAL_SELECTION, new DaliCommand(dali_cmd_number.DALI_CMD_PHYSICAL_SELECTION, "270 PHYSICAL SELECTION", 0xBD, 0, false, false, false) },
            { dali_cmd_number.DALI_CMD_ENABLE_DEVICE_TYPE_X, new DaliCommand(dali_cmd_number.DALI_CMD_ENABLE_DEVICE_TYPE_X, "272 ENABLE DEVICE TYPE X", 0xC1, 0, false, true, false) },
            { dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_1, new DaliCommand(dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_1, "273 DATA TRANSFER REGISTER 1", 0xC3, 0, false, true, false) },
            { dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_2, new DaliCommand(dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_2, "274 DATA TRANSFER REGISTER 2", 0xC5, 0, false, true, false) },
            { dali_cmd_number.DALI_CMD_WRITE_MEMORY_LOCATION, new DaliCommand(dali_cmd_number.DALI_CMD_WRITE_MEMORY_LOCATION, "275 WRITE MEMORY LOCATION", 0xC7, 0, false, true, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_10, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_10, "10 Reserved", 0x01, 10, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_11, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_11, "11 Reserved", 0x01, 11, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_12, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_12, "12 Reserved", 0x01, 12, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_13, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_13, "13 Reserved", 0x01, 13, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_14, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_14, "14 Reserved", 0x01, 14, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_15, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_15, "15 Reserved", 0x01, 15, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_34, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_34, "34 Reserved", 0x01, 34, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_35, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_35, "35 Reserved", 0x01, 35, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_36, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_36, "36 Reserved", 0x01, 36, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_37, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_37, "37 Reserved", 0x01, 37, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_38, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_38, "38 Reserved", 0x01, 38, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_39, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_39, "39 Reserved", 0x01, 39, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_40, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_40, "40 Reserved", 0x01, 40, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_41, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_41, "41 Reserved", 0x01, 41, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_48, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_48, "48 Reserved", 0x01, 48, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_49, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_49, "49 Reserved", 0x01, 49, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_50, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_50, "50 Reserved", 0x01, 50, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_51, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_51, "51 Reserved", 0x01, 51, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_52, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_52, "52 Reserved", 0x01, 52, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_53, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_53, "53 Reserved", 0x01, 53, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_54, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_54, "54 Reserved", 0x01, 54, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_55, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_55, "55 Reserved", 0x01, 55, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_56, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_56, "56 Reserved", 0x01, 56, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_57, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_57, "57 Reserved", 0x01, 57, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_58, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_58, "58 Reserved", 0x01, 58, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_59, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_59, "59 Reserved", 0x01, 59, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_60, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_60, "60 Reserved", 0x01, 60, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_61, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_61, "61 Reserved", 0x01, 61, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_62, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_62, "62 Reserved", 0x01, 62, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_63, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_63, "63 Reserved", 0x01, 63, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_130, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_130, "130 Reserved", 0x01, 130, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_131, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_131, "131 Reserved", 0x01, 131, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_132, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_132, "132 Reserved", 0x01, 132, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_133, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_133, "133 Reserved", 0x01, 133, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_134, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_134, "134 Reserved", 0x01, 134, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_135, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_135, "135 Reserved", 0x01, 135, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_136, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_136, "136 Reserved", 0x01, 136, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_137, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_137, "137 Reserved", 0x01, 137, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_138, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_138, "138 Reserved", 0x01, 138, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_139, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_139, "139 Reserved", 0x01, 139, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_140, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_140, "140 Reserved", 0x01, 140, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_141, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_141, "141 Reserved", 0x01, 141, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_142, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_142, "142 Reserved", 0x01, 142, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_143, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_143, "143 Reserved", 0x01, 143, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_158, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_158, "158 Reserved", 0x01, 158, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_159, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_159, "159 Reserved", 0x01, 159, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_166, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_166, "166 Reserved", 0x01, 166, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_167, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_167, "167 Reserved", 0x01, 167, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_168, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_168, "168 Reserved", 0x01, 168, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_169, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_169, "169 Reserved", 0x01, 169, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_170, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_170, "170 Reserved", 0x01, 170, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_171, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_171, "171 Reserved", 0x01, 171, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_172, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_172, "172 Reserved", 0x01, 172, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_173, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_173, "173 Reserved", 0x01, 173, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_174, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_174, "174 Reserved", 0x01, 174, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_175, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_175, "175 Reserved", 0x01, 175, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_198, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_198, "198 Reserved", 0x01, 198, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_199, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_199, "199 Reserved", 0x01, 199, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_200, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_200, "200 Reserved", 0x01, 200, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_201, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_201, "201 Reserved", 0x01, 201, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_202, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_202, "202 Reserved", 0x01, 202, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_203, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_203, "203 Reserved", 0x01, 203, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_204, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_204, "204 Reserved", 0x01, 204, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_205, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_205, "205 Reserved", 0x01, 205, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_206, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_206, "206 Reserved", 0x01, 206, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_207, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_207, "207 Reserved", 0x01, 207, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_208, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_208, "208 Reserved", 0x01, 208, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_209, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_209, "209 Reserved", 0x01, 209, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_210, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_210, "210 Reserved", 0x01, 210, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_211, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_211, "211 Reserved", 0x01, 211, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_212, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_212, "212 Reserved", 0x01, 212, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_213, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_213, "213 Reserved", 0x01, 213, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_214, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_214, "214 Reserved", 0x01, 214, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_215, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_215, "215 Reserved", 0x01, 215, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_216, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_216, "216 Reserved", 0x01, 216, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_217, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_217, "217 Reserved", 0x01, 217, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_218, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_218, "218 Reserved", 0x01, 218, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_219, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_219, "219 Reserved", 0x01, 219, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_220, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_220, "220 Reserved", 0x01, 220, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_221, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_221, "221 Reserved", 0x01, 221, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_222, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_222, "222 Reserved", 0x01, 222, true, false, false) },
            { dali_cmd_number.DALI_CMD_RESERVED_223, new DaliCommand(dali_cmd_number.DALI_CMD_RESERVED_223, "223 Reserved", 0x01, 223, true, false, false) },
        };
    }
}
