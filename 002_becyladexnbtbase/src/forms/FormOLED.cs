/*
 * Edits the OLED button table of one interface through a clone, so nothing reaches the interface
 * until OK assigns the clone back. Four tabs each hold an OLEDPanel bound to one page of eight
 * buttons. A button can be picked through the panel's ButtonChanged event, a tab switch or the
 * transparent overlay buttons; each path ends in oledPanel_ButtonChanged, which loads that button,
 * its coupled partner and its switch (key page*8+button) into the editor. The text boxes, icon
 * list and arrow list then write into the cloned button and repaint the previews. While code fills
 * these controls, mCodeEvent is held true so their change handlers return without writing back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.oled;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.oledtable.oledtable;
using Environment = System.Environment;

namespace be.cyladex.nbtbase.forms
{
	public class FormOLED: Form
	{
		/// <summary>
		/// Supplies the resource managers for every localized string and is passed on to the icon
		/// drawing dialogs.
		/// </summary>
		private FormMain frmMain;

	
		/// <summary>
		/// Working copy cloned in the constructor; every edit lands here and reaches the interface
		/// only in btnOK_Click.
		/// </summary>
		public OLEDTable mTable;
		/// <summary>
		/// Button currently being edited; set by oledPanel_ButtonChanged and written by the text,
		/// icon and arrow handlers.
		/// </summary>
		private OLEDButton mButton;
		/// <summary>
		/// Partner button returned by getCoupledButton for the current button, or null; arrow edits
		/// are mirrored onto it.
		/// </summary>
		private OLEDButton mCoupledButton;
		
		/// <summary>
		/// Switch bound to key page*8 + button index; its function sets decide which editor fields
		/// are enabled and what defaults they show.
		/// </summary>
		private TTButton mSwitch;
		/// <summary>
		/// Zero-based index of the current button within its page.
		/// </summary>
		private int mButtonNr;
		/// <summary>
		/// Icon category that filters lsvIcons; starts at 2 to match the first combo entry, and
		/// only category 0 allows edit and delete.
		/// </summary>
		private int mIcon = 2;

		/// <summary>
		/// Guard flag: while true, the text, icon-list and arrow-list handlers return without
		/// writing to the table.
		/// </summary>
		private bool mCodeEvent = false;

		private AURUS_OLED_Interface mInterface;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ComboBox cmbIcon;
		private ListView lsvIcons;
		private OLEDPanel oledPanel1;
		private Panel pnlLeft;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private TabPage tabPage3;
		private TabPage tabPage4;
		private ButtonPanel buttonPanel1;
		private TextBox textBox2;
		private TextBox textBox1;
		private Label lblText2;
		private Label lblText1;
		private FlowLayoutPanel flpBottomLeft;
		private Button btnOK;
		private Button btnCancel;
		private Panel pnlCenter;
		private GroupBox grbOLED;
		private GroupBox grbButton;
		private GroupBox grbPreview;
		private GroupBox grbText;
		private GroupBox grbIcons;
		private ToolStrip toolStrip1;
		private ToolStripButton tsbNew;
		private ToolStripButton tsbEdit;
		private ToolStripButton tsbDelete;
		private ToolStripButton tsbCopy;
		private Panel pnlIconsList;
		private Panel pnlIconsButtons;
		private Panel pnlIconsIcon;
		private OLEDPanel oledPanel2;
		private OLEDPanel oledPanel3;
		private OLEDPanel oledPanel4;
		private Panel panel1;
		private ListView allArrows;
		private Panel pnlPage1;
		private Panel pnlPage2;
		private Panel pnlPage3;
		private Panel pnlPage4;
		private Label lblPageName1;
		private Label lblPageName2;
		private Label lblPageName3;
		private Label lblPageName4;
		private TextBox txbPageName1;
		private TextBox txbPageName2;
		private TextBox txbPageName3;
		private TextBox txbPageName4;
		private Panel pnlBottom;
		private FlowLayoutPanel flpBottomRight;
		private Button btnZones;
		private Panel panel2;
		private RadioButton rdbPreview;
		private RadioButton rdbShowButtons;

		public FormOLED(FormMain parent, AURUS_OLED_Interface ii, int activePage)
		{
			frmMain = parent;

			mInterface = ii;
			//Ensure the OledTable is properly filled.
			ii.mOledTable.CheckTable();
			// Clone so that Cancel discards every edit without touching the interface.
			mTable = (OLEDTable)ii.mOledTable.Clone();
			
			// Controls exist only after this call, so all event wiring and sizing below must
			// follow it.
			InitializeComponent();
			lsvIcons.HideSelection = false;
			lsvIcons.View = View.Tile;
			lsvIcons.TileSize = new Size(32, 32);

			// All four panels share one handler; mIndex is compared with the selected tab in
			// rdbShowButtons_CheckedChanged, and mForm gives the panel a reference back to this
			// form.
			this.oledPanel1.ButtonChanged+= new OLEDPanelButtonChanged(oledPanel_ButtonChanged);
			this.oledPanel1.setPage(mTable.mPages[0], (Interfaces)ii.GetKind());
			this.oledPanel1.mIndex = 0;
			this.oledPanel1.mForm = this;

			this.oledPanel2.ButtonChanged+= new OLEDPanelButtonChanged(oledPanel_ButtonChanged);
			this.oledPanel2.setPage(mTable.mPages[1], (Interfaces)ii.GetKind());
			this.oledPanel2.mIndex = 1;
			this.oledPanel2.mForm = this;

			this.oledPanel3.ButtonChanged+= new OLEDPanelButtonChanged(oledPanel_ButtonChanged);
			this.oledPanel3.setPage(mTable.mPages[2], (Interfaces)ii.GetKind());
			this.oledPanel3.mIndex = 2;
			this.oledPanel3.mForm = this;

			this.oledPanel4.ButtonChanged+= new OLEDPanelButtonChanged(oledPanel_ButtonChanged);
			this.oledPanel4.setPage(mTable.mPages[3], (Interfaces)ii.GetKind());
			this.oledPanel4.mIndex = 3;
			this.oledPanel4.mForm = this;

			for (int p = 0; p < 4; p++)
			{
				tabControl1.TabPages[p].Text = mTable.mPages[p].mName;
			}

			// In horizontal mode the name panel gets a minimum height that pushes the OLED panel
			// to the vertical middle: tab 300, name panel 40, OLED panel 100 gives (300-40)/2 - 50
			// + 40 = 120.
			if (!mTable.getVertical())
			{
				this.pnlPage1.MinimumSize = new Size(0, ((tabPage1.Height - pnlPage1.Height) / 2) - (oledPanel1.Height / 2) + pnlPage1.Height);
				this.pnlPage2.MinimumSize = new Size(0, ((tabPage2.Height - pnlPage2.Height) / 2) - (oledPanel2.Height / 2) + pnlPage2.Height);
				this.pnlPage3.MinimumSize = new Size(0, ((tabPage3.Height - pnlPage3.Height) / 2) - (oledPanel3.Height / 2) + pnlPage3.Height);
				this.pnlPage4.MinimumSize = new Size(0, ((tabPage4.Height - pnlPage4.Height) / 2) - (oledPanel4.Height / 2) + pnlPage4.Height);
			}
			
			// Left padding centers buttonPanel1: a 200 wide group and an 80 wide panel give 100 -
			// 40 = 60.
			this.grbPreview.Padding = new Padding(this.grbPreview.Size.Width / 2 - buttonPanel1.Width / 2, this.grbPreview.Padding.Top, this.grbPreview.Padding.Right, this.grbPreview.Padding.Bottom);
			// Keeps the OLED group 21 pixels larger than the panel's minimum size in both
			// directions.
			this.grbOLED.MinimumSize = new Size(oledPanel1.MinimumSize.Width + 21, oledPanel1.MinimumSize.Height + 21);

			buttonPanel1.mOledForm = this;

			this.txbPageName1.Text = mTable.mPages[0].mName;
			this.txbPageName2.Text = mTable.mPages[1].mName;
			this.txbPageName3.Text = mTable.mPages[2].mName;
			this.txbPageName4.Text = mTable.mPages[3].mName;

			// Each entry pairs a category index with a localized label; SelectIcon() falls back to
			// entry 0, which is category 2.
			cmbIcon.Items.Clear();
			cmbIcon.Items.Add(new CmbObject(2, frmMain.RsmPro.GetString("ICON_Light")));
			cmbIcon.Items.Add(new CmbObject(1, frmMain.RsmPro.GetString("ICON_Device")));
			cmbIcon.Items.Add(new CmbObject(7, frmMain.RsmPro.GetString("ICON_Mood")));
			cmbIcon.Items.Add(new CmbObject(6, frmMain.RsmPro.GetString("ICON_Motor")));
			cmbIcon.Items.Add(new CmbObject(3, frmMain.RsmPro.GetString("ICON_SENSOR")));
			cmbIcon.Items.Add(new CmbObject(9, frmMain.RsmPro.GetString("ICON_AUDIO")));
			cmbIcon.Items.Add(new CmbObject(10, frmMain.RsmPro.GetString("ICON_Miscellaneous")));
			cmbIcon.Items.Add(new CmbObject(0, frmMain.RsmPro.GetString("ICON_User")));

			// Item a gets ImageIndex a because the items and the images grow in step inside the
			// loop.
			ImageList il = new ImageList();
			allArrows.HideSelection = false;
			allArrows.View = View.Tile;
			allArrows.TileSize = new Size(20, 20);
			allArrows.MinimumSize = new Size(100, 50);//Height van tabpage in designer

			// Arrows are paired with a counterpart name; the bool picks the set for orientation 1.
			List<OLEDArrow> arrows = OLEDLibrary.GetPairedArrows(ii.Orientation == 1);
			for (int a = 0; a < arrows.Count; a++)
			{
				ListViewItem lvi = new ListViewItem("");
				lvi.ImageIndex = allArrows.Items.Count;
				lvi.Tag = arrows[a];
				allArrows.Items.Add(lvi);
				il.Images.Add(arrows[a].mImage);
			}

			allArrows.SmallImageList = il;
			allArrows.LargeImageList = il;

			// The handler is called directly because setting SelectedIndex to the index already
			// selected raises no change event.
			tabControl1.SelectedIndex = activePage;
			tabControl1_SelectedIndexChanged(tabControl1, null);
			// Checking rdbPreview unchecks the designer-checked rdbShowButtons in the same panel,
			// so its handler turns button outlines off on all four panels.
			rdbPreview.Checked = true;

			// Each tab gets its own eight overlay buttons that route clicks through oledBtn_Click.
			foreach (TabPage page in tabControl1.TabPages)
			{
				MakeOLEDBtns(page);
			}
		}

		/// <summary>
		/// sender.mButton is one-based; on the second page (index 1), button 3 gives mButtonNr 2
		/// and switch key 1*8 + 2 = 10.
		/// </summary>
		private void oledPanel_ButtonChanged(OLEDPanel sender)
		{
			this.mButtonNr= sender.mButton-1;
			this.mButton = mTable.mPages[tabControl1.SelectedIndex].mButtons[sender.mButton - 1];
			this.mCoupledButton= this.mTable.getCoupledButton(tabControl1.SelectedIndex, sender.mButton-1);

			grbButton.Text = string.Format(frmMain.RsmText.GetString("PageAndButton"), tabControl1.SelectedIndex + 1, sender.mButton);

			mSwitch= mInterface.GetButtonForKey((tabControl1.SelectedIndex * 8) + (sender.mButton-1));

			// With no switch for the key, the method stops before the preview and the text fields
			// are reloaded.
			if (mSwitch == null) return;
			
			//Geen functies gedefinieerd voor deze switch, vbut mag niet actief zijn.
			if ((mSwitch.getSFnc() == 0 || (mSwitch.getSFncSet()).Load == -1) && (mSwitch.getLFnc() == 0 || (mSwitch.getLFncSet()).Load == -1))
			{
				// Neither the short nor the long function is usable (function 0 or Load -1), so
				// the whole button group is disabled and the two lists are painted black.
				grbButton.Enabled = false;
				allArrows.BackColor = Color.Black;
				lsvIcons.BackColor = Color.Black;
			}
			else
			{
				grbButton.Enabled = true;
			}

			// The preview panel is told which page and button it shows before it receives the
			// button and its switch.
			buttonPanel1.mButtonNr = mButtonNr;
			buttonPanel1.mPageNr = tabControl1.SelectedIndex;

			buttonPanel1.SetButton(mButton);
			buttonPanel1.SetSwitch(mSwitch);

			//FillText
			mCodeEvent = true;
			// The guard stays set across all three fills, so the selections they make in the combo
			// and in both lists write nothing back.
			FillText();
			SelectIcon();
			SelectArrow();
			mCodeEvent = false;
		}

		/// <summary>
		/// After a new icon is saved, the list is rebuilt and the new name goes onto the current
		/// button; SelectImage(true) then switches the combo to the icon's category.
		/// </summary>
		private void btnNewIcon_Click(object sender, EventArgs e)
		{
			FormDrawImage frm = new FormDrawImage(frmMain);
			frm.ShowDialog();
			if (frm.DialogResult == DialogResult.OK)
			{
				FillImageList();
				this.mButton.ImageName = frm.GetName();
				SelectImage(true);

				RefreshPreviews();
			}
		}

		private void btnEditIcon_Click(object sender, EventArgs e)
		{
			FormDrawImage frm; 
    		if(lsvIcons.SelectedItems.Count == 0) return;
			OLEDIcon icon = (OLEDIcon)lsvIcons.SelectedItems[0].Tag;

			
			// Edit opens the selected icon itself with the flag true, while copy passes false.
			frm = new FormDrawImage(frmMain, icon, true);
			
			frm.ShowDialog();
			if (frm.DialogResult == DialogResult.OK)
			{
				FillImageList();
				
				this.mButton.ImageName = frm.GetName();
				SelectImage(true);
				RefreshPreviews();
			}
		}
		
		private void btnCopyIcon_Click(object sender, EventArgs e)
		{
			FormDrawImage frm;
			if(lsvIcons.SelectedItems.Count == 0) return;
			OLEDIcon icon = (OLEDIcon)lsvIcons.SelectedItems[0].Tag;
			OLEDIcon newIcon;
			
			// Copies are made from new Bitmaps so the dialog never draws on the library's images;
			// the off image is copied only when one exists, and the copy is not assigned to the
			// button.
			if(icon.mOffImage == null)
			{
				newIcon = new OLEDIcon("", new Bitmap(icon.mOnImage), null, false, 0);
			}
			else
			{
				newIcon = new OLEDIcon("", new Bitmap(icon.mOnImage), new Bitmap(icon.mOffImage), false, 0);
			}

			frm = new FormDrawImage(frmMain, newIcon, false);
			frm.ShowDialog();
			if(frm.DialogResult == DialogResult.OK)
			{
				FillImageList();
			}
    		
		}
		private void btnDeleteIcon_Click(object sender, EventArgs e)
		{
			string dir;

			if (lsvIcons.SelectedItems.Count == 0) return;
			OLEDIcon icon = (OLEDIcon) lsvIcons.SelectedItems[0].Tag;

			// After confirmation the icon leaves the library by name and its on/off PNG files are
			// removed; any file error is swallowed so that the list and table refresh below still
			// run.
			if (MessageBox.Show(string.Format(frmMain.RsmText.GetString("msbText62"), icon.mName), "CYLADEX " + frmMain.RsmPro.GetString("Domotic_System"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				OLEDLibrary.mOledIcons.Remove(icon.mName);
				dir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\CYLADEX\\PROSOFT\\OLED Icons";
				try
				{
					File.Delete(dir + "\\" + icon.mName + "-on.png");
					
					if(icon.mOffImage != null)
					{
						File.Delete(dir + "\\" + icon.mName + "-off.png");
					}
				}
				catch(Exception)
				{
				}
				FillImageList();
				// The table is checked again after the icon leaves the library, before the
				// previews repaint.
				mTable.CheckTable();
				RefreshPreviews();
			}  			

		}

		private void lsvIcons_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Runs ahead of the guard so the toolbar follows the selection even when code changes
			// it; clearing the selection writes nothing, so the button keeps its image.
			CheckButtonsEnabled();
			if(mCodeEvent) return;

			if(lsvIcons.SelectedItems.Count == 0) return;

			mButton.setImage(((OLEDIcon)(lsvIcons.SelectedItems[0].Tag)).mName);
			RefreshPreviews();
		}

		/// <summary>
		/// The selected arrow name goes to the button and its counterpart name to the coupled
		/// button; an empty selection clears both.
		/// </summary>
		private void lsvArrows_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (mCodeEvent) return;
			if (allArrows.SelectedItems.Count > 0)
			{
				mButton.ArrowName = ((OLEDArrow)(allArrows.SelectedItems[0].Tag)).mName;

				if (this.mCoupledButton != null)
				{
					this.mCoupledButton.ArrowName = ((OLEDArrow)(allArrows.SelectedItems[0].Tag)).mCounterPart;
				}
			}
			else
			{
				mButton.ArrowName ="";

				if (this.mCoupledButton != null)
				{
					this.mCoupledButton.ArrowName = "";
				}
			}
			RefreshPreviews();
		}

		/// <summary>
		/// A category change refills the list and reselects the button's image only if it belongs
		/// to this category; this handler has no guard check, so it also runs during code-driven
		/// fills.
		/// </summary>
		private void cmbIcon_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.mIcon = ((CmbObject)cmbIcon.SelectedItem).Index;
			FillImageList();
			SelectImage(false);
			CheckButtonsEnabled();
		}

		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			if (mCodeEvent) return;
			if (textBox1.Text == "")
			{
				mButton.mText.Clear();
				if (GetTextCoupled())
				{
					mTable.getCoupledButton(tabControl1.SelectedIndex, mButtonNr).mText.Clear();
				}
			}//Text mag niet leeg zijn.
			else
			{
				string newText = textBox1.Text;

				if (GetTextCoupled())
				{
					OLEDButton GekoppeldeOLED = mTable.getCoupledButton(tabControl1.SelectedIndex, mButtonNr);
					string tempText = "";
					if (newText.Length > 8)
					{
						tempText = newText.Substring(8);
						newText = newText.Substring(0, 8);
					}
					

					if(GekoppeldeOLED.mText.Count == 0)
					{
						GekoppeldeOLED.mText.Add(tempText);
					}
					else
					{
						GekoppeldeOLED.mText[0] = tempText;
					}
				}

				if(mButton.mText.Count == 0)
				{
					mButton.mText.Add(newText);
				}
				else
				{
					mButton.mText[0] = newText;
				}
			}
			
			// FillText rewrites the box from the model, which moves the caret, so its position is
			// saved and restored.
			int current = textBox1.SelectionStart;
			FillText();
			textBox1.SelectionStart = current;

			RefreshPreviews();
		}

		private void textBox2_TextChanged(object sender, EventArgs e)
		{
			if (mCodeEvent) return;
			if (textBox2.Text == "")
			{
				mButton.mText.RemoveAt(1);
				if (GetTextCoupled())
				{
					OLEDButton GekoppeldeOLED = mTable.getCoupledButton(tabControl1.SelectedIndex, mButtonNr);

					if(GekoppeldeOLED.mText.Count > 1)
					{
						GekoppeldeOLED.mText.RemoveAt(1);
					}
				}
			}//Text mag niet leeg zijn.
			else
			{
				string newText = textBox2.Text;

				if (GetTextCoupled())
				{
					OLEDButton GekoppeldeOLED = mTable.getCoupledButton(tabControl1.SelectedIndex, mButtonNr);
					string temp2 = "";
					if (newText.Length > 8)
					{
						temp2 = newText.Substring(8);
						newText = newText.Substring(0, 8);
					}
					

					if (GekoppeldeOLED.mText.Count == 0)
					{
						GekoppeldeOLED.mText.Add("");
					}
					if(GekoppeldeOLED.mText.Count == 1)
					{
						GekoppeldeOLED.mText.Add(temp2);
					}
					else
					{
						GekoppeldeOLED.mText[1] = temp2;
					}
				}

				// With fewer than two lines the text is appended instead of being assigned at
				// index 1.
				if (mButton.mText.Count < 2)
				{
					mButton.mText.Add(newText);
				}
				else
				{
					mButton.mText[1] = newText;
				}
			}
			
			int current = textBox2.SelectionStart;
			
			textBox2.SelectionStart = current;
			RefreshPreviews();
		}

		/// <summary>
		/// Reloads the editor from the panel of the tab now shown, using that panel's own mButton.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (tabControl1.SelectedIndex)
			{
				case 0:
					oledPanel_ButtonChanged(this.oledPanel1);
					break;
				case 1:
					oledPanel_ButtonChanged(this.oledPanel2);
					break;
				case 2:
					oledPanel_ButtonChanged(this.oledPanel3);
					break;
				case 3:
					oledPanel_ButtonChanged(this.oledPanel4);
					break;
			}
		}
	
		private void grbPreview_SizeChanged(object sender, EventArgs e)
		{
			// The preview is centered again, and the page name boxes are resized when their right
			// edge leaves the tab or sits more than 30 pixels inside it: tab width 300 and left 80
			// give width 195.
			this.grbPreview.Padding = new Padding(this.grbPreview.Size.Width / 2 - buttonPanel1.Width / 2, this.grbPreview.Padding.Top, this.grbPreview.Padding.Right, this.grbPreview.Padding.Bottom);
			if (txbPageName1.Right > tabPage1.Width || txbPageName1.Right < tabPage1.Width - 30)
			{
				txbPageName1.Width = tabPage1.Width - txbPageName1.Left - 25;
				txbPageName2.Width = tabPage1.Width - txbPageName1.Left - 25;
				txbPageName3.Width = tabPage1.Width - txbPageName1.Left - 25;
				txbPageName4.Width = tabPage1.Width - txbPageName1.Left - 25;
			}
		}

		private void lsvIcons_SizeChanged(object sender, EventArgs e)
		{

	

		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Only the OK path hands the edited clone to the interface; Cancel closes through its
			// DialogResult and drops it.
			mInterface.mOledTable = mTable;
			Close();
		}

		private void btnZones_Click(object sender, EventArgs e)
		{
			// Opens the zone editor with the sensor devices from the current workspace's Doip
			// table.
			FormLCD frmLCD = new FormLCD(mInterface, DoipTableEx.CreateGenericTTDeviceList<TTSensor>(DoipTableEx.GetFunctionList<TTSensor>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, Functions.Sensor, false)));
			frmLCD.ShowDialog();
		}

		private void txbPageName_TextChanged(object sender, EventArgs e)
		{
			if (mCodeEvent) return;
			TextBox textbox = (TextBox) sender;
			// The designer stores the page index 0 to 3 in each name box's Tag.
			int teller = (int) textbox.Tag;

			// A blank name is never stored in the table, but the tab title still shows the trimmed
			// text.
			if(textbox.Text.Trim() != "")
			{
				mTable.mPages[teller].mName = textbox.Text.Trim();
			}
			tabControl1.TabPages[teller].Text = textbox.Text.Trim();
		}

		/// <summary>
		/// All four panels get the flag, but only the panel of the visible page repaints.
		/// </summary>
		private void rdbShowButtons_CheckedChanged(object sender, EventArgs e)
		{
			oledPanel1.mShowButtons = rdbShowButtons.Checked;
			if (oledPanel1.mIndex == tabControl1.SelectedIndex)
			{
				oledPanel1.Refresh();
			}

			oledPanel2.mShowButtons = rdbShowButtons.Checked;
			if (oledPanel2.mIndex == tabControl1.SelectedIndex)
			{
				oledPanel2.Refresh();
			}

			oledPanel3.mShowButtons = rdbShowButtons.Checked;
			if (oledPanel3.mIndex == tabControl1.SelectedIndex)
			{
				oledPanel3.Refresh();
			}

			oledPanel4.mShowButtons = rdbShowButtons.Checked;
			if (oledPanel4.mIndex == tabControl1.SelectedIndex)
			{
				oledPanel4.Refresh();
			}
		}


		private void FillImageList()
		{
			lsvIcons.Items.Clear();
			// The new list is attached before the old one is disposed, so the list view never
			// holds a disposed list.
			ImageList oldList = lsvIcons.LargeImageList;
			ImageList il = new ImageList();
			il.ImageSize = new Size(22, 28);

			lsvIcons.SmallImageList = il;
			lsvIcons.LargeImageList = il;
			if (oldList != null)
			{
				oldList.Dispose();
			}
		
			foreach (OLEDIcon value in OLEDLibrary.mOledIcons.Values)
			{
				if (value.mIcon != mIcon) continue;
				il.Images.Add(value.mOnImage);
				ListViewItem lvi = new ListViewItem("");
				lvi.Tag = value;

				// ImageIndex equals the item count before the add, which is the position of the
				// image just added.
				lvi.ImageIndex = lsvIcons.Items.Count;
				lsvIcons.Items.Add(lvi);
			}
		}
		
		/// <summary>
		/// With changeIcon true the combo moves to the icon's category, and its handler refills the
		/// list and calls this method again with false. With false, the item is selected only when
		/// the combo already shows the icon's category.
		/// </summary>
		private void SelectImage(bool changeIcon)
		{
			int btnIcon;
			int selectingIcon = -1;

			//button heeft geen icoontje toegekend.
			if(this.mButton.ImageName == null || this.mButton.ImageName == "")
			{
				lsvIcons.SelectedItems.Clear();
			}
			else
			{
				btnIcon = OLEDLibrary.mOledIcons[this.mButton.ImageName].mIcon;
				if(cmbIcon.SelectedItem != null)
				{
					selectingIcon = ((CmbObject)cmbIcon.SelectedItem).Index;
				}

				if(changeIcon)
				{
					SelectIcon(btnIcon);
				}
				else if(btnIcon != selectingIcon)
				{
					return;
				}

				foreach(ListViewItem lvi in lsvIcons.Items)
				{
					if(((OLEDIcon)lvi.Tag).mName.Equals(this.mButton.ImageName))
					{
						// The guard is set here only if it is not already set, so an outer
						// caller's guard is not reset early.
						if(!mCodeEvent)
						{
							mCodeEvent = true;
							lsvIcons.SelectedItems.Clear();
							lvi.Selected = true;
							mCodeEvent = false;
						}
						else
						{
							lsvIcons.SelectedItems.Clear();
							lvi.Selected = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Selects the first combo entry with a matching category; with no match the selection
		/// stays as it is.
		/// </summary>
		private void SelectIcon(int btnIcon)
		{
			foreach(CmbObject value in cmbIcon.Items)
			{
				if(value.Index == btnIcon)
				{
					cmbIcon.SelectedItem = value;
					break;
				}
			}
		}

		/// <summary>
		/// Copy works on any selected icon; edit and delete need a selection in category 0.
		/// </summary>
		private void CheckButtonsEnabled()
		{
			if(lsvIcons.SelectedItems.Count > 0)
			{
				tsbCopy.Enabled = true;
				if(mIcon == 0)
				{
					tsbEdit.Enabled = true;
					tsbDelete.Enabled = true;
				}
				else
				{
					tsbEdit.Enabled = false;
					tsbDelete.Enabled = false;
				}
			}
			else
			{
				tsbEdit.Enabled = false;
				tsbCopy.Enabled = false;
				tsbDelete.Enabled = false;
			}
		}

		private void FillText()
		{
			// isEvent records whether this call took the guard, so that it releases the guard only
			// in that case, including on the early return.
			bool isEvent = true;
			if (mCodeEvent)
			{
				isEvent =false;
			}
			else
			{
				mCodeEvent = true;
			}
			textBox1.Text = "";
			textBox2.Text = "";
		
			//defaults aan de hand van switch;
			bool readOnly = false;

			grbIcons.Enabled = true;

			switch(mSwitch.getSFnc())
			{
				case (byte) Functions.Timer:
					textBox2.Enabled = false;   
					break;
				
				case (byte) Functions.DimmerAbsolute:
				case (byte) Functions.Screen:
				case (byte)Functions.DimmerAbsoluteC:
				case (byte)Functions.DimmerSwitchC:
					readOnly = true;
					textBox2.Text = "50%";   
					break;    
	
				//Controleren of motor dimfeedback heeft.
				case (byte) Functions.Motor: 
					// The motor is looked up by the source address of the switch; only a motor
					// with feedback gets the placeholder.
					TTMotorBase mb =  DoipTableEx.GetDevice<TTMotorBase>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, mSwitch.getSFncSet().GetSourceAdres(), false);
					if( mb != null)
					{   
						if(mb.HashFeedback()) 
						{ 
							readOnly = true;                 
							textBox2.Text = "50%";   
						}
					}                            
					break;   

				case (byte) Functions.Cooling:
					readOnly = true;
					textBox2.Text = frmMain.RsmPS.GetString("DimFanFull");   
					break;

				case (byte) Functions.SpecialFunction:
					int fnc = (int) mSwitch.getSFncSet().Act;
					switch(fnc)
					{
						case 0x0C://sc_col_1
						case 0x0D://sc_col_2
						case 0x15://sc_col_3
						case 0x16://sc_col_4
						case 0x58://sc_stop_col_1
						case 0x59://sc_stop_col_2
						case 0xD4://sc_stop_move
							// For these actions on a coupled button, the text and image are
							// cleared in the table itself and every text field is disabled before
							// the early return.
							if (mButton.IsCoupled != 0)
							{
								mButton.mText.Clear();
								mButton.ImageName = null;
								textBox1.Enabled = false;
								textBox2.Enabled = false;
								grbIcons.Enabled = false;
								if (isEvent)
								{
									mCodeEvent = false;
								}
								return;
							}
							break;
						case 0x1E://sc_move_right
						case 0x1F://sc_move_left
						case 0x32://sc_move_closed
						case 0x34://sc_stop_ascend
						case 0x37://sc_stop_descend
						case 0x40://sc_stop_toggle			
							if (mButton.IsCoupled != 0)
							{
								mButton.ImageName = null;
								
								grbIcons.Enabled = false;
							}                 
							break;

						case 0x20://sc_move_ascend
						case 0x21://sc_move_descend
							// Here a coupling value of 2 keeps the image.
							if (mButton.IsCoupled != 0 && mButton.IsCoupled != 2)
							{
								mButton.ImageName = null;
								
								grbIcons.Enabled = false;
							}
							break;
						default:
							break;

					}
					break;

				case (byte) Functions.Thermostat:
					fnc = (int) mSwitch.getSFncSet().Act;
					if (fnc == 0x15 ||
						fnc == 0x16 ||
						fnc == 0x33 ||//SC_SET_TEMP_REF_A
						fnc == 0x6D ||
						fnc == 0xD4 ||//SC_SET_TEMP_REF_C_A
						fnc == 0xD5)
					{
						readOnly = true;
						if (mButton.IsCoupled != 0)
						{
							if (mButton.ImageName != "airq01")
							{
								mButton.ImageName = null;
							}

							grbIcons.Enabled = false;
							textBox2.Text = "";
						}
						else
						{
							textBox2.Text = "21.0°C";
						}
					} 
					break;

				case (byte) Functions.Audio:
					fnc = (int) mSwitch.getSFncSet().Act;
					switch(fnc)
					{
						case 0x20:
						case 0x21:							
							// A coupled button loses its image and gets a fixed arrow name; the
							// break inside the if leaves the inner switch before the up arrow is
							// set.
							if(mButton.IsCoupled != 0)
							{
								mButton.ImageName = null;
								grbIcons.Enabled = false;

								if(fnc == 0x21)
								{
									mButton.ArrowName = "Volume-down";
									break;
								}
								mButton.ArrowName = "Volume-up";
							}
							break;

						case 0xD3:
							if (mButton.IsCoupled != 0)
							{
								mButton.ImageName = null;
								grbIcons.Enabled = false;

								// For action 0xD3 the direction comes from the level: 113 selects
								// the down arrow.
								if (mSwitch.getSFncSet().Lvl == 113)
								{
									mButton.ArrowName = "Volume-down";
									break;
								}
								mButton.ArrowName = "Volume-up";
							}
							break;
						
						case 0x58:
						case 0x59:
							if (mButton.IsCoupled != 0)
							{
								mButton.ImageName = null;
							
								grbIcons.Enabled = false;
								grbText.Enabled = false;
							}
							break;
						default:
							break;
					}
					break;

				case (byte) Functions.HVAC:
					fnc = (int) mSwitch.getSFncSet().Act;
					switch(fnc)
					{
						case 0://Regime: Frost
						case 1://Regime: Eco
						case 2://Regime: Thermostat
						case 3://Regime: Hors gel
						case 4://Regime: Eco++
							// These actions show the "AUTO" placeholder whatever the coupling;
							// action 220 does so only when the button is not coupled.
							readOnly = true;

							textBox2.Text = "AUTO";
							break;	
						
						case 220:
							if (mButton.IsCoupled != 0)
							{
								mButton.ImageName = null;
								grbIcons.Enabled = false;
							}
							else
							{
								readOnly = true;
								textBox2.Text = "AUTO";
							}
							break;
						default:
							break;
					}
					break;

				case (byte)Functions.Scene:
					break;
			}

			textBox1.Enabled = true;
			if(mButton.mText.Count > 0)
			{
				
				FillTextBox(textBox1, 0);

				if (!readOnly && mSwitch.getSFnc() != (byte) Functions.Timer)
				{
					textBox2.Enabled = true;
				}
			}
			else				
			{	                         
				textBox1.Text="";
				textBox2.Enabled = false;				
			}

			if(!readOnly)
			{
				if(mButton.mText.Count > 1)
				{
					FillTextBox(textBox2, 1);
				}
				else
				{
					textBox2.Text="";
				}
			}
			else
			{
				textBox2.Enabled = false;
			}
            if(isEvent)
            {
				mCodeEvent = false;
			} 
		} //EindFillTextBoxes

		private void FillTextBox(TextBox textBox, int index)
		{
			bool coupled= false;
			// Coupled text allows 16 characters and shows this button's line followed by the
			// partner's: "ABCDEFGH" plus "IJ" shows "ABCDEFGHIJ", reversing the split in the
			// TextChanged handlers.
			int maxlength = 8;
			if(GetTextCoupled())
			{
				coupled = true;
				maxlength = 16;
			}
			textBox.MaxLength = maxlength;

			string newText = mButton.mText[index];
			if(coupled)
			{
				OLEDButton GekoppeldeOLED = mTable.getCoupledButton(tabControl1.SelectedIndex, mButtonNr);
				if (GekoppeldeOLED.mText.Count > index)
				{
					newText += GekoppeldeOLED.mText[index];
				}
			}

			if(newText.Length > maxlength)
			{
				newText = newText.Substring(0, maxlength);
			} 

			textBox.Text = newText;
		}//EindTextBoxesVullen

		public bool GetTextCoupled()
		{
			return GetTextCoupled(tabControl1.SelectedIndex, mButtonNr);
		}

		/// <summary>
		/// A vertical table counts coupling value 1 as coupled text and a horizontal one counts 2;
		/// every other value gives false.
		/// </summary>
		public bool GetTextCoupled(int pagnr, int buttonnr)
		{
			if (mTable.getVertical())
			{
				if(mTable.mPages[pagnr].mButtons[buttonnr].IsCoupled == 1)
				{
					return true;
				}
			}
			else
			{
				if(mTable.mPages[pagnr].mButtons[buttonnr].IsCoupled == 2)
				{
					return true;
				}
			}
			return false;
		}

		private void SelectIcon()
		{
			//geen icon toegekend
			if(this.mButton.ImageName == null || this.mButton.ImageName == "")
			{
				// Index 0 fires cmbIcon_SelectedIndexChanged, which has no guard, so the list is
				// refilled before the selection is cleared.
				this.cmbIcon.SelectedIndex = 0;
				this.lsvIcons.SelectedItems.Clear();
			}
			else
			{
				int btnIcon = OLEDLibrary.mOledIcons[this.mButton.ImageName].mIcon;
				foreach(CmbObject value in cmbIcon.Items)
				{
					if(value.Index == btnIcon)
					{
						cmbIcon.SelectedItem = value;
						break;
					}
				}

				lsvIcons.SelectedItems.Clear();

				// This selection fires lsvIcons_SelectedIndexChanged, which updates the toolbar
				// but writes nothing while the guard is set.
				foreach(ListViewItem lvi in lsvIcons.Items)
				{
					if(((OLEDIcon)lvi.Tag).mName.Equals(this.mButton.ImageName))
					{
						lvi.Selected = true;
						break;
					}
				}
			}
		}

		private void SelectArrow()
		{
			bool switchHasPuls = false;
			// Arrows apply only to coupled buttons (1 or 2); the short function set is used unless
			// its function is 0, in which case the long set is used.
			if (this.mButton.IsCoupled == 1 || this.mButton.IsCoupled == 2)
			{
				TTFncSet temp = this.mSwitch.getSFncSet();
				if (temp.mFnc == 0)
				{
					temp = this.mSwitch.getLFncSet();
				}

				switch (temp.mFnc)
				{
					case (byte) Functions.Scenario:
						if(this.mSwitch.getLFncSet().Act == Actions.Microphone ||
							this.mSwitch.getSFncSet().Act == Actions.Microphone ||
							this.mSwitch.getLFncSet().Act == Actions.Mute ||
							this.mSwitch.getSFncSet().Act == Actions.Mute)
						{
							switchHasPuls = true;
						}
						break;

					case (byte) Functions.Ixstream:
						if(this.mSwitch.getLFncSet().Act == Actions.AudioPlayStream ||
							this.mSwitch.getSFncSet().Act == Actions.AudioPlayStream)
						{
							switchHasPuls = true;
						}
						break;
					case (byte) Functions.DimmerAbsolute:
					case (byte)Functions.DimmerSwitchC:
						
						// A dimmer qualifies only when the long function is also a dimmer with a
						// toggle or zero-cross toggle action.
						if ((this.mSwitch.getLFnc() == (byte) Functions.DimmerAbsolute || this.mSwitch.getLFnc() == (byte)Functions.DimmerSwitchC) && 
							(this.mSwitch.getLFncSet().Act == Actions.Toggle || 
							this.mSwitch.getLFncSet().Act == Actions.ZeroCrossToggle))
						{
							switchHasPuls = true;
						}
						break;
					case (byte) Functions.Motor:
						switch ((int) temp.Act)
						{
							case 18:
							case 19:
							case 67:
							case 68:
								switchHasPuls = true;
								break;
							default:
								break;
						}
						break;
					default:
						break;
				}
			}
			// Without a qualifying function the arrow list is hidden; otherwise the stored arrow
			// name is selected again.
			if (!switchHasPuls)
			{
				allArrows.Visible = false;
			}
			else
			{
				allArrows.SelectedItems.Clear();
				allArrows.Visible = true;
				if (this.mButton.ArrowName != null && this.mButton.ArrowName != "")
				{
					//Voor items overlopen om het icon te selecteren.
					foreach (ListViewItem lvi in allArrows.Items)
					{
						if (((OLEDArrow)lvi.Tag).mName == this.mButton.ArrowName)
						{
							lvi.Selected = true;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Draws the given buttons of page index onto a 64x256 canvas (vertical) or 256x64 canvas
		/// (horizontal). Keys are one-based button numbers and each rectangle is shifted by (x, y):
		/// a rectangle at (150,120) with x=100, y=100 is drawn at (50,20). The caller receives the
		/// bitmap.
		/// </summary>
		internal Image getPreviewImage(int index, SortedList<int, Rectangle> buttons, int x, int y)
		{
			OLEDPage page = mTable.mPages[index];
			Bitmap bitmapToReturn;
			if (page.getVertical())
			{
				bitmapToReturn = new Bitmap(64, 256);
			}
			else
			{
				bitmapToReturn = new Bitmap(256, 64);
			}

			Graphics g = Graphics.FromImage(bitmapToReturn);

			for (int a = 0; a < buttons.Count; a++)
			{
				// A temporary ButtonPanel renders each button with the switch bound to key index*8
				// + button; each rendered image is disposed after drawing.
				ButtonPanel bp = new ButtonPanel(this, buttons.Keys[a] - 1, index);
				bp.SetButton(page.mButtons[buttons.Keys[a] - 1]);
				bp.SetSwitch(mInterface.GetButtonForKey((index * 8) + (buttons.Keys[a] - 1)));
				Bitmap img = bp.GetImage();
				g.DrawImage(img, new Point(buttons.Values[a].X - x, buttons.Values[a].Y - y));
				img.Dispose();
			}

			g.Dispose();
			return bitmapToReturn;
		}

		private void RefreshPreviews()
		{
			// The button preview always repaints; the OLED panel repaints only in preview mode.
			buttonPanel1.Refresh();
			if (rdbPreview.Checked)
			{
				switch (tabControl1.SelectedIndex)
				{
					case 0:
						oledPanel1.Refresh();
						break;
					case 1:
						oledPanel2.Refresh();
						break;
					case 2:
						oledPanel3.Refresh();
						break;
					case 3:
						oledPanel4.Refresh();
						break;
					default:
						break;
				}
			}
		}

		private void oledBtn_Click(object sender, MouseEventArgs e)
		{
			//Bereken met welke knop dit overeenkomt.
			int x = 0;
			int y = 0;

			// Turns overlay ID 1..8 into a point that the page's OLEDPanel resolves through
			// FindBtnAtLocation.
			int btnID = int.Parse(((TransparantButton)sender).ID);
			Console.WriteLine("pressed OLED btn " + btnID);
			if (mTable.getVertical())
			{
				// Vertical: odd IDs use x 123 and even IDs 153; the row is the ID pair, so ID 6
				// gives row 2 and y = 2*64 + 115 = 243.
				x = btnID % 2 != 0 ? 123 : 153;

				btnID = btnID < 5 ? btnID < 3 ? 0 : 1 : btnID < 7 ? 2 : 3;

				y = (btnID * 64) + 115;
			}
			else
			{
				// Horizontal: IDs 1-4 use y 174 and IDs 5-8 use y 204; ID 7 gives column 2 and x =
				// 2*64 + 146 = 274.
				y = btnID <= 4 ? 174 : 204;

				btnID = btnID <= 4 ? btnID - 1 : btnID - 5;

				x = (btnID * 64) + 146;

				
			}

			OLEDPanel op = null;
			// The last OLEDPanel found among the selected page's controls receives the point.
			foreach (Control c in tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
			{
				if ((c.GetType() == typeof(OLEDPanel)))
				{
					op = (OLEDPanel)c;
				}
			}

			op.FindBtnAtLocation(new Point(x, y));
		}

		#region OLED Buttons maken
		private void MakeOLEDBtns(TabPage tabPage)
		{
			// Eight 50x50 overlays per tab; their IDs run "1" to "8" and are decoded again in
			// oledBtn_Click.
			for (int i = 0; i < 8; i++)
			{
				TransparantButton b = new TransparantButton();

				b.Width = 50;
				b.Height = 50;

				if (mTable.getVertical())
				{
					// Vertical: even i sits at x 37 and odd i at x 199; each pair takes one row,
					// at y 110, 183, 255 and 327.
					int x = i % 2 == 0 ? 37 : 199;

					int y = i < 4 ? i < 2 ? 110 : 183 : i < 6 ? 255 : 327;

					b.Location = new Point(x, y);
				}
				else
				{
					// Horizontal: i 0..3 gives x 95, 177, 259 and 341; i 4..7 gives 423 and up,
					// which minus 328 repeats the same four columns on the second row.
					int x = i * 82 + 95;
					x = x < 400 ? x : x - 328;

					int y = i < 4 ? 104 : 287;

					b.Location = new Point(x, y);

				}

				b.BackColor = System.Drawing.Color.Transparent;

				b.ID = (i + 1) + "";
				b.MouseClick += oledBtn_Click;

				tabPage.Controls.Add(b);
				// Brought to the front so the overlays sit above the OLEDPanel and receive the
				// clicks.
				b.BringToFront();
			}
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases the designer components container before the base form disposes itself.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOLED));
            this.lsvIcons = new System.Windows.Forms.ListView();
            this.cmbIcon = new System.Windows.Forms.ComboBox();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.grbOLED = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.oledPanel1 = new be.cyladex.nbtbase.oled.OLEDPanel();
            this.pnlPage1 = new System.Windows.Forms.Panel();
            this.txbPageName1 = new System.Windows.Forms.TextBox();
            this.lblPageName1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.oledPanel2 = new be.cyladex.nbtbase.oled.OLEDPanel();
            this.pnlPage2 = new System.Windows.Forms.Panel();
            this.txbPageName2 = new System.Windows.Forms.TextBox();
            this.lblPageName2 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.oledPanel3 = new be.cyladex.nbtbase.oled.OLEDPanel();
            this.pnlPage3 = new System.Windows.Forms.Panel();
            this.txbPageName3 = new System.Windows.Forms.TextBox();
            this.lblPageName3 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.oledPanel4 = new be.cyladex.nbtbase.oled.OLEDPanel();
            this.pnlPage4 = new System.Windows.Forms.Panel();
            this.txbPageName4 = new System.Windows.Forms.TextBox();
            this.lblPageName4 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdbPreview = new System.Windows.Forms.RadioButton();
            this.rdbShowButtons = new System.Windows.Forms.RadioButton();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lblText2 = new System.Windows.Forms.Label();
            this.lblText1 = new System.Windows.Forms.Label();
            this.grbPreview = new System.Windows.Forms.GroupBox();
            this.buttonPanel1 = new be.cyladex.nbtbase.oled.ButtonPanel();
            this.flpBottomLeft = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlCenter = new System.Windows.Forms.Panel();
            this.grbButton = new System.Windows.Forms.GroupBox();
            this.grbIcons = new System.Windows.Forms.GroupBox();
            this.pnlIconsList = new System.Windows.Forms.Panel();
            this.pnlIconsButtons = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.tsbEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbCopy = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.pnlIconsIcon = new System.Windows.Forms.Panel();
            this.grbText = new System.Windows.Forms.GroupBox();
            this.allArrows = new System.Windows.Forms.ListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.flpBottomRight = new System.Windows.Forms.FlowLayoutPanel();
            this.btnZones = new System.Windows.Forms.Button();
            this.pnlLeft.SuspendLayout();
            this.grbOLED.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnlPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnlPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.pnlPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.pnlPage4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grbPreview.SuspendLayout();
            this.flpBottomLeft.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            this.grbButton.SuspendLayout();
            this.grbIcons.SuspendLayout();
            this.pnlIconsList.SuspendLayout();
            this.pnlIconsButtons.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.pnlIconsIcon.SuspendLayout();
            this.grbText.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.flpBottomRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // lsvIcons
            // 
            this.lsvIcons.BackColor = System.Drawing.Color.Black;
            this.lsvIcons.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lsvIcons, "lsvIcons");
            this.lsvIcons.ForeColor = System.Drawing.Color.White;
            this.lsvIcons.HideSelection = false;
            this.lsvIcons.MultiSelect = false;
            this.lsvIcons.Name = "lsvIcons";
            this.lsvIcons.ShowGroups = false;
            this.lsvIcons.UseCompatibleStateImageBehavior = false;
            this.lsvIcons.View = System.Windows.Forms.View.SmallIcon;
            this.lsvIcons.SelectedIndexChanged += new System.EventHandler(this.lsvIcons_SelectedIndexChanged);
            this.lsvIcons.SizeChanged += new System.EventHandler(this.lsvIcons_SizeChanged);
            // 
            // cmbIcon
            // 
            resources.ApplyResources(this.cmbIcon, "cmbIcon");
            this.cmbIcon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIcon.FormattingEnabled = true;
            this.cmbIcon.Name = "cmbIcon";
            this.cmbIcon.SelectedIndexChanged += new System.EventHandler(this.cmbIcon_SelectedIndexChanged);
            // 
            // pnlLeft
            // 
            resources.ApplyResources(this.pnlLeft, "pnlLeft");
            this.pnlLeft.Controls.Add(this.grbOLED);
            this.pnlLeft.Name = "pnlLeft";
            // 
            // grbOLED
            // 
            resources.ApplyResources(this.grbOLED, "grbOLED");
            this.grbOLED.Controls.Add(this.tabControl1);
            this.grbOLED.Controls.Add(this.panel2);
            this.grbOLED.Name = "grbOLED";
            this.grbOLED.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.oledPanel1);
            this.tabPage1.Controls.Add(this.pnlPage1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // oledPanel1
            // 
            resources.ApplyResources(this.oledPanel1, "oledPanel1");
            this.oledPanel1.Name = "oledPanel1";
            // 
            // pnlPage1
            // 
            resources.ApplyResources(this.pnlPage1, "pnlPage1");
            this.pnlPage1.Controls.Add(this.txbPageName1);
            this.pnlPage1.Controls.Add(this.lblPageName1);
            this.pnlPage1.Name = "pnlPage1";
            // 
            // txbPageName1
            // 
            resources.ApplyResources(this.txbPageName1, "txbPageName1");
            this.txbPageName1.Name = "txbPageName1";
            this.txbPageName1.Tag = 0;
            this.txbPageName1.TextChanged += new System.EventHandler(this.txbPageName_TextChanged);
            // 
            // lblPageName1
            // 
            resources.ApplyResources(this.lblPageName1, "lblPageName1");
            this.lblPageName1.Name = "lblPageName1";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.oledPanel2);
            this.tabPage2.Controls.Add(this.pnlPage2);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // oledPanel2
            // 
            resources.ApplyResources(this.oledPanel2, "oledPanel2");
            this.oledPanel2.Name = "oledPanel2";
            // 
            // pnlPage2
            // 
            resources.ApplyResources(this.pnlPage2, "pnlPage2");
            this.pnlPage2.Controls.Add(this.txbPageName2);
            this.pnlPage2.Controls.Add(this.lblPageName2);
            this.pnlPage2.Name = "pnlPage2";
            // 
            // txbPageName2
            // 
            resources.ApplyResources(this.txbPageName2, "txbPageName2");
            this.txbPageName2.Name = "txbPageName2";
            this.txbPageName2.Tag = 1;
            this.txbPageName2.TextChanged += new System.EventHandler(this.txbPageName_TextChanged);
            // 
            // lblPageName2
            // 
            resources.ApplyResources(this.lblPageName2, "lblPageName2");
            this.lblPageName2.Name = "lblPageName2";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.oledPanel3);
            this.tabPage3.Controls.Add(this.pnlPage3);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // oledPanel3
            // 
            resources.ApplyResources(this.oledPanel3, "oledPanel3");
            this.oledPanel3.Name = "oledPanel3";
            // 
            // pnlPage3
            // 
            resources.ApplyResources(this.pnlPage3, "pnlPage3");
            this.pnlPage3.Controls.Add(this.txbPageName3);
            this.pnlPage3.Controls.Add(this.lblPageName3);
            this.pnlPage3.Name = "pnlPage3";
            // 
            // txbPageName3
            // 
            resources.ApplyResources(this.txbPageName3, "txbPageName3");
            this.txbPageName3.Name = "txbPageName3";
            this.txbPageName3.Tag = 2;
            this.txbPageName3.TextChanged += new System.EventHandler(this.txbPageName_TextChanged);
            // 
            // lblPageName3
            // 
            resources.ApplyResources(this.lblPageName3, "lblPageName3");
            this.lblPageName3.Name = "lblPageName3";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.oledPanel4);
            this.tabPage4.Controls.Add(this.pnlPage4);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // oledPanel4
            // 
            resources.ApplyResources(this.oledPanel4, "oledPanel4");
            this.oledPanel4.Name = "oledPanel4";
            // 
            // pnlPage4
            // 
            resources.ApplyResources(this.pnlPage4, "pnlPage4");
            this.pnlPage4.Controls.Add(this.txbPageName4);
            this.pnlPage4.Controls.Add(this.lblPageName4);
            this.pnlPage4.Name = "pnlPage4";
            // 
            // txbPageName4
            // 
            resources.ApplyResources(this.txbPageName4, "txbPageName4");
            this.txbPageName4.Name = "txbPageName4";
            this.txbPageName4.Tag = 3;
            this.txbPageName4.TextChanged += new System.EventHandler(this.txbPageName_TextChanged);
            // 
            // lblPageName4
            // 
            resources.ApplyResources(this.lblPageName4, "lblPageName4");
            this.lblPageName4.Name = "lblPageName4";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.rdbPreview);
            this.panel2.Controls.Add(this.rdbShowButtons);
            this.panel2.Name = "panel2";
            // 
            // rdbPreview
            // 
            resources.ApplyResources(this.rdbPreview, "rdbPreview");
            this.rdbPreview.Name = "rdbPreview";
            this.rdbPreview.UseVisualStyleBackColor = true;
            // 
            // rdbShowButtons
            // 
            resources.ApplyResources(this.rdbShowButtons, "rdbShowButtons");
            this.rdbShowButtons.Checked = true;
            this.rdbShowButtons.Name = "rdbShowButtons";
            this.rdbShowButtons.TabStop = true;
            this.rdbShowButtons.UseVisualStyleBackColor = true;
            this.rdbShowButtons.CheckedChanged += new System.EventHandler(this.rdbShowButtons_CheckedChanged);
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // lblText2
            // 
            resources.ApplyResources(this.lblText2, "lblText2");
            this.lblText2.Name = "lblText2";
            // 
            // lblText1
            // 
            resources.ApplyResources(this.lblText1, "lblText1");
            this.lblText1.Name = "lblText1";
            // 
            // grbPreview
            // 
            resources.ApplyResources(this.grbPreview, "grbPreview");
            this.grbPreview.Controls.Add(this.buttonPanel1);
            this.grbPreview.Name = "grbPreview";
            this.grbPreview.TabStop = false;
            this.grbPreview.SizeChanged += new System.EventHandler(this.grbPreview_SizeChanged);
            // 
            // buttonPanel1
            // 
            resources.ApplyResources(this.buttonPanel1, "buttonPanel1");
            this.buttonPanel1.Name = "buttonPanel1";
            // 
            // flpBottomLeft
            // 
            resources.ApplyResources(this.flpBottomLeft, "flpBottomLeft");
            this.flpBottomLeft.Controls.Add(this.btnOK);
            this.flpBottomLeft.Controls.Add(this.btnCancel);
            this.flpBottomLeft.Name = "flpBottomLeft";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pnlCenter
            // 
            resources.ApplyResources(this.pnlCenter, "pnlCenter");
            this.pnlCenter.Controls.Add(this.grbButton);
            this.pnlCenter.Name = "pnlCenter";
            // 
            // grbButton
            // 
            resources.ApplyResources(this.grbButton, "grbButton");
            this.grbButton.Controls.Add(this.grbIcons);
            this.grbButton.Controls.Add(this.grbPreview);
            this.grbButton.Controls.Add(this.grbText);
            this.grbButton.Name = "grbButton";
            this.grbButton.TabStop = false;
            // 
            // grbIcons
            // 
            resources.ApplyResources(this.grbIcons, "grbIcons");
            this.grbIcons.Controls.Add(this.pnlIconsList);
            this.grbIcons.Controls.Add(this.pnlIconsButtons);
            this.grbIcons.Controls.Add(this.pnlIconsIcon);
            this.grbIcons.Name = "grbIcons";
            this.grbIcons.TabStop = false;
            // 
            // pnlIconsList
            // 
            resources.ApplyResources(this.pnlIconsList, "pnlIconsList");
            this.pnlIconsList.Controls.Add(this.lsvIcons);
            this.pnlIconsList.Name = "pnlIconsList";
            // 
            // pnlIconsButtons
            // 
            resources.ApplyResources(this.pnlIconsButtons, "pnlIconsButtons");
            this.pnlIconsButtons.Controls.Add(this.toolStrip1);
            this.pnlIconsButtons.Name = "pnlIconsButtons";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNew,
            this.tsbEdit,
            this.tsbCopy,
            this.tsbDelete});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // tsbNew
            // 
            this.tsbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbNew, "tsbNew");
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Click += new System.EventHandler(this.btnNewIcon_Click);
            // 
            // tsbEdit
            // 
            this.tsbEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbEdit, "tsbEdit");
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Click += new System.EventHandler(this.btnEditIcon_Click);
            // 
            // tsbCopy
            // 
            this.tsbCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbCopy, "tsbCopy");
            this.tsbCopy.Name = "tsbCopy";
            this.tsbCopy.Click += new System.EventHandler(this.btnCopyIcon_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbDelete, "tsbDelete");
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Click += new System.EventHandler(this.btnDeleteIcon_Click);
            // 
            // pnlIconsIcon
            // 
            resources.ApplyResources(this.pnlIconsIcon, "pnlIconsIcon");
            this.pnlIconsIcon.Controls.Add(this.cmbIcon);
            this.pnlIconsIcon.Name = "pnlIconsIcon";
            // 
            // grbText
            // 
            resources.ApplyResources(this.grbText, "grbText");
            this.grbText.Controls.Add(this.allArrows);
            this.grbText.Controls.Add(this.panel1);
            this.grbText.Cursor = System.Windows.Forms.Cursors.Default;
            this.grbText.Name = "grbText";
            this.grbText.TabStop = false;
            // 
            // allArrows
            // 
            this.allArrows.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.allArrows, "allArrows");
            this.allArrows.HideSelection = false;
            this.allArrows.Name = "allArrows";
            this.allArrows.TileSize = new System.Drawing.Size(25, 25);
            this.allArrows.UseCompatibleStateImageBehavior = false;
            this.allArrows.View = System.Windows.Forms.View.Tile;
            this.allArrows.SelectedIndexChanged += new System.EventHandler(this.lsvArrows_SelectedIndexChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.lblText2);
            this.panel1.Controls.Add(this.lblText1);
            this.panel1.Name = "panel1";
            // 
            // pnlBottom
            // 
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Controls.Add(this.flpBottomLeft);
            this.pnlBottom.Controls.Add(this.flpBottomRight);
            this.pnlBottom.Name = "pnlBottom";
            // 
            // flpBottomRight
            // 
            resources.ApplyResources(this.flpBottomRight, "flpBottomRight");
            this.flpBottomRight.Controls.Add(this.btnZones);
            this.flpBottomRight.Name = "flpBottomRight";
            // 
            // btnZones
            // 
            resources.ApplyResources(this.btnZones, "btnZones");
            this.btnZones.Name = "btnZones";
            this.btnZones.UseVisualStyleBackColor = true;
            this.btnZones.Click += new System.EventHandler(this.btnZones_Click);
            // 
            // FormOLED
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlCenter);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlBottom);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOLED";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.grbOLED.ResumeLayout(false);
            this.grbOLED.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.pnlPage1.ResumeLayout(false);
            this.pnlPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.pnlPage2.ResumeLayout(false);
            this.pnlPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.pnlPage3.ResumeLayout(false);
            this.pnlPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.pnlPage4.ResumeLayout(false);
            this.pnlPage4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.grbPreview.ResumeLayout(false);
            this.grbPreview.PerformLayout();
            this.flpBottomLeft.ResumeLayout(false);
            this.flpBottomLeft.PerformLayout();
            this.pnlCenter.ResumeLayout(false);
            this.pnlCenter.PerformLayout();
            this.grbButton.ResumeLayout(false);
            this.grbButton.PerformLayout();
            this.grbIcons.ResumeLayout(false);
            this.grbIcons.PerformLayout();
            this.pnlIconsList.ResumeLayout(false);
            this.pnlIconsButtons.ResumeLayout(false);
            this.pnlIconsButtons.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlIconsIcon.ResumeLayout(false);
            this.grbText.ResumeLayout(false);
            this.grbText.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.flpBottomRight.ResumeLayout(false);
            this.flpBottomRight.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
