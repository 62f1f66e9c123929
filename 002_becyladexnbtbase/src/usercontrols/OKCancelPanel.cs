using System.Drawing;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// The OK and Cancel buttons at the bottom of a dialog. The dialog hooks its own handlers to
    /// the buttons and uses them as its AcceptButton and CancelButton; Cancel closes a modal dialog
    /// with DialogResult.Cancel.
    /// </summary>
    public class OKCancelPanel : UserControl
    {
        private readonly FlowLayoutPanel _buttons;

        public Button OKButton { get; }
        public Button CancelButton { get; }

        public string OKButtonText
        {
            get { return OKButton.Text; }
            set { OKButton.Text = value; }
        }

        public bool CancelVisible
        {
            get { return CancelButton.Visible; }
            set { CancelButton.Visible = value; }
        }

        public OKCancelPanel()
        {
            OKButton = new Button { Name = "btnOK", Text = "OK", Size = new Size(75, 23), UseVisualStyleBackColor = true, TabIndex = 0 };
            CancelButton = new Button { Name = "btnCancel", Text = "Cancel", Size = new Size(75, 23), UseVisualStyleBackColor = true, TabIndex = 1, DialogResult = DialogResult.Cancel };

            // Right to left, so Cancel sits in the corner and OK to its left.
            _buttons = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.RightToLeft,
                WrapContents = false,
                Padding = new Padding(3),
                // Under Mono a filling child gives an auto-sized panel no height: the buttons give it.
                AutoSize = true
            };
            _buttons.Controls.Add(CancelButton);
            _buttons.Controls.Add(OKButton);

            Controls.Add(_buttons);
            Size = new Size(250, 35);
            Name = "OKCancelPanel";
        }
    }
}
