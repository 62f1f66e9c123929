/*
 * Watches cloud reachability on a background thread and publishes the result through
 * change-notifying properties. Start marks the service unavailable with the caller's reason,
 * creates a fresh CancellationTokenSource and launches PollForAvailability. That loop calls the
 * metadata client about every ten seconds and maps success, or the type of exception, onto
 * IsAvailable and CloudAvailabilityReason. Stop and Dispose cancel the shared token source, whose
 * wait handle also serves as the loop's sleep. Because the loop sets the properties,
 * PropertyChanged fires on the polling thread, not on the thread that called Start.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Web;
using be.cyladex.cloud.Interfaces;

namespace be.cyladex.cloud
{
    public class CloudAvailabilityService : ICloudAvailabilityService, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// MinValue makes the first elapsed-time check in PollForAvailability very large, so the
        /// first poll starts with no wait.
        /// </summary>
        private DateTime _lastTimeCheck = DateTime.MinValue;
        private bool _isRunning = false;
        private bool _isAvailable = true;

        public bool IsAvailable
        {
            get => _isAvailable;
            set
            {
                if (_isAvailable == value) return;
                _isAvailable = value;
                OnPropertyChanged("IsAvailable");
            }
        }

        public bool IsRunning
        {
            get => _isRunning;
            set
            {
                if (_isRunning == value) return;
                _isRunning = value;
                OnPropertyChanged("IsRunning");
            }
        }

        private CloudAvailabilityReasons _cloudAvailabilityReason = CloudAvailabilityReasons.Unknown;

        /// <summary>
        /// A successful poll sets IsAvailable but never resets this value, so it keeps the last
        /// failure reason or the one passed to Start.
        /// </summary>
        public CloudAvailabilityReasons CloudAvailabilityReason
        {
            get => _cloudAvailabilityReason;
            set
            {
                if (_cloudAvailabilityReason == value) return;
                _cloudAvailabilityReason = value;
                OnPropertyChanged("CloudAvailabilityReason");
            }
        }

        private ICloudMetaDataSourceClient CloudMetaDataSourceClient { get; set; }

        public CloudAvailabilityService(ICloudMetaDataSourceClient cloudAvailabilityService)
        {
            CloudMetaDataSourceClient = cloudAvailabilityService;
        }
        
        private Thread runner;

        /// <summary>
        /// Signals the loop but does not join the thread. The thread is a background thread, so it
        /// cannot keep the process alive on its own.
        /// </summary>
        public void Dispose()
        {
            if (runner != null && runner.IsAlive)
            {
                if (_tokenSource != null)
                {
                    _tokenSource.Cancel();
                }
                else
                {
                    runner.Interrupt();
                }
            }
        }

        Exception _lastActiveException = null;

        private CancellationTokenSource _tokenSource;
        
        private void PollForAvailability()
        {
            while (!_tokenSource.IsCancellationRequested)
            {
                try
                {
                    
                    // After the ten-second wait at the end of each pass, this gap is normally
                    // already exceeded. The wait's result is ignored here, so a cancel during this
                    // wait still lets one more poll run.
                    if ((DateTime.Now - _lastTimeCheck).TotalSeconds < 5 )
                    {
                        _tokenSource.Token.WaitHandle.WaitOne(10000);
                    }

                    _lastTimeCheck = DateTime.Now;
                    CloudMetaDataSourceClient.GetCloudDataInfo();
                    
                    IsAvailable = true;
                } 
                catch (HttpException exc)
                {
                    // HttpException is tested first and maps to CyladexCloudUnavailable. Any other
                    // failure, including a ThreadInterruptedException from the wait above, maps to
                    // NetworkProblem.
                    IsAvailable = false;
                    CloudAvailabilityReason = CloudAvailabilityReasons.CyladexCloudUnavailable;
                    _lastActiveException = exc;
                }
                catch (Exception e) 
                {
                    IsAvailable = false;
                    CloudAvailabilityReason = CloudAvailabilityReasons.NetworkProblem;
                    _lastActiveException = e;
                }

                try
                {
                    // WaitOne returns true only on cancellation, which lets Stop and Dispose cut
                    // the ten-second sleep short.
                    if (_tokenSource.Token.WaitHandle.WaitOne(10000))
                    {
                        break;
                    }
                }
                catch (ThreadInterruptedException)
                {
                    break;
                }
            }
        }

        public void Start(CloudAvailabilityReasons cloudAvailabilityReason)
        {
            IsAvailable = false;
            CloudAvailabilityReason = cloudAvailabilityReason;
            _tokenSource = new CancellationTokenSource();
            
            runner = new Thread(PollForAvailability)
            {
                Name = "Poll for internet connection",
                IsBackground = true
            };
            IsRunning = true;
            runner.Start();
        }

        /// <summary>
        /// Returns without waiting for the thread, so a poll already underway may still update the
        /// properties after IsRunning turns false.
        /// </summary>
        public void Stop()
        {
            if (_tokenSource != null)
            {
                _tokenSource.Cancel();
            }
            IsRunning = false;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
