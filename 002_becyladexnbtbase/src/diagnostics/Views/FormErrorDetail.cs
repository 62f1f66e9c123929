/*
 * A dialog that lists either ballast error descriptions or interface status lines in a read-only
 * grid, with a single OK button that closes it. Each constructor runs Init first and then binds
 * the list. Init builds the controls, sets the title and sizing, and queues the column weights to
 * be applied on Load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.classes;
using be.cyladex.dalitable.dalitable;

namespace be.cyladex.nbtbase.diagnostics.Views
{
	/// <summary>
	/// Summary description for FormErrorDetail.
	/// </summary>
	public class FormErrorDetail:Form
	{
		#region Members
		/// <summary>
		/// Stored from the last argument to Init and exposed read-only; nothing else in this form
		/// reads it.
		/// </summary>
		public BusAdres Adres { get; private set; }
		#endregion		

		/// <summary>
		/// Designer Constructor
		/// </summary>
		public FormErrorDetail()
		{
		}

		/// <summary>
		/// Init has to come first because the grid is only created inside it, so binding before
		/// Init would find no grid.
		/// </summary>
		public FormErrorDetail(BindingList<BallastErrorDescription> list, SortedList<int, int> FillWeightPerColumn, String caption, int tds , BusAdres adr)
		{
			Init(FillWeightPerColumn, caption, tds, adr);
			SetDataSource(list);
		}

		public FormErrorDetail(BindingList<InterfaceStatusLine>list, SortedList<int, int> FillWeightPerColumn, String caption, int tds , BusAdres adr)
		{
			Init(FillWeightPerColumn, caption, tds, adr);
			SetDataSource(list);
		}		
		
		public void Init(SortedList<int, int> FillWeightPerColumn, String caption, int tds, BusAdres adr)
		{
			InitializeComponent();
			// With this set, pressing Enter acts as OK, which closes the form through
			// OKButton_Click.
			this.AcceptButton = this.okCancelPanel1.OKButton;
			this.okCancelPanel1.OKButton.Click+=OKButton_Click;
			this.okCancelPanel1.CancelButton.Visible = false;
			this.Adres = adr;

			// A null caption keeps the title that InitializeComponent applied from resources.
			if (caption != null)
			{
				this.Text = caption;
			}

			this.dtgErrors.AutoGenerateColumns = true;
			// In Fill mode the grid shares its width in proportion to FillWeight. For example, two
			// columns weighted 100 and 300 take a quarter and three quarters of the width.
			this.dtgErrors.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			if (FillWeightPerColumn != null)
			{
				// Weights are applied by column index once the form loads and the columns exist.
				// An index with no column, or a weight the grid rejects, throws, and the error is ignored.
				this.Load += (s, args) =>
				{
					foreach (var kv in FillWeightPerColumn)
					{
						try
						{
							this.dtgErrors.Columns[kv.Key].FillWeight = kv.Value;
						}
						catch (Exception)
						{
						}
					}
				};
			}
		}
		private void OKButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		public void SetDataSource(BindingList<InterfaceStatusLine> list)
		{
			this.dtgErrors.DataSource = list;
		}

		private void SetDataSource(BindingList<BallastErrorDescription> list)
		{
			this.dtgErrors.DataSource = list;
		}
		
		#region Component designer generated code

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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormErrorDetail));
			this.dtgErrors = new System.Windows.Forms.DataGridView();
			this.okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
			((System.ComponentModel.ISupportInitialize)(this.dtgErrors)).BeginInit();
			this.SuspendLayout();
			// 
			// dtgErrors
			// 
			this.dtgErrors.AllowUserToAddRows = false;
			this.dtgErrors.AllowUserToDeleteRows = false;
			this.dtgErrors.AllowUserToResizeRows = false;
			this.dtgErrors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			resources.ApplyResources(this.dtgErrors, "dtgErrors");
			this.dtgErrors.MultiSelect = false;
			this.dtgErrors.Name = "dtgErrors";
			this.dtgErrors.ReadOnly = true;
			this.dtgErrors.RowHeadersVisible = false;
			// 
			// okCancelPanel1
			// 
			resources.ApplyResources(this.okCancelPanel1, "okCancelPanel1");
			this.okCancelPanel1.Name = "okCancelPanel1";
			// 
			// FormErrorDetail
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.okCancelPanel1);
			this.Controls.Add(this.dtgErrors);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormErrorDetail";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.dtgErrors)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView dtgErrors;
		private be.cyladex.nbtbase.usercontrols.OKCancelPanel okCancelPanel1;
	}
}
