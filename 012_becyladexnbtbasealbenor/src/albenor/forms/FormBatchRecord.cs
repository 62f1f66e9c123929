/*
 * Walks the user through recording infrared codes from a remote control over a serial interface,
 * either a single code or a batch stepping through a CodeCollection. RecordCurrentCode starts a
 * recording, and the SerialCommunicator's events then drive the form: a READY reply sets
 * ReadyForRecord and starts the progress bar timer, a progress event switches to ProcessingData,
 * and CodeRecorded stores the bytes and either closes the form or advances CodeIndex and pauses.
 * The private CurrentStatus and CodeIndex raise PropertyChanged for the computed Message,
 * CurrentCodeName and PreviousButtonEnabled, which the constructors bind to the labels and the
 * Previous button. Any error reply shows a message box and closes the form, and FormClosing
 * detaches the serial event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Threading.Tasks;
using System.Windows.Forms;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.albenor.albenor.classes;
using be.cyladex.nbtbase.albenor.albenor.communication;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtbase.albenor.albenor.forms
{
    public partial class FormBatchRecord : Form, INotifyPropertyChanged
    {
        /// <summary>
        /// These strings are both the names passed to OnPropertyChanged and the data members given
        /// to DataBindings, so each must match its property name exactly or the bound control never
        /// updates.
        /// </summary>
        private const string CURRENT_CODE_NAME_PROPERTY = "CurrentCodeName";
        private const string MESSAGE_PROPERTY = "Message";
        private const string PREVIOUS_BUTTON_ENABLED_PROPERTY = "PreviousButtonEnabled";

        /// <summary>
        /// Undefined is the value mCurrentStatus holds until a status is first set; Message returns
        /// an empty string for it and the key handler ignores it.
        /// </summary>
        private enum Status
        {
            Undefined,
            // lets the user use the left arrow key to select previous code
            NotStarted,
            // lets the user use the left arrow key to select previous code
            Paused,
            /// <summary>
            /// Connecting is set while RecordCode is awaited, ReadyForRecord follows a READY reply
            /// and turns the border red, and ProcessingData follows the first progress event.
            /// </summary>
            Connecting,
            ReadyForRecord,
            ProcessingData
        };

        /// <summary>
        /// Looks up localized texts by key in the named resource set of the assembly that holds
        /// ProsoftNames; GetString returns null for a key it cannot find.
        /// </summary>
        private System.Resources.ResourceManager RmTxt = new System.Resources.ResourceManager("be.cyladex.resources.Resources.IRSoftRes", typeof(ProsoftNames).Assembly);
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and may touch progressBar1
        /// directly; it only animates the bar and is not fed by the device's real progress.
        /// </summary>
        private Timer TimerProgressBar;

        /// <summary>
        /// Bound to lblInfo. It returns an error text instead of throwing when there is no
        /// collection or the index is outside it, for example right after PrepareForNextCode steps
        /// one past the last code and before the form closes.
        /// </summary>
        public string CurrentCodeName
        {
            get
            {
                if (mCodeCollection == null || CodeIndex < 0 || CodeIndex > mCodeCollection.CodeDescriptions.Count - 1)
                {
                    return "ERROR - Code out of range";
                }
                return mCodeCollection.CodeDescriptions[CodeIndex].Name;
            }
        }


        /// <summary>
        /// Null when only the parameterless constructor is used, in which case the Shown handler
        /// returns at once.
        /// </summary>
        private CodeCollection mCodeCollection;
        private int mCodeIndex;

        private int CodeIndex
        {
            get
            {
                return mCodeIndex;
            }
            set
            {
                if (mCodeIndex != value)
                {
                    // A negative value is not stored, yet both notifications still fire; so
                    // GoToPreviousCode at index 0 computes -1, which is dropped, and the index
                    // stays 0.
                    if (value >= 0)
                    {
                        mCodeIndex = value;
                    }
                    OnPropertyChanged(CURRENT_CODE_NAME_PROPERTY);
                    OnPropertyChanged(PREVIOUS_BUTTON_ENABLED_PROPERTY);
                }
            }
        }

        /// <summary>
        /// Bound to label1 and recomputed from CurrentStatus each time the CurrentStatus setter
        /// raises MESSAGE_PROPERTY.
        /// </summary>
        public string Message
        {
            get
            {
                switch (CurrentStatus)
                {
                    case Status.NotStarted:
                    case Status.Paused:
                        return "Press the space bar to record code";
                    case Status.Connecting:
                        return RmTxt.GetString("connecting_to_interface");
                    case Status.ReadyForRecord:
                        return RmTxt.GetString("press_remote_control_nownow");
                    case Status.ProcessingData:
                        return "Processing data";
                    default:
                        return "";
                }
            }
        }

        public bool PreviousButtonEnabled
        {
            get
            {
                // The Previous button is enabled only between codes of a batch (Paused) and only
                // when an earlier code exists; in NotStarted it stays disabled although the Left
                // key still calls GoToPreviousCode there.
                return CurrentStatus == Status.Paused && CodeIndex > 0;
            }
        }

        private Status mCurrentStatus;

        private Status CurrentStatus
        {
            get
            {
                return mCurrentStatus;
            }
            set
            {
                if (mCurrentStatus != value)
                {
                    Console.WriteLine("Setting current status to " + value.ToString());
                    mCurrentStatus = value;
                    // Both PreviousButtonEnabled and Message are computed from the status, so both
                    // bindings must be told to re-read.
                    OnPropertyChanged(PREVIOUS_BUTTON_ENABLED_PROPERTY);
                    OnPropertyChanged(MESSAGE_PROPERTY);
                    // Refresh repaints at once, so OnPaint switches the border between red and
                    // black with the status.
                    Refresh();
                }
            }
        }

        private SerialCommunicator mSerialCommunicator;
        private CarrierType mCarrierType;

        private bool mBatchRecord;
        /// <summary>
        /// Bound to the Previous button's Visible; false selects single-code mode, where the form
        /// closes after the first recorded code.
        /// </summary>
        public bool BatchRecord
        {
            get
            {
                return mBatchRecord;
            }
            set
            {
                if (mBatchRecord != value)
                {
                    mBatchRecord = value;
                    OnPropertyChanged(BATCH_RECORD_PROPERTY);
                }
            }
        }
        private const string BATCH_RECORD_PROPERTY = "BatchRecord";

        /// <summary>
        /// Appended in arrival order; going back with Previous and recording again adds a new entry
        /// rather than replacing one, so after going back the entries no longer match code indexes
        /// one to one.
        /// </summary>
        public List<Byte[]> RecordedCodes { get; set; }
        
        public FormBatchRecord()
        {
            // Must run before the bindings below, which refer to controls created by the designer
            // code.
            this.InitializeComponent();
            this.RecordedCodes = new List<Byte[]>();
            Shown += FormBatchRecord_Shown;
            
            btnPrevious.DataBindings.Add("Enabled", this, PREVIOUS_BUTTON_ENABLED_PROPERTY);
            btnPrevious.DataBindings.Add("Visible", this, BATCH_RECORD_PROPERTY);
            label1.DataBindings.Add("Text", this, MESSAGE_PROPERTY);
        }

        /// <summary>
        /// Chains to this() so the bindings already exist; serialTester is used without a null
        /// check, and its three event subscriptions are removed again in
        /// FormBatchRecord_FormClosing.
        /// </summary>
        public FormBatchRecord(SerialCommunicator serialTester, CodeCollection collection, int startIndex, Boolean batch, CarrierType carrierType) : this()
        {
            mCodeCollection = collection;
            CodeIndex = startIndex;
            lblInfo.DataBindings.Add("Text", this, CURRENT_CODE_NAME_PROPERTY);
            this.mSerialCommunicator = serialTester;
            mCarrierType = carrierType;
            BatchRecord = batch;
            TimerProgressBar = new Timer();
            TimerProgressBar.Tick += new EventHandler(TimerProgressBar_Tick);
            // With a Maximum of 100, for example, 100 ms ticks fill the bar in about ten seconds,
            // after which the timer stops itself.
            TimerProgressBar.Interval = 100; // Set the interval in milliseconds
            mSerialCommunicator.InterfaceReplyReceived += new SerialTesterInterfaceResponse(mSerialTester_InterfaceReplyReceived);
            mSerialCommunicator.CodeRecorded += new SerialTesterCodeRecordedEventHandler(mSerialTester_CodeRecorded);
            mSerialCommunicator.ProgressReceived += new SerialTesterProgressHandler(SerialCommunicator_ProgressReceived);
            
        }

        /// <summary>
        /// Advances the bar one step per tick and stops the timer at Maximum instead of wrapping
        /// round.
        /// </summary>
        private void TimerProgressBar_Tick(object sender, EventArgs e)
        {
            // Increment the progress bar value
            if (progressBar1.Value < progressBar1.Maximum)
            {
                progressBar1.Value += 1;
            }
            else
            {
                TimerProgressBar.Stop(); // Stop the timer if progress bar reaches the maximum value
            }
        }
        
        private void StopTimer()
        {
            TimerProgressBar.Stop();
            // Resetting the bar here means each new recording attempt starts from an empty bar.
            progressBar1.Value = 0;
        }

        private void StartTimer()
        {
            TimerProgressBar.Start();
        }

        /// <summary>
        /// In batch mode the form waits for Space in NotStarted; in single mode recording starts as
        /// soon as the form is shown.
        /// </summary>
        private async void FormBatchRecord_Shown(object sender, EventArgs e)
        {
            if (mCodeCollection == null)
            {
                return;
            }
            if (BatchRecord)
            {
                CurrentStatus = Status.NotStarted;
            }
            else
            {
                await RecordCurrentCode();
            }
        }

        private void FormBatchRecord_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (mSerialCommunicator != null)
            {
                // Removing with new delegate instances works because delegates compare equal by
                // target and method; this keeps the communicator from calling into the closed
                // form.
                mSerialCommunicator.InterfaceReplyReceived -= new SerialTesterInterfaceResponse(mSerialTester_InterfaceReplyReceived);
                mSerialCommunicator.CodeRecorded -= new SerialTesterCodeRecordedEventHandler(mSerialTester_CodeRecorded);
                mSerialCommunicator.ProgressReceived -= new SerialTesterProgressHandler(SerialCommunicator_ProgressReceived);
            }
        }

        /// <summary>
        /// Stops the bar, shows a modal message and closes; codes already in RecordedCodes are
        /// kept.
        /// </summary>
        private void ShowSerialTestError(string text)
        {
            StopTimer();
            TTMessageBox.Show(this, text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            Close();
        }

        private void SerialCommunicator_ProgressReceived(SerialCommunicator sender, InterfaceProgressEventArgs e)
        {
            // Serial events may arrive on another thread; Invoke re-enters the same method on the
            // UI thread and waits for it.
            if (InvokeRequired)
            {
                SerialTesterProgressHandler d = new SerialTesterProgressHandler(SerialCommunicator_ProgressReceived);
                Invoke(d, new object[] { sender, e });
            }
            else
            {
                // The first progress event ends the countdown animation and shows the processing
                // message.
                StopTimer();
                CurrentStatus = Status.ProcessingData;
            }
        }

        private void mSerialTester_InterfaceReplyReceived(SerialCommunicator sender, InterfaceResultEventArgs e)
        {
            if (InvokeRequired)
            {
                SerialTesterInterfaceResponse d = new SerialTesterInterfaceResponse(mSerialTester_InterfaceReplyReceived);
                Invoke(d, new object[] { sender, e });
            }
            else
            {
                // Only IR_RECORD and IR_TEST replies are handled; replies to any other command are
                // ignored.
                if (e.Command == InterfaceCommands.IR_RECORD)
                {
                    ProcessSerialTesterRecordReply(e);
                }
                else if (e.Command == InterfaceCommands.IR_TEST)
                {
                    ProcessSerialTesterTestReply(e);
                }
            }
        }

        private void ProcessSerialTesterTestReply(InterfaceResultEventArgs e)                                                   
        {
            // Four specific failures close the form with their own text; every other result is
            // passed on to the general handler.
            switch (e.Result)
            {
                case IRCommandResults.NO_CODE_SELECTED:
                    ShowSerialTestError(RmTxt.GetString("select_code"));
                    break;
                case IRCommandResults.COM_TIMEOUT:
                    ShowSerialTestError(RmTxt.GetString("IR_code_not_sent_check_connections"));
                    break;
                case IRCommandResults.COM_EXCEPTION:
                    ShowSerialTestError(RmTxt.GetString("IR_code_not_sent_IR_generator_error"));
                    break;
                case IRCommandResults.NO_TDS14042_CONNECTED:
                    ShowSerialTestError(RmTxt.GetString("unknown_problem"));
                    break;
                default:
                    ProcessSerialTesterGeneralReply(e);
                    break;
            }
        }

        /// <summary>
        /// OK does nothing here because the bytes arrive separately through
        /// CodeRecorded, which advances the sequence.
        /// </summary>
        private void ProcessSerialTesterRecordReply(InterfaceResultEventArgs e)
        {
            switch (e.Result)
            {
                case IRCommandResults.READY:    //1
                    // The interface is now waiting for the remote, so the border turns red and the
                    // bar starts counting.
                    CurrentStatus = Status.ReadyForRecord;
                    StartTimer();
                    break;
                case IRCommandResults.NO_CODE_RECORDED: //3
                    ShowSerialTestError(RmTxt.GetString("no_code_recorded"));
                    break;
                case IRCommandResults.COM_TIMEOUT: //106
                    ShowSerialTestError(RmTxt.GetString("IRcodeNotRecordedCheckConnections"));
                    break;
                case IRCommandResults.COM_EXCEPTION: //107
                    ShowSerialTestError(RmTxt.GetString("IRcodeNotRecordedIRgeneratorError"));
                    break;
                case IRCommandResults.ERROR: //104
                    ShowSerialTestError(RmTxt.GetString("record_error"));
                    break;
                case IRCommandResults.OK: //2
                    break;
                // NO_CODE_SELECTED reaches the general handler, which has no case for it, so
                // nothing happens.
                case IRCommandResults.NO_CODE_SELECTED: //105
                default:
                    ProcessSerialTesterGeneralReply(e);
                    break;
            }
        }

        private void ProcessSerialTesterGeneralReply(InterfaceResultEventArgs e)
        {
            // Results not listed here do nothing.
            switch (e.Result)
            {
                case IRCommandResults.COMMUNICATION_PROGRESS: //101
                    // Pumps pending window messages so the UI keeps repainting while communication
                    // goes on.
                    Application.DoEvents();
                    break;
                case IRCommandResults.COM_PORT_ERROR: //100
                    ShowSerialTestError(RmTxt.GetString("error_in_comport"));
                    break;
                case IRCommandResults.CODE_TOO_LONG: //102
                    ShowSerialTestError(RmTxt.GetString("code_to_long"));
                    break;
                case IRCommandResults.DESCRIBED_ERROR: //108
                    ShowSerialTestError(e.Message);
                    break;
            }
        }

        
        private void mSerialTester_CodeRecorded(SerialCommunicator sender, byte[] codeBytes)
        {
            if (InvokeRequired)
            {
                SerialTesterCodeRecordedEventHandler d = new SerialTesterCodeRecordedEventHandler(mSerialTester_CodeRecorded);
                Invoke(d, new object[] { sender, codeBytes });
            }
            else
            {
                // Stops and resets the bar before the form closes or pauses for the next code.
                StopTimer();
                // Stored before the mode check so single mode also hands back its code.
                RecordedCodes.Add(codeBytes);
                if (!BatchRecord)
                {
                    Close();
                    return;
                }
                PrepareForNextCode();
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            GoToPreviousCode();
        }

        /// <summary>
        /// Only resets the bar and sets Connecting; the status moves on through the reply events,
        /// not through the completion of RecordCode.
        /// </summary>
        private async Task RecordCurrentCode()
        {
            progressBar1.Value = 0;
            CurrentStatus = Status.Connecting;
            await mSerialCommunicator.RecordCode(mCarrierType);
        }

        private void GoToPreviousCode()
        {
            this.CodeIndex--;
        }

        /// <summary>
        /// Example: with 3 codes at index 2 the increment gives 3, which is not below 3, so the
        /// form closes; at index 0 it gives 1 and the form pauses for the next Space.
        /// </summary>
        private void PrepareForNextCode()
        {
            this.CodeIndex++;
            if (this.CodeIndex >= mCodeCollection.CodeDescriptions.Count)
            {
                Close();
            }
            else
            {
                CurrentStatus = Status.Paused;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Draws the form's only frame along its edges, since the designer sets FormBorderStyle to
        /// None: thick red while waiting for the remote, thin black otherwise; the pen is disposed
        /// after each paint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Pen pen;
            if (CurrentStatus == Status.ReadyForRecord)
            {
                pen = new Pen(Color.Red, 10);
            }
            else
            {
                pen = new Pen(Color.Black, 3);
            }
            Point[] linePoints = new Point[5];
            linePoints[0] = new Point(0, 0);
            linePoints[1] = new Point(this.Size.Width, 0);
            linePoints[2] = new Point(this.Size.Width, this.Size.Height);
            linePoints[3] = new Point(0, this.Size.Height);
            linePoints[4] = new Point(0, 0);
            g.DrawLines(pen, linePoints);
            pen.Dispose();
        }

        private async void FormBatchRecord_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Keys act only in NotStarted and Paused, so Space cannot start a second recording
            // while one is running.
            switch (CurrentStatus)
            {
                case Status.NotStarted:
                case Status.Paused:
                    if (e.KeyCode == Keys.Space)
                    {
                        await RecordCurrentCode();
                    }
                    else if (e.KeyCode == Keys.Left)
                    {
                        GoToPreviousCode();
                    }
                    break;
            }
        }
    }
}
