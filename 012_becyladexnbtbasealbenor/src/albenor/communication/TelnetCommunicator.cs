/*
 * Talks to a device over TCP. Connect starts an asynchronous connect to IpAddress on the device's
 * IpPort; on success the callback starts a background receive thread. Each received chunk is
 * converted to text by HexConverter, using the IsAsciiComms flag, and passed to
 * consoleCallbackHandler in red. ConnStatus moves from NOT_CONNECTED to CONNECTING to CONNECTED,
 * and every change raises PropertyChanged for the properties derived from it, such as button text
 * and availability. Connect acts as a toggle: when already connecting or connected it closes
 * instead. TestCode hands the socket to the SerialCode to send and shows a message box for any
 * reply other than "ok".
 */
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Resources;
using System.Threading.Tasks;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.albenor.albenor.userControls;

namespace be.cyladex.nbtbase.albenor.albenor.communication
{
    /// <summary>
    /// This class is the representation of a Serial device over IP communication class
    /// </summary>
    internal class TelnetCommunicator : SerialCommunicator, System.ComponentModel.INotifyPropertyChanged
    {

        #region Fields
        /// <summary>
        /// Keeps the receive loop running. Close clears it, and so does the receive thread when it
        /// detects a disconnect.
        /// </summary>
        private bool running;
        private System.Net.Sockets.TcpClient clientSocket;
        /// <summary>
        /// Set through SetTestEnabled. SendButtonAvailable needs this flag and a CONNECTED status
        /// together.
        /// </summary>
        private bool mSendEnabledFromCodeSelection;
        Thread mReceiveThread;
        private AudioIpConnStatus mConnStatus;
        /// <summary>
        /// ConnStatusName indexes this with (int)ConnStatus, so the entry order must follow the
        /// enum's numeric values.
        /// </summary>
        private string[] audioIpConnStatusTypes;
        #endregion Fields

        #region Events
        public event SetTelnetConsoleCallback consoleCallbackHandler;
        #endregion Events


        internal SerialType mDevice { get; set; }

        internal bool IsAsciiComms
        {
            get; set;
        }

        internal TelnetCommunicator()
        {
            // RmIR is a field initializer, which runs before the constructor body, so it is ready
            // here.
            audioIpConnStatusTypes = new string[3];
            audioIpConnStatusTypes[0] = RmIR.GetString("NOT_CONNECTED");
            audioIpConnStatusTypes[1] = RmIR.GetString("CONNECTING");
            audioIpConnStatusTypes[2] = RmIR.GetString("CONNECTED");
            running = false;
            ConnStatus = AudioIpConnStatus.NOT_CONNECTED;
        }

        internal void Connect()
        {
            // With no address, nothing happens and the status stays unchanged.
            if (mIpAddress == null || mIpAddress == "")
            {
                return;
            }
            if (ConnStatus == AudioIpConnStatus.NOT_CONNECTED)
            {



                try
                {
                    clientSocket = new TcpClient();
                    ConnStatus = AudioIpConnStatus.CONNECTING;
                    // ConnectedToAudio runs when the attempt ends, whether it succeeded or failed.
                    // A synchronous exception here resets the status to NOT_CONNECTED.
                    clientSocket.BeginConnect(mIpAddress, mDevice.IpPort, ConnectedToAudio, null);
                }
                catch (Exception)
                {
                    ConnStatus = AudioIpConnStatus.NOT_CONNECTED;
                }
            }
            else
            {
                // When the status is CONNECTING or CONNECTED, calling Connect disconnects.
                this.Close();
            }
        }



        private void ConnectedToAudio(IAsyncResult ar)
        {
            // On failure, EndConnect rethrows the connection error so its message can be shown.
            // Close then cleans up the socket.
            if (!clientSocket.Connected)
            {
                ConnStatus = AudioIpConnStatus.NOT_CONNECTED;
                try
                {
                    clientSocket.EndConnect(ar);
                }
                catch (Exception e)
                {
                    be.cyladex.nbtbase.usercontrols.TTMessageBox.Show(e.Message);
                }
                Close();
            }
            else
            {
                mReceiveThread = new Thread(Receive);
                mReceiveThread.Name = "IP audio receive thread";
                // Set before Start so the loop does not exit on its first check.
                running = true;
                mReceiveThread.Start();
                ConnStatus = AudioIpConnStatus.CONNECTED;
            }
        }

        internal void SetTestEnabled(bool test)
        {
            mSendEnabledFromCodeSelection = test;
            OnPropertyChanged("SendButtonAvailable");
        }

