/*
 * Holds the display state of one item, keyed by a TTAdres, and notifies listeners through
 * PropertyChanged when ReadOnly or PwdProtect changes. Those two flags exclude each other: setting
 * either to true clears the other through its setter. Two instances are equal when their addresses
 * are equal.
 */
using System;
using System.ComponentModel;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.screentables
{
    public class ItemVisual : INotifyPropertyChanged
    {
        public static string READ_ONLY_PROPERTY = "ReadOnly";

        internal TTAdres mAdres;
        internal int mIcon;

        public bool Visible { get; set; }
        public string ItemName { get; set; }
        private bool mReadOnly;
        public bool ReadOnly
        {
            get
            {
                return mReadOnly;
            }

            set
            {
                mReadOnly = value;
                // Only true clears the other flag, and assigning false to PwdProtect does not call
                // back here, so the two setters never loop. Setting ReadOnly to true raises the
                // PwdProtect notification before the ReadOnly one.
                if (mReadOnly == true)
                {
                    this.PwdProtect = false;
                }
                OnPropertyChanged(READ_ONLY_PROPERTY);
            }
        }

        private bool mPwdProtect;
        public bool PwdProtect
        {
            get
            {
                return mPwdProtect;
            }

            set
            {
                mPwdProtect = value;
                if (mPwdProtect == true)
                {
                    this.ReadOnly = false;
                }
                OnPropertyChanged("PwdProtect");
            }
        }
        public string ItemToolTip { get; set; }

        internal ItemVisual(TTAdres adr, string name, bool vis, int icon, bool ro, bool protect, string tooltip)
        {
            mAdres = adr;
            ItemName = name;
            Visible = vis;
            mIcon = icon;
            // Order decides conflicts: with ro and protect both true, ReadOnly is set and then
            // cleared by the PwdProtect setter, leaving PwdProtect true and ReadOnly false.
            ReadOnly = ro;
            PwdProtect = protect;
            ItemToolTip = tooltip;
        }

        public TTAdres GetAdres()
        {
            return mAdres;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(String name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        public override bool Equals(Object obj)
        {
            // Only the address counts, so the name, visibility and flags are ignored.
            return obj is ItemVisual itemVisual && itemVisual.mAdres.Equals(this.mAdres);
        }
    }
}
