/*
 * A bindable pair of a display title and the user or group model it stands for, raising
 * PropertyChanged when the title changes. ToString returns the title, so controls that display
 * items through ToString show it.
 */
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile.users;
using System.ComponentModel;

namespace be.cyladex.prosoft.usercontrols.ViewModels
{

    public class UserGroupView : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string _title;
        public string Title
        {
            get { return _title; }
            set 
            {
                if(_title == value)
                    return;

                _title = value;
                PropertyChanged.FireEvent(this, "Title");
            }
        }

        public UserGroupBase Model { get; private set; }

        public UserGroupView(string title, UserGroupBase groupModel)
        {
            _title = title;
            Model = groupModel;
        }

        public override string ToString()
        {
            return _title;
        }
    }
}