        private void Receive()
        {
            byte[] buffer = new byte[1024];
            while (running)
            {
                try
                {
                    // Blocks until data arrives. A return of 0 means the remote side closed the
                    // connection, so the loop marks the link disconnected and stops.
                    int count = clientSocket.Client.Receive(buffer);
                    if (count == 0)
                    {
                        ConnStatus = AudioIpConnStatus.NOT_CONNECTED;
                        running = false;
                        break;
                    }
                    // Copies only the bytes read in this call, because the reused buffer may still
                    // hold bytes from an earlier, longer read.
                    System.Collections.Generic.List<byte> bts = new System.Collections.Generic.List<byte>();
                    for (int i = 0; i < count; i++)
                    {
                        bts.Add(buffer[i]);
                    }
                    var strOut = be.cyladex.nbtbase.classes.HexConverter.ConvertBytesToText(bts, this.IsAsciiComms);

                    // Handlers run on the receive thread, not the UI thread.
                    this.consoleCallbackHandler?.Invoke(strOut, Color.Red);
                }
                catch (SocketException)
                {
                    // When Close shuts the socket during Receive, running is already false and the
                    // exception is ignored, which ends the loop. While still running and
                    // connected, the loop simply reads again.
                    if (running)
                    {
                        if (clientSocket.Client == null || !clientSocket.Connected)
                        {
                            ConnStatus = AudioIpConnStatus.NOT_CONNECTED;
                            running = false;
                        }
                    }
                }
            }
        }

        internal override void Close()
        {
            // Cleared before the socket is closed, so the receive loop treats the resulting socket
            // error as a shutdown.
            running = false;
            ConnStatus = AudioIpConnStatus.NOT_CONNECTED;
            if (clientSocket != null)
            {
                clientSocket.Close();
            }
            if (mReceiveThread != null)
            {
                // Waits at most 10 seconds for the receive thread to finish.
                mReceiveThread.Join(10000);
            }
        }

        public AudioIpConnStatus ConnStatus
        {
            get
            {
                return mConnStatus;
            }
            set
            {
                // PropertyChanged is raised only on a real change.
                if (mConnStatus != value)
                {
                    mConnStatus = value;
                    OnPropertyChanged("ConnStatusName");
                    OnPropertyChanged("ConnectButtonAvailable");
                    OnPropertyChanged("ConnectButtonText");
                    OnPropertyChanged("SendButtonAvailable");
                }
            }
        }

        public string ConnectButtonText
        {
            get
            {
                switch (ConnStatus)
                {
                    case AudioIpConnStatus.CONNECTED:
                        {
                            return RmIR.GetString("DISCONNECT");
                        }
                    case AudioIpConnStatus.NOT_CONNECTED:
                        {
                            return RmIR.GetString("CONNECT");
                        }
                    default:
                        {
                            // Covers the CONNECTING state, which uses a fixed text rather than a
                            // resource string.
                            return "Connecting";
                        }
                }
            }
        }

        internal override Task TestCode(SerialCode serialCode, CarrierType carrierType)
        {
            // Sends synchronously with the socket, CR/LF flags, console callback and ASCII flag.
            // Any return other than "ok" is taken as message text, and the task returned
            // afterwards is already complete.
            string test = serialCode.TestCodeOnIP(TcpClient, AddCarriageReturn, AddLineFeed, consoleCallbackHandler, this.IsAsciiComms);
            if (test != "ok")
            {
                nbtbase.usercontrols.TTMessageBox.Show(test, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            return Task.CompletedTask;
        }

        public TcpClient TcpClient
        {
            get
            {
                return clientSocket;
            }
        }

        public bool ConnectButtonAvailable
        {
            get

            {
                // The button is disabled only while a connect attempt is in progress.
                return ConnStatus != AudioIpConnStatus.CONNECTING;
            }
        }

        public bool SendButtonAvailable
        {
            get
            {
                return ConnStatus == AudioIpConnStatus.CONNECTED && mSendEnabledFromCodeSelection;
            }
        }

        private string mIpAddress = "";
        public string IpAddress
        {
            get
            {
                return mIpAddress;
            }
            set
            {
                if (mIpAddress != value)
                {
                    mIpAddress = value;
                    OnPropertyChanged("IpAddress");
                }
            }
        }


        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Exceptions from handlers are swallowed, so a failing binding cannot break status updates
        /// from the receive thread.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            try
            {
                this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
            catch (Exception) { }
        }

        public string ConnStatusName
        {
            get
            {
                return audioIpConnStatusTypes[(int)ConnStatus];
            }
        }



        public bool AddCarriageReturn
        {
            get;
            set;
        }

        public bool AddLineFeed
        {
            get;
            set;
        }

        /// <summary>
        /// Supplies the localized status and button texts.
        /// </summary>
        private ResourceManager RmIR = new System.Resources.ResourceManager("be.cyladex.resources.Resources.IRSoftRes", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
    }
}
