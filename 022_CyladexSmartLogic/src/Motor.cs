/*
 * Tracks one motor from its status reports and turns that into display data: position text, a run
 * state for each direction, and a protection indicator. Update parses a report. When the report
 * carries movement data, a 20 ms timer estimates the position from elapsed time until the target
 * is reached; otherwise the position is fixed or unknown. Report handling and timer ticks share
 * mLock. MotorStatusChangedEvent is raised after each of them, outside the lock, and for ticks on
 * a timer thread.
 */
using System;
using be.cyladex.nbtbase.classes;
using System.Threading;
using System.Timers;
using be.cyladex.logger;

namespace Cyladex.SmartLogic
{
    public class Motor
    {
        public event EventHandler MotorStatusChangedEvent;

        public bool mOn;
        public bool mUp;

        private string mName;

        /// <summary>
        /// Only reports longer than two bytes change this; a shorter report leaves it as it was.
        /// </summary>
        public MotorProtectionVisibility ProtectionStatus { get; set; }

        public MotorRunState RunStateToHundred
        {
            get
            {
                return mRunStateToHundred;
            }
            set
            {
                if (mRunStateToHundred != value)
                {
                    mRunStateToHundred = value;
                }
            }
        }

        public MotorRunState RunStateToZero
        {
            get
            {
                return mRunStateToZero;
            }
            set
            {
                if (mRunStateToZero != value)
                {
                    mRunStateToZero = value;
                }
            }
        }

        public MotorArrows ZeroArrow { get; set; }
        public MotorArrows HundredArrow { get; set; }

        public int ZeroPosition
        {
            get { return mZeroPosition; }
            set
            {
                // Values outside 0 to 49 fall back to 0, so a zero position of 60 becomes 0.
                if (value < 0 || value > 49)
                {
                    value = 0;
                }
                mZeroPosition = value;
            }
        }

        public int HundredPosition
        {
            get { return mHundredPosition; }
            set
            {
                // Values outside 51 to 100 fall back to 100.
                if (value < 51 || value > 100)
                {
                    value = 100;
                }
                mHundredPosition = value;
            }
        }

        private int mTargetPosition;
        /// <summary>
        /// Milliseconds the timer assumes per percent of travel, after the end corrections are
        /// taken off the run time.
        /// </summary>
        private double mTimePerProcent;
        /// <summary>
        /// End corrections in ms, derived from report bytes given in seconds. During them the timer
        /// holds the position at 1 or 99.
        /// </summary>
        private int mCorrectionZero;
        private int mCorrectionHundred;
        private double mDifference;
        private DateTime mStartTime;
        /// <summary>
        /// Position when the current movement began. The timer measures from here, not from
        /// mPosition, which it overwrites each tick.
        /// </summary>
        private double mStartPos;
        /// <summary>
        /// -1 means unknown and gives empty text.
        /// </summary>
        private int mPosition = -1;
        private System.Timers.Timer mTimer;
        private string mZeroText = "Open";
        private string mHundredText = "Closed";
        private string mPositionText = "";
        private readonly object mLock = new object();

        private MotorRunState mRunStateToHundred;
        private MotorRunState mRunStateToZero;
        private int mZeroPosition;
        private int mHundredPosition;

        /// <summary>
        /// The position arguments pass through the clamping setters.
        /// </summary>
        public Motor(string name, string zeroText, string hundredText, MotorArrows zeroArrow, MotorArrows hundredArrow, 
            int zeroPosition, int hundredPosition)
        {
            mName = name;
            RunStateToHundred = MotorRunState.RUN_STATE_OFF;
            RunStateToZero = MotorRunState.RUN_STATE_OFF;
            mZeroText = zeroText;
            mHundredText = hundredText;
            ZeroArrow = zeroArrow;
            HundredArrow = hundredArrow;
            ZeroPosition = zeroPosition;
            HundredPosition = hundredPosition;
        }

        public String PositionText
        {
            get
            {
                return mPositionText;
            }
            private set
            {
                mPositionText = value;
            }
        }

        /// <summary>
        /// The end texts take priority over the percentage. With zero position 0: position 0 shows
        /// the zero text, 37 shows "37%", and -1 shows nothing.
        /// </summary>
        private void UpdatePostionText()
        {
            if (mPosition == mZeroPosition)
            {
                PositionText = mZeroText;
            }
            else if (mPosition == mHundredPosition)
            {
                PositionText = mHundredText;
            }
            else if (mPosition >= 0)
            {
                PositionText = mPosition + "%";
            }
            else
            {
                PositionText = "";
            }
        }
        public override string ToString()
        {
            return mName;
        }

