/*
 * Lays out equal-sized child controls column by column: each column fills from top to bottom, then
 * a new column starts to the right. Callers call SetCount and Reset, then ask GetNextPoint for
 * each control in turn. OnSizeChanged redoes the whole layout when the column or row count
 * changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace be.cyladex.nbtbase.diagnostics.Views
{
    class ItemPanel : Panel
    {
        /// <summary>
        /// Pixel gaps between rows (Vgap) and between columns (Hgap); the first item always sits at
        /// (5, 5).
        /// </summary>
        int Vgap = 5;
        int Hgap = 5;

        public Int32 X, Y;

        int mCount;
        int mRows;
        int mCols;
        int mRow;
        int mCol;

        Boolean ResizeBusy;

        public ItemPanel()
            : base()
        {
            DoubleBuffered = true;
            
            X = 0;
            Y = 0;
        }

        public Point GetNextPoint(Int32 breedte, Int32 hoogte)
        {
            // The grid is recomputed only while mCols is -1, which Reset sets.
            if (mCols == -1)
            {
                RecalColsAndRows(breedte);
            }

            if (mRow == 0 && mCol == 0)
            {
                X = 5;
                Y = 5;
                mRow++;
                return new Point(X, Y); // de eerste
            }
            // Until the current column holds mRows items the next point goes below the last one;
            // after that a new column begins at the top.
            if (mRow < mRows)
            {
                return GetPointBelow(hoogte);
            }

            return GetPointAfter(breedte);
        }

        void RecalColsAndRows(Int32 breedte)
        {
            // Example: Width 800 and breedte 350 give 2 columns; 5 + 700 + 10 = 715 fits, so 2
            // stay. With 5 items mRows is 2, plus 1 for the remainder, so 3.
            mCols = this.Width / breedte;
            
            if (5 + mCols * breedte + Hgap * mCols > this.Width)
            { mCols--; }

            if (mCols < 1) { mCols = 1; }

            mRows = mCount / mCols;

            if (mCount % mCols > 0) {mRows++;}

        }

        Point GetPointAfter(Int32 breedte)
        {
            mRow = 1;
            mCol++;
            Y = 5;
            X = X + Hgap + breedte;
            return new Point(X, Y);
        }

        Point GetPointBelow(Int32 hoogte)
        {
            mRow++;
            Y = Y + Vgap + hoogte;
            return new Point(X, Y);
        }


        internal void Clear()
        {
            // Disposing a control removes it from Controls, so the loop walks backwards to keep
            // the indexes valid.
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                Controls[i].Dispose();
            }

            Controls.Clear();
            Reset();

        }
       
        internal void Reset()
        {
            // Scrolls back to the top so new positions are not offset by the current scroll
            // position.
            if (this.VerticalScroll.Visible)  VerticalScroll.Value = 0;
            X = 0;
            Y = 0;
            mRow = 0;
            mCol = 0;
            mCols = -1;
        }
        internal void SetCount(int count)
        {
            mCount = count;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            if (Controls.Count == 0)
                return;

            int prevCols = mCols;
            int prevRows = mRows;

            // Uses the first control's width, assuming all children share one size.
            RecalColsAndRows(Controls[0].Width);

            //nothing has changed, so we don't need to reposition
            if (prevCols == mCols && prevRows == mRows)
                return;

            SuspendLayout();
            Reset();

            foreach (Control c in Controls)
            {
                c.Location = GetNextPoint(c.Width, c.Height);
            }

            ResumeLayout();
        }

        /// <summary>
        /// Continues from the current position; call Reset first for a fresh layout.
        /// </summary>
        internal void RepositionControls()
        {
            foreach (Control c in Controls)
            {
                c.Location = GetNextPoint(c.Width, c.Height);
            }
        }
     
    }
}
