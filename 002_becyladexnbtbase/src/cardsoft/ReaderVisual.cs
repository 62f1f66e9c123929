/*
 * Edits one access rule for a card reader. A checkbox grants or denies access, and two function
 * selectors, both rooted under CARDSOFT / FunctionLinkCard, hold the rule's condition and
 * function. SetTable is meant to run before SetAccessRule, because the selectors and GetText read
 * the table it stores. SetAccessRule then binds the AccessRuleModel, sets the texts and pushes the
 * model's values into the controls. After that, user edits flow straight back: selector changes
 * overwrite Condition or Function, and the checkbox overwrites Access, which also enables or
 * disables both selector groups.
 */
using System;
using System.Windows.Forms;
using System.Resources;

using be.cyladex.nbtbase.constants;

using be.cyladex.nbtbase.users;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.userControls;
using be.cyladex.nbtbase.classes;

using be.cyladex.nbtfile.doip;

using be.cyladex.resources.Resources;

namespace be.cyladex.nbtbase.cardsoft
{
	public class ReaderVisual : FncSelectorContainer
	{
		private AccessRuleModel mAccessRuleModel;
		private ResourceManager Rsm;
		private DoipTable mDoipTable;

		private System.ComponentModel.IContainer components = null;
		private FlowLayoutPanel flowLayoutPanel2;
		private GroupBox grbReader;
		private FlowLayoutPanel flowLayoutPanel1;
		private GroupBox grbCondition;
		private FncSelector fncSelectorCondition;
		private GroupBox grbFunction;
		private FncSelector fncSelectorFunction;
		private GroupBox grbAccess;
		private CheckBox chbUserHasAccess;

		/// <summary>
		/// This property is write-only. The checkbox stays disabled from construction until a
		/// caller sets it to true.
		/// </summary>
		public bool IsPartOfMultipleAccesRules { set { this.chbUserHasAccess.Enabled = value; } }

		#region Constructors
		public ReaderVisual()
            : base()
        {
            this.Rsm = new ResourceManager("be.cyladex.resources.Resources.CardSoftRes", typeof(ProsoftNames).Assembly);
            this.InitializeComponent();

			this.chbUserHasAccess.Enabled = false;
        }
		#endregion

		/// <summary>
		/// Both selectors hang under CARDSOFT / FunctionLinkCard. Parent index 0 is the condition
		/// selector and 1 the function selector.
		/// </summary>
		internal void SetTable(DoipTable table)
		{
			this.mDoipTable = table;
			
			this.InitFunctionSelector(this.fncSelectorCondition);
			this.fncSelectorCondition.Changed += new FncSelectorHandler(this.fncSelectorCondition_Changed);
			this.fncSelectorCondition.setParentIndex(0);

			this.InitFunctionSelector(this.fncSelectorFunction);
			this.fncSelectorFunction.Changed += new FncSelectorHandler(this.fncSelectorFunction_Changed);
			this.fncSelectorFunction.setParentIndex(1);
			this.fncSelectorFunction.InputSource = InputSource.TT_BI;
		}

		internal void SetAccessRule(AccessRuleModel accessRuleModel)
		{
			this.mAccessRuleModel = accessRuleModel;


			// ReaderKey 0 or 1 gives the all-readers text. Any other key, for example 7, formats
			// the reader's text from GetText(false) into the message.
			switch (this.mAccessRuleModel.ReaderKey)
			{
				case 0:
				case 1:
					this.chbUserHasAccess.Text = this.Rsm.GetString("UserHasAccessOnAllReaders");
					break;
				default:
					this.chbUserHasAccess.Text = string.Format(this.Rsm.GetString("UserHasAccessOnReader"), this.GetText(false));
					break;
			}

			// The handler is detached while Checked is loaded from the model, so loading neither
			// writes Access back nor runs UpdateLayout and UpdateData early. Both of those run
			// once below instead.
			this.chbUserHasAccess.CheckedChanged -= new EventHandler(chbUserHasAccess_CheckedChanged);
			this.chbUserHasAccess.Checked = this.mAccessRuleModel.Access;
			this.chbUserHasAccess.CheckedChanged += new EventHandler(chbUserHasAccess_CheckedChanged);

			this.SetTitle();

			this.UpdateData();
			this.UpdateLayout();
		}

		/// <summary>
		/// When either selector reports a table change, both reload the same mDoipTable, so they
		/// stay consistent.
		/// </summary>
		protected override void fncSelector_TableChanged(FncSelector sender)
		{
			this.fncSelectorCondition.setTables(this.mDoipTable);
			this.fncSelectorFunction.setTables(this.mDoipTable);
		}

		private void InitFunctionSelector(FncSelector fncSelector)
		{

			fncSelector.setTables(this.mDoipTable);
			fncSelector.setParentFnc((int)Functions.CARDSOFT);
			fncSelector.setParentOpt((int)TT_Opt.FunctionLinkCard);
			fncSelector.TableChanged += new FncSelectorHandler(this.fncSelector_TableChanged);
			fncSelector.New_Button_Clicked += new FncSelectorNewHandler(fncSelector_New_Button_Clicked);
			fncSelector.Edit_Button_Clicked += new FncSelectorEditHandler(fncSelector_Edit_Button_Clicked);
		}

		/// <summary>
		/// These change handlers write into mAccessRuleModel, so they rely on SetAccessRule having
		/// set the model first.
		/// </summary>
		private void fncSelectorCondition_Changed(FncSelector sender)
		{
			this.mAccessRuleModel.Condition = this.fncSelectorCondition.GetTTFncSet();
		}
		private void fncSelectorFunction_Changed(FncSelector sender)
		{
			this.mAccessRuleModel.Function = this.fncSelectorFunction.GetTTFncSet();
		}
		
