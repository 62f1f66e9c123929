using System.Drawing;
using System.Windows.Forms;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtfile.doip;
using be.cyladex.oledtable.oledtable;

namespace be.cyladex.nbtbase.oled
{
    /// <summary>
    /// How one OLED button looks on the display: its icon on the left, its text lines beside it
    /// and its arrows at the right edge, white on black. A cell is 64x32 on a horizontal table and
    /// 32x64 on a vertical one; a button coupled to the right or below spans two cells. A key
    /// without a switch, or whose switch has no function, stays dark.
    /// </summary>
    public class ButtonPanel : UserControl
    {
        private const int CELL_LONG = 64;
        private const int CELL_SHORT = 32;
        private static readonly Font TEXT_FONT = new Font("Arial", 7f);

        public FormOLED mOledForm;
        public int mButtonNr;
        public int mPageNr;
        private OLEDButton mButton;
        private TTButton mSwitch;

        public ButtonPanel()
        {
            InitializeComponent();
        }

        public ButtonPanel(FormOLED form, int buttonNr, int pageNr) : this()
        {
            mOledForm = form;
            mButtonNr = buttonNr;
            mPageNr = pageNr;
        }

        public void SetButton(OLEDButton button)
        {
            mButton = button;
            Invalidate();
        }

        public void SetSwitch(TTButton button)
        {
            mSwitch = button;
            Invalidate();
        }

        private bool Vertical
        {
            get { return mOledForm != null ? mOledForm.mTable.getVertical() : mButton != null && mButton.mVertical; }
        }

        private bool HasFunction
        {
            get
            {
                if (mSwitch == null) return false;
                bool shortSet = mSwitch.getSFnc() != 0 && mSwitch.getSFncSet().Load != -1;
                bool longSet = mSwitch.getLFnc() != 0 && mSwitch.getLFncSet().Load != -1;
                return shortSet || longSet;
            }
        }

        /// <summary>
        /// The button drawn at display size, 1 pixel per OLED pixel.
        /// </summary>
        public Bitmap GetImage()
        {
            int width = Vertical ? CELL_SHORT : CELL_LONG;
            int height = Vertical ? CELL_LONG : CELL_SHORT;
            if (mButton != null && mButton.IsCoupled == OLEDButton.COUPLE_RIGHT) width *= 2;
            if (mButton != null && mButton.IsCoupled == OLEDButton.COUPLE_BELOW) height *= 2;

            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.Black);
                if (mButton == null || !HasFunction) return bitmap;

                int textLeft = 2;
                Image icon = mButton.getImage();
                if (icon != null)
                {
                    int size = System.Math.Min(System.Math.Min(icon.Width, height - 2), width / 2);
                    g.DrawImage(icon, new Rectangle(1, (height - size) / 2, size, size));
                    textLeft = size + 3;
                }

                int arrowWidth = 0;
                Image[] arrows = mButton.getArrows();
                if (arrows != null)
                {
                    arrowWidth = arrows[0].Width;
                    g.DrawImage(arrows[0], width - arrowWidth - 1, 1);
                    g.DrawImage(arrows[1], width - arrowWidth - 1, height - arrows[1].Height - 1);
                }

                RectangleF textArea = new RectangleF(textLeft, 1, System.Math.Max(1, width - textLeft - arrowWidth - 2), height - 2);
                using (StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.Character })
                {
                    g.DrawString(string.Join("\n", mButton.mText), TEXT_FONT, Brushes.White, textArea, format);
                }
            }
            return bitmap;
        }

        /// <summary>
        /// The preview is drawn enlarged to the panel, keeping the display's square pixels.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Bitmap image = GetImage())
            {
                float scale = System.Math.Min((float)Width / image.Width, (float)Height / image.Height);
                int w = (int)(image.Width * scale);
                int h = (int)(image.Height * scale);
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                e.Graphics.DrawImage(image, new Rectangle((Width - w) / 2, (Height - h) / 2, w, h));
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = Color.Black;
            this.DoubleBuffered = true;
            this.Name = "ButtonPanel";
            this.Size = new Size(128, 128);
            this.ResumeLayout(false);
        }
    }
}
