/*
 * A device row that edits a tunable-white function's brightness with a slider and its colour
 * temperature with a text box. A slider change, Enter, or leaving the box disables both inputs and
 * calls UpdateToParent with the address. GetSetting then turns the current inputs into a
 * serialised TunableWhiteSetMessage. _lastReport holds the device state that edits are compared
 * against, and _overruleBrighness forces brightness to 100 for one setting when a dark device gets
 * a new temperature. ErrorPanel draws a red cross when its device's mError is set and passes
 * clicks on to that device.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.classes;
using be.cyladex.communication.Messages;
using be.cyladex.communication.MessageConverters;
using be.cyladex.nbtbase.doip;

namespace be.cyladex.nbtbase.diagnostics.Views
{
	/// <summary>
	/// Summary description for TTTunableWhite.
	/// </summary>
	[Designer(typeof(TTDiagDevice))]
	public class TTTunableWhiteFunction : TTDiagDevice
	{

		#region Members
		/// <summary>
		/// While this is null, Leave and KeyPress return at once without changing the text or
		/// sending anything.
		/// </summary>
		protected TunableWhiteReportMessage _lastReport = null;

		private RawByteMessageConverter<TunableWhiteReportMessage> _messageReportConverter = new RawByteMessageConverter<TunableWhiteReportMessage>();
		/// <summary>
		/// Serialises the message built in GetSetting into the bytes it returns.
		/// </summary>
		private RawByteMessageConverter<TunableWhiteSetMessage> _messageSetConverter = new RawByteMessageConverter<TunableWhiteSetMessage>();
		#endregion
	
		/// <summary>
		/// Designer Constructor
		/// </summary>
		public TTTunableWhiteFunction()
			: base()
		{
			this.Width = 500;
			this.Height = 50;
			// The slider has to exist before InitializeComponent, but it can only be placed into
			// its cell afterwards, once tableLayoutPanel1 exists.
			this.sldBrightness = new LabelSlider(220);
			this.sldBrightness.Dock = DockStyle.Fill;

			InitializeComponent();

			this.tableLayoutPanel1.Controls.Add(this.sldBrightness, 0, 0);

			// Only this constructor starts with both inputs disabled; the named constructor leaves
			// them enabled.
			this.txtKelvin.Enabled = false;
			this.sldBrightness.Enabled = false;
			

			this.sldBrightness.Changed += new SliderChanged(sldBrightnessChanged) ;
		}

		/// <summary>
		/// The address is built from cen, fnc and ld, and fnc is also handed to the slider.
		/// </summary>
		public TTTunableWhiteFunction(string name, byte cen, byte fnc, short ld, UpdateCallback updateToParentMethod)
			: base(name, new classes.TTAdres(cen, fnc, ld), 500, 50, updateToParentMethod)
		{
			this._labelName = name;
			this.sldBrightness = new LabelSlider(fnc);
			this.sldBrightness.Dock = DockStyle.Fill;

			InitializeComponent();

			this.tableLayoutPanel1.Controls.Add(this.sldBrightness, 0, 0);

			this.label1.Text = name;

			this.sldBrightness.Changed += new SliderChanged(sldBrightnessChanged);
		}

		/// <summary>
		/// Example: text "3000", slider 60 and no override give (40, 3000, 60). If the last report
		/// shows 3000 K, the temperature is then replaced by -258, while text "3500" would be kept.
		/// </summary>
		internal override byte[] GetSetting()
		{
			TunableWhiteSetMessage message = null;
			short kelvin;
			if (!short.TryParse(this.txtKelvin.Text, out kelvin))
			{
				// Text that is not a whole number between -32768 and 32767 sends the colour
				// temperature as -258, the same value used when it is not repeated.
				kelvin = -258;
			}
			if (!this._overruleBrighness.HasValue)
			{
				message = new TunableWhiteSetMessage(40, kelvin, this.sldBrightness.GetValue());
			}
			else
			{
				message = new TunableWhiteSetMessage(40, kelvin, _overruleBrighness.Value);
			}

			if (this._lastReport != null && this._lastReport.CurrentKelvin == message.ColorTemperature)
			{
				message.ColorTemperature = -258;
			}

			// The override is cleared here, so it applies to one setting only.
			this._overruleBrighness = null;

			return _messageSetConverter.MessageObjectToMessageAsBytes(message);
		}

		public override byte GetFunctionCategory()
		{
			return 220;
		}

		/// <summary>
		/// Returns true only when the text parses as a short, a report exists, and the temperature
		/// or the brightness differs from that report. Both callers return early on a null report
		/// before calling this.
		/// </summary>
		private bool IsValidInput()
		{
			if (String.IsNullOrEmpty(this.txtKelvin.Text))
			{
				txtKelvin.Text = this._lastReport.CurrentKelvin.ToString();
				return false;
			}

			short colorTemp = 0;
			if (!short.TryParse(this.txtKelvin.Text, out colorTemp))
			{
				return false;
			}

			if (this._lastReport == null)
			{
				return false;
			}

			// Example: a report of 3000 K at 60 with text "3000" and the slider at 60 gives false,
			// so nothing is sent.
			if (this._lastReport.CurrentKelvin == colorTemp && this._lastReport.CurrentBrightness == sldBrightness.Value)
			{
				return false;
			}

			return true;
		}

		#region Extra Properties
		protected String ColorValue
		{ 
			get
			{
				return txtKelvin.Text;
			}
			set
			{
				txtKelvin.Text = value;
			}
		}
		
		protected int Level
		{
			get
			{
				return sldBrightness.Value;
			}
			set
			{
				sldBrightness.SetLabel(value, 0);
			}
		}

		protected int MaximumValue
		{
			get
			{
				// Parse throws if the label does not hold a whole number; the labels start as
				// "7000" and "2700".
				return Int32.Parse(this.lblMaxiumKelvinValue.Text);
			}
			set
			{
				this.lblMaxiumKelvinValue.Text = value.ToString();
			}
		}

		protected int MinimumValue
		{
			get
			{
				return Int32.Parse(this.lblValueMinimumKelvin.Text);
			}
			set
			{
				this.lblValueMinimumKelvin.Text = value.ToString();
			}
		}

		#endregion Extra Properties

		public override object Clone()
		{
			// The copy is built through the constructor, so the current text, the slider value and
			// _lastReport are not carried over.
			return new TTTunableWhiteFunction(_labelName, this.Address.CentralUnit, mAdres.mFnc, this.Address.mNr, this.UpdateToParent);
		}

		protected virtual void sldBrightnessChanged()
		{
			if (UpdateToParent != null)
			{
				// Both inputs stay disabled after the callback, and nothing in this class enables
				// them again.
				txtKelvin.Enabled = false;
				sldBrightness.Enabled = false;
				UpdateToParent(mAdres);
			}
		}

		/// <summary>
		/// Set for the length of KeyPress, so a Leave raised during it does not trigger a second
		/// update.
		/// </summary>
		private bool _skipLeave = false;
		private byte? _overruleBrighness = null;

		private void txtKelvin_Leave(object sender, EventArgs e)
		{
			if (this._lastReport == null)
			{
				return;
			}

			if (_skipLeave)
			{
				return;
			}

			if (!IsValidInput() && this._lastReport != null)
			{
				txtKelvin.Text = this._lastReport.CurrentKelvin.ToString();
				return;
			}

			//Brigtness = 0 => First set the brightness to 100
			if (this._lastReport.CurrentBrightness == 0 && this._lastReport.CurrentKelvin != short.Parse(this.txtKelvin.Text))
			{
				// Example: a report of 0 brightness at 3000 K with text "3500" makes the next
				// GetSetting send 3500 at brightness 100.
				this._overruleBrighness = 100;
			}

			this.sldBrightnessChanged();
		}

		/// <summary>
		/// Validation runs on every key, but only Return sends the update. KeyPress fires before
		/// the typed character is added, so the check sees the text as it was before this key.
		/// </summary>
		private void txtKelvin_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				this._skipLeave = true;

				if (this._lastReport == null)
				{
					return;
				}

				if (!IsValidInput())
				{
				    txtKelvin.Text = _lastReport.CurrentKelvin.ToString();
				    return;
				}

				//Brigtness = 0 => First set the brightness to 100
				if (this._lastReport.CurrentBrightness == 0 && this._lastReport.CurrentKelvin != short.Parse(this.txtKelvin.Text))
				{
					this._overruleBrighness = 100;
				}

				if (e.KeyChar == (char)Keys.Return)
				{
				    sldBrightnessChanged();
				}
			}
			finally
			{
				// Runs on the early returns as well, so _skipLeave never stays set.
				this._skipLeave = false;
			}
		}

		#region Component designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		/// <summary>
		/// Set only by the named constructor and used by Clone; the parameterless constructor
		/// leaves it null.
		/// </summary>
		protected string _labelName;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private LabelSlider sldBrightness;
		private System.Windows.Forms.TableLayoutPanel tblBottom;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Label lblKelvin;
		private System.Windows.Forms.TextBox txtKelvin;
		private System.Windows.Forms.Label lblColorMan;
		private System.Windows.Forms.Label lblMinimumKelvin;
		private System.Windows.Forms.Label lblValueMinimumKelvin;
		private System.Windows.Forms.Label lblMaximumKelvin;
		private System.Windows.Forms.Label lblMaxiumKelvinValue;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Label lblBrightnessMan;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblError;

		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tblBottom = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.lblKelvin = new System.Windows.Forms.Label();
			this.txtKelvin = new System.Windows.Forms.TextBox();
			this.lblMinimumKelvin = new System.Windows.Forms.Label();
			this.lblValueMinimumKelvin = new System.Windows.Forms.Label();
			this.lblMaximumKelvin = new System.Windows.Forms.Label();
			this.lblMaxiumKelvinValue = new System.Windows.Forms.Label();
			this.lblColorMan = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblBrightnessMan = new System.Windows.Forms.Label();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.lblError = new System.Windows.Forms.Label();
			this.tableLayoutPanel1.SuspendLayout();
			this.tblBottom.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 227F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.tblBottom, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(500, 81);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// tblBottom
			// 
			this.tblBottom.ColumnCount = 2;
			this.tableLayoutPanel1.SetColumnSpan(this.tblBottom, 2);
			this.tblBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 84.74178F));
			this.tblBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
			this.tblBottom.Controls.Add(this.flowLayoutPanel1, 0, 0);
			this.tblBottom.Controls.Add(this.lblColorMan, 1, 0);
			this.tblBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblBottom.Location = new System.Drawing.Point(0, 54);
			this.tblBottom.Margin = new System.Windows.Forms.Padding(0);
			this.tblBottom.Name = "tblBottom";
			this.tblBottom.RowCount = 1;
			this.tblBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblBottom.Size = new System.Drawing.Size(500, 27);
			this.tblBottom.TabIndex = 3;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.lblKelvin);
			this.flowLayoutPanel1.Controls.Add(this.txtKelvin);
			this.flowLayoutPanel1.Controls.Add(this.lblMinimumKelvin);
			this.flowLayoutPanel1.Controls.Add(this.lblValueMinimumKelvin);
			this.flowLayoutPanel1.Controls.Add(this.lblMaximumKelvin);
			this.flowLayoutPanel1.Controls.Add(this.lblMaxiumKelvinValue);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(432, 27);
			this.flowLayoutPanel1.TabIndex = 5;
			// 
			// lblKelvin
			// 
			this.lblKelvin.AutoSize = true;
			this.lblKelvin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblKelvin.Location = new System.Drawing.Point(3, 6);
			this.lblKelvin.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
			this.lblKelvin.Name = "lblKelvin";
			this.lblKelvin.Size = new System.Drawing.Size(42, 13);
			this.lblKelvin.TabIndex = 1;
			this.lblKelvin.Text = "Kelvin :";
			// 
			// txtKelvin
			// 
			this.txtKelvin.Location = new System.Drawing.Point(51, 3);
			this.txtKelvin.Name = "txtKelvin";
			this.txtKelvin.Size = new System.Drawing.Size(49, 20);
			this.txtKelvin.TabIndex = 2;
			this.txtKelvin.Text = "2700";
			this.txtKelvin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKelvin_KeyPress);
			this.txtKelvin.Leave += new System.EventHandler(this.txtKelvin_Leave);
			// 
			// lblMinimumKelvin
			// 
			this.lblMinimumKelvin.AutoSize = true;
			this.lblMinimumKelvin.Location = new System.Drawing.Point(111, 6);
			this.lblMinimumKelvin.Margin = new System.Windows.Forms.Padding(8, 6, 1, 0);
			this.lblMinimumKelvin.Name = "lblMinimumKelvin";
			this.lblMinimumKelvin.Size = new System.Drawing.Size(83, 13);
			this.lblMinimumKelvin.TabIndex = 3;
			this.lblMinimumKelvin.Text = "Minimum Kelvin:";
			// 
			// lblValueMinimumKelvin
			// 
			this.lblValueMinimumKelvin.AutoSize = true;
			this.lblValueMinimumKelvin.Location = new System.Drawing.Point(195, 6);
			this.lblValueMinimumKelvin.Margin = new System.Windows.Forms.Padding(0, 6, 3, 0);
			this.lblValueMinimumKelvin.Name = "lblValueMinimumKelvin";
			this.lblValueMinimumKelvin.Size = new System.Drawing.Size(31, 13);
			this.lblValueMinimumKelvin.TabIndex = 4;
			this.lblValueMinimumKelvin.Text = "2700";
			// 
			// lblMaximumKelvin
			// 
			this.lblMaximumKelvin.AutoSize = true;
			this.lblMaximumKelvin.Location = new System.Drawing.Point(244, 6);
			this.lblMaximumKelvin.Margin = new System.Windows.Forms.Padding(15, 6, 0, 0);
			this.lblMaximumKelvin.Name = "lblMaximumKelvin";
			this.lblMaximumKelvin.Size = new System.Drawing.Size(77, 13);
			this.lblMaximumKelvin.TabIndex = 2;
			this.lblMaximumKelvin.Text = "Maxium kelvin:";
			// 
			// lblMaxiumKelvinValue
			// 
			this.lblMaxiumKelvinValue.AutoSize = true;
			this.lblMaxiumKelvinValue.Location = new System.Drawing.Point(321, 6);
			this.lblMaxiumKelvinValue.Margin = new System.Windows.Forms.Padding(0, 6, 3, 0);
			this.lblMaxiumKelvinValue.Name = "lblMaxiumKelvinValue";
			this.lblMaxiumKelvinValue.Size = new System.Drawing.Size(31, 13);
			this.lblMaxiumKelvinValue.TabIndex = 3;
			this.lblMaxiumKelvinValue.Text = "7000";
			// 
			// lblColorMan
			// 
			this.lblColorMan.AutoSize = true;
			this.lblColorMan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblColorMan.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblColorMan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblColorMan.Location = new System.Drawing.Point(435, 3);
			this.lblColorMan.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
			this.lblColorMan.Name = "lblColorMan";
			this.lblColorMan.Size = new System.Drawing.Size(60, 21);
			this.lblColorMan.TabIndex = 6;
			this.lblColorMan.Text = "AUTO";
			this.lblColorMan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.tableLayoutPanel2.SetColumnSpan(this.label1, 2);
			this.label1.Location = new System.Drawing.Point(3, 6);
			this.label1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(45, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "lblName";
			// 
			// lblBrightnessMan
			// 
			this.lblBrightnessMan.AutoSize = true;
			this.lblBrightnessMan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBrightnessMan.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblBrightnessMan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblBrightnessMan.Location = new System.Drawing.Point(207, 28);
			this.lblBrightnessMan.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
			this.lblBrightnessMan.Name = "lblBrightnessMan";
			this.lblBrightnessMan.Size = new System.Drawing.Size(61, 21);
			this.lblBrightnessMan.TabIndex = 9;
			this.lblBrightnessMan.Text = "AUTO";
			this.lblBrightnessMan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
			this.tableLayoutPanel2.Controls.Add(this.lblError, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.lblBrightnessMan, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(227, 0);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(273, 52);
			this.tableLayoutPanel2.TabIndex = 4;
			// 
			// lblError
			// 
			this.lblError.AutoSize = true;
			this.lblError.ForeColor = System.Drawing.Color.Red;
			this.lblError.Location = new System.Drawing.Point(3, 33);
			this.lblError.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
			this.lblError.Name = "lblError";
			this.lblError.Size = new System.Drawing.Size(45, 13);
			this.lblError.TabIndex = 11;
			this.lblError.Text = "lblName";
			this.lblError.Visible = false;
			// 
			// TTTunableWhiteFunction
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "TTTunableWhiteFunction";
			this.Size = new System.Drawing.Size(500, 81);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tblBottom.ResumeLayout(false);
			this.tblBottom.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);

		}
	}

	/// <summary>
	/// A panel that passes its clicks to the device's OnClick and, while mError is true, paints a
	/// 3-pixel red line from corner to corner each way.
	/// </summary>
	internal class ErrorPanel : System.Windows.Forms.Panel
	{
		TTDiagnosticsDevice mDev;
		public ErrorPanel(TTDiagnosticsDevice dev)
		{
			this.mDev = dev;

			this.MouseClick += new MouseEventHandler(ErrorPanel_MouseClick);
		}

		void ErrorPanel_MouseClick(object sender, MouseEventArgs e)
		{
			mDev.OnClick(sender , e);				
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			Graphics gr = e.Graphics;
			if (gr != null && mDev.mError)
			{
				using (Pen pn = new Pen(Brushes.Red , 3.0f))
				{
					gr.DrawLine(pn, new Point(0, 0), new Point(this.Width, this.Height));
					gr.DrawLine(pn, new Point(0, this.Height), new Point(this.Width, 0));
				}
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x20;
				return cp;
			}
		}

		/// <summary>
		/// Left empty so that no background is painted and only the cross is drawn over whatever
		/// lies beneath.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{

		}
	}
}
