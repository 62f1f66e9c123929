/*
 * A user control that lists permission rules in a grid, grouped by item, and lets the user add,
 * edit and delete them. SetData stores the rule list, and refreshData filters, converts and sorts
 * it into the binding source that feeds the grid. The formatting and painting handlers blank out
 * repeated item names and hide the borders and icons between rows of the same item, so each item
 * looks like one merged block. The selection handlers widen any selection to every row of that
 * item, which the edit and delete clicks rely on. Each change raises SaveNeeded so the host can
 * persist it.
 */
using be.cyladex.nbtbase.albenor;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.users;
using be.cyladex.prosoft.Properties;
using be.cyladex.prosoft.usercontrols.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace be.cyladex.prosoft.usercontrols
{
	/// <summary>
	/// The hard-coded column indexes below (0 item name, 3 edit, 4 delete) follow the order in
	/// which InitializeComponent adds the columns to the grid.
	/// </summary>
	public class ProtectedItems : UserControl
	{
		#region Events

		public event SaveNeededHandler? SaveNeeded;

		#endregion

		#region Constructors

		/// <summary>
		/// Runs once for the type, turning the two resource bitmaps into the icons that every
		/// instance draws in the edit and delete cells. The bitmaps are disposed once their icon
		/// handles exist.
		/// </summary>
		static ProtectedItems()
		{
			Bitmap deleteBitmap = Resources.icon_delete02;
			delete = Icon.FromHandle(deleteBitmap.GetHicon());
			deleteBitmap.Dispose();
			Bitmap editBitmap = Resources.potloodje;
			edit = Icon.FromHandle(editBitmap.GetHicon());
			editBitmap.Dispose();
		}

		public ProtectedItems()
		{
			InitializeComponent ();
			dgrRulesPerItem.AutoGenerateColumns = false;
		}
		#endregion

		#region Methods

		/// <summary>
		/// Set the data
		/// </summary>
		/// <param name="permissionRules">The permission rules</param>
		public void SetData(IList<PermissionRule> permissionRules)
		{
			_permissionRules = permissionRules;
			refreshData();
		}

		/// <summary>
		/// Rebuilds the grid from _permissionRules, so SetData must have supplied the list first.
		/// Clearing first keeps a repeated call from adding the same rows twice.
		/// </summary>
		private void refreshData()
		{
			itemPermissionsViewBindingSource.Clear();
			// Rules whose ComponentAddress.mFnc is 58 are shown only while the checkbox is
			// checked. Sorting by ItemName keeps each item's rows next to each other, which the
			// merged-cell look needs. Within an item, false sorts before true, so group id 0 comes
			// last: ids 3, 0, 1 come out as 1, 3, 0.
			foreach (var itemPermissionsView in 
				(from x in _permissionRules where chkShowAccessControl.Checked || x.ComponentAddress.mFnc != 58 select x)
				.Select(x => ItemPermissionsViewEx.ToItemPermissionsView (x, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable ))
				.OrderBy(x => x.ItemName).ThenBy(x=>x.Model.UserGroupId.mNr == 0).ThenBy(x=>x.Model.UserGroupId.mNr))
			{
				itemPermissionsViewBindingSource.Add(itemPermissionsView);
			}
		}

		/// <summary>
		/// Only changes the displayed value; the bound data stays untouched.
		/// </summary>
		private void dgrRulesPerItem_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.DesiredType == typeof(Image) && e.Value is Image)
				return;  // Already handled
			object? dataBoundItem;
			// If the row index no longer exists, for example while rows are being removed, the
			// cell is left as it is.
			try
			{
				dataBoundItem = dgrRulesPerItem.Rows[e.RowIndex].DataBoundItem;
			}
			catch (Exception)
			{
				return;
			}
			if (dataBoundItem == null)
			{
				if (e.DesiredType == typeof(Image))
					e.Value = null;
				return;
			}
			var component = (ItemPermissionsView)dataBoundItem;
			// From the second row on, a name equal to the row above is shown empty, so each item
			// name appears only on the first row of its block.
			if (dgrRulesPerItem.Columns[e.ColumnIndex].DataPropertyName == "ItemName")
			{
				if (e.RowIndex == 0)
					return;
				if (IsTheSameCellValue(e.ColumnIndex, e.RowIndex))
				{
					e.Value = "";
					e.FormattingApplied = true;
				}
				return;
			}

			if (dgrRulesPerItem.Columns[e.ColumnIndex].DataPropertyName == "IsAllowed")
			{
				if (component.IsAllowed)
					e.Value = allowedImage;
				else
					e.Value = notAllowedImage;
				e.FormattingApplied = true;
				return;
			}
			// The button cells get no text because CellPainting draws an icon in them instead.
			if (e.ColumnIndex == 3 || e.ColumnIndex == 4)
			{
				e.Value = string.Empty;
				e.FormattingApplied = true;
			}
		}

		/// <summary>
		/// Paints column 0 and the button columns so that rows of the same item read as one block.
		/// Setting e.Handled stops the grid from painting these cells again over this output.
		/// </summary>
		private void dgrRulesPerItem_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			
			if (e.ColumnIndex == 0)
			{
				e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
				// Do not do it for header cell, i.e. rowindex = -1, and not for the first row
				if (e.RowIndex < 1 || e.ColumnIndex < 0)
				{
					return;
				}
				// A row continuing the item above loses its top border. Otherwise it takes the
				// grid's own top border, which starts a new block.
				if (IsTheSameCellValue(0, e.RowIndex))
					e.AdvancedBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
				else
					e.AdvancedBorderStyle.Top = dgrRulesPerItem.AdvancedCellBorderStyle.Top;
			}
			if (e.ColumnIndex == 3 && e.RowIndex >= 0) // Edit column
			{
				e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
				// Do not do it for header cell, i.e. rowindex = -1, and not for the first row
				if (e.RowIndex != 0 && IsTheSameCellValue(0, e.RowIndex))
				{
					e.AdvancedBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
					//Draw the value and the border of the cel, but not the border line between this and the previous cell
					e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.SelectionBackground);
					e.Handled = true;
				}
				else
				{
					//Draw the value and the border of the cel
					e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);
					// The icon is placed at a fixed offset from the cell's top-left corner, 13
					// pixels in and 1 pixel down. The delete icon uses 2 pixels up.
					e.Graphics.DrawIcon(edit, e.CellBounds.Left + 13, e.CellBounds.Top + 1);
					e.Handled = true;
				}
			}
			if (e.ColumnIndex == 4 && e.RowIndex >= 0) // Delete column
			{
				e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
				// Do not do it for header cell, i.e. rowindex = -1, and not for the first row
				if (e.RowIndex != 0 && IsTheSameCellValue(0, e.RowIndex))
				{
					e.AdvancedBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
					//Draw the background of the cel, but not the border line between this and the previous cell
					e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground);
					e.Handled = true;
				}
				else
				{
					//Draw the value and the border of the cel
					e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);
					e.Graphics.DrawIcon(delete, e.CellBounds.Left + 13, e.CellBounds.Top - 2);
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Check if the value of column 'column' and rows 'row' and 'row - 1' are the same
		/// </summary>
		/// <param name="column">The column to evaluate</param>
		/// <param name="row">The row to evaluate</param>
		/// <returns>true: cells are the same</returns>
		private bool IsTheSameCellValue(int column, int row)
		{
			DataGridViewCell cell1 = dgrRulesPerItem[column, row];
			DataGridViewCell cell2 = dgrRulesPerItem[column, row - 1];
			if (cell1.Value == null || cell2.Value == null)
				return false;
			return cell1.Value.ToString() == cell2.Value.ToString();
		}

		/// <summary>
		/// Extends the selection to every row with the same ItemName as the first selected row, so
		/// clicking any row of an item selects its whole block.
		/// </summary>
		private void dgrRulesPerItem_SelectionChanged(object sender, EventArgs e)
		{
			if (dgrRulesPerItem.SelectedRows.Count == 0) 
				return;
			var selected = dgrRulesPerItem.SelectedRows.OfType<DataGridViewRow>().Select (x => x.DataBoundItem)
				.OfType<ItemPermissionsView>().Select(x => x.ItemName).FirstOrDefault();
			foreach (var row in dgrRulesPerItem.Rows.OfType<DataGridViewRow>())
			{
				if (row.DataBoundItem is ItemPermissionsView componentRule)
				{
					row.Selected = selected == componentRule.ItemName;
				}
			}
		}

		/// <summary>
		/// A newly added row joins the selection when it belongs to the item that is already
		/// selected, so the block stays fully selected as rows arrive.
		/// </summary>
		private void dgrRulesPerItem_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			var selected = dgrRulesPerItem.SelectedRows.OfType<DataGridViewRow>().Select(x => x.DataBoundItem)
				.OfType<ItemPermissionsView>().Select(x => x.ItemName).FirstOrDefault();
			if (dgrRulesPerItem.Rows[e.RowIndex].DataBoundItem is not ItemPermissionsView componentRule)
				return;
			dgrRulesPerItem.Rows[e.RowIndex].Selected = selected == componentRule.ItemName;
		}

		/// <summary>
		/// Acts on the selected rows, not the clicked row. Because selection always covers a whole
		/// item, edit receives every rule of that item.
		/// </summary>
		private void dgrRulesPerItem_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			var componentRule = dgrRulesPerItem.SelectedRows.OfType<DataGridViewRow>().Select (x => x.DataBoundItem).FirstOrDefault();
			if (componentRule == null)
				return;
			var itemRule = (ItemPermissionsView)componentRule;
			if (e.ColumnIndex == 3) // Edit rule
			{
				// SaveNeeded is raised after the dialog closes, whatever the dialog result, and
				// the grid rows are not rebuilt afterwards.
				using var form = new FormAddEditPermissionRules(dgrRulesPerItem.SelectedRows.OfType<DataGridViewRow>()
					.Select(x => x.DataBoundItem).OfType<ItemPermissionsView>().Select(x => x.Model).ToList());
				form.ShowDialog ();
				executeSaveNeeded();
			}
			if (e.ColumnIndex == 4) // Delete rule
			{
				var rule = itemRule.Model;
				// Removes the item from the DoipTableManager, then every row whose address equals
				// it, across all user groups. ToList is needed because removing from the binding
				// source while enumerating it would break the enumeration. The rows go after the
				// click, as Mono's grid reads the clicked cell once this handler returns, and with the
				// selection handler off, or it would select again each row the grid deselects before
				// dropping it.
				ProsoftWorkspaceContext.Current.DoipTableManager.RemovePermissionsOfItem(rule.ComponentAddress);
				BeginInvoke(() =>
                {
                    dgrRulesPerItem.SelectionChanged -= dgrRulesPerItem_SelectionChanged;
                    foreach (var toRemove in itemPermissionsViewBindingSource.OfType<ItemPermissionsView>().Where(x => x.Model.ComponentAddress.Equals(rule.ComponentAddress)).ToList())
                    {
                        itemPermissionsViewBindingSource.Remove(toRemove);
                    }
                    dgrRulesPerItem.SelectionChanged += dgrRulesPerItem_SelectionChanged;
                });

				// BeginInvoke only queues the row removal, so SaveNeeded fires while the deleted
				// rows are still in the binding source.
				executeSaveNeeded();
			}
		}

		/// <summary>
		/// A cancelled dialog changes nothing. Otherwise the new item's rules are read back from
		/// DoipTable at form.Adres. They are added at the end of the grid, in group order with id 0
		/// last, and are not merged into the ItemName order.
		/// </summary>
		private void btnAddProtectedItem_Click(object sender, EventArgs e)
		{
			using var form = new FormAddEditPermissionRules();
			form.ShowDialog();
			if (form.DialogResult == DialogResult.Cancel)
				return;
			executeSaveNeeded();
			foreach (var itemPermissionsView in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetPermissionRulesOfItem (form.Adres)
				.Select (x => ItemPermissionsViewEx.ToItemPermissionsView (x, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable))
				.OrderBy(x=>x.Model.UserGroupId.mNr == 0).ThenBy(x=>x.Model.UserGroupId.mNr))
			{
				itemPermissionsViewBindingSource.Add(itemPermissionsView);
			}
		}

		/// <summary>
		/// Does nothing when no handler is attached.
		/// </summary>
		private void executeSaveNeeded()
		{
			SaveNeeded?.Invoke();
		}

		/// <summary>
		/// Toggling the checkbox rebuilds the whole list so the filter on mFnc is applied again.
		/// </summary>
		private void chkShowAccessControl_CheckedChanged(object sender, EventArgs e)
		{
            refreshData ();
		}

		protected override void Dispose(bool disposing)
		{
			// The container owns the binding source, so disposing it releases that as well.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Only the five columns passed to Columns.AddRange appear in the grid. Their order is what
		/// gives the indexes used by the handlers.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ProtectedItems));
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			tblMain = new TableLayoutPanel();
			dgrRulesPerItem = new DataGridView();
			itemNameDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
			groupNameDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
			isAllowedDataGridViewCheckBoxColumn1 = new DataGridViewImageColumn();
			clmEdit = new DataGridViewButtonColumn();
			clmDelete = new DataGridViewButtonColumn();
			itemPermissionsViewBindingSource = new BindingSource(components);
			tableLayoutPanel1 = new TableLayoutPanel();
			chkShowAccessControl = new CheckBox();
			btnAddProtectedItem = new Button();
			itemNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			groupNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
			dataGridViewImageColumn1 = new DataGridViewImageColumn();
			isAllowedDataGridViewCheckBoxColumn = new DataGridViewImageColumn();
			dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
			tblMain.SuspendLayout();
			((ISupportInitialize)dgrRulesPerItem).BeginInit();
			((ISupportInitialize)itemPermissionsViewBindingSource).BeginInit();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// tblMain
			// 
			tblMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tblMain.ColumnCount = 1;
			tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tblMain.Controls.Add(dgrRulesPerItem, 0, 0);
			tblMain.Controls.Add(tableLayoutPanel1, 0, 1);
			tblMain.Dock = DockStyle.Fill;
			tblMain.Location = new Point(0, 0);
			tblMain.Name = "tblMain";
			tblMain.RowCount = 2;
			tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
			tblMain.Size = new Size(712, 468);
			tblMain.TabIndex = 0;
			// 
			// dgrRulesPerItem
			// 
			dgrRulesPerItem.AllowUserToAddRows = false;
			dgrRulesPerItem.AllowUserToDeleteRows = false;
			dgrRulesPerItem.AllowUserToResizeColumns = false;
			dgrRulesPerItem.AllowUserToResizeRows = false;
			dgrRulesPerItem.AutoGenerateColumns = false;
			dgrRulesPerItem.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			dgrRulesPerItem.BackgroundColor = SystemColors.Control;
			dgrRulesPerItem.BorderStyle = BorderStyle.None;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = SystemColors.Control;
			dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
			dgrRulesPerItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			dgrRulesPerItem.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgrRulesPerItem.Columns.AddRange(new DataGridViewColumn[] {
				itemNameDataGridViewTextBoxColumn1,
				groupNameDataGridViewTextBoxColumn1,
				isAllowedDataGridViewCheckBoxColumn1,
				clmEdit,
				clmDelete});
			dgrRulesPerItem.DataSource = itemPermissionsViewBindingSource;
			dgrRulesPerItem.Dock = DockStyle.Fill;
			dgrRulesPerItem.GridColor = SystemColors.Control;
			dgrRulesPerItem.Location = new Point(3, 3);
			dgrRulesPerItem.Name = "dgrRulesPerItem";
			dgrRulesPerItem.RowHeadersVisible = false;
			dgrRulesPerItem.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dgrRulesPerItem.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgrRulesPerItem.ShowCellErrors = false;
			dgrRulesPerItem.Size = new Size(706, 387);
			dgrRulesPerItem.TabIndex = 1;
			dgrRulesPerItem.CellFormatting += new DataGridViewCellFormattingEventHandler(dgrRulesPerItem_CellFormatting);
			dgrRulesPerItem.CellMouseClick += new DataGridViewCellMouseEventHandler(dgrRulesPerItem_CellMouseClick);
			dgrRulesPerItem.CellPainting += new DataGridViewCellPaintingEventHandler(dgrRulesPerItem_CellPainting);
			dgrRulesPerItem.RowsAdded += new DataGridViewRowsAddedEventHandler(dgrRulesPerItem_RowsAdded);
			dgrRulesPerItem.SelectionChanged += new EventHandler(dgrRulesPerItem_SelectionChanged);
			// 
			// itemNameDataGridViewTextBoxColumn1
			// 
			itemNameDataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			itemNameDataGridViewTextBoxColumn1.DataPropertyName = "ItemName";
			itemNameDataGridViewTextBoxColumn1.HeaderText = "ItemName";
			itemNameDataGridViewTextBoxColumn1.Name = "itemNameDataGridViewTextBoxColumn1";
			itemNameDataGridViewTextBoxColumn1.ReadOnly = true;
			itemNameDataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.False;
			// 
			// groupNameDataGridViewTextBoxColumn1
			// 
			groupNameDataGridViewTextBoxColumn1.DataPropertyName = "GroupName";
			groupNameDataGridViewTextBoxColumn1.FillWeight = 150F;
			groupNameDataGridViewTextBoxColumn1.HeaderText = "GroupName";
			groupNameDataGridViewTextBoxColumn1.Name = "groupNameDataGridViewTextBoxColumn1";
			groupNameDataGridViewTextBoxColumn1.ReadOnly = true;
			groupNameDataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.False;
			groupNameDataGridViewTextBoxColumn1.Width = 150;
			// 
			// isAllowedDataGridViewCheckBoxColumn1
			// 
			isAllowedDataGridViewCheckBoxColumn1.DataPropertyName = "IsAllowed";
			isAllowedDataGridViewCheckBoxColumn1.HeaderText = "Permission";
			isAllowedDataGridViewCheckBoxColumn1.ImageLayout = DataGridViewImageCellLayout.Zoom;
			isAllowedDataGridViewCheckBoxColumn1.Name = "isAllowedDataGridViewCheckBoxColumn1";
			isAllowedDataGridViewCheckBoxColumn1.Resizable = DataGridViewTriState.True;
			// 
			// clmEdit
			// 
			clmEdit.FillWeight = 50F;
			clmEdit.FlatStyle = FlatStyle.Popup;
			clmEdit.HeaderText = "Edit";
			clmEdit.Name = "clmEdit";
			clmEdit.Width = 50;
			// 
			// clmDelete
			// 
			clmDelete.FillWeight = 50F;
			clmDelete.FlatStyle = FlatStyle.Popup;
			clmDelete.HeaderText = "Delete";
			clmDelete.Name = "clmDelete";
			clmDelete.Width = 50;
			// 
			// itemPermissionsViewBindingSource
			// 
			itemPermissionsViewBindingSource.DataSource = typeof(ItemPermissionsView);
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.ColumnCount = 3;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
			tableLayoutPanel1.Controls.Add(chkShowAccessControl, 2, 0);
			tableLayoutPanel1.Controls.Add(btnAddProtectedItem, 0, 0);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			tableLayoutPanel1.Location = new Point(3, 396);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 1;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanel1.Size = new Size(706, 69);
			tableLayoutPanel1.TabIndex = 2;
			// 
			// chkShowAccessControl
			// 
			chkShowAccessControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			chkShowAccessControl.AutoSize = true;
			chkShowAccessControl.Location = new Point(572, 15);
			chkShowAccessControl.Margin = new Padding(3, 15, 6, 15);
			chkShowAccessControl.Name = "chkShowAccessControl";
			chkShowAccessControl.Size = new Size(128, 39);
			chkShowAccessControl.TabIndex = 3;
			chkShowAccessControl.Text = "show access controls";
			chkShowAccessControl.UseVisualStyleBackColor = true;
			chkShowAccessControl.CheckedChanged += new EventHandler(chkShowAccessControl_CheckedChanged);
			// 
			// btnAddProtectedItem
			// 
			btnAddProtectedItem.Dock = DockStyle.Fill;
			btnAddProtectedItem.Font = new Font("Microsoft Sans Serif", 9.75F);
			btnAddProtectedItem.Image = (Image)resources.GetObject("btnAddProtectedItem.Image");
			btnAddProtectedItem.Location = new Point(6, 15);
			btnAddProtectedItem.Margin = new Padding(6, 15, 6, 15);
			btnAddProtectedItem.Name = "btnAddProtectedItem";
			btnAddProtectedItem.Size = new Size(133, 37);
			btnAddProtectedItem.TabIndex = 1;
			btnAddProtectedItem.Text = "Add protected item";
			btnAddProtectedItem.TextImageRelation = TextImageRelation.ImageBeforeText;
			btnAddProtectedItem.UseVisualStyleBackColor = true;
			btnAddProtectedItem.Click += new EventHandler(btnAddProtectedItem_Click);
			// 
			// itemNameDataGridViewTextBoxColumn
			// 
			itemNameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemName";
			dataGridViewCellStyle2.SelectionBackColor = Color.White;
			dataGridViewCellStyle2.SelectionForeColor = Color.White;
			itemNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
			itemNameDataGridViewTextBoxColumn.HeaderText = "Item";
			itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
			itemNameDataGridViewTextBoxColumn.ReadOnly = true;
			itemNameDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.False;
			// 
			// groupNameDataGridViewTextBoxColumn
			// 
			groupNameDataGridViewTextBoxColumn.DataPropertyName = "GroupName";
			groupNameDataGridViewTextBoxColumn.FillWeight = 150F;
			groupNameDataGridViewTextBoxColumn.HeaderText = "Group";
			groupNameDataGridViewTextBoxColumn.Name = "groupNameDataGridViewTextBoxColumn";
			groupNameDataGridViewTextBoxColumn.ReadOnly = true;
			groupNameDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.False;
			groupNameDataGridViewTextBoxColumn.Width = 150;
			// 
			// dataGridViewTextBoxColumn1
			// 
			dataGridViewTextBoxColumn1.DataPropertyName = "Model";
			dataGridViewTextBoxColumn1.HeaderText = "Column1";
			dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			dataGridViewTextBoxColumn1.ReadOnly = true;
			dataGridViewTextBoxColumn1.Visible = false;
			// 
			// dataGridViewTextBoxColumn2
			// 
			dataGridViewTextBoxColumn2.DataPropertyName = "Model";
			dataGridViewTextBoxColumn2.HeaderText = "Column1";
			dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			dataGridViewTextBoxColumn2.ReadOnly = true;
			dataGridViewTextBoxColumn2.Visible = false;
			// 
			// dataGridViewImageColumn1
			// 
			dataGridViewImageColumn1.DataPropertyName = "IsAllowed";
			dataGridViewImageColumn1.HeaderText = "Permission";
			dataGridViewImageColumn1.ImageLayout = DataGridViewImageCellLayout.Zoom;
			dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
			dataGridViewImageColumn1.Resizable = DataGridViewTriState.True;
			// 
			// isAllowedDataGridViewCheckBoxColumn
			// 
			isAllowedDataGridViewCheckBoxColumn.DataPropertyName = "IsAllowed";
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.NullValue = resources.GetObject("dataGridViewCellStyle3.NullValue");
			dataGridViewCellStyle3.Padding = new Padding(3);
			isAllowedDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
			isAllowedDataGridViewCheckBoxColumn.HeaderText = "Permission";
			isAllowedDataGridViewCheckBoxColumn.ImageLayout = DataGridViewImageCellLayout.Zoom;
			isAllowedDataGridViewCheckBoxColumn.Name = "isAllowedDataGridViewCheckBoxColumn";
			isAllowedDataGridViewCheckBoxColumn.ReadOnly = true;
			isAllowedDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.False;
			// 
			// dataGridViewTextBoxColumn3
			// 
			dataGridViewTextBoxColumn3.DataPropertyName = "Model";
			dataGridViewTextBoxColumn3.HeaderText = "Column1";
			dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			dataGridViewTextBoxColumn3.ReadOnly = true;
			dataGridViewTextBoxColumn3.Visible = false;
			// 
			// ProtectedItems
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tblMain);
			Name = "ProtectedItems";
			Size = new Size(712, 468);
			tblMain.ResumeLayout(false);
			((ISupportInitialize)dgrRulesPerItem).EndInit();
			((ISupportInitialize)itemPermissionsViewBindingSource).EndInit();
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			ResumeLayout(false);
		}

        #endregion

        #region Fields

        /// <summary>
        /// The list is kept by reference and filtered again each time refreshData runs.
        /// </summary>
        private IList<PermissionRule> _permissionRules;
		/// <summary>
		/// Static and shared by every instance, created once by the static constructor. These icons
		/// are drawn directly rather than held by any cell.
		/// </summary>
		public static Icon delete;
		public static Icon edit;
		/// <summary>
		/// The permission column shows one of these two shared images in place of the IsAllowed
		/// boolean.
		/// </summary>
		private static readonly Image allowedImage = Resources.icon_greencheckmark_01;
		private static readonly Image notAllowedImage = Resources.icon_notallowed_01;

		private IContainer components;
		private TableLayoutPanel tblMain;
		private DataGridView dgrRulesPerItem;
		private BindingSource itemPermissionsViewBindingSource;
		private DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn groupNameDataGridViewTextBoxColumn;
		private DataGridViewImageColumn isAllowedDataGridViewCheckBoxColumn;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private DataGridViewImageColumn dataGridViewImageColumn1;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn groupNameDataGridViewTextBoxColumn1;
		private DataGridViewImageColumn isAllowedDataGridViewCheckBoxColumn1;
		private DataGridViewButtonColumn clmEdit;
		private DataGridViewButtonColumn clmDelete;
		private TableLayoutPanel tableLayoutPanel1;
		private CheckBox chkShowAccessControl;
		private Button btnAddProtectedItem;

        #endregion
    }
}
