/*
 * Lists, imports and deletes the activation licenses held in the current workspace's DoipTable,
 * and removes older GUI licenses that a newly imported license supersedes. The constructor sizes
 * the columns, shows the old-GUI-license button only when such licenses exist, and calls
 * FillLicenties. FillLicenties rebuilds the list from DoipTable.Licenties and prunes licenses that
 * fail CheckActivation along the way. Import and delete both change that shared collection
 * directly, so the list view and the table must be kept in step after each change.
 */
using be.cyladex.resources.Resources;
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

using be.cyladex.nbtfile.doip;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.WorkspaceContext;

namespace be.cyladex.nbtbase.forms.gui
{
	public class FormLicentie : System.Windows.Forms.Form
	{
        private ResourceManager Rsm;
        /// <summary>
        /// Parent form; its RsmPro resources supply the message box captions and it is handed on to
        /// the old-license dialog.
        /// </summary>
        private FormMain FrmMain;
		private System.Windows.Forms.ListView lsvLicenties;
		private System.Windows.Forms.Button btnImortLic;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnDelete;
		private Button btnOldGuiLics;

		public FormLicentie(FormMain parent)
		{
			InitializeComponent();

            Rsm = new ResourceManager("be.cyladex.resources.Resources.License",	Assembly.GetAssembly(typeof(ProsoftNames)));
            FrmMain = parent;

            for (int i = 0; i < lsvLicenties.Columns.Count; i++)
            {
	            // Splits the list width evenly with integer division, so a 300-pixel list with 3
	            // columns gives each column 100 pixels.
	            lsvLicenties.Columns[i].Width = (int)(lsvLicenties.Width/lsvLicenties.Columns.Count);
            }



            // The button is shown only when older GUI licenses are present; CheckOldGuiLic hides
            // it again once the last one is removed.
            if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GuiLicenties.Count > 0)
            {
                btnOldGuiLics.Visible = true;
            }
            else
            {
                btnOldGuiLics.Visible = false;
            }

            FillLicenties();
		}

        private void FillLicenties()
        {
            // Clearing first keeps the list from holding duplicates, because this is also called
            // again after a delete.
            lsvLicenties.Items.Clear();

            for (int i = 0; i < ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Licenties.Count; i++)
            {
                TTLicense tlic = (TTLicense)ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Licenties[i];
                // Licenses of type "TDS15102" or "TDS16120", and every TTExpireLicense, are listed
                // without an activation check; every other license must pass CheckActivation to
                // stay.
                if (tlic.GetLicType() == "TDS15102" || tlic.GetLicType() == "TDS16120" || (tlic.GetLicType() == "TDS15105" && tlic is TTExpireLicense) || (tlic.GetLicType() == "TDS15240" && tlic is TTExpireLicense) || (tlic.GetLicType() == "TDS15200" && tlic is TTExpireLicense) || tlic is TTExpireLicense) 
                {
                    lsvLicenties.Items.Add(new ListViewItem(new string[] { tlic.GetLicType(), tlic.getLicCode(), tlic.getCentraleSn() }));
                }
                else if (!tlic.CheckActivation())
                {
                    // Removing shifts the next license down into index i, so i-- makes the loop
                    // read that slot again; with licenses A, B, C and B failing, C moves to index
                    // 1 and is still checked.
                    ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Licenties.Remove(tlic);
                    i--;
                }
                else
                {
                    lsvLicenties.Items.Add(new ListViewItem(new string[] { tlic.GetLicType(), tlic.getLicCode(), tlic.getCentraleSn() }));
                }
            }
        }

