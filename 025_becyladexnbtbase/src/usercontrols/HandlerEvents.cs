using System;
using System.Linq;
using be.cyladex.nbtbase.Extensions;

namespace be.cyladex.nbtbase.usercontrols {
	/// <summary>
	/// Panel that paints a colour temperature gradient and lets a left-button click or drag pick a
	/// Kelvin value on it. The arrays _kalvinGradientStops, GradientPoints, the colour arrays and
	/// ReferencePoints run in parallel, so entry i of each describes the same stop.
	/// </summary>
	internal class ColorTemperatureGradient : System.Windows.Forms.Panel, System.ComponentModel.INotifyPropertyChanged {
		private bool _recalculateReferenceX = true;

		/// <summary>
		/// Fixed full range. SetMinimumMaxumKelvinRange always builds the new stops from this
		/// array, never from the current _kalvinGradientStops, so narrowing the range again starts
		/// from the full set.
		/// </summary>
		private readonly int[] _referencekalvinGradientStops = new int[] { 2500, 4000, 5000, 6500, 7000, 10000 };

		private int[] _kalvinGradientStops = new int[] { 2500, 4000, 5000, 6500, 7000, 10000 };

		private float[] _gradientPoints = new float[] { 0.0F, 0.3F, 0.5F, 0.6F, 0.8F, 1F };

		private int _selectionViewWith = 16;

		private System.Drawing.Pen _referenceLinePen = new System.Drawing.Pen(new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(60, System.Drawing.Color.Black)), 1);

