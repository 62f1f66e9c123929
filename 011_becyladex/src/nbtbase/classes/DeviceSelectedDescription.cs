/*
 * Pairs a TTDevice with a selected flag for bound lists or grids. The flag raises PropertyChanged
 * when it changes, while DeviceName is read from the wrapped device on every access and never
 * raises an event.
 */
using System.ComponentModel;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.classes
{
    public class DeviceSelectedDescription : INotifyPropertyChanged
    {
        public static string SELECTEDPROPERTY = "Selected";
        public static string DEVICENAMEPROPERTY = "DeviceName";

        private TTDevice mDevice;
        private bool mSelected;

        public string DeviceName => mDevice.Name;

        public bool Selected
        {
            get => mSelected;
            set
            {
                // The event fires only on a real change, so setting the same value twice notifies
                // once. The constructor sets Selected before any handler can subscribe, so
                // construction raises nothing.
                if(mSelected != value)
                {
                    mSelected = value;
                    this.NotifyPropertyChanged("Selected");
                }
            }
        }
        public DeviceSelectedDescription(TTDevice dev, bool selected)
        {
            mDevice = dev;
            Selected = selected;
        }

        public TTDevice getDevice() { return mDevice; }

        #region INotifyPropertyChangedInterface

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyname)
        {
            if(PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
            }
        }
        #endregion

    }
}
