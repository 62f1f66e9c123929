using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace be.cyladex.nbtbase.forms.gui {
    /// <summary>
    /// A NumericUpDown hosted on a tool strip (raster interval and offsets of the gui editor).
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
    public class ToolStripNumericUpDown : ToolStripControlHost {
        public ToolStripNumericUpDown() : base(new NumericUpDown()) {
        }

        public NumericUpDown NumericUpDown => (NumericUpDown)Control;

        // The box keeps the size the designer gives it: a NumericUpDown reports no width of its own
        // to size the item by.
        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size constrainingSize) {
            return Size;
        }

        public decimal Value {
            get { return NumericUpDown.Value; }
            set { NumericUpDown.Value = value; }
        }

        public decimal Minimum {
            get { return NumericUpDown.Minimum; }
            set { NumericUpDown.Minimum = value; }
        }

        public decimal Maximum {
            get { return NumericUpDown.Maximum; }
            set { NumericUpDown.Maximum = value; }
        }

        public event EventHandler ValueChanged;

        protected override void OnSubscribeControlEvents(Control control) {
            base.OnSubscribeControlEvents(control);
            ((NumericUpDown)control).ValueChanged += OnValueChanged;
        }

        protected override void OnUnsubscribeControlEvents(Control control) {
            base.OnUnsubscribeControlEvents(control);
            ((NumericUpDown)control).ValueChanged -= OnValueChanged;
        }

        private void OnValueChanged(object sender, EventArgs e) {
            ValueChanged?.Invoke(this, e);
        }
    }
}
