using System.ComponentModel;

namespace be.cyladex.dalitable.prototcol.Service
{
    /// <summary>
    /// Counts the steps of a running DALI action; each change is reported so a progress bar can
    /// follow it.
    /// </summary>
    public class StatusCounter : INotifyPropertyChanged
    {
        private int _counter;

        public event PropertyChangedEventHandler PropertyChanged;

        public int Counter
        {
            get { return _counter; }
            set
            {
                _counter = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Counter)));
            }
        }
    }
}
