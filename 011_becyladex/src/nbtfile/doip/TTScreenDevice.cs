using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.exceptions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace be.cyladex.nbtfile.doip
{
    /// <summary>
    /// Baseclass from wich all TTScreen devices need to inherit.
    /// </summary>
    public abstract class TTScreenDevice : TTDevice
    {
        protected const int MAX_DEVICE_STRING_LENGTH = 100;

        private int _room;
        private int _icon;
        private string _voiceFriendlyName;

        /// <summary>
        /// room of this device
        /// </summary>
        public virtual int Room
        {
            get { return _room; }
            set
            {
                if (_room == value)
                {
                    return;
                }

                _room = value;
                OnPropertyChanged("Room");
            }
        }

        public string VoiceFriendlyName
        {
            get { return _voiceFriendlyName; }
            set
            {
                if (_voiceFriendlyName == value)
                {
                    return;
                }

                _voiceFriendlyName = value;
                OnPropertyChanged("VoiceFriendlyName");
            }
        }

        /// <summary>
        /// Icon of this device
        /// </summary>
        public virtual int Icon
        {
            get { return _icon; }
            set
            {
                if (value == _icon)
                {
                    return;
                }

                _icon = value;
                OnPropertyChanged("Icon");
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">name of the device</param>
        /// <param name="adres">adress of the device</param>
        /// <param name="room">room nr of the device</param>
        /// <param name="icon">icon nr of the device</param>
        public TTScreenDevice(string name, TTAdres adres, int room, int icon)
            : base(name, adres)
        {
            Room = room;
            Icon = icon;
        }

        internal virtual List<byte> GetScreenBytes(bool demo, CultureInfo cultureInfo = null)
        {
            List<byte> list = new List<byte>();
            list.AddRange(Address.GetScreenBytes());
            list.Add((byte) ProsoftClass.GetScreenIconNr(Icon, 0x33, true, 0x33));
            list.AddRange(BitConverter.GetBytes(GetScreenOptionShort(demo)));
            list.AddRange(GetScreenNameBytes(cultureInfo));
            return list;
        }

        protected virtual IEnumerable<byte> GetScreenNameBytes(CultureInfo cultureInfo = null)
        {
            return Encoding.Unicode.GetBytes(Name);
        }

        public virtual  string GetScreenName(CultureInfo cultureInfo = null)
        {
            return Name;
        }

        /// <summary>
        /// returns a short with te sreen option of this device
        /// </summary>
        /// <param name="demo"></param>
        /// <returns></returns>
        public virtual ushort GetScreenOptionShort(bool demo)
        {
            return 0;
        }

        /// <summary>
        /// return if this device is able to be putted on the screen
        /// </summary>
        /// <returns></returns>
        public virtual bool IsScreenAble()
        {
            return true;
        }

        internal virtual bool CheckRoom(int roomNr)
        {
            return this.Room == roomNr;
        }

        /// <summary>
        /// returns the string, used to display this device in a list
        /// </summary>
        /// <param name="addfunction">add function nr?</param>
        /// <param name="addNumber">add the string before the name</param>
        /// <param name="tabel">reference to the tabel</param>
        /// <returns>display stirng</returns>
        public override string GetDisplayString(bool addfunction, bool addNumber, DoipTable tabel)
        {
            string str = GetDisplayStringStart(addfunction, addNumber, tabel);
            try
            {
                if (ClsGlb.sortorder == 2)
                {
                    str += tabel.GetIconDisplayName(Icon, false);
                    str += tabel.GetRoomDisplayName(Room, false);
                }
                else
                {
                    str += tabel.GetRoomDisplayName(Room, false);
                    str += tabel.GetIconDisplayName(Icon, false);
                }
            }
            catch (IconRoomNotNeededException)
            {
                //function doesnt need icons or rooms
            }
            str += Name;
            return str.TrimEnd(new char[0]);
        }

        public override SortItem GetSortItem(int key, int cen)
        {
            return new SortItem(Address.mFnc, key, Room, Icon, cen);
        }

        public override bool IsSingleRoomDevice()
        {
            return true;
        }

        public virtual List<Icons> GetSupportedIcons()
        {
            return new List<Icons>{ Icons.other };
        }

        public virtual int GetCategory()
        {
            if (Icon == 11)
            {
                return 15;
            }
            return Icon;
        }
    }
}
