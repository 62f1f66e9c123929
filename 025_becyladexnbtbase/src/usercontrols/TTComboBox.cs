/*
 * A drop-down-list combo box whose CmbObject items are selected by their integer Index key rather
 * than by position. SelectedKey looks an item up by key and selects it, or clears the selection
 * when no item matches. SelectKey adds a shortcut for single-item lists, and every index change is
 * re-raised as SelectedKeyChanged.
 */
using System;
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.usercontrols
{
    public class TTComboBox : ComboBox
    {
        public event EventHandler SelectedKeyChanged;

        public TTComboBox()
            : base()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            // Every index change, including a change to no selection, is forwarded as
            // SelectedKeyChanged.
            SelectedIndexChanged += new EventHandler(TTComboBox_SelectedIndexChanged);
        }

        private void TTComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (SelectedKeyChanged != null)
                SelectedKeyChanged(this, new System.EventArgs());
        }

        public new CmbObject SelectedItem
        {
            get
            {
              // Items are expected to be CmbObject; an item of any other type makes this cast
              // throw InvalidCastException.
              return (CmbObject)base.SelectedItem;
            }
            set
            {
                base.SelectedItem = value;
            }
        }

        public new ObjectCollection Items
        {
            get { return base.Items; }
        }

        /// <summary>
        /// A lone item is selected and the box is disabled, whatever key is passed; otherwise the
        /// key goes through SelectedKey.
        /// </summary>
        public void SelectKey(int key)
        {
            if (ItemCount == 1)
            {
                SelectedIndex = 0;
                this.Enabled = false;
            }
            else
                SelectedKey = key;
        }
        
        public int SelectedKey
        {
            get
            {
                // Returns -1 when nothing is selected.
                if (SelectedItem == null)
                    return -1;
                else
                 return SelectedItem.Index;
            }
            set
            {
                // A linear search in which the first item with a matching Index wins. Reselecting
                // the current item returns early, so no change event fires; an unknown key clears
                // the selection.
                foreach (CmbObject item in base.Items)
                {
                    if (item.Index == value)
                    {
                        if(SelectedItem != null && SelectedItem.Equals(item))
                        {
                            return;
                        }
                        base.SelectedItem = item;
                        return;
                    }
                }
                if (SelectedItem != null)
                    SelectedItem = null;
            }
        }

        public int ItemCount
        {
            get
            {
                return Items.Count; ;
            }
        }

        public virtual void ClearItems()
        {
            Items.Clear();
        }

        public virtual void AddItems(CmbObject[] cmbObjects)
        {
            Items.AddRange(cmbObjects);
        }

        public virtual void AddItems(List<CmbObject> cmbObjects)
        {
            AddItems(cmbObjects.ToArray());
        }

        public virtual void AddItem(CmbObject cmbObject)
        {
            Items.Add(cmbObject);
        }

        public virtual void AddItem(int key, string name)
        {
            AddItem(new CmbObject(key, name));
        }

        /// <summary>
        /// Calls the protected ComboBox.RefreshItems so the displayed texts are read again from the
        /// items.
        /// </summary>
        public void RefreshTexts()
        {
            RefreshItems();
        }

        /// <summary>
        /// Returns false as soon as any item's Index, cast to Functions, appears in the list, and
        /// true when none does, including for an empty box.
        /// </summary>
        public bool ItemListNeedsUpdate(List<Functions> functionsToInclude)
        {
            foreach (CmbObject cmb in this.Items)
            {
                if (functionsToInclude.IndexOf((Functions)cmb.Index) > -1)
                    return false;
            }
            return true;
        }

        public bool ContainsKey(int key)
        {
            foreach (CmbObject o in Items)
            {
                if (o.Index == key)
                    return true;
            }
            return false;
        }
    }

}