		private System.Drawing.Pen _selectionViewPen = new System.Drawing.Pen(new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, System.Drawing.Color.Black)), 3);

		private string _leftLabel = "warm tones";

		private string _rightLabel = "cool tones";

		private System.Drawing.StringFormat _leftLabelFormat = new System.Drawing.StringFormat { LineAlignment = System.Drawing.StringAlignment.Center, Alignment = System.Drawing.StringAlignment.Near };

		private System.Drawing.StringFormat _rightLabelFormat = new System.Drawing.StringFormat { LineAlignment = System.Drawing.StringAlignment.Center, Alignment = System.Drawing.StringAlignment.Far };

		private System.Drawing.Color[] _kalvinGradientStopsAsColor;

		private System.Drawing.Color[] _kalvinGrayScaleGradientStopsAsColor;

		private int _colorTemperatureInKelvin;

		private System.Drawing.Point[] _referencePoints;

		private System.Nullable<int> _referenceX;

		private System.Drawing.Color[] KalvinGradientStopsAsColor { get { return this._kalvinGradientStopsAsColor; } set { this._kalvinGradientStopsAsColor = value; this.CalculateGrayScaleColors(); } }

		public int[] KalvinGradientStops { get { return this._kalvinGradientStops; } private set { this._kalvinGradientStops = value; this.FirePropertyChangedEvent("KalvinGradientStops"); } }

		public int ColorTemperatureInKelvin {
			get { return this._colorTemperatureInKelvin; }
			set {
				if (this._colorTemperatureInKelvin == value) return;
				if (value < this._kalvinGradientStops.Min()) {
					throw new ArgumentOutOfRangeException("ColorTemperatureInKelvin", string.Format("Minimum Kelvin value = {0}", this._kalvinGradientStops.Min()));
				}
				if (value > this._kalvinGradientStops.Max()) {
					throw new ArgumentOutOfRangeException("ColorTemperatureInKelvin", string.Format("Maxium Kelvin value = {0}", this._kalvinGradientStops.Max()));
				}
				this._colorTemperatureInKelvin = value;
				this.CalculateReferenceXFromKelvin();
				this.FirePropertyChangedEvent("ColorTemperatureInKelvin");
				this.Refresh();
			}
		}

		private float[] GradientPoints {
			get { return this._gradientPoints; }
			set {
				if (value == this._gradientPoints) return;
				this._gradientPoints = value;
				this.OnGradientPointsChanged();
			}
		}

		public string LeftLabel {
			get { return this._leftLabel; }
			set {
				if (this._leftLabel == value) return;
				this._leftLabel = value;
				this.FirePropertyChangedEvent("LeftLabel");
				this.Refresh();
			}
		}

		public System.Drawing.Pen ReferenceLinePen {
			get { return this._referenceLinePen; }
			set {
				if (this._referenceLinePen == value) return;
				this._referenceLinePen = value;
				this.FirePropertyChangedEvent("ReferenceLinePen");
				this.Refresh();
			}
		}

		public System.Drawing.Point[] ReferencePoints { get { return this._referencePoints; }
			private set {
				if (this._referencePoints == value) return;
					this._referencePoints = value;
				this.CalculateReferenceXFromKelvin();
				this.FirePropertyChangedEvent("ReferencePoints");
			}
		}

		public string RightLabel {
			get { return this._rightLabel; }
			set {
				if (this._rightLabel == value) return;
				this._rightLabel = value;
				this.FirePropertyChangedEvent("RightLabel");
				this.Refresh();
			}
		}

		public System.Drawing.Pen SelectionViewPen {
			get { return this._selectionViewPen; }
			set {
				if (this._selectionViewPen == value) return;
				this._selectionViewPen = value;
				this.FirePropertyChangedEvent("SelectionViewPen");
				this.Refresh();
			}
		}

		public int SelectionViewWidth {
			get { return this._selectionViewWith; }
			set {
				if (this._selectionViewWith == value) return;
				this._selectionViewWith = value;
				this.FirePropertyChangedEvent("SelectionViewWidth");
				this.Refresh();
			}
		}

		public ColorTemperatureGradient() {
			this.ResizeRedraw = true;
			this.DoubleBuffered = true;
			this.KalvinGradientStopsAsColor = this._kalvinGradientStops.Select(x => x.ToRGBColorfromTemperature()).ToArray();
		}

		private void CalculateGrayScaleColors() {
			this._kalvinGrayScaleGradientStopsAsColor = new System.Drawing.Color[this.KalvinGradientStopsAsColor.Length];
			for (int i = 0; i < this.KalvinGradientStopsAsColor.Length; i++) {
				this._kalvinGrayScaleGradientStopsAsColor[i] = this.KalvinGradientStopsAsColor[i].GetGrayScaleColor();
			}
		}

		private void CalculateReferenceXFromKelvin() {
			// This is false while a mouse position is being turned into Kelvin. The marker then
			// stays under the cursor instead of being snapped back from the truncated Kelvin
			// value.
			if (!this._recalculateReferenceX) return;
			// ReferencePoints stays null until the first size change calls
			// OnGradientPointsChanged, so no marker can be placed before that.
			if (this._referencePoints == null) return;
			int indexOfKelvinSmaller = -1, indexOfKelvinGreater = 0;
			for (int i = 0; i < this._kalvinGradientStops.Length; i++) {
				if (this.ColorTemperatureInKelvin == this._kalvinGradientStops[i]) {
					this._referenceX = this._referencePoints[i].X;
					return;
				}
				if (this.ColorTemperatureInKelvin < this._kalvinGradientStops[i]) {
					indexOfKelvinSmaller = i - 1;
					indexOfKelvinGreater = i;
					break;
				}
			}
			// A value outside the stops leaves no marker at all; DrawSelectionRectangle skips
			// drawing when _referenceX is null.
			if (indexOfKelvinSmaller == -1) {
				this._referenceX = null;
				return;
			}
			// This interpolates linearly between the two neighbouring stops. With a width of 200
			// the reference X values are 0, 60, 100, 120, 160 and 200. For 3250 K, perc = (3250 -
			// 2500) / (4000 - 2500) = 0.5, so X = 0 + 60 * 0.5 = 30.
			var kelvinSmaller = (double)(this.ColorTemperatureInKelvin - this._kalvinGradientStops[indexOfKelvinSmaller]);
			var totalBetweenKelvins = (double)(this._kalvinGradientStops[indexOfKelvinGreater] - this._kalvinGradientStops[indexOfKelvinSmaller]);
			var perc = kelvinSmaller / totalBetweenKelvins;
			this._referenceX = (int)((this._referencePoints[indexOfKelvinGreater].X - this._referencePoints[indexOfKelvinSmaller].X) * perc + this._referencePoints[indexOfKelvinSmaller].X);
		}

		/// <summary>
		/// This is the inverse of CalculateReferenceXFromKelvin, and it needs ReferencePoints to be
		/// non-null. With the same width, e.X = 30 gives 2500 + 1500 * 0.5 = 3250 K. The cast to
		/// int truncates the result.
		/// </summary>
		private void CalculateKelvinFromUserInput(System.Windows.Forms.MouseEventArgs e) {
			if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
			// Positions outside the client area are ignored, so a drag that leaves the control
			// keeps the last value.
			if (e.X < 0 || e.X > this.ClientRectangle.Width) return;
			int indexOfKelvinSmaller = 0, indexOfKelvinGreater = 0;
			for (int i = 0; i < this.ReferencePoints.Length; i++) {
				if (e.X == this.ReferencePoints[i].X) {
					// An exact hit on a stop line takes that stop's Kelvin value directly, with no
					// interpolation.
					this.ColorTemperatureInKelvin = this._kalvinGradientStops[i];
					return;
				}
				if (e.X < this.ReferencePoints[i].X) {
					indexOfKelvinSmaller = i - 1;
					indexOfKelvinGreater = i;
					break;
				}
			}
			// The try/finally resets the flag even when the ColorTemperatureInKelvin setter throws
			// for an out-of-range value.
			this._recalculateReferenceX = false;
			try {
				this._referenceX = e.X;
				var kelvinSmaller = (double)(e.X - this.ReferencePoints[indexOfKelvinSmaller].X);
				var totalBetweenKelvins = (double)(this.ReferencePoints[indexOfKelvinGreater].X - this.ReferencePoints[indexOfKelvinSmaller].X);
				var perc = kelvinSmaller / totalBetweenKelvins;
				this.ColorTemperatureInKelvin = (int)((this._kalvinGradientStops[indexOfKelvinGreater] - this._kalvinGradientStops[indexOfKelvinSmaller]) * perc + this._kalvinGradientStops[indexOfKelvinSmaller]);
			} finally {
				this._recalculateReferenceX = true;
			}
		}

		private void DrawLines(System.Windows.Forms.PaintEventArgs e) {
			for (int i = 0; i < this.ReferencePoints.Length; i++) {
				e.Graphics.DrawLine(this.ReferenceLinePen, this.ReferencePoints[i], new System.Drawing.Point(this.ReferencePoints[i].X, this.ClientRectangle.Height));
			}
		}

		private void DrawSelectionRectangle(System.Windows.Forms.PaintEventArgs e) {
			if (!this._referenceX.HasValue) return;
			var offset = this.SelectionViewWidth / 2;
			e.Graphics.DrawLine(this.SelectionViewPen, new System.Drawing.Point(this._referenceX.Value - offset, 0), new System.Drawing.Point(this._referenceX.Value + offset, 0));
			e.Graphics.DrawLine(this.SelectionViewPen, new System.Drawing.Point(this._referenceX.Value - offset, this.ClientRectangle.Height), new System.Drawing.Point(this._referenceX.Value + offset, this.ClientRectangle.Height));
			e.Graphics.DrawLine(this.SelectionViewPen, new System.Drawing.Point(this._referenceX.Value - offset, 0), new System.Drawing.Point(this._referenceX.Value - offset, this.ClientRectangle.Height));
			e.Graphics.DrawLine(this.SelectionViewPen, new System.Drawing.Point(this._referenceX.Value + offset, 0), new System.Drawing.Point(this._referenceX.Value + offset, this.ClientRectangle.Height));
		}

		/// <summary>
		/// This rebuilds the stops so the first is minimumKelvin and the last is maximumKelvin,
		/// keeping the reference stops that lie between them. For example, 3000 and 6000 give
		/// {3000, 4000, 5000, 6000}. The resulting count, which must be 2 to 6, selects a fixed set
		/// of gradient positions.
		/// </summary>
		public void SetMinimumMaxumKelvinRange(int minimumKelvin, int maximumKelvin) {
			if (minimumKelvin >= maximumKelvin) {
				throw new ArgumentException("Maxium kelvin can not be the same or less the minimum kelvin", "maximumKelvin");
			}
			var newStops = new System.Collections.Generic.List<int>();
			int minimumIndexStop = 1;
			// A minimum below the lowest reference stop is added as-is. Line 246 may then put 2500
			// back in as the second stop.
			if (minimumKelvin < this._referencekalvinGradientStops[0])
				newStops.Add(minimumKelvin);
			else {
				for (int i = 0; i < this._referencekalvinGradientStops.Length; i++) {
					if (minimumKelvin < this._referencekalvinGradientStops[i]) {
						newStops.Add(this._referencekalvinGradientStops[i]);
					} else if (minimumKelvin <= this._referencekalvinGradientStops[i] || minimumKelvin < this._referencekalvinGradientStops[i + 1]) {
						if (minimumKelvin >= this._referencekalvinGradientStops[i]) {
							newStops.Add(minimumKelvin);
							// Collection of the maximum side resumes after the reference stop that
							// the minimum fell past.
							minimumIndexStop = i + 1;
							break;
						}
					}
				}
			}
			for (int i = minimumIndexStop; i < this._referencekalvinGradientStops.Length; i++) {
				if (maximumKelvin == this._referencekalvinGradientStops[i]) {
					newStops.Add(maximumKelvin);
					break;
				}
				if (this._referencekalvinGradientStops[i] < maximumKelvin) {
					newStops.Add(this._referencekalvinGradientStops[i]);
				} else {
					newStops.Add(maximumKelvin);
					break;
				}
			}
			// A maximum beyond every reference stop replaces the last collected stop. For example,
			// 12000 turns the final 10000 into 12000.
			if (newStops.Last() < maximumKelvin) newStops[newStops.Count - 1] = maximumKelvin;
			// For example, 2000 and 7000 first give {2000, 4000, 5000, 6500, 7000}; inserting 2500
			// makes six stops. With 2000 and 10000 the list already has six stops, so nothing is
			// inserted.
			if (newStops.First() == minimumKelvin && this._referencekalvinGradientStops[0] > minimumKelvin && newStops.Count < this._referencekalvinGradientStops.Length)
				newStops.Insert(1, this._referencekalvinGradientStops[0]);
			this.KalvinGradientStops = newStops.ToArray();
			// Setting the colours also recomputes the grey-scale copy that is used when the
			// control is disabled.
			this.KalvinGradientStopsAsColor = newStops.Select(x => x.ToRGBColorfromTemperature()).ToArray();
			// ColorBlend requires Positions and Colors of equal length, with the first position 0
			// and the last 1. That is why each stop count has its own fixed array.
			if (this.KalvinGradientStopsAsColor.Length == 6) {
				this.GradientPoints = new float[] { 0, 0.3F, 0.5F, 0.6F, 0.8F, 1F };
			} else if (this.KalvinGradientStopsAsColor.Length == 5) {
				this.GradientPoints = new float[] { 0, 0.4F, 0.6F, 0.8F, 1F };
			} else if (this.KalvinGradientStopsAsColor.Length == 4) {
				this.GradientPoints = new float[] { 0, 0.5F, 0.8F, 1F };
			} else if (this.KalvinGradientStopsAsColor.Length == 3) {
				this.GradientPoints = new float[] { 0, 0.6F, 1F };
			} else if (this.KalvinGradientStopsAsColor.Length == 2) {
				this.GradientPoints = new float[] { 0, 1F };
			} else {
				throw new Exception("Invalid result");
			}
			// This runs again because the stops changed even when the GradientPoints array did
			// not.
			this.CalculateReferenceXFromKelvin();
			this.Refresh();
		}

		public int GetMinimumKelvinValue() {
			return this.KalvinGradientStops.First();
		}

		public int GetMaxiumKelvinValue() {
			return this.KalvinGradientStops.Last();
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
			// The start and end colours here are placeholders, because InterpolationColors
			// replaces them with the blend.
			var g = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, System.Drawing.Color.Black, System.Drawing.Color.Black, 0F, false);
			var colorBlend = new System.Drawing.Drawing2D.ColorBlend();
			colorBlend.Positions = this.GradientPoints;
			// A disabled control paints in grey and hides the selection marker.
			if (this.Enabled) {
				colorBlend.Colors = this.KalvinGradientStopsAsColor;
			}
			else {
				colorBlend.Colors = this._kalvinGrayScaleGradientStopsAsColor;
			}
			g.InterpolationColors = colorBlend;
			e.Graphics.FillRectangle(g, this.ClientRectangle);
			g.Dispose();
			this.DrawLines(e);
			if (this.Enabled)
				this.DrawSelectionRectangle(e);
			e.Graphics.DrawString(this.LeftLabel, this.Font, System.Drawing.Brushes.Black, this.ClientRectangle, this._leftLabelFormat);
			e.Graphics.DrawString(this.RightLabel, this.Font, System.Drawing.Brushes.Black, this.ClientRectangle, this._rightLabelFormat);
		}

		protected override void OnMouseClick(System.Windows.Forms.MouseEventArgs e) {
			this.CalculateKelvinFromUserInput(e);
		}

		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e) {
			this.CalculateKelvinFromUserInput(e);
		}

		/// <summary>
		/// Reference X positions are fractions of the width, so they must be recomputed on every
		/// resize. This also refreshes the marker through the ReferencePoints setter.
		/// </summary>
		protected override void OnClientSizeChanged(EventArgs e) {
			base.OnClientSizeChanged(e);
			this.OnGradientPointsChanged();
		}

		private void OnGradientPointsChanged() {
			var referencePoints = new System.Drawing.Point[this.GradientPoints.Length];
			for (int i = 0; i < this.GradientPoints.Length; i++) {
				// For example, a width of 200 and a position of 0.3 give X = 60. The cast
				// truncates.
				referencePoints[i] = new System.Drawing.Point((int)(this.ClientRectangle.Width * this.GradientPoints[i]), 0);
			}
			this.ReferencePoints = referencePoints;
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		private void FirePropertyChangedEvent(string propertyName) {
			if (this.PropertyChanged == null) return;
			this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
	}

	/// <summary>
	/// Panel that paints a fixed daylight colour curve with 24 hour lines. It takes no user input.
	/// </summary>
	public class DayLightCurveGradient : System.Windows.Forms.Panel, System.ComponentModel.INotifyPropertyChanged {
		/// <summary>
		/// These five stops pair with the five entries of _gradientPoints, and the two arrays must
		/// stay the same length for ColorBlend.
		/// </summary>
		private int[] _kalvinGradientStops = new int[] { 2700, 8000, 5000, 3500, 2700 };

		private float[] _gradientPoints = new float[] { 0.0F, 0.2F, 0.54F, 0.75F, 1F };

		/// <summary>
		/// Alpha 0 makes the hour lines invisible until another pen is assigned.
		/// </summary>
		private System.Drawing.Pen _referenceLinePen = new System.Drawing.Pen(new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, System.Drawing.Color.Black)), 1);

		private string _leftLabel = "";

		private string _rightLabel = "";

		private System.Drawing.StringFormat _leftLabelFormat = new System.Drawing.StringFormat { LineAlignment = System.Drawing.StringAlignment.Center, Alignment = System.Drawing.StringAlignment.Near };

		private System.Drawing.StringFormat _rightLabelFormat = new System.Drawing.StringFormat { LineAlignment = System.Drawing.StringAlignment.Center, Alignment = System.Drawing.StringAlignment.Far };

		private System.Drawing.Point[] _referencePoints;

		private System.Drawing.Color[] _kalvinGradientStopsAsColor;

		private System.ComponentModel.IContainer components = null;

		private System.Drawing.Color[] KalvinGradientStopsAsColor { get { return this._kalvinGradientStopsAsColor; } set { this._kalvinGradientStopsAsColor = value; } }

		public int[] KalvinGradientStops { get { return this._kalvinGradientStops; } private set { this._kalvinGradientStops = value; this.FirePropertyChangedEvent("KalvinGradientStops"); } }

		private float[] GradientPoints {
			get { return this._gradientPoints; }
			set {
				if (value == this._gradientPoints) return;
				this._gradientPoints = value;
			}
		}

		public string LeftLabel {
			get { return this._leftLabel; }
			set {
				if (this._leftLabel == value) return;
				this._leftLabel = value;
				this.FirePropertyChangedEvent("LeftLabel");
				this.Refresh();
			}
		}

		public System.Drawing.Pen ReferenceLinePen {
			get { return this._referenceLinePen; }
			set {
				if (this._referenceLinePen == value) return;
				this._referenceLinePen = value;
				this.FirePropertyChangedEvent("ReferenceLinePen");
				this.Refresh();
			}
		}

		public System.Drawing.Point[] ReferencePoints { get { return this._referencePoints; }
			private set {
				if (this._referencePoints == value) return;
					this._referencePoints = value;
				this.FirePropertyChangedEvent("ReferencePoints");
			}
		}

		public string RightLabel {
			get { return this._rightLabel; }
			set {
				if (this._rightLabel == value) return;
				this._rightLabel = value;
				this.FirePropertyChangedEvent("RightLabel");
				this.Refresh();
			}
		}

		public DayLightCurveGradient() {
			this.ResizeRedraw = true;
			this.DoubleBuffered = true;
			this.KalvinGradientStopsAsColor = this._kalvinGradientStops.Select(x => x.ToRGBColorfromTemperature()).ToArray();
			this.CalculateGradientPoints();
		}

		private void CalculateGradientPoints() {
			var referencePoints = new System.Drawing.Point[24];
			for (int i = 0; i < 24; i++) {
				// Integer division sets the hour spacing. For example, a width of 250 gives a step
				// of 10, so the last line is at 230 and the right edge keeps the remainder. Any
				// width under 24 puts every line at 0.
				referencePoints[i] = new System.Drawing.Point((this.ClientRectangle.Width / 24) * i, 0);
			}
			this.ReferencePoints = referencePoints;
		}

		private void DrawLines(System.Windows.Forms.PaintEventArgs e) {
			for (int i = 0; i < this.ReferencePoints.Length; i++) {
				e.Graphics.DrawLine(this.ReferenceLinePen, this.ReferencePoints[i], new System.Drawing.Point(this.ReferencePoints[i].X, this.ClientRectangle.Height));
			}
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
			var g = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, System.Drawing.Color.Black, System.Drawing.Color.Black, 0F, false);
			var colorBlend = new System.Drawing.Drawing2D.ColorBlend();
			colorBlend.Positions = this.GradientPoints;
			colorBlend.Colors = this.KalvinGradientStopsAsColor;
			g.InterpolationColors = colorBlend;
			e.Graphics.FillRectangle(g, this.ClientRectangle);
			g.Dispose();
			this.DrawLines(e);
			e.Graphics.DrawString(this.LeftLabel, this.Font, System.Drawing.Brushes.Black, this.ClientRectangle, this._leftLabelFormat);
			e.Graphics.DrawString(this.RightLabel, this.Font, System.Drawing.Brushes.Black, this.ClientRectangle, this._rightLabelFormat);
			// Text is drawn only when it is set, in the top-left corner.
			if (!string.IsNullOrEmpty(this.Text)) {
				e.Graphics.DrawString(this.Text, this.Font, System.Drawing.Brushes.Black, 3, 3);
			}
		}

		protected override void OnClientSizeChanged(EventArgs e) {
			base.OnClientSizeChanged(e);
			this.CalculateGradientPoints();
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		private void FirePropertyChangedEvent(string propertyName) {
			if (this.PropertyChanged == null) return;
			this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
	}

	/// <summary>
	/// DomainUpDown where typed text can select an item, either by a leading number or by matching
	/// an item's text. At most one of the two link modes is active at a time.
	/// </summary>
	public class GoodDomainUpDownCounter : System.Windows.Forms.DomainUpDown {
		private bool mTextChangedByValueChange;

		private bool mTextChangedByUser;

		private object mPreviousSelectedItem;

		private bool mLinkEnteredTextWithIndex;

		private bool mLinkEnteredTextWithItem;

		#region "Property Area"

		/// <summary>
		/// Gets or sets a bool value which links the
		/// entered text with the index
		/// of the domain counter.
		/// </summary>
		/// <returns>True to link entered text with index.</returns>
		public bool LinkEnteredTextWithIndex {
			get { return mLinkEnteredTextWithIndex; }
			set {
				// Turning this mode on clears the other mode first, which unsubscribes its
				// TextChanged handler. That way TextChanged is subscribed exactly once.
				if (mLinkEnteredTextWithIndex != value) {
					mLinkEnteredTextWithIndex = value;
					if (mLinkEnteredTextWithIndex) {
						this.LinkEnteredTextWithItem = false;
						this.TextChanged += this.GoodDomainUpDownCounter_TextChanged;
						this.Leave += this.GoodDomainUpDownCounter_UpdateIndexFromText;
					} else {
						this.TextChanged -= this.GoodDomainUpDownCounter_TextChanged;
						this.Leave -= this.GoodDomainUpDownCounter_UpdateIndexFromText;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets a bool value which links the
		/// entered text with the item
		/// of the domain counter.
		/// </summary>
		/// <returns>True to link entered text with item.</returns>
		public bool LinkEnteredTextWithItem {
			get { return mLinkEnteredTextWithItem; }
			set {
				if (mLinkEnteredTextWithItem != value) {
					mLinkEnteredTextWithItem = value;
					if (mLinkEnteredTextWithItem) {
						this.LinkEnteredTextWithIndex = false;
						this.TextChanged += this.GoodDomainUpDownCounter_TextChanged;
						this.Leave += this.GoodDomainUpDownCounter_UpdateItemFromText;
					} else {
						this.TextChanged -= this.GoodDomainUpDownCounter_TextChanged;
						this.Leave -= this.GoodDomainUpDownCounter_UpdateItemFromText;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the SelectedItem property of the domain counter.
		/// This value is synchron with the SelectedIndex property.
		/// </summary>
		/// <remarks>If the user enters a new text
		/// which represents an item the text value is verified
		/// if it is valid.
		/// If the mLinkEnteredTextWithIndex member variable is set
		/// to True the resulting item will be the item with the same
		/// index as the requested.
		/// </remarks>
		/// <value>Item</value>
		/// <returns>Gets the selected item of the domain counter.</returns>
		public new object SelectedItem {
			get { return base.SelectedItem; }
			set {
				// A null is not remembered, so SelectPreviousItem can still restore the last real
				// item.
				if (value != null) {
					mPreviousSelectedItem = value;
				}
				base.SelectedItem = value;
			}
		}

		/// <summary>
		/// Gets or sets the SelectedIndex property of the domain counter.
		/// This value is synchron with the SelectedItem property.
		/// </summary>
		/// <returns>Gets the selected index of the domain counter.</returns>
		public new int SelectedIndex {
			get { return base.SelectedIndex; }
			set {
				// Values past the end are clamped to the last item. For example, with 5 items, 9
				// selects index 4.
				if (value >= this.Items.Count) {
					base.SelectedIndex = this.Items.Count - 1;
				} else {
					base.SelectedIndex = value;
				}
				// This goes through the new SelectedItem so that the previous item stays in step
				// with the index.
				this.SelectedItem = base.SelectedItem;
			}
		}

		#endregion

		#region "Event Handler Area"

		private void GoodDomainUpDownCounter_UpdateIndexFromText(object sender, System.EventArgs e) {
			if (this.mTextChangedByUser) {
				this.SetIndexFromText();
			}
		}

		private void GoodDomainUpDownCounter_UpdateItemFromText(object sender, System.EventArgs e) {
			if (this.mTextChangedByUser) {
				this.SetItemFromTextByIndex();
			}
		}

		#endregion

		#region "Inner Methods Area"

		/// <summary>
		/// Sets the index the following way:
		/// - if the entered text represents the index of
		///   the domain counter the item with the same index is selected
		/// - if the entered text is not a number the item matching to the entered
		///   text will be selected.
		/// - if there is no item the previously selected item will be re-selected.
		/// </summary>
		private void SetIndexFromText() {
			// The flag is cleared first, so that selecting an item here, which changes Text again,
			// is not taken as more user input.
			this.mTextChangedByUser = false;

			try {
				var userIndex = this.GetNumberFromEnteredText();

				this.SelectedIndex = userIndex;
			} catch (Exception) {
				// Any parse failure, including text that does not start with a digit, falls back
				// to matching item text.
				this.SetItemFromTextByValue();
			}
		}

		/// <summary>
		/// Sets the selected item the following way:
		/// - if the CmbObject objects have another index as theirselfs
		///   the entered text must be a number which is the index of the
		///   CmbObject that should be selected.
		/// - if the entered text is not a number the item matching to the entered
		///   text will be selected.
		/// - if there is no item the previously selected item will be re-selected.
		/// </summary>
		private void SetItemFromTextByIndex() {
			this.mTextChangedByUser = false;

			try {
				var iUserIndex = this.GetNumberFromEnteredText();

				// Every item must be a CmbObject here; a different item type makes the cast throw,
				// and that is caught as a failed match.
				foreach (be.cyladex.nbtbase.classes.CmbObject cmbObject in this.Items) {
					if (cmbObject.Index == iUserIndex) {
						this.SelectedItem = cmbObject;
						return;
					}
				}
			} catch (Exception) {
			}

			this.SetItemFromTextByValue();
		}

		/// <summary>
		/// Compare the entered text of the domain counter with the items.
		/// The item where the ToString method matches the entered value
		/// gets selected.
		/// If there is no matching item the previously selected item gets
		/// the selected item for the domain counter.
		/// </summary>
		private void SetItemFromTextByValue() {
			var strText = this.Text.Trim();

			foreach (object item in this.Items) {
				// The match ignores case and surrounding whitespace in the typed text.
				if (strText.ToLower().Equals(item.ToString().ToLower())) {
					this.SelectedItem = item;
					return;
				}
			}

			// restore previous item, if nothing found
			this.SelectPreviousItem();
		}

		/// <summary>
		/// Select previous item.
		/// </summary>
		private void SelectPreviousItem() {
			if (mPreviousSelectedItem != null) {
				this.SelectedItem = this.mPreviousSelectedItem;
			}
		}

		/// <summary>
		/// Find the Beginning number in the
		/// entered text and converts it to Integer.
		/// </summary>
		/// <returns>Gets the entered number of the text.</returns>
		/// <remarks>The text pattern should look like 0: xyz</remarks>
		private int GetNumberFromEnteredText() {
			// For example, "12: Kitchen" gives 12. Text with no leading digit gives an empty
			// substring, and int.Parse then throws FormatException; callers rely on that
			// exception.
			var strInput = this.Text.Trim();

			int endIndex;
			for (endIndex = 0; endIndex < strInput.Length; endIndex++) {
				// search from the beginning to find the index, because users could also enter texts in cmbObjects
				if (!char.IsNumber(strInput[endIndex]))
					break;
			}

			return int.Parse(strInput.Substring(0, endIndex));
		}
		#endregion

		#region "Event Handler Area"
		/// <summary>
		/// If the Text is changed either by the value changed (DomainUpDown.UpButton(), DomainUpDown.DownButton(), DomainUpDown.SelectedItem, DomainUpDown.SelectedIndex)
		/// or by user input
		/// </summary>
		private void GoodDomainUpDownCounter_TextChanged(object sender, System.EventArgs e) {
			// The first text change after UpdateEditText is treated as the control's own update
			// and consumed. Any other change counts as user input.
			if (this.mTextChangedByValueChange) {
				this.mTextChangedByValueChange = false;
			} else {
				this.mTextChangedByUser = true;
			}
		}
		#endregion

		#region "Overrides"
		/// <summary>
		/// This method will be executed on all
		/// occasions of item change by the user.
		/// But especially it is used, if the text
		/// of the domain counter is enterd by the
		/// user.
		/// </summary>
		protected override void UpdateEditText() {
			// Typed text is resolved before the base class rewrites Text from the selected item,
			// so user input is not overwritten.
			if (this.mTextChangedByUser) {
				if (this.LinkEnteredTextWithIndex) {
					this.SetIndexFromText();
				} else if (this.LinkEnteredTextWithItem) {
					this.SetItemFromTextByIndex();
				}
			}

			// This must be set before base.UpdateEditText so that the TextChanged it raises is not
			// taken for user input.
			this.mTextChangedByValueChange = true;

			// call the MyBase method for compatibility reasons
			base.UpdateEditText();
		}

		/// <summary>
		/// Operations which needs to be executed when
		/// the user chooses the down button.
		/// </summary>
		public override void UpButton() {
			// call the MyBase method for compatibility reasons
			base.DownButton();
		}

		/// <summary>
		/// Operations which needs to be executed when
		/// the user chooses the up button.
		/// </summary>
		public override void DownButton() {
			// call the MyBase method for compatibility reasons
			base.UpButton();
		}

		/// <summary>
		/// Sets the indexed text of the domain counter.
		/// This module is implemented if you want to choose
		/// items by index entered by the user.
		/// </summary>
		/// <param name="index">Items index to set.</param>
		/// <param name="value">entered value of the item</param>
		public void SetTextForLevel(int index, string value) {
			foreach (be.cyladex.nbtbase.classes.CmbObject cmbObject in this.Items) {
				if (cmbObject.Index == index) {
					cmbObject.Name = value;
					// Text is changed only when the renamed item is the one currently shown.
					if (cmbObject == this.SelectedItem) {
						this.Text = value;
					}
					return;
				}
			}
		}
		#endregion
	}
}
