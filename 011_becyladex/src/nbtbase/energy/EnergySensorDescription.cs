/*
 * Wraps one sensor as a row of the producer/consumer list, exposing the sensor's address and name
 * plus two flags a user can tick. The setters keep the flags mutually exclusive: turning one on
 * turns the other off. Each change raises PropertyChanged for the flag and for the matching CanBe
 * property, so bound controls can enable or disable the opposite choice.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.energy
{
    public class EnergySensorDescription : INotifyPropertyChanged
    {
        public const string IS_CONSUMER_PROPERTY = "IsConsumer";

        public const string IS_PRODUCER_PROPERTY = "IsProducer";

        public const string CAN_BE_PRODUCER_PROPERTY = "CanBeProducer";

        public const string CAN_BE_CONSUMER_PROPERTY = "CanBeConsumer";

        public const string NAME_PROPERTY = "SensName";

        private TTSensor mSensor;

        private bool mIsProducer;

        private bool mIsConsumer;
        public event PropertyChangedEventHandler PropertyChanged;

        public TTAdres SensAdres
        {
            get
            {
                return this.mSensor.Address;
            }
        }

        public string SensName
        {
            get
            {
                return this.mSensor.Name;
            }
        }

        public bool IsProducer
        {
            get
            {
                return this.mIsProducer;
            }
            set
            {
                // Setting IsConsumer to false here cannot recurse back, because the IsConsumer
                // setter touches IsProducer only when it is set to true.
                if (this.mIsProducer != value)
                {
                    this.mIsProducer = value;
                    if (this.mIsProducer)
                    {
                        this.IsConsumer = false;
                    }
                    this.NotifyPropertyChanged("IsProducer");
                    this.NotifyPropertyChanged("CanBeConsumer");
                }
            }
        }

        public bool IsConsumer
        {
            get
            {
                return this.mIsConsumer;
            }
            set
            {
                if (this.mIsConsumer != value)
                {
                    this.mIsConsumer = value;
                    if (this.mIsConsumer)
                    {
                        this.IsProducer = false;
                    }
                    this.NotifyPropertyChanged("IsConsumer");
                    this.NotifyPropertyChanged("CanBeProducer");
                }
            }
        }

        /// <summary>
        /// Derived from the other flag, which is why both setters also raise these names.
        /// </summary>
        public bool CanBeProducer
        {
            get
            {
                return !this.IsConsumer;
            }
        }

        public bool CanBeConsumer
        {
            get
            {
                return !this.IsProducer;
            }
        }

        /// <summary>
        /// IsConsumer is applied last, so if both arguments are true the row ends up as a consumer
        /// only. No handler is attached yet, so these assignments raise nothing.
        /// </summary>
        public EnergySensorDescription(TTSensor sens, bool producer, bool consumer)
        {
            this.mSensor = sens;
            this.IsProducer = producer;
            this.IsConsumer = consumer;
        }
        private void NotifyPropertyChanged(string propertyname)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged == null)
            {
                return;
            }
            propertyChanged(this, new PropertyChangedEventArgs(propertyname));
        }
    }
}
