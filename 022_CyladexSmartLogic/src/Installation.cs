/*
 * Holds one server connection: the Tds_Port, the device maps, and lists of addresses whose state
 * is not yet known. OpenConnection creates the port and attaches its callbacks. StartCommunication
 * opens the log channels and starts a background UpdateLoop thread. That thread sends keep-alives,
 * keeps asking for the unknown states, cycles through the log channels and reconnects when the
 * link drops. Port reports remove their address from the unknown lists and are pushed as
 * ReportMessage or LicenseData onto the shared TDSQueue for a reader. The caller's thread and the
 * loop thread share mStop, which StopCommunication sets before closing the port and interrupting
 * the loop.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using be.cyladex.nbtbase.classes;
using System.Net.Sockets;
using Cyladex.SmartCommunication;
using System.Timers;
using System.Linq;
using be.cyladex.logger;

namespace Cyladex.SmartLogic
{
    /// <summary>
    /// Raised with true when the port reports a finished connect, and with false when the socket
    /// closes while StopCommunication has not been called.
    /// </summary>
    public delegate void InstallationTDSPortStatusChanged(Installation inst, bool status);
    public class Installation
    {
        public String mServerName;
        public int mKey;
        public int mPortNr;
        private int retryCount;
        /// <summary>
        /// Index of the channel OpenLog opens next; it wraps to 0 after the last channel.
        /// </summary>
        private int mLogTeller;
        /// <summary>
        /// StartCommunication opens all of these channels with FunctionLog at once; after that,
        /// each quiet loop pass reopens one of them through OpenLog.
        /// </summary>
        public List<int> mLogChannels = new List<int>();
        /// <summary>
        /// Addresses whose state is not yet known. SetItem adds the address it just changed, and
        /// any report for that address removes it. Until then UpdateLoop asks for it again with
        /// FunctionGet on every pass.
        /// </summary>
        public List<TTAdres> mInvalid = new List<TTAdres>();
        /// <summary>
        /// The key packs central unit and function together; the value lists the load numbers to
        /// fetch in one FunctionGroupGet.
        /// </summary>
        public SortedList<int, List<int>> mGroupInvalid = new SortedList<int, List<int>>();
        /// <summary>
        /// Each entry is polled with function 0x36, whatever function it stores, and
        /// RemoveFromInvalids only drops entries from reports that carry function 0x36.
        /// </summary>
        public List<TTAdres> mInvalidAlarms = new List<TTAdres>();
        public SortedList<int, TTCentrale> mCentrales;
        public SortedList<int, TTVideoDoorPhone> mVideoDoorPhones;
        public List<ConnectionItem> mConnectionItems = new List<ConnectionItem>();
        /// <summary>
        /// Reports are pushed only once OpenConnection has set this.
        /// </summary>
        private TDSQueue mQueue;
        private bool isRetrying = false;
        public event InstallationTDSPortStatusChanged TDS_Port_StatusChanged;
        public event EventHandler<EventArgs> ReconnectFailure;
        public SortedList<TTAdres, Sensor> mSensors;
        public SortedList<TTAdres, AudioZone> mAudio;
        public SortedList<TTAdres, Motor> mMotors;
        public SortedList<TTAdres, Dimmer> mDimmers;
        public SortedList<TTAdres, RGBFunctie> mRGBRefs;
        public SortedList<TTAdres, Alarm> mAlarms;
        public SortedList<TTAdres, Ventilation> mVents;
        public SortedList<TTAdres, List<Item>> mDeviceRefs;
        public SortedList<int, AudioSource> mAudioSources;
        private Tds_Port mPort;
        /// <summary>
        /// Set by StopCommunication, and by the loop after repeated failed reconnects. The loop
        /// thread reads it, and so does the socket-closed callback, which stays silent while it is
        /// true.
        /// </summary>
        private bool mStop;
        public String mName;
        /// <summary>
        /// Becomes true on the first license report and is not cleared in this class.
        /// </summary>
        public bool mActivationHandled = false;
        public string ExtraInfo;
        private string mCentrale;
        /// <summary>
        /// Counts loop passes since the last report that sent requests or found the port not
        /// activated. CheckAnswerReceived closes the port once the count passes 5.
        /// </summary>
        private int mNoAnswerReceived;
        private Thread mUpdateThread;
        public bool mControlTower;
        public bool mIsControlTowerMaster;
        /// <summary>
        /// Start of the window that GetEvaluation measures.
        /// </summary>
        public DateTime mCreationDate;

        /// <summary>
        /// Only the name, the centrale and the collections are set here. Server name, port number,
        /// key and log channels are public fields that must be filled before OpenConnection.
        /// </summary>
        public Installation(String name, string centrale)
        {
            mName = name;
            mCentrale = centrale;
            mDeviceRefs = new SortedList<TTAdres, List<Item>>();
            mSensors = new SortedList<TTAdres, Sensor>();
            mAudio = new SortedList<TTAdres, AudioZone>();
            mMotors = new SortedList<TTAdres, Motor>();
            mRGBRefs = new SortedList<TTAdres, RGBFunctie>();
            mAlarms = new SortedList<TTAdres, Alarm>();
            mDimmers = new SortedList<TTAdres, Dimmer>();
            mCentrales = new SortedList<int, TTCentrale>();
            mVideoDoorPhones = new SortedList<int, TTVideoDoorPhone>();
            mVents = new SortedList<TTAdres, Ventilation>();
            mAudioSources = new SortedList<int, AudioSource>();
        }

        #region commands

        //
        // Open a socket to the server and try to log on
        //
        public void OpenConnection(TDSQueue queue)
        {
            // GetEvaluation returns 0 to 3 while the window runs, which gives the "test" prefix;
            // -1 keeps "normal".
            int evaluation = GetEvaluation();
            string type = "normal";
            if (evaluation != -1)
            {
                type = "test";
            }
            mQueue = queue;
            mPort = new Tds_Port(mServerName, mPortNr, type + mCentrale, mControlTower, mKey);
            // The handlers are attached before Connect, so a connect result or report raised
            // during it finds them.
            mPort.connectDone += new connectDoneHandler(mPort_connectDone);
            mPort.socketClosed += new socketClosedHandler(mPort_socketClosed);
            mPort.LicReport += new LicReportEventHandler(mPort_LicReport);
            mPort.DoReport += new DoReportEventHandler(mPort_DoReport);
            mPort.ExtReport += new ExtReportEventHandler(mPort_ExtReport);
            mPort.UnknownDeviceReport += new UnknowDeviceEventHandler(mPort_UnknownDeviceReport);
            mPort.Connect("OpenConnection");
        }

        //
        // Close the call back
        //
        public void StopCommunication()
        {
            TTLogger.Log("Stop communication with " + mPort.mServerName);
            // mStop is set before Close, so mPort_socketClosed sees it and does not report a lost
            // connection.
            mStop = true;
            mPort.Close();
            // The interrupt wakes the loop out of Sleep or the ConnectPort wait, so it sees mStop
            // without waiting out the full delay.
            if (mUpdateThread != null && mUpdateThread.IsAlive)
            {
                mUpdateThread.Interrupt();
            }
        }
        //
        // Start the call back and log the system
        //
        public void StartCommunication()
        {
            // A previous loop must end before a new one starts, because both would share mStop and
            // the port. mStop is set back to false just before the new loop starts.
            if (mUpdateThread != null && mUpdateThread.IsAlive)
            {
                TTLogger.Log("Stop current updater before starting new one");
                mStop = true;
                // Join does not interrupt, so an old loop sleeping in Sleep can hold this call for
                // up to 20 seconds.
                mUpdateThread.Join();
            }
            // Without OpenConnection there is no port or queue, so nothing is started.
            if (mQueue == null || mPort == null)
            {
                return;
            }
            TTLogger.Log("License received, opening logs.");
            int res = 0;
            for (int i = 0; i < mLogChannels.Count; i++)
            {
                // Each channel is tried on its own: a negative result is logged and an exception
                // is ignored, so one failing channel does not stop the others.
                try
                {
                    res = mPort.FunctionLog(mLogChannels[i], 255);
                    if (res < 0)
                    {
                        TTLogger.Log("unable to open log for: " + res);
                    }
                }
                catch (System.Exception)
                {
                }
            }
            //
            // Start the update loop
            //
            mStop = false;
            // The update thread is only ever created here.
            mUpdateThread = new Thread(new ThreadStart(UpdateLoop));
            mUpdateThread.Start();
        }

        //
        // Set Live data in the system
        //
        public void SetItem(TTAdres key, byte lvl)
        {
            // FunctionSet receives a null data array.
            SetItem(key, lvl, null);
        }

        public void SetItem(TTAdres key, byte lvl, byte opt)
        {
            SetItem(key, lvl, new byte[] { opt });
        }

        public void SetItem(byte cen, byte fnc, short load, byte lvl)
        {
            TTAdres adr = new TTAdres(cen, fnc, load);
            // The address is marked unknown before the set is sent, so the loop keeps asking for
            // it until a report for it arrives.
            if (!mInvalid.Contains(adr))
            {
                mInvalid.Add(adr);
            }
            mPort.FunctionSet(cen, fnc, load, lvl, null);
        }

        //
        // Set Live data in the system
        //
        public void SetItem(TTAdres key, byte lvl, byte[] data)
        {
            if (!mInvalid.Contains(key))
            {
                mInvalid.Add(key);
            }
            mPort.FunctionSet(key.CentralUnit, key.mFnc, key.mNr, lvl, data);
        }
        #endregion

        public byte GetLicType()
        {
            // mPort is only created in OpenConnection, so calling this earlier throws a
            // NullReferenceException.
            return mPort.mLicType;
        }
        #region call backs
        void mPort_socketClosed()
        {
            //
            // Were we the one stopping communication
            //
            if (mStop)
            {
                return;
            }
            if (TDS_Port_StatusChanged != null)
            {
                TDS_Port_StatusChanged(this, false);
            }

        }

        void mPort_connectDone()
        {
            // Clears the reconnect flag that UpdateLoop sets.
            isRetrying = false;
            if (TDS_Port_StatusChanged != null)
            {
                TDS_Port_StatusChanged(this, true);
            }
        }

        void mPort_ExtReport(byte cen, byte fnc, short ld, int err, byte[] data)
        {
            // Any report shows the link is alive, so the no-answer count starts over.
            mNoAnswerReceived = 0;
            TTAdres adr = new TTAdres(cen, fnc, ld);
            RemoveFromInvalids(adr);
            if (mQueue != null)
            {
                // Queued as command 16, with the reported address, error and data.
                mQueue.push(new ReportMessage(16, adr, err, data, this));
            }
        }

        private void RemoveFromInvalids(TTAdres adr)
        {
            // Same packing as the mGroupInvalid keys: the central unit sits above the low 16 bits,
            // which hold the function.
            int i = adr.CentralUnit * 0x10000 + adr.mFnc;
            if (this.mGroupInvalid.ContainsKey(i))
            {
                List<int> list = this.mGroupInvalid[i];
                if (list.Contains(adr.mNr))
                {
                    list.Remove(adr.mNr);
                }
                // An empty group is dropped, so GetGroupInvalids no longer counts it as pending.
                if (list.Count == 0)
                {
                    this.mGroupInvalid.Remove(i);
                }
            }
            if (this.mInvalid.Contains(adr))
            {
                this.mInvalid.Remove(adr);
            }
            if (adr.mFnc == 0x36 && this.mInvalidAlarms.Contains(adr))
            {
                this.mInvalidAlarms.Remove(adr);
            }
        }


        /// <summary>
        /// The address is removed from every pending list, so the loop stops asking for it. Nothing
        /// is queued and the no-answer count is not reset.
        /// </summary>
        void mPort_UnknownDeviceReport(byte cen, byte fnc, short ld)
        {
            TTAdres adr = new TTAdres(cen, fnc, ld);
            RemoveFromInvalids(adr);
        }

        void mPort_DoReport(byte val, byte[] data)
        {
            mNoAnswerReceived = 0;
            if (mQueue != null)
            {
                // The reported value travels in the function byte of an address with central unit
                // 0 and load 0, as command 15.
                mQueue.push(new ReportMessage(15, new TTAdres(0, val, 0), 0, data, this));
            }
        }

        void mPort_LicReport(byte data)
        {
            mNoAnswerReceived = 0;
            // LicenseData goes onto the same queue as ReportMessage, so the reader tells the two
            // apart by type.
            mActivationHandled = true;
            if (mQueue != null)
            {
                mQueue.push(new LicenseData(data, this));
            }
        }
        #endregion

        /// <summary>
        /// A connected pass sends a keep-alive, polls pending states or opens one log channel,
        /// sleeps, then checks for silence. A disconnected pass tries ConnectPort. A successful
        /// reconnect leaves the loop, so updating stops until StartCommunication starts a new
        /// thread.
        /// </summary>
        private void UpdateLoop()
        {
            try
            {
                TTLogger.Log("GUI update loop started for " + mPort);

                // The flag is cleared in StartCommunication before this thread starts, so a stop
                // requested before this thread runs is kept.
                while (!mStop)
                {
                    if (mPort.IsConnected())
                    {
                        mPort.SendKeepAlive();
                        if (mPort.mActivated)
                        {
                            if (mPort.mLicType != Tds_Port.LIC_NO)
                            {
                                // The non-short-circuit | makes all three poll methods run on
                                // every pass. Logs are opened only when none of them sent
                                // anything, that is when every state is known.
                                if (!(GetGroupInvalids() | GetInvalids() | GetInvalidAlarms()))
                                {
                                    OpenLog();
                                }
                            }
                            else
                            {
                                TTLogger.Log("no license to run GUI");
                            }
                        }
                        else
                        {
                            TTLogger.Log("Port (" + mPort + "): not activated");
                            // A port that stays unactivated counts as silence, so on the sixth
                            // such pass without a report CheckAnswerReceived closes it.
                            mNoAnswerReceived++;
                        }
                        Sleep();
                        // Example: with all three pending lists non-empty, one pass adds 3 to the
                        // count, so the second silent pass reaches 6 and the port is closed.
                        CheckAnswerReceived();
                    }
                    else
                    {
                        isRetrying = true;
                        retryCount++;
                        if (ConnectPort())
                        {
                            retryCount = 0;
                            break;
                        }
                        // Reconnect attempts are counted and reset after a successful reconnect.
                        // The fourth attempt in a row that fails ends the loop and raises ReconnectFailure.
                        if (retryCount > 3)
                        {
                            mStop = true;
                            if (ReconnectFailure != null) ReconnectFailure(this, EventArgs.Empty); //Send the status of the failure of the connect retries to MainForm
                        }
                    }
                }
                TTLogger.Log("GUI Stop updating for: " + mPort);
            }
            catch (ThreadInterruptedException)
            {
            }
            catch (System.Exception info)
            {
                // Any other exception ends the loop with only a log line; the thread is not
                // restarted here.
                TTLogger.Log("Exception in installation update loop" + info.Message);
            }
        }

        private bool CheckAnswerReceived()
        {
            if (mNoAnswerReceived > 5)
            {
                TTLogger.Log("GUI Updater, not active (" + mPort + ") closing TDS port");
                // The count is reset, so the next connection starts from zero.
                mNoAnswerReceived = 0;
                mPort.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Requests a connect, then checks IsConnected once a second for up to 25 seconds. It
        /// leaves early when the port connects or when mStop is set.
        /// </summary>
        private bool ConnectPort()
        {
            //
            // Did we reconnect ? => exit the loop
            //
            if (mPort.IsConnected())
            {
                return true;
            }
            //
            // Pff, not connected so request a reconnect
            //
            mPort.Connect("ConnectPort");
            int count = 0;
            while (!mPort.IsConnected() && count < 25)
            {
                //
                // We need to wait a little
                //
                try
                {
                    Thread.Sleep(1000);
                    count++;
                }
                catch (ThreadInterruptedException)
                {
                    if (mPort.IsConnected())
                    {
                        break;
                    }
                }
                if (mStop)
                {
                    break;
                }
            }
            //
            // Recheck the connect
            //
            return mPort.IsConnected();
        }

        /// <summary>
        /// Returns true when group requests were sent this pass, which stops UpdateLoop from
        /// opening a log. Returns false when nothing was pending, when stopped midway, or on an
        /// exception.
        /// </summary>
        private bool GetGroupInvalids()
        {
            try
            {
                if (mGroupInvalid.Count > 0)
                {
                    mNoAnswerReceived++;
                    // The requests are sent from a copy of the keys and load lists, so changes
                    // made to the original while sending do not affect this iteration.
                    SortedList<int, List<int>> groupInvalidCopy = new SortedList<int, List<int>>(mGroupInvalid.Count);
                    for (int i = 0; i < mGroupInvalid.Count; i++)
                    {
                        List<int> newList = new List<int>(mGroupInvalid.Values[i].Count);
                        foreach (int j in mGroupInvalid.Values[i])
                        {
                            newList.Add(j);
                        }
                        groupInvalidCopy.Add(mGroupInvalid.Keys[i], newList);
                    }
                    for (int i = 0; i < groupInvalidCopy.Count; i++)
                    {
                        if (mStop)
                        {
                            return false;
                        }
                        int key = groupInvalidCopy.Keys[i];
                        // Reverses the packing: key 0x20010 gives fnc 0x10 and cen 2.
                        int fnc = key & 0xffff;
                        int cen = (int)((key & (long)0xffff0000) / 0x10000);
                        int res = mPort.FunctionGroupGet((byte)cen, fnc, groupInvalidCopy[key]);
                        if (res < 0)
                        {
                            TTLogger.Log("FunctionGroupGet not send (" + mPort + "): " + res);
                        }
                    }
                    return true;
                }
            }
            catch (System.Exception)
            {
                TTLogger.Log("Exception in GetGroupInvalids (" + mPort + ")");
            }
            return false;
        }

        /// <summary>
        /// Walks the live list, not a copy, and sends FunctionGet for each unknown address in
        /// order. Returns true when any address was pending.
        /// </summary>
        private bool GetInvalids()
        {
            try
            {
                if (mInvalid.Count > 0)
                {
                    mNoAnswerReceived++;
                    for (int i = 0; i < mInvalid.Count; i++)
                    {
                        if (mStop)
                        {
                            return false;
                        }
                        TTAdres key = mInvalid[i];
                        int res = mPort.FunctionGet(key.CentralUnit, key.mFnc, key.mNr);
                        if (res < 0)
                        {
                            TTLogger.Log("FunctionGet not send (" + mPort + "): " + res);
                        }
                    }
                    return true;
                }
            }
            catch (System.Exception)
            {
                TTLogger.Log("Exception in GetInvalids (" + mPort + ")");
            }
            return false;
        }

        private bool GetInvalidAlarms()
        {
            try
            {
                if (mInvalidAlarms.Count > 0)
                {
                    mNoAnswerReceived++;
                    for (int i = 0; i < mInvalidAlarms.Count; i++)
                    {
                        if (mStop)
                        {
                            return false;
                        }
                        // Asks with the entry's own central unit and load, but always with
                        // function 0x36.
                        int res = mPort.FunctionGet(mInvalidAlarms[i].CentralUnit, 0x36, mInvalidAlarms[i].mNr);
                        if (res < 0)
                        {
                            TTLogger.Log("FunctionGet not send (" + mPort + "): " + res);
                        }
                    }
                    return true;
                }
            }
            catch (System.Exception)
            {
                TTLogger.Log("Exception in GetInvalidAlarms (" + mPort + ")");
            }
            return false;
        }

        /// <summary>
        /// Opens one channel per call in rotation: with 3 channels, successive calls open index 0,
        /// 1, 2, then 0 again.
        /// </summary>
        private void OpenLog()
        {
            if (mStop)
            {
                return;
            }
            try
            {
                if (mLogChannels.Count > 0)
                {
                    int res = mPort.FunctionLog(mLogChannels[mLogTeller], 255);
                    if (res < 0)
                    {
                        TTLogger.Log("FunctionLog not send (" + mPort + "): " + res);
                    }
                    mLogTeller++;
                    if (mLogTeller >= mLogChannels.Count)
                    {
                        mLogTeller = 0;
                    }
                }
            }
            catch (System.Exception)
            {
                TTLogger.Log("Exception in OpenLog (" + mPort + ")");
            };
        }
        /// <summary>
        /// An interrupt cuts the wait short and is only logged. The loop then goes on to
        /// CheckAnswerReceived and the mStop test.
        /// </summary>
        private void Sleep()
        {
            try
            {
                if (mStop)
                {
                    return;
                }
                if (mPort.mActivated)
                {
                    Thread.Sleep(20000);
                }
                else
                {
                    Thread.Sleep(10000);
                }
            }
            catch (ThreadInterruptedException)
            {
                TTLogger.Log("Port (" + mPort + "): Start receiving");
            }
        }

        public override string ToString()
        {
            // mPort is only set by OpenConnection, so before that the port part is empty.
            return mName + " (" + mServerName + ":" + mPort + ")";
        }

        /// <summary>
        /// Returns 3 during the first day after mCreationDate, 2 during the second, 1 during the
        /// third and 0 during the fourth. Before the creation date, after four days, or on an
        /// exception, it returns -1. Example: 30 hours after creation is 108000 seconds, which is
        /// under 172800, so the result is 2.
        /// </summary>
        public int GetEvaluation()
        {
            try
            {
                // Krijg het huidige moment
                DateTime actualDate = System.DateTime.Now;

                // Controleer of de huidige datum voor de opgegeven startdatum ligt
                if (actualDate.CompareTo(mCreationDate) == -1)
                {
                    return -1;
                }

                // Bereken het tijdsverschil tussen de huidige datum en de opgegeven startdatum
                TimeSpan difference = actualDate.Subtract(mCreationDate);
                long numSeconds = (long)difference.TotalSeconds;

                // Controleer verschillende tijdsinterval voor de evaluatieperiode
                if (numSeconds < 345600) // 4 dagen
                {
                    if (numSeconds < 0)
                    {
                        return 3; // Moet niet gebeuren
                    }
                    if (numSeconds < 86400)
                    { // binnen 1 dag
                        return 3;
                    }
                    if (numSeconds < 172800)
                    { // binnen 2 dagen
                        return 2;
                    }
                    if (numSeconds < 259200)
                    { // binnen 3 dagen
                        return 1;
                    }
                    return 0; // Evaluatieperiode van 4 dagen is voorbij
                }

                return -1; // Evaluatieperiode om is
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
    
}