		private void btnImortLic_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openActDlg = new OpenFileDialog();
			openActDlg.Filter = Rsm.GetString("ActFile")+" (*.act)|*.act";
			openActDlg.Multiselect = true;
			if (openActDlg.ShowDialog() == DialogResult.OK)
			{
				string[] names = openActDlg.FileNames;

				for(int i=0; i<names.Length; i++)
				{
					// Line one and line two of the file are passed to the TTLicense constructor
					// below.
					string[] lines = File.ReadAllLines(openActDlg.FileNames[i]);
					if (lines.Length < 2)
					{
						MessageBox.Show(Rsm.GetString("InvalidActFile"),"CYLADEX "+ FrmMain.RsmPro.GetString("Domotic_System"),MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
						// Returning stops the whole import, so files earlier in the selection that
						// were already added stay added while the later ones are skipped.
						return;
					}

                    TTLicense tlic = new global::be.cyladex.nbtfile.doip.TTLicense(lines[0], lines[1]);
                    if (tlic.CheckActivation())
					{
                        // A license that Contains already finds shows a message and the loop moves
                        // on to the next file instead of stopping.
                        if (!ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Licenties.Contains(tlic))
                        {
                            lsvLicenties.Items.Add(new ListViewItem(new string[] { tlic.GetLicType(), tlic.getLicCode(), tlic.getCentraleSn() }));
                            ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Licenties.Add(tlic);

                            //controle of de licentie bij een bepaalde centrale hoort
                            bool licBelongsToCentrale = false;
                            for (int j = 0; j < ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Count; j++)
                            {
                                if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Values[j].SerialNumber.Equals(tlic.getCentraleSn()))
                                {
                                    licBelongsToCentrale = true;
                                    break;
                                }
                            }
                            // When no central already has the license's serial number, the serial
                            // is written into the first central whose serial is empty; if none is
                            // empty, no central changes.
                            if (!licBelongsToCentrale)
                            {
                                for (int j = 0; j < ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Count; j++)
                                {
                                    if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Values[j].SerialNumber.Equals(""))
                                    {
                                        ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Values[j].SerialNumber = tlic.getCentraleSn();
                                        break;
                                    }
                                }
                            }

                            // Runs only after the new license has been added, so superseded old
                            // GUI licenses are removed just for licenses that were actually
                            // imported.
                            CheckOldGuiLic(tlic);
                        }
						else
                        {
                            MessageBox.Show(Rsm.GetString("ActFileExists"),"CYLADEX "+ FrmMain.RsmPro.GetString("Domotic_System"),MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                        }
					}
					else
					{
						MessageBox.Show(Rsm.GetString("InvalidActFile"),"CYLADEX "+ FrmMain.RsmPro.GetString("Domotic_System"),MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
						// An activation failure also stops the remaining files, in the same way as
						// the short-file case.
						return;
					}
				}
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

        private void lsvLicenties_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lsvLicenties.SelectedItems.Count > 0)
            {
                btnDelete.Enabled = true;
            }
            else
            {
                btnDelete.Enabled = false;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lsvLicenties.SelectedItems.Count > 0)
            {
                // The three sub-items are in the same order FillLicenties writes them: type, code,
                // central serial number.
                String lictype = lsvLicenties.SelectedItems[0].SubItems[0].Text;
                String licode = lsvLicenties.SelectedItems[0].SubItems[1].Text;
                String licsn = lsvLicenties.SelectedItems[0].SubItems[2].Text;
                for (int i = 0; i < ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Licenties.Count; i++)
                {
                    TTLicense tlic = (TTLicense)ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Licenties[i];
                    // A license matches only when all three values are equal; only the first match
                    // is removed.
                    if (tlic.GetLicType().Equals(lictype) && tlic.getLicCode().Equals(licode) && tlic.getCentraleSn().Equals(licsn))
                    {
                        ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Licenties.Remove(tlic);
                        // Refilling rebuilds the list from the table and repeats the activation
                        // pruning, so the view matches the collection after the delete.
                        FillLicenties();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Check to see if some old gui license belongs to the new lictype and remove it if so
        /// </summary>
        /// <param name="licentie">new imported license</param>
        private void CheckOldGuiLic(TTLicense licentie)
        {
            // Returning early on null or empty keeps the loop below from touching a missing
            // collection.
            if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GuiLicenties == null || ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GuiLicenties.Count == 0)
            {
                return;
            }

            for (int i = 0; i < ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GuiLicenties.Count; i++)
            {
                GuiLicense lic = (GuiLicense)ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GuiLicenties[i];
                // An old license matches when "15100-" plus its code equals the new license's
                // code, for example mLicCode "ABC" against "15100-ABC".
                if (("15100-" + lic.mLicCode).Equals(licentie.getLicCode()))
                {
                    ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GuiLicenties.Remove(lic);
                    // Same index step-back as in FillLicenties, so the item shifted into slot i
                    // after the removal is still compared.
                    i--;

                    if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GuiLicenties.Count == 0)
                    {
                        btnOldGuiLics.Visible = false;
                    }
                }
            }
        }

        private void btnOldGuiLics_Click(object sender, EventArgs e)
        {
            // Opens the separate dialog for the older GUI licenses as a modal window over this
            // one.
            FormLicence frmLics = new FormLicence(FrmMain);

            frmLics.ShowDialog();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLicentie));
            this.lsvLicenties = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.btnImortLic = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnOldGuiLics = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lsvLicenties
            // 
            this.lsvLicenties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader1});
            this.lsvLicenties.FullRowSelect = true;
            resources.ApplyResources(this.lsvLicenties, "lsvLicenties");
            this.lsvLicenties.MultiSelect = false;
            this.lsvLicenties.Name = "lsvLicenties";
            this.lsvLicenties.UseCompatibleStateImageBehavior = false;
            this.lsvLicenties.View = System.Windows.Forms.View.Details;
            this.lsvLicenties.SelectedIndexChanged += new System.EventHandler(this.lsvLicenties_SelectedIndexChanged);
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // btnImortLic
            // 
            resources.ApplyResources(this.btnImortLic, "btnImortLic");
            this.btnImortLic.Name = "btnImortLic";
            this.btnImortLic.UseVisualStyleBackColor = true;
            this.btnImortLic.Click += new System.EventHandler(this.btnImortLic_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnOldGuiLics
            // 
            resources.ApplyResources(this.btnOldGuiLics, "btnOldGuiLics");
            this.btnOldGuiLics.Name = "btnOldGuiLics";
            this.btnOldGuiLics.UseVisualStyleBackColor = true;
            this.btnOldGuiLics.Click += new System.EventHandler(this.btnOldGuiLics_Click);
            // 
            // FormLicentie
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOldGuiLics);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnImortLic);
            this.Controls.Add(this.lsvLicenties);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLicentie";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

		}
		#endregion
	}
}