        /// <summary>
        /// data needs at least two bytes. Byte 0 equal to 1 means up, a non-zero byte 1 means
        /// running, byte 2 (if present) is the protection state, and anything from byte 3 on is
        /// position data.
        /// </summary>
        public void Update(int err, byte[] data)
        {
            lock (mLock)
            {
            bool up = false;
            if (data[0] == 1)
            {
                up = true;
            }
            bool on = true;
            if (data[1] == 0)
            {
                on = false;
            }
            mOn = on;
            mUp = up;
            if (data.Length > 2)
            {
                ProtectionStatus = UpdateProtectionStatus(data[2]);
            }
            if (data.Length > 3)
            {
                // The position data is copied to start at index 0, as StartPositionChange expects.
                byte[] newData = new byte[data.Length - 3];
                Array.Copy(data, 3, newData, 0, newData.Length);
                StartPositionChange(newData);
                // Passive run states are shown only for reports without position data.
                UpdateRunStates(false);
            }
            else
            {
                // Without position data the position becomes unknown and any running estimate
                // stops.
                mPosition = -1;
                UpdatePostionText();
                UpdateRunStates(true);
                StopTimer();
            }
            }
            // Raised after the lock is released, so handlers do not run while holding it.
            FireChangedEvent();
        }

        /// <summary>
        /// The low nibble is checked first, so wind wins: 0x21 gives wind, 0x20 gives sun, and 0x30
        /// gives neither.
        /// </summary>
        private MotorProtectionVisibility UpdateProtectionStatus(byte combinedState)
        {
            byte protStatus = (byte)(combinedState & (0x0f));
            if (protStatus == 1)
            {
                return MotorProtectionVisibility.PROTECTION_WIND_VISIBLE;
            }
            byte autoStatus = (byte)((combinedState & (0xf0)) >> 4);
            if (autoStatus == 1 || autoStatus == 2)
            {
                return MotorProtectionVisibility.PROTECTION_SUN_VISIBLE;
            }             

            return MotorProtectionVisibility.PROTECTION_NOT_VISIBLE;
        }

        /// <summary>
        /// A running motor marks its direction active and the other off. A stopped motor marks its
        /// last direction passive only when showPassiveStates is set; otherwise both are off.
        /// </summary>
        private void UpdateRunStates(bool showPassiveStates)
        {
            if (mOn)
            {
                if (mUp)
                {
                    RunStateToZero = MotorRunState.RUN_STATE_ACTIVE;
                    RunStateToHundred = MotorRunState.RUN_STATE_OFF;
                }
                else
                {
                    RunStateToZero = MotorRunState.RUN_STATE_OFF;
                    RunStateToHundred = MotorRunState.RUN_STATE_ACTIVE;
                }
            }
            else
            {
                MotorRunState passive = MotorRunState.RUN_STATE_OFF;
                if (showPassiveStates)
                {
                    passive = MotorRunState.RUN_STATE_PASSIVE;
                }
                if (mUp)
                {
                    RunStateToZero = passive;
                    RunStateToHundred = MotorRunState.RUN_STATE_OFF;
                }
                else
                {
                    RunStateToZero = MotorRunState.RUN_STATE_OFF;
                    RunStateToHundred = passive;
                }
            }
        }

        private void StartPositionChange(byte[] data)
        {
            // Six or more bytes describe a movement: target, start position, run time in tens of
            // ms as a big-endian 16-bit value, then the zero and hundred corrections in seconds.
            // Fewer bytes carry only a fixed position in byte 0.
            if (data.Length > 5)
            {
                mTargetPosition = data[0];
                mPosition = data[1];
                mStartTime = System.DateTime.Now;
                mStartPos = mPosition;
                int time = ((data[2] << 8) | data[3]) * 10;//fase time
                mCorrectionZero = data[4] * 1000;
                mCorrectionHundred = data[5] * 1000;
                // A movement touching an end has that end's correction taken off the run time,
                // because the timer spends it as a hold near that end. Example: 0 to 100 with run
                // bytes 0x01 0xF4 gives 5000 ms; corrections of 1 s and 2 s leave 2000 ms, which
                // is 20 ms per percent.
                if (mPosition == 0 || mPosition == 1 || mTargetPosition == 0)
                {
                    time -= mCorrectionZero;
                }
                if (mPosition == 100 || mPosition == 99 || mTargetPosition == 100)
                {
                    time -= mCorrectionHundred;
                }
                Console.WriteLine("start position change, mTarget= " + mTargetPosition + ", mPosition = " + mPosition + ", time - correction= " + time + "mS");
                mDifference = Math.Abs(mPosition - mTargetPosition);
                if (mDifference == 0)//no change detected
                {
                    UpdatePostionText();
                    StopTimer();
                }
                else
                {
                    // mDifference is non-zero here, so the division is defined.
                    mTimePerProcent = (double)time / mDifference;
                    startTimer();
                }
            }
            else
            {
                mPosition = data[0];
                UpdatePostionText();
                Console.WriteLine("received fixed position: " + mPosition);
                StopTimer();
            }
        }