		/// <summary>
		/// Access decides whether the condition and function groups can be edited.
		/// </summary>
		private void chbUserHasAccess_CheckedChanged(object sender, EventArgs e)
		{
			this.mAccessRuleModel.Access = this.chbUserHasAccess.Checked;

			this.UpdateLayout();
			this.UpdateData();
		}
		private void UpdateData()
		{
			this.fncSelectorCondition.setFncSet(this.mAccessRuleModel.Condition);
			this.fncSelectorFunction.setFncSet(this.mAccessRuleModel.Function);
		}
		private void UpdateLayout()
		{
			this.grbCondition.Enabled = this.mAccessRuleModel.Access;
			this.grbFunction.Enabled = this.mAccessRuleModel.Access;
		}
		private void SetTitle()
		{
			this.grbReader.Text = this.GetText(true);
		}

		/// <summary>
		/// Trace: a rule that is not reader-specific gives the AllReaders text. A reader-specific
		/// rule with showAddress true, or with ReaderKey above 2 (for example 5), gives the table's
		/// display string for TTAdres(ReaderKey). A reader-specific key of 2 or below with
		/// showAddress false gives "???".
		/// </summary>
		internal string GetText(bool showAddress)
		{
			if (!this.mAccessRuleModel.IsReaderSpecific)
				return this.Rsm.GetString("AllReaders");

			if (showAddress)
				return this.mDoipTable.GetDisplayString(new TTAdres(this.mAccessRuleModel.ReaderKey), false, true);

			if (this.mAccessRuleModel.ReaderKey > 2)
				return this.mDoipTable.GetDisplayString(new TTAdres(this.mAccessRuleModel.ReaderKey), false, true);

			return "???";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReaderVisual));
			this.flowLayoutPanel2 = new FlowLayoutPanel();
			this.grbReader = new GroupBox();
			this.flowLayoutPanel1 = new FlowLayoutPanel();
			this.grbAccess = new GroupBox();
			this.chbUserHasAccess = new CheckBox();
			this.grbCondition = new GroupBox();
			this.fncSelectorCondition = new FncSelector();
			this.grbFunction = new GroupBox();
			this.fncSelectorFunction = new FncSelector();
			this.grbReader.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.grbAccess.SuspendLayout();
			this.grbCondition.SuspendLayout();
			this.grbFunction.SuspendLayout();
			this.SuspendLayout();
			// 
			// flowLayoutPanel2
			// 
			resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			// 
			// grbReader
			// 
			resources.ApplyResources(this.grbReader, "grbReader");
			this.grbReader.Controls.Add(this.flowLayoutPanel2);
			this.grbReader.Controls.Add(this.flowLayoutPanel1);
			this.grbReader.Name = "grbReader";
			this.grbReader.TabStop = false;
			// 
			// flowLayoutPanel1
			// 
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Controls.Add(this.grbAccess);
			this.flowLayoutPanel1.Controls.Add(this.grbCondition);
			this.flowLayoutPanel1.Controls.Add(this.grbFunction);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// grbAccess
			// 
			resources.ApplyResources(this.grbAccess, "grbAccess");
			this.grbAccess.Controls.Add(this.chbUserHasAccess);
			this.grbAccess.Name = "grbAccess";
			this.grbAccess.TabStop = false;
			// 
			// chbUserHasAccess
			// 
			resources.ApplyResources(this.chbUserHasAccess, "chbUserHasAccess");
			this.chbUserHasAccess.Name = "chbUserHasAccess";
			this.chbUserHasAccess.UseVisualStyleBackColor = true;
			// 
			// grbCondition
			// 
			resources.ApplyResources(this.grbCondition, "grbCondition");
			this.grbCondition.Controls.Add(this.fncSelectorCondition);
			this.grbCondition.Name = "grbCondition";
			this.grbCondition.TabStop = false;
			// 
			// fncSelectorCondition
			// 
			this.fncSelectorCondition.ColorVisible = false;
			this.fncSelectorCondition.DelayVisible = true;
			this.fncSelectorCondition.FadeEnabled = false;
			this.fncSelectorCondition.LayOut = "Condition";
			this.fncSelectorCondition.LevelVisible = true;
			resources.ApplyResources(this.fncSelectorCondition, "fncSelectorCondition");
            fncSelectorCondition.Name = "fncSelectorCondition";
			// 
			// grbFunction
			// 
			resources.ApplyResources(this.grbFunction, "grbFunction");
			this.grbFunction.Controls.Add(this.fncSelectorFunction);
			this.grbFunction.Name = "grbFunction";
			this.grbFunction.TabStop = false;
			// 
			// fncSelectorFunction
			// 
			this.fncSelectorFunction.ColorVisible = false;
			this.fncSelectorFunction.DelayVisible = true;
			this.fncSelectorFunction.FadeEnabled = false;
			this.fncSelectorFunction.LayOut = "Condition_Like";
			this.fncSelectorFunction.LevelVisible = true;
			resources.ApplyResources(this.fncSelectorFunction, "fncSelectorFunction");
            fncSelectorFunction.Name = "fncSelectorFunction";
			// 
			// ReaderVisual
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.grbReader);
			this.Name = "ReaderVisual";
			this.grbReader.ResumeLayout(false);
			this.grbReader.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.grbAccess.ResumeLayout(false);
			this.grbAccess.PerformLayout();
			this.grbCondition.ResumeLayout(false);
			this.grbFunction.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
