/*
 * Draws one SerialCodePart as a pulse trace on panel1 and lets the user cut it shorter with the
 * mouse. Time maps to pixels as x = 5 + t × 1.5, with labels every 100 "ms" along the top. Moving
 * the mouse over the pulse band, between y 25 and 38 and within the code length, sets
 * mCutCursorPosition and swaps in the cut cursor; a click then sets the part's code length to the
 * time under the cursor and raises CodePartCut. While the cut cursor is active, the trace from the
 * edge that passes the cursor onward is drawn red. SetIRCodePart swaps the part, clears the cursor
 * and resizes the panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using be.cyladex.nbtbase.albenor.Properties;
using be.cyladex.irtable.irtable;

namespace be.cyladex.nbtbase.albenor.albenor.userControls
{
	public partial class ucIRCodePreview : UserControl
	{
		private const int X_MARGIN = 5;

		private const int Y_MARGIN = 5;

		private const int Y_LOW = 38;

		private const int Y_HIGH = 25;

		private const double SCALE_FACTOR = 1.5;

		/// <summary>
		/// -1 means no cut position; any other value is a panel x in pixels.
		/// </summary>
		private int mCutCursorPosition = -1;

		private Pen mBlackPen = new Pen(Color.Black, 1f);

		private Pen mRedPen = new Pen(Color.Red, 1f);

		private Brush mTextBrush = new SolidBrush(Color.Black);

		private Cursor mCutCursor = new Cursor(new MemoryStream(Resources.CutCursor));

		private SerialCodePart mCodePart;

		private bool mCutCursorActive => mCutCursorPosition >= 0;

		public event EventHandler CodePartCut;

		public ucIRCodePreview()
		{
			InitializeComponent();
			SizeChanged += ucIRCodePreview_SizeChanged;
			panel1.Paint += panel1_Paint;
			panel1.MouseMove += panel1_MouseMove;
			panel1.MouseClick += panel1_MouseClick;
			Disposed += ucIRCodePreview_Disposed;
			DoubleBuffered = true;
		}

		/// <summary>
		/// Releases the pens, brush and cursor created in the field initializers.
		/// </summary>
		private void ucIRCodePreview_Disposed(object sender, EventArgs e)
		{
			mBlackPen.Dispose();
			mRedPen.Dispose();
			mTextBrush.Dispose();
			mCutCursor.Dispose();
		}

		private void panel1_MouseClick(object sender, MouseEventArgs e)
		{
			if (mCutCursorActive)
			{
				mCodePart.SetCodeLength(CalculateCutCursorTime());
				if (this.CodePartCut != null)
				{
					this.CodePartCut(this, new EventArgs());
				}
			}
		}

		private void panel1_MouseMove(object sender, MouseEventArgs e)
		{
			if (mCodePart != null)
			{
				CalculateCutCursorPosition(e.X, e.Y);
				if (mCutCursorActive)
				{
					SetCursorOnDrawPanel(mCutCursor);
				}
				else
				{
					SetCursorOnDrawPanel(Cursors.Default);
				}
			}
		}

		private int CalculateCutCursorTime()
		{
			if (!mCutCursorActive)
			{
				return mCodePart.GetCodeTime();
			}
			// Turns a pixel x back into time: x = 155 gives (155 − 5) / 1.5 = 100.
			return (int)((mCutCursorPosition - 5) / 1.5);
		}

		private void CalculateCutCursorPosition(int x, int y)
		{
			// With a code time of 200, x from 6 to 299 inside the band activates the cursor.
			if (y >= 25 && y <= 38 && x > 5 && x < mCodePart.GetCodeTime() * 1.5)
			{
				mCutCursorPosition = x;
			}
			else
			{
				mCutCursorPosition = -1;
			}
		}

		private void SetCursorOnDrawPanel(Cursor cursor)
		{
			panel1.Cursor = cursor;
			panel1.Refresh();
		}

		private void panel1_Paint(object sender, PaintEventArgs e)
		{
			if (mCodePart == null || mCodePart.GetCodeTime() == 0 || mCodePart.IsWaitCode)
			{
				return;
			}
			Graphics graphics = e.Graphics;
			int num = 100;
			while (true)
			{
				string text = num + "ms";
				SizeF sizeF = graphics.MeasureString(text, Font);
				// Label n is centred on x = n × 1.5, so 100ms sits at 150; labels stop once half a
				// label's width would pass the panel's right edge.
				if (num * 1.5 + (double)sizeF.Width / 2.0 >= panel1.Width)
				{
					break;
				}
				graphics.DrawString(text, Font, mTextBrush, (float)(num * 1.5 - (double)sizeF.Width / 2.0), 5f);
				num += 100;
			}
			List<double> edgeTimes = mCodePart.GetEdgeTimes();
			int num2 = 5;
			int num3 = 25;
			Pen blackPen = mBlackPen;
			List<Point> list = new List<Point>();
			List<Point> list2 = new List<Point>();
			list.Add(new Point(0, 38));
			List<Point> list3 = list;
			// Edge times are absolute, so each x is 5 + round(t × 1.5). Every edge draws a full
			// low-to-high stroke and then a flat run at the current level, which starts high (25)
			// and alternates with low (38).
			foreach (double item in edgeTimes)
			{
				list3.Add(new Point(num2, 38));
				list3.Add(new Point(num2, 25));
				int num4 = (int)Math.Round(item * 1.5);
				// From the first edge whose x passes the cursor, all later points go to the red
				// list, so the run crossing the cursor is red too.
				if (mCutCursorActive && blackPen != mRedPen && num4 + 5 > mCutCursorPosition)
				{
					list3 = list2;
				}
				list3.Add(new Point(num2, num3));
				num2 = num4 + 5;
				list3.Add(new Point(num2, num3));
				if (num3 == 25)
				{
					num3 = 38;
				}
				else
				{
					num3 = 25;
				}
			}
			// The trace ends at the low level with a 5 px tail.
			list3.Add(new Point(num2, 38));
			list3.Add(new Point(num2 + 5, 38));
			graphics.DrawLines(mBlackPen, list.ToArray());
			if (list2.Count > 0)
			{
				graphics.DrawLines(mRedPen, list2.ToArray());
			}
		}

		private void ucIRCodePreview_SizeChanged(object sender, EventArgs e)
		{
			PreparePanelLayout();
		}

		public void SetIRCodePart(SerialCodePart codePart)
		{
			mCodePart = codePart;
			mCutCursorPosition = -1;
			PreparePanelLayout();
			panel1.Refresh();
		}

		private void PreparePanelLayout()
		{
			if (mCodePart == null || mCodePart.GetCodeTime() == 0)
			{
				panel1.Width = base.Width - base.Padding.Left - base.Padding.Right;
				return;
			}
			double val = mCodePart.GetCodeTime() * 1.5 + 15.0;
			// The panel is made wide enough for the whole trace plus 15 px, or fills the control
			// if that is wider: a code time of 400 needs 615 px.
			panel1.Width = Math.Max((int)val, base.Width - 2 * panel1.Left + 1);
		}
	}
}
