using System.ComponentModel;

namespace be.cyladex.nbtbase.Classes
{
    /// <summary>
    /// One function of a voice assistant room; the grid edits its voice friendly name and whether
    /// it is enabled, and listeners hear of each change.
    /// </summary>
    public class ItemVoiceSelectionFunctionItemViewModel : INotifyPropertyChanged
    {
        private string _voiceFriendlyName;
        private bool _isEnabled;

        public event PropertyChangedEventHandler PropertyChanged;

        public string RoomName { get; set; }
        public string DefaultName { get; set; }
        public string CategoryType { get; set; }
        public string FunctionType { get; set; }

        /// <summary>
        /// The voice table function this row stands for.
        /// </summary>
        public object Model { get; set; }

        public int OrderIndex { get; set; }

        public string VoiceFriendlyName
        {
            get { return _voiceFriendlyName; }
            set
            {
                if (_voiceFriendlyName == value)
                    return;
                _voiceFriendlyName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(VoiceFriendlyName)));
            }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (_isEnabled == value)
                    return;
                _isEnabled = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsEnabled)));
            }
        }
    }
}
