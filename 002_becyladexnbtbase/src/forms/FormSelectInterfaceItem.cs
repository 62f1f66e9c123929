/*
 * Shows a dialog in which the user picks one interface type definition from a list, optionally
 * filtered by category checkboxes. The data constructor groups the supplied definitions by
 * category into a dictionary, and every later list fill reads from it. With a single category the
 * checkbox panel is collapsed; otherwise one checked box is created per category. Each fill
 * rebuilds the list view from scratch, and toggling any checkbox triggers a new fill. The OK
 * button stays disabled until a row is selected, and the caller reads the choice through
 * GetInterfaceType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip.Definitions;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// a form that shows a list of valid communication interfaces that can be used
    /// </summary>
    public class FormSelectInterfaceItem : Form
    {
        /// <summary>
        /// creates a new instance of the FormSelectInterfaceItem class
        /// </summary>
        public FormSelectInterfaceItem()
        {
            // Must run first, because every later step touches controls created here; the data
            // constructor chains to this one for that reason.
            InitializeComponent();
        }
        /// <summary>
        /// creates a new instance of the FormSelectInterfaceItem class with data
        /// </summary>
        /// <param name="data">all possible interface types</param>
        /// <param name="formHeader">header of the form</param>
        /// <param name="checkboxHeader">header of the checkbox panel</param>
        public FormSelectInterfaceItem(List<TdsInterfaceTypeDefinition> data, string formHeader, string checkboxHeader):this()
        {
            AcceptButton = okCancelPanel1.OKButton;
            CancelButton = okCancelPanel1.CancelButton;
            okCancelPanel1.OKButton.Click += buttonOK_Click;
            // OK starts disabled and is only enabled by the selection handler once a row is
            // selected, so the button cannot confirm an empty choice.
            okCancelPanel1.OKButton.Enabled = false;               
            
            //set the correct header
            Text = formHeader;
            grbCategories.Text = checkboxHeader;

            //create a dictionary based on categories
            _interfaceItemDictionary = data.GroupBy(x => x.TdsInterfaceCategorieDefinition == null ? emptyDefinition : x.TdsInterfaceCategorieDefinition).ToDictionary(x => x.Key, x => x.ToList());

            //only one type of interface, don't show the user any checkboxes
            if (_interfaceItemDictionary.Keys.Count == 1)
            {
                // Definitions with a null category are keyed by the single emptyDefinition object,
                // so they form one bucket. When everything falls under one key, filtering has no
                // use and the panel is hidden. An empty list gives zero keys and takes the grouped
                // branch with no checkboxes; a null list makes GroupBy throw.
                RemoveCheckGroups();
            }
            else
            {
                //fill the checkboxes
                UseGroups = true;
                // UseGroups must be set and the checkboxes created before FillInterfaceList runs,
                // because that method reads both to decide which groups to build.
                FillCheckGroups(_interfaceItemDictionary.Keys.ToList());
            }
            //fill the interface list
            FillInterfaceList();
        }

        
        /// <summary>
        /// A ListViewItem is only displayed when it is in ListView.Items, and group membership only
        /// decides under which header it is drawn, so the item goes into both; group.ListView is
        /// the view the group was added to.
        /// </summary>
        private void AddItemToGroup(ListViewGroup group,int key,string name)
        {            
            var item = new ListViewItem(name)
            {
                Tag = key
            };
            group.Items.Add(item);            
            group.ListView.Items.Add(item);            
        }
        private void FillCheckGroups(List<TdsInterfaceCategorieDefinition> categriesToShow)
        {
            // Clearing first keeps the panel holding only checkboxes, which FillInterfaceList
            // relies on when it casts every control to CheckBox.
            flpInterfaceTypes.Controls.Clear();
            foreach (var interfaceCategory in categriesToShow)
            {
                var cb = new CheckBox();
                cb.Text = ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager(interfaceCategory.ResourceLocation).GetString(interfaceCategory.TranslationId);                
                // All categories start checked, so the first fill shows every item.
                cb.Checked = true;
                // The category object kept in Tag is the dictionary key looked up again on each
                // refill.
                cb.Tag = interfaceCategory;
                cb.AutoSize = true;
                cb.CheckedChanged += groupCheckBox_CheckedChanged;
                flpInterfaceTypes.Controls.Add(cb);
            }
        }
        private void FillInterfaceList()
        {
            //remove everything from the listview
            lsvInterfaces.Items.Clear();
            // Groups are cleared along with items because each fill recreates them; otherwise
            // groups from earlier fills would pile up.
            lsvInterfaces.Groups.Clear();

            if (UseGroups)
            {
                //determine which categories are checked
                foreach (var checkBox in flpInterfaceTypes.Controls.Cast<CheckBox>())
                {
                    // Unchecked categories get no group, so their items vanish from the list until
                    // the box is checked again.
                    if (checkBox.Checked == false)
                        continue;

                    //create a separate listviwgroup for each checked category
                    var interfaceCategory = (TdsInterfaceCategorieDefinition)checkBox.Tag;
                    ListViewGroup group = new ListViewGroup(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager(interfaceCategory.ResourceLocation).GetString(interfaceCategory.TranslationId));
                    lsvInterfaces.Groups.Add(group);
                    //add all items to the correct groups
                    foreach (var interfaceType in _interfaceItemDictionary[interfaceCategory])
                    {
                        ListViewItem item = null;
                        //show the other number when TdsNumber is not defined

                        if (interfaceType.TdsNumber != null)
                        {
                            // The label is the number, a colon and the translated name; for
                            // example TdsNumber 12 gives "12: " followed by the resource string.
                            // TdsNumber is preferred when both numbers are set.
                            item = new ListViewItem(interfaceType.TdsNumber + ": " +
                                                ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager(
                                                    interfaceType.ResourceLocation).GetString(interfaceType.TranslationId));
                        }
                        else if (interfaceType.OtherNumber != null)
                        {
                            item = new ListViewItem(interfaceType.OtherNumber + ": " +
                                ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager(
                                    interfaceType.ResourceLocation).GetString(interfaceType.TranslationId));
                        }
                        else
                        {
                            // A definition with neither number aborts the fill with an exception,
                            // leaving whatever groups were already added in the list.
                            throw new NotImplementedException("Un classified item, no tdsnumber or other number specified for " + interfaceType.Alias);
                        }

                        item.Tag = interfaceType;
                        group.Items.Add(item);
                        // Same double add as in AddItemToGroup, so the row is both visible and
                        // grouped.
                        group.ListView.Items.Add(item);

                    }
                }

            }
            else
            {
                //add all devices to the listview
                foreach (var interfaceItem in _interfaceItemDictionary.SelectMany(x=>x.Value).ToList())
                {
                    ListViewItem item = null;

                    // Ungrouped mode flattens all buckets into one list without group headers.
                    if (interfaceItem.TdsNumber != null)
                    {
                        item = new ListViewItem(interfaceItem.TdsNumber + ": " +
                                            ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager(
                                                interfaceItem.ResourceLocation).GetString(interfaceItem.TranslationId));
                    }
                    else if (interfaceItem.OtherNumber == null)
                    {
                        // A definition with neither number throws here as well.
                        throw new NotImplementedException("Un classified item, no tdsnumber or other number specified for " + interfaceItem.Alias);
                    }

                    if (item != null)
                    {
                        item.Tag = interfaceItem;
                        lsvInterfaces.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// get the interface the user has selected in the list
        /// </summary>
        /// <returns></returns>
        public TdsInterfaceTypeDefinition GetInterfaceType()
        {
            // MultiSelect is off, so at most one row is selected; its Tag holds the definition
            // stored during the fill, and null comes back when nothing is selected.
            if (lsvInterfaces.SelectedItems.Count > 0 && lsvInterfaces.SelectedItems[0] != null)
            {
                return lsvInterfaces.SelectedItems[0].Tag as TdsInterfaceTypeDefinition;
            }

            return null;
        }

        private void RemoveCheckGroups()
        {                                    
            //hide the checkbox panel
            pnlCheckBoxes.Visible = false;
            // Giving the list column 100 percent and the checkbox column 0 percent lets the list
            // take the full width instead of leaving the hidden panel's space empty.
            tblMainContent.ColumnStyles[0].SizeType = SizeType.Percent;
            tblMainContent.ColumnStyles[0].Width = 100;
            tblMainContent.ColumnStyles[1].SizeType = SizeType.Percent;
            tblMainContent.ColumnStyles[1].Width = 0;

            //make the single column wider            
            lsvInterfaces.Columns[0].Width = lsvInterfaces.Width - 8;

            //do a refresh to make sure the size if correct
            Refresh();
        }
        private void buttonOK_Click(object sender, EventArgs e)
        {
            okCancelPanel1.OKButton.Focus();
            // Callers that used ShowDialog check this value before reading the selection.
            DialogResult = DialogResult.OK;
            Close();
        }
        private void lsbInterfaces_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every selection change, including deselection, so OK follows whether a row
            // is currently selected.
            okCancelPanel1.OKButton.Enabled = lsvInterfaces.SelectedIndices.Count > 0;
        }
        private void groupCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Any checkbox toggle rebuilds the whole list, which also drops the current selection.
            FillInterfaceList();
        }
        private void lsvInterfaces_SizeChanged(object sender, EventArgs e)
        {

            //resize the column to the width of the list
            if (lsvInterfaces.Width > 386)
            {
                // Above 386 pixels the column follows the list width minus 26, for example width
                // 500 gives 474; at or below it the column stays at 360, which is where the two
                // rules meet.
                lsvInterfaces.Columns[0].Width = lsvInterfaces.Width - 26;
            }
            else
            {
                lsvInterfaces.Columns[0].Width = 360;
            }
        }
        private void lsvInterfaces_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking blank space leaves no selection, so only a click on a real row acts
            // like OK.
            if (GetInterfaceType() == null)
                return;
            
            buttonOK_Click(this, EventArgs.Empty);
        }

        #region Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds non-control designer components and may be null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSelectInterfaceItem));
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            tblMainContent = new System.Windows.Forms.TableLayoutPanel();
            pnlCheckBoxes = new System.Windows.Forms.Panel();
            grbCategories = new System.Windows.Forms.GroupBox();
            flpInterfaceTypes = new System.Windows.Forms.FlowLayoutPanel();
            lsvInterfaces = new System.Windows.Forms.ListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            tableLayoutPanel1.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            tblMainContent.SuspendLayout();
            pnlCheckBoxes.SuspendLayout();
            grbCategories.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(okCancelPanel1, 0, 1);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // okCancelPanel1
            // 
            resources.ApplyResources(okCancelPanel1, "okCancelPanel1");
            okCancelPanel1.CancelVisible = true;
            okCancelPanel1.Name = "okCancelPanel1";
            okCancelPanel1.OKButtonText = "OK";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(tblMainContent);
            resources.ApplyResources(flowLayoutPanel1, "flowLayoutPanel1");
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // tblMainContent
            // 
            resources.ApplyResources(tblMainContent, "tblMainContent");
            tblMainContent.Controls.Add(pnlCheckBoxes, 1, 0);
            tblMainContent.Controls.Add(lsvInterfaces, 0, 0);
            tblMainContent.Name = "tblMainContent";
            // 
            // pnlCheckBoxes
            // 
            resources.ApplyResources(pnlCheckBoxes, "pnlCheckBoxes");
            pnlCheckBoxes.Controls.Add(grbCategories);
            pnlCheckBoxes.Name = "pnlCheckBoxes";
            // 
            // grbCategories
            // 
            resources.ApplyResources(grbCategories, "grbCategories");
            grbCategories.Controls.Add(flpInterfaceTypes);
            grbCategories.Cursor = Cursors.Default;
            grbCategories.Name = "grbCategories";
            grbCategories.TabStop = false;
            // 
            // flpInterfaceTypes
            // 
            resources.ApplyResources(flpInterfaceTypes, "flpInterfaceTypes");
            flpInterfaceTypes.Cursor = Cursors.Default;
            flpInterfaceTypes.Name = "flpInterfaceTypes";
            // 
            // lsvInterfaces
            // 
            lsvInterfaces.Columns.AddRange(new ColumnHeader[] { columnHeader1 });
            resources.ApplyResources(lsvInterfaces, "lsvInterfaces");
            lsvInterfaces.FullRowSelect = true;
            lsvInterfaces.HeaderStyle = ColumnHeaderStyle.None;
            lsvInterfaces.HideSelection = false;
            lsvInterfaces.MultiSelect = false;
            lsvInterfaces.Name = "lsvInterfaces";
            lsvInterfaces.UseCompatibleStateImageBehavior = false;
            lsvInterfaces.View = System.Windows.Forms.View.Details;
            lsvInterfaces.SelectedIndexChanged += lsbInterfaces_SelectedIndexChanged;
            lsvInterfaces.MouseDoubleClick += lsvInterfaces_MouseDoubleClick;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(columnHeader1, "columnHeader1");
            // 
            // FormSelectInterfaceItem
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            MinimizeBox = false;
            Name = "FormSelectInterfaceItem";
            ShowIcon = false;
            ShowInTaskbar = false;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            tblMainContent.ResumeLayout(false);
            tblMainContent.PerformLayout();
            pnlCheckBoxes.ResumeLayout(false);
            pnlCheckBoxes.PerformLayout();
            grbCategories.ResumeLayout(false);
            grbCategories.PerformLayout();
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private be.cyladex.nbtbase.usercontrols.OKCancelPanel okCancelPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tblMainContent;
        private System.Windows.Forms.ListView lsvInterfaces;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Panel pnlCheckBoxes;
        private System.Windows.Forms.GroupBox grbCategories;
        private System.Windows.Forms.FlowLayoutPanel flpInterfaceTypes;
        #endregion
        #region fields
        /// <summary>
        /// One key object used for every definition whose category is null, so those definitions
        /// gather in a single bucket.
        /// </summary>
        private TdsInterfaceCategorieDefinition emptyDefinition = new TdsInterfaceCategorieDefinition();
        /// <summary>
        /// Category-to-definitions map built once in the data constructor; every fill reads from it
        /// and nothing changes it afterward.
        /// </summary>
        IDictionary<TdsInterfaceCategorieDefinition, List<TdsInterfaceTypeDefinition>> _interfaceItemDictionary;
        #endregion

        #region properties
        /// <summary>
        /// True when the checkbox panel is in use; it chooses between the grouped and the flat
        /// fill.
        /// </summary>
        private bool UseGroups { get; set; }

        #endregion

    }
}