        /// <summary>
        /// The timer is created once and reused; for an existing timer, Stop and Start restart its
        /// interval. System.Timers raises Elapsed on a thread-pool thread.
        /// </summary>
        void startTimer()
        {
            if (mTimer == null)
            {
                mTimer = new System.Timers.Timer(20);
                mTimer.AutoReset = true;                
                mTimer.Elapsed += new ElapsedEventHandler(mTimer_Elapsed);
            }
            else
            {
                mTimer.Stop();
            }
            mTimer.Start();
        }

        /// <summary>
        /// Each tick recomputes the position from the time since mStartTime instead of adding a
        /// step, so late or missed ticks do not build up error.
        /// </summary>
        void mTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
            lock (mLock)
            {
            double currentTime = DateTime.Now.Subtract(mStartTime).TotalMilliseconds;
            int currentPosition = -1;
            if (mTargetPosition > mPosition)
            {
                // Example, moving up from 0 at 20 ms per percent with a 1000 ms zero correction:
                // position 0 shows for the first 20 ms and 1 until 1040 ms. At 1100 ms the
                // remaining 100 ms gives round(0 + 100 / 20) = 5.
                if (mStartPos < 2 && mCorrectionZero > 0)//startup
                {
                    if ((mStartPos == 0) && (currentTime < mTimePerProcent))
                    {
                        SetPositionFromTimer(0);
                        return;
                    }
                    if (currentTime < mTimePerProcent * (2 - mStartPos) + mCorrectionZero)
                    {
                        SetPositionFromTimer(1);
                        return;
                    }
                    currentTime -= mCorrectionZero;//reset time for calculation rest
                }
                currentPosition = (int)Math.Round(mStartPos + currentTime / mTimePerProcent);
                // Near the top the hundred correction is taken off and the estimate is kept at 99
                // or more, so 99 shows until that hold has passed.
                if (currentPosition > 99 && mCorrectionHundred > 0)
                {
                    currentTime -= mCorrectionHundred;//reset time for calculation rest
                    currentPosition = (int)Math.Round(mStartPos + currentTime / mTimePerProcent);
                    if (currentPosition < 99)
                    {
                        currentPosition = 99;
                    }
                }
                // The estimate never passes the target; reaching it stops the timer in
                // SetPositionFromTimer.
                currentPosition = Math.Min(currentPosition, mTargetPosition);
                SetPositionFromTimer(currentPosition);
            }
            else if (mTargetPosition < mPosition)
            {
                // Moving down mirrors the upward case: the hundred correction acts at the start
                // and the zero correction at the end.
                if (mStartPos > 98 && mCorrectionHundred > 0)//startup
                {
                    if ((mStartPos == 100) && (currentTime < mTimePerProcent))
                    {
                        SetPositionFromTimer(100);
                        return;
                    }
                    if (currentTime < mTimePerProcent * (mStartPos - 98) + mCorrectionHundred)
                    {
                        SetPositionFromTimer(99);
                        return;
                    }
                    currentTime -= mCorrectionHundred;//reset time for calculation rest
                }
                currentPosition = (int)Math.Round(mStartPos - currentTime / mTimePerProcent);
                if (currentPosition < 1 && mCorrectionZero > 0)
                {
                    currentTime -= mCorrectionZero;
                    currentPosition = (int)Math.Round(mStartPos - currentTime / mTimePerProcent);
                    if (currentPosition > 1)
                    {
                        currentPosition = 1;
                    }
                }
                // The estimate never drops below the target.
                currentPosition = Math.Max(currentPosition, mTargetPosition);
                SetPositionFromTimer(currentPosition);
            }
            else //no change
            {
                StopTimer();
            }
            }
            }
            finally
            {
                // Runs on every tick, including after the early returns, and only once the lock
                // has been released.
                FireChangedEvent();
            }
        }

        private void SetPositionFromTimer(int position)
        {
            mPosition = position;          
            if (mPosition == mTargetPosition)
            {
                StopTimer();
            }
            UpdatePostionText();
        }

        private void StopTimer()
        {
            if (mTimer != null)
            {
                mTimer.Stop();
            }
        }

        private void FireChangedEvent()
        {
            if (MotorStatusChangedEvent != null)
            {
                MotorStatusChangedEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// Direction is treated as enabled only when the zero-side arrow is not ARROW_NONE.
        /// </summary>
        public bool IsDirectionEnabled { get { return ZeroArrow != MotorArrows.ARROW_NONE; } }
    }
}
