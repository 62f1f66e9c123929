using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.forms.gui
{
    /// <summary>
    /// The loads of an output interface, one OutputLoadItem per load from top to bottom; item i
    /// has LoadNumber i. The item the user enters becomes ActiveOutputLoadItem and is announced
    /// through PropertyChanged.
    /// </summary>
    public class OutputLoadList : UserControl, INotifyPropertyChanged
    {
        private readonly List<OutputLoadItem> _items = new List<OutputLoadItem>();
        private Interfaces _ttInterface;
        private OutputLoadItem _activeOutputLoadItem;
        private bool _hightLightConrolOnFocus;

        public event PropertyChangedEventHandler PropertyChanged;

        public OutputLoadList()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        public OutputLoadItem this[int index] => _items[index];

        /// <summary>The item showing this output, or null.</summary>
        public OutputLoadItem this[TTOutput output] => _items.FirstOrDefault(x => x.Output == output);

        /// <summary>Number of loads shown; items are added or removed at the end.</summary>
        [DefaultValue(0)]
        public int LoadCount
        {
            get { return _items.Count; }
            set
            {
                SuspendLayout();
                while (_items.Count > value)
                {
                    var item = _items[_items.Count - 1];
                    _items.RemoveAt(_items.Count - 1);
                    if (item == _activeOutputLoadItem) _activeOutputLoadItem = null;
                    item.PropertyChanged -= Item_PropertyChanged;
                    Controls.Remove(item);
                    ((System.IDisposable)item).Dispose();
                }
                while (_items.Count < value)
                {
                    var item = new OutputLoadItem { LoadNumber = _items.Count, TTInterface = _ttInterface, Dock = DockStyle.Top };
                    item.PropertyChanged += Item_PropertyChanged;
                    _items.Add(item);
                    Controls.Add(item);
                    // Docked controls stack from the back of the z-order down, so the new one goes to the
                    // front to sit below the earlier ones.
                    item.BringToFront();
                }
                ResumeLayout();
            }
        }

        /// <summary>Highlight the active item (the name box turns yellow).</summary>
        [DefaultValue(false)]
        public bool HightLightConrolOnFocus
        {
            get { return _hightLightConrolOnFocus; }
            set
            {
                _hightLightConrolOnFocus = value;
                UpdateHighlight();
            }
        }

        /// <summary>The output of the active item; setting it makes the item showing it active. A list of
        /// one load that shows another output (FormOutputDef's DALI dimmer) shows the one set.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TTOutput ActiveOutput
        {
            get { return _activeOutputLoadItem?.Output; }
            set
            {
                if (value != null && _items.Count == 1 && this[value] == null) _items[0].Output = value;
                ActiveOutputLoadItem = value == null ? null : this[value];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OutputLoadItem ActiveOutputLoadItem
        {
            get { return _activeOutputLoadItem; }
            set
            {
                if (_activeOutputLoadItem == value) return;
                _activeOutputLoadItem = value;
                UpdateHighlight();
                if (value != null)
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ActiveOutputLoadItem)));
            }
        }

        /// <summary>Shows the icons and options of this interface kind on every item.</summary>
        public void SetTTInterface(Interfaces ttInterface)
        {
            _ttInterface = ttInterface;
            foreach (var item in _items) item.TTInterface = ttInterface;
        }

        public IEnumerable<OutputLoadItem> GetOuptItems()
        {
            return _items.ToList();
        }

        /// <summary>Puts the caret in the name box of the active item.</summary>
        public new void Focus()
        {
            _activeOutputLoadItem?.Focus();
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Activated")
                ActiveOutputLoadItem = (OutputLoadItem)sender;
        }

        private void UpdateHighlight()
        {
            foreach (var item in _items)
            {
                if (_hightLightConrolOnFocus && item == _activeOutputLoadItem) item.HighLightControl();
                else item.ResetHightLightControl();
            }
        }
    }
}
