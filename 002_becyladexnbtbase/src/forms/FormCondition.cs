/*
 * Edits a TTCondition in a dialog. Five FncSelector controls, tagged 0 to 4, each pick one output
 * of the condition, and four logic buttons, tagged 1 to 4, toggle the logic value at the matching
 * index. The constructor creates or clones the condition, then Initialize loads the selectors from
 * it and wires their events. Each selector change writes back into the working condition and
 * refreshes the logic buttons. OK moves set outputs up over empty ones, hands the condition to the
 * table manager and exposes it through NewDevice; Cancel passes it to CancelNewDevice instead.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms.IInterfaces;
using be.cyladex.prosoft.forms.IInterfaces;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.forms
{
	public class FormCondition : System.Windows.Forms.Form, INewDeviceScreenT<TTCondition>, INewDeviceScreen
	{
		#region fields		
		private FormList FrmList;
		/// <summary>
		/// Working condition that every handler reads and edits: either a newly created condition
		/// or a Clone of the one passed in.
		/// </summary>
		private TTCondition mCondition;
		#endregion

		#region .NET-designer fields
		private System.ComponentModel.IContainer components  = null;
		private Button btnOK;
		private Button btnCancel;
		private Label lblName;
		private TextBox txbName;
		private GroupBox grbFormula;
		private Button btnLogic1;
		private Button btnLogic4;
		private Button btnLogic3;
		private Button btnLogic2;
		private FncSelector fncSelector5;
		private FncSelector fncSelector4;
		private FncSelector fncSelector3;
		private FncSelector fncSelector2;
		private FncSelector fncSelector1;
		#endregion

		#region properties

		/// <summary>
		/// Null until OK completes; after that it holds the edited condition, which GetNewDevice
		/// also returns.
		/// </summary>
		public TTCondition NewDevice { get; private set; }

		private System.Resources.ResourceManager RsmC;

		#endregion properties 

		#region constructor

		public FormCondition(TTCondition condition, FormList Parent)
		{
			this.FrmList = Parent;
			this.mCondition = condition;
			if (this.mCondition == null)
			{
				//Aanmaken nieuwe conditie
				this.mCondition = ProsoftWorkspaceContext.Current.DoipTableManager.CreateCondition(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
			}
			else 
			{
				// Edits go to a clone rather than to the instance passed in.
				this.mCondition = (TTCondition)this.mCondition.Clone();
			}
			this.Initialize();
		}

		private void Initialize()
		{
			InitializeComponent();
			RsmC = new System.Resources.ResourceManager("be.cyladex.resources.Resources.ConditionForm", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
			//
			// Buttons
			//
			this.AcceptButton = btnOK;
			this.CancelButton = btnCancel;

			//
			// Name
			//
			this.txbName.Text = this.mCondition.Name;
          
			//
			// Formula
			//

			this.FillFncSelectors();
            this.SetLogics();
		}
		#endregion constructor

		#region Initializing Functions

		private void FillFncSelectors()
		{
			this.FillFncSelector(this.fncSelector1);
			this.FillFncSelector(this.fncSelector2);
			this.FillFncSelector(this.fncSelector3);
			this.FillFncSelector(this.fncSelector4);
			this.FillFncSelector(this.fncSelector5);
		}

		/// <summary>
		/// The selector's Tag string gives the output index it edits, so it must parse as an int or
		/// int.Parse throws. The selector gets the current DOIP table and four handlers, then is
		/// loaded with that output.
		/// </summary>
		private void FillFncSelector(FncSelector fncSel)
		{
			fncSel.setParentFnc(60);
			fncSel.setParentIndex(int.Parse(fncSel.Tag.ToString()));
			fncSel.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
			fncSel.Changed += new FncSelectorHandler(this.fncSel_Changed);
			fncSel.TableChanged += new FncSelectorHandler(this.fncSel_TableChanged);
			fncSel.New_Button_Clicked += new FncSelectorNewHandler(this.fncSel_New_Button_Clicked);
			fncSel.Edit_Button_Clicked += new FncSelectorEditHandler(this.fncSel_Edit_Button_Clicked);


			fncSel.setFncSet(this.mCondition.GetOutput(int.Parse(fncSel.Tag.ToString())), -1, false, false);
		}

		#endregion Initializing Functions



		#region Logic Change Functions
		private void SetLogics()
		{
			this.SetLogic(this.btnLogic1, 1);
			this.SetLogic(this.btnLogic2, 2);
			this.SetLogic(this.btnLogic3, 3);
			this.SetLogic(this.btnLogic4, 4);
		}

		/// <summary>
		/// A logic button is usable only when the output at its index has a nonzero function and a
		/// Load other than -1; otherwise its text is cleared and it is disabled. Example: btnLogic2
		/// reads output 2, which fncSelector3 (Tag 2) shows.
		/// </summary>
		private void SetLogic(Button btn, int index)
		{
			byte fnc = this.mCondition.GetOutput(index).mFnc;
			int load = this.mCondition.GetOutput(index).Load;
			if (fnc != 0 && load != -1)
			{
				btn.Text = this.mCondition.GetLString(this.mCondition.GetLogic(index));
				btn.Enabled = true;
			}
			else
			{
				btn.Text = "";
				btn.Enabled = false;
			}
		}
		#endregion Logic Change Functions

		#region Function Selector Event Handling
		/// <summary>
		/// Stores the selector's function set in the output named by its Tag, then re-evaluates all
		/// logic buttons, because the change can enable or disable a button.
		/// </summary>
		private void fncSel_Changed(object sender)
		{
			int index = int.Parse(((FncSelector)sender).Tag.ToString());
			this.mCondition.SetOutput(index, ((FncSelector)sender).GetTTFncSet());
			this.SetLogics();
        }

		/// <summary>
		/// A table change raised by one selector reloads the current table into all five.
		/// </summary>
		private void fncSel_TableChanged(object sender)
		{
			this.fncSelector1.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
			this.fncSelector2.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
			this.fncSelector3.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
			this.fncSelector4.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
			this.fncSelector5.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);

		}
	
		/// <summary>
		/// Passes the selector's current function type to FunctionSelectorButtonHandler and returns
		/// the resulting device to the raising selector.
		/// </summary>
		private TTDevice fncSel_New_Button_Clicked(FncSelector sender)
		{
			return FunctionSelectorButtonHandler.Handle_New_Press(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, FrmList, sender.GetTTFncSet().mFnc, null);
		}

		private TTDevice fncSel_Edit_Button_Clicked(FncSelector sender)
		{
			TTFncSet fncSet = sender.GetTTFncSet();
			return FunctionSelectorButtonHandler.TryHandle_Edit_Press(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, FrmList, fncSet.mFnc, fncSet.Load, fncSet.Centrale);
		}




		#endregion Function Selector Event Handling
		 


		#region Button eventhandlers

		/// <summary>
		/// 0 becomes 1 and any other value becomes 0; all buttons are then redrawn.
		/// </summary>
		private void btnLogic_Click(object sender, System.EventArgs e)
		{
			int index = int.Parse(((Button)sender).Tag.ToString());
			int logic = this.mCondition.GetLogic(index);
			if (logic == 0)
			{
				logic = 1;
			}
			else
			{
				logic = 0;
			}
			this.mCondition.setLogic(index, logic);
			this.SetLogics();
	
		}

		/// <summary>
		/// Returns the working condition to the table manager as cancelled before closing, so
		/// NewDevice stays null.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			ProsoftWorkspaceContext.Current.DoipTableManager.CancelNewDevice(this.mCondition);
			Close();
		}

		/// <summary>
		/// Moving focus to OK makes a focused name box fire Leave, so txbName_Leave stores the
		/// typed name before the condition is saved.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{

			btnOK.Focus();
			this.NewDevice = this.mCondition;
			// Eerst lege zones bovenaan opvullen
			for(int i = 0; i < 5; i++) 
			{
				// Outputs with Load -1 are reset to a fresh TTFncSet before they are compacted.
				if(mCondition.GetOutput(i).Load == -1)
					mCondition.SetOutput(i, new TTFncSet());
			}
			
			// Dan lege zones vullen met bovenliggende zone indien bovenliggende niet lege is
			for(int i = 1; i < 5; ) 
			{
				// A set output whose slot above is empty moves up, and i steps back to test it
				// again one slot higher; otherwise i advances. Example: outputs 0 and 1 empty, 2
				// set. At i=2 it moves to 1, at i=1 it moves to 0, at i=0 the scan advances and
				// runs on until i reaches 5.
				if(i != 0)
				{
					if(mCondition.GetOutput(i).mFnc != 0)
					{
						if(mCondition.GetOutput(i - 1).mFnc == 0)
						{
							//Plaats link naar boven
							mCondition.SetOutput(i - 1, mCondition.GetOutput(i));
							mCondition.SetCondition(i - 1, mCondition.GetCondition(i));
						
							// As the output shifts up, logic i takes the value from index i+1.
							mCondition.setLogic(i, mCondition.GetLogic(i+1));
						
							mCondition.SetOutput(i, new TTFncSet());
						
							i--;
						}
						else
						{
							i++;
						}
					}
					else
					{
						i++;
					}
				}
				else
				{
					i++;
				}
			}

			// Registers the condition, then marks the main form unsaved if a list form was given.
			ProsoftWorkspaceContext.Current.DoipTableManager.AddCondition(mCondition);
			if (this.FrmList != null) FrmList.FrmMain.SetSaved(false);
			this.Close();
		}

		private void txbName_Leave(object sender, System.EventArgs e)
		{
			// A blank or whitespace-only name restores the stored name; otherwise the trimmed text
			// becomes the condition's name.
			if(this.txbName.Text.Trim().Equals(""))
				this.txbName.Text = this.mCondition.Name;
			else
				this.mCondition.Name = this.txbName.Text.Trim();
		}
		#endregion Button eventhandlers



        /// <summary>
        /// Untyped access to NewDevice for INewDeviceScreen callers; it is null unless OK
        /// completed.
        /// </summary>
        public TTDevice GetNewDevice()
        {
            return this.NewDevice;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCondition));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblName = new System.Windows.Forms.Label();
			this.txbName = new System.Windows.Forms.TextBox();
			this.grbFormula = new System.Windows.Forms.GroupBox();
			this.btnLogic4 = new System.Windows.Forms.Button();
			this.btnLogic3 = new System.Windows.Forms.Button();
			this.btnLogic2 = new System.Windows.Forms.Button();
			this.btnLogic1 = new System.Windows.Forms.Button();
			this.fncSelector5 = new be.cyladex.nbtbase.usercontrols.FncSelector();
			this.fncSelector4 = new be.cyladex.nbtbase.usercontrols.FncSelector();
			this.fncSelector3 = new be.cyladex.nbtbase.usercontrols.FncSelector();
			this.fncSelector2 = new be.cyladex.nbtbase.usercontrols.FncSelector();
			this.fncSelector1 = new be.cyladex.nbtbase.usercontrols.FncSelector();
			this.grbFormula.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblName
			// 
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.Name = "lblName";
			// 
			// txbName
			// 
			resources.ApplyResources(this.txbName, "txbName");
			this.txbName.Name = "txbName";
			this.txbName.Leave += new System.EventHandler(this.txbName_Leave);
			// 
			// grbFormula
			// 
			this.grbFormula.Controls.Add(this.btnLogic4);
			this.grbFormula.Controls.Add(this.btnLogic3);
			this.grbFormula.Controls.Add(this.btnLogic2);
			this.grbFormula.Controls.Add(this.btnLogic1);
			this.grbFormula.Controls.Add(this.fncSelector5);
			this.grbFormula.Controls.Add(this.fncSelector4);
			this.grbFormula.Controls.Add(this.fncSelector3);
			this.grbFormula.Controls.Add(this.fncSelector2);
			this.grbFormula.Controls.Add(this.fncSelector1);
			resources.ApplyResources(this.grbFormula, "grbFormula");
			this.grbFormula.Name = "grbFormula";
			this.grbFormula.TabStop = false;
			// 
			// btnLogic4
			// 
			resources.ApplyResources(this.btnLogic4, "btnLogic4");
			this.btnLogic4.Name = "btnLogic4";
			this.btnLogic4.Tag = "4";
			this.btnLogic4.Click += new System.EventHandler(this.btnLogic_Click);
			// 
			// btnLogic3
			// 
			resources.ApplyResources(this.btnLogic3, "btnLogic3");
			this.btnLogic3.Name = "btnLogic3";
			this.btnLogic3.Tag = "3";
			this.btnLogic3.Click += new System.EventHandler(this.btnLogic_Click);
			// 
			// btnLogic2
			// 
			resources.ApplyResources(this.btnLogic2, "btnLogic2");
			this.btnLogic2.Name = "btnLogic2";
			this.btnLogic2.Tag = "2";
			this.btnLogic2.Click += new System.EventHandler(this.btnLogic_Click);
			// 
			// btnLogic1
			// 
			resources.ApplyResources(this.btnLogic1, "btnLogic1");
			this.btnLogic1.Name = "btnLogic1";
			this.btnLogic1.Tag = "1";
			this.btnLogic1.Click += new System.EventHandler(this.btnLogic_Click);
			// 
			// fncSelector5
			// 
			this.fncSelector5.ColorVisible = false;
			this.fncSelector5.DelayVisible = false;
			this.fncSelector5.FadeEnabled = false;
			this.fncSelector5.LayOut = "Condition";
			this.fncSelector5.LevelVisible = true;
			resources.ApplyResources(this.fncSelector5, "fncSelector5");
			this.fncSelector5.Name = "fncSelector5";
			this.fncSelector5.Tag = "4";
			// 
			// fncSelector4
			// 
			this.fncSelector4.ColorVisible = false;
			this.fncSelector4.DelayVisible = false;
			this.fncSelector4.FadeEnabled = false;
			this.fncSelector4.LayOut = "Condition";
			this.fncSelector4.LevelVisible = true;
			resources.ApplyResources(this.fncSelector4, "fncSelector4");
			this.fncSelector4.Name = "fncSelector4";
			this.fncSelector4.Tag = "3";
			// 
			// fncSelector3
			// 
			this.fncSelector3.ColorVisible = false;
			this.fncSelector3.DelayVisible = false;
			this.fncSelector3.FadeEnabled = false;
			this.fncSelector3.LayOut = "Condition";
			this.fncSelector3.LevelVisible = true;
			resources.ApplyResources(this.fncSelector3, "fncSelector3");
			this.fncSelector3.Name = "fncSelector3";
			this.fncSelector3.Tag = "2";
			// 
			// fncSelector2
			// 
			this.fncSelector2.ColorVisible = false;
			this.fncSelector2.DelayVisible = false;
			this.fncSelector2.FadeEnabled = false;
			this.fncSelector2.LayOut = "Condition";
			this.fncSelector2.LevelVisible = true;
			resources.ApplyResources(this.fncSelector2, "fncSelector2");
			this.fncSelector2.Name = "fncSelector2";
			this.fncSelector2.Tag = "1";
			// 
			// fncSelector1
			// 
			this.fncSelector1.ColorVisible = false;
			this.fncSelector1.DelayVisible = false;
			this.fncSelector1.FadeEnabled = false;
			this.fncSelector1.LayOut = "Condition";
			this.fncSelector1.LevelVisible = true;
			resources.ApplyResources(this.fncSelector1, "fncSelector1");
			this.fncSelector1.Name = "fncSelector1";
			this.fncSelector1.Tag = "0";
			// 
			// FormCondition
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grbFormula);
			this.Controls.Add(this.txbName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCondition";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.grbFormula.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Windows Form Designer generated code

	}
}
