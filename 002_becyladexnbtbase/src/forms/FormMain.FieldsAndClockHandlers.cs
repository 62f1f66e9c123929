/*
 * Holds the main form's shared state and handles the clock-table view: which of the five clock
 * tables are shown, the clock tree, and week navigation. ShowTabel is the shared visibility state,
 * indexed by a ClockTableTypes value or by a toolbar button's Tag. The menu items, the toolbar
 * buttons and their hover images all read or flip it, and ShowClockTable then redraws through
 * UpdateAll. Clock edits reach the workspace's DoipTableManager through the index stored in a tree
 * node's Tag. Each change then rebuilds the tree and clears Saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Windows.Forms;

using be.cyladex.guitable.guilibrary;
using System.Linq;
using be.cyladex.nbtbase.doip;
using System.Resources;
using be.cyladex.connection;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtbase.extensions;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.connection.Interfaces;
using be.cyladex.nbtbase.forms.diagnostics;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormMain : Form
	{
		System.Reactive.Disposables.CompositeDisposable _activeInterfaceSubscription = new System.Reactive.Disposables.CompositeDisposable();
		System.Reactive.Disposables.CompositeDisposable _passiveInterfaceSubscription = new System.Reactive.Disposables.CompositeDisposable();
		TTLogDevice logDevice = new TTLogDevice(TTLogDevice.LogType.REAL_TIME);

		/// <summary>
		/// SortedList keeps the statuses ordered by BusAdres, and adding a BusAdres that is already
		/// present throws.
		/// </summary>
		private SortedList<BusAdres, InterfaceStatus> mStatusList = new SortedList<BusAdres, InterfaceStatus>();
		// Disposable subscriptions for all the state updates from all buses.
		public System.Reactive.Disposables.CompositeDisposable stateSubscriptions = new System.Reactive.Disposables.CompositeDisposable();
		public System.Reactive.Disposables.CompositeDisposable errorSubscriptions = new System.Reactive.Disposables.CompositeDisposable();

		int SearchedBus = -1;
		SortedList<BusAdres, DataGridViewRow> mDtgvrList = new SortedList<BusAdres, DataGridViewRow>();
		public int mSelectedPageNr = -1; // nr of selected page, 0 -> 47;
		// the default set of icons.
		GuiIcon[] imgDefaultIcons = new GuiIcon[13];
		// The icons supported by the user interface, indexed by their names. The names are file
		// paths looked up with '\\', so a '/' that the file system puts in a path matches it too.
		public SortedList<string, GuiIcon> mGuiIcons = new SortedList<string, GuiIcon>(Comparer<string>.Create((a, b) => string.Compare(a.Replace('/', '\\'), b.Replace('/', '\\'))));
		// The number of identical icons in the user interface. Added to remember what to recycle.
		DuplicateGuiImageList mDuplicateGuiIcons = new DuplicateGuiImageList();
		// The numbered page buttons, ready to be checked or unchecked.
		List<RadioButton> mPageButtons = new List<RadioButton>();
		/// <summary>
		/// 2π/24 ≈ 0.2618 radians, which is 15 degrees or one 24th of a full turn.
		/// </summary>
		double ANGLE_SNAP = 2 * Math.PI / 24;
		private int mViewMode = 0xff;
		/// <summary>
		/// One visibility flag per clock table, indexed by (int)ClockTableTypes and by the integer
		/// parsed from a show button's Tag. An index of 5 or more throws, and every table starts
		/// out shown.
		/// </summary>
		private bool[] ShowTabel = { true, true, true, true, true };
		private Pen mClockPen = new Pen(Brushes.Black, 1);

		private System.Reactive.Disposables.CompositeDisposable _approvalRequests = new System.Reactive.Disposables.CompositeDisposable();
		private System.IDisposable _enablediagnosticsSubscription = System.Reactive.Disposables.Disposable.Empty;
		/// <summary>
		/// One status strip factory per connection manager, looked up by the manager instance.
		/// </summary>
		private IDictionary<ICentraleConnectionManager, Classes.ToolstripBuilder.StatusStripFactory> _statusStripFactory = new Dictionary<ICentraleConnectionManager, Classes.ToolstripBuilder.StatusStripFactory>();

		private string _filename = "";
		/// <summary>
		/// Plain get and set with no check and no change notification, so setting it has no other
		/// effect.
		/// </summary>
		public string Filename
		{
			get { return _filename; }
			set { _filename = value; }
		}
		public string mOldFileName = "";
		private string mPassWord = "";
		private string mOldPassWord = "";

		// This mutex prevents multiple EditNodes simultaneously to be opened.
		private Mutex _mutex = new Mutex();
		private bool mSaved = true;
		private bool mNew = true;
		/// <summary>
		/// One panel per weekday; the entries are null until they are assigned.
		/// </summary>
		private TIMESOFT_Day_Panel[] mDayPanels = new TIMESOFT_Day_Panel[7];
		// This list of clocks is used to identify the clocks shown in the ContextSelectClock menu
		private List<int> SelectedClocks = new List<int>();
		private bool mUpdateList = true;
		// Position of the selected clock in the corresponding clocktable.
		private int mSelectedClock = -1;
		// Which clocktable is selected: 0->Continuous, 1->clock table 1, 2->clock table 2
		private int SelectedList = -1;
		private SortedList<int, int[]> mZoekFuncties = new SortedList<int, int[]>();
		// The name of the root node was made dependant on the selected bus, not strictly correct
		// but this can be fixed more easily.
		private string mMainNodeText = "";
		// force save to file before data transmit
		public bool ForceSaveOnTransmit = true;
		private List<string> _serialNumbers = new List<string>();

		/// <summary>
		/// Starting with an empty delegate lets the event be raised without a null check when
		/// nothing has subscribed.
		/// </summary>
		public event EventHandler<EventArgs> VersionInfoChecked = delegate { };

		public System.Threading.SynchronizationContext UISynchronisationContext { get; private set; }

		/// <summary>
		/// OnDiagnosticIsDisabledChanged runs only when the value really changes, and always on the
		/// UI thread.
		/// </summary>
		private bool DiagnosticIsDisabled
		{
			get { return _diagnosticIsDisabled; }
			set
			{
				if (_diagnosticIsDisabled == value)
					return;

				_diagnosticIsDisabled = value;

				// BeginInvoke queues the handler on the UI thread and returns at once, so a caller
				// on another thread sees the new value before the handler has run.
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new Action(() => OnDiagnosticIsDisabledChanged()));
				}
				else
				{
					OnDiagnosticIsDisabledChanged();
				}
			}
		}

		/// <summary>
		/// Setting an equal value returns early; otherwise the field is simply overwritten, with no
		/// notification.
		/// </summary>
		private ConnectionStatus LatestConnectionStatus
		{
			get
			{
				return _latestConnectionStatus;
			}

			set
			{
				if (_latestConnectionStatus == value)
				{
					return;
				}

				_latestConnectionStatus = value;
			}
		}

		public FormMain(bool dummy)
		{
			// Runs the workspace property-changed handler once, as if CloudAvailabilityReason had
			// changed, so whatever it derives from that property is applied at construction.
			ProsoftWorkspaceContext_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("CloudAvailabilityReason"));
		}

		#region threading

		#endregion threading

		#region SearchBus

		#endregion SearchBus

		#region ThermoStat

		/// <summary>
		/// Enables or disables the menu item and the toolbar button of all five tables together, so
		/// the two stay in step.
		/// </summary>
		private void EnableRegimes(bool enable)
		{
			this.showContiniousClocksToolStripMenuItem.Enabled = enable;
			this.showPrescenceSimulationTableToolStripMenuItem.Enabled = enable;
			this.showSpecialClockTableToolStripMenuItem.Enabled = enable;
			this.showWeekendClocksToolStripMenuItem.Enabled = enable;
			this.showWorkdayClocksToolStripMenuItem.Enabled = enable;
			this.tsbShowCont.Enabled = enable;
			this.tsbShowPresence.Enabled = enable;
			this.tsbShowSpecial.Enabled = enable;
			this.tsbShowWeekend.Enabled = enable;
			this.tsbShowWorkday.Enabled = enable;
		}

		/// <summary>
		/// Covers the continuous, presence and special tables: menu check, button background and
		/// ShowTabel flag. It does not call UpdateAll, so the caller must redraw.
		/// </summary>
		private void SelectNoneThermoStatRegimes(bool select)
		{
			this.showContiniousClocksToolStripMenuItem.Checked = select;
			this.showPrescenceSimulationTableToolStripMenuItem.Checked = select;
			this.showSpecialClockTableToolStripMenuItem.Checked = select;
			Image image = this.GetDefaultRegimeBackGround(select);
			this.tsbShowPresence.BackgroundImage = image;
			this.tsbShowCont.BackgroundImage = image;
			this.tsbShowSpecial.BackgroundImage = image;
			this.ShowTabel[(int)ClockTableTypes.Continuous] = select;
			this.ShowTabel[(int)ClockTableTypes.Special] = select;
			this.ShowTabel[(int)ClockTableTypes.Presence] = select;
		}

		/// <summary>
		/// Same as SelectNoneThermoStatRegimes for the workday and weekend tables; together the two
		/// methods cover all five flags.
		/// </summary>
		private void SelectThermoStatRegimes(bool select)
		{
			this.showWeekendClocksToolStripMenuItem.Checked = select;
			this.showWorkdayClocksToolStripMenuItem.Checked = select;
			Image image = this.GetDefaultRegimeBackGround(select);
			this.tsbShowWorkday.BackgroundImage = image;
			this.tsbShowWeekend.BackgroundImage = image;
			this.ShowTabel[(int)ClockTableTypes.Workday] = select;
			this.ShowTabel[(int)ClockTableTypes.Weekend] = select;
		}

		private Image GetDefaultRegimeBackGround(bool selected)
		{
			// A selected table gets the "Button" image from RsmPic, and an unselected one gets no
			// background image.
			return selected ? (Image)this.RsmPic.GetObject("Button") : null;
		}


		#region Hotel

		/// <summary>
		/// Each menu handler flips its own check before calling ShowClockTable with updateMenu
		/// false. ShowClockTable flips the ShowTabel flag from its current value, so the check and
		/// the flag both toggle and the menu is not touched twice.
		/// </summary>
		private void showContiniousClocksToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.showContiniousClocksToolStripMenuItem.Checked = !this.showContiniousClocksToolStripMenuItem.Checked;
			this.ShowClockTable(this.tsbShowCont, false);
		}

		private void showWorkdayClocksToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.showWorkdayClocksToolStripMenuItem.Checked = !this.showWorkdayClocksToolStripMenuItem.Checked;
			this.ShowClockTable(this.tsbShowWorkday, false);
		}

		private void showWeekendClocksToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.showWeekendClocksToolStripMenuItem.Checked = !this.showWeekendClocksToolStripMenuItem.Checked;
			this.ShowClockTable(this.tsbShowWeekend, false);
		}

		private void showPrescenceSimulationTableToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.showPrescenceSimulationTableToolStripMenuItem.Checked = !this.showPrescenceSimulationTableToolStripMenuItem.Checked;
			this.ShowClockTable(this.tsbShowPresence, false);
		}

		private void showSpecialClockTableToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.showSpecialClockTableToolStripMenuItem.Checked = !this.showSpecialClockTableToolStripMenuItem.Checked;
			this.ShowClockTable(this.tsbShowSpecial, false);
		}

		/// <summary>
		/// An index that matches no case leaves tts null, so nothing changes and ShowTabel is not
		/// read.
		/// </summary>
		private void SelectCorrespondingToolStripMenuItem(int index)
		{
			ToolStripMenuItem tts = null;
			switch (index)
			{
				case (int)ClockTableTypes.Continuous:
					tts = showContiniousClocksToolStripMenuItem;
					break;
				case (int)ClockTableTypes.Workday:
					tts = showWorkdayClocksToolStripMenuItem;
					break;
				case (int)ClockTableTypes.Weekend:
					tts = showWeekendClocksToolStripMenuItem;
					break;
				case (int)ClockTableTypes.Presence:
					tts = showPrescenceSimulationTableToolStripMenuItem;
					break;
				case (int)ClockTableTypes.Special:
					tts = showSpecialClockTableToolStripMenuItem;
					break;

			}
			if (tts != null)
				tts.Checked = ShowTabel[index];
		}

		private void tsbShowtable_Click(object sender, EventArgs e)
		{
			// From the toolbar the button is under the pointer, so updateMenu true picks the hover
			// images and also syncs the matching menu item.
			ShowClockTable(sender as ToolStripButton, true);
		}

		private void ShowClockTable(ToolStripButton sender, bool updateMenu)
		{
			// Tag must hold integer text that indexes ShowTabel; int.Parse throws otherwise.
			// Example: Tag "2" with the flag false sets it true and shows OnMouseOverButton, or
			// "Button" when reached from the menu.
			int index = int.Parse(sender.Tag.ToString());
			if (!this.ShowTabel[index])
			{
				if (updateMenu)
					sender.BackgroundImage = (Image)this.RsmPic.GetObject("OnMouseOverButton");
				else
					sender.BackgroundImage = this.GetDefaultRegimeBackGround(true);
				this.ShowTabel[index] = true;

			}
			else
			{
				// NonSelected
				if (updateMenu)
					sender.BackgroundImage = (Image)this.RsmPic.GetObject("OnMouseOverButtonOff");
				else
					sender.BackgroundImage = this.GetDefaultRegimeBackGround(false);
				this.ShowTabel[index] = false;
			}
			// The menu path has already flipped its own check, so only the toolbar path needs the
			// menu synced.
			if (updateMenu)
				SelectCorrespondingToolStripMenuItem(index);
			// Redraws everything so the tables hidden or shown by the new flag take effect.
			UpdateAll();
		}

		private void tsbShowtable_MouseLeave(object sender, EventArgs e)
		{
			// On leaving, the button returns to its resting look: "Button" when the table is
			// shown, no image when it is hidden.
			int index = int.Parse((sender as ToolStripButton).Tag.ToString());
			(sender as ToolStripButton).BackgroundImage = this.GetDefaultRegimeBackGround(this.ShowTabel[index]);
		}

		private void tsbShowtable_MouseEnter(object sender, EventArgs e)
		{
			int index = int.Parse((sender as ToolStripButton).Tag.ToString());
			// The hover image shows the current state: OnMouseOverButtonOff for a hidden table and
			// OnMouseOverButton for a shown one.
			if (!this.ShowTabel[index])
			{
				(sender as ToolStripButton).BackgroundImage = (Image)this.RsmPic.GetObject("OnMouseOverButtonOff");
				return;
			}
			(sender as ToolStripButton).BackgroundImage = (Image)this.RsmPic.GetObject("OnMouseOverButton");
		}

		private void newContClocktoolStripButton_Click(object sender, EventArgs e)
		{
			// Each new-clock button passes its own table type, so newClock knows which table
			// receives the clock.
			this.newClock(sender, ClockTableTypes.Continuous);
		}

		private void newWorkClocktoolStripButton_Click(object sender, EventArgs e)
		{
			this.newClock(sender, ClockTableTypes.Workday);
		}

		private void newWkndClocktoolStripButton_Click(object sender, EventArgs e)
		{
			this.newClock(sender, ClockTableTypes.Weekend);
		}

		private void newPresClocktoolStripButton_Click(object sender, EventArgs e)
		{
			this.newClock(sender, ClockTableTypes.Presence);
		}

		private void newSpecClocktoolStripButton_Click(object sender, EventArgs e)
		{
			this.newClock(sender, ClockTableTypes.Special);
		}

		private void trvClocks_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Edits mSelectedClock, the clock set by the last selection, rather than looking up
			// the node under the pointer.
			EditClock(mSelectedClock);
		}

		private void trvClocks_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Selection events raised while the tree is being redrawn are ignored. Mouse
			// selections are handled in NodeMouseClick, so only keyboard moves are passed on here.
			if (DrawingClockTree) return;
			if (e.Action == TreeViewAction.ByKeyboard)
				SelectNode(e.Node);
		}

		private void trvClocks_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			SelectNode(e.Node);
			if (e.Button == MouseButtons.Right)
			{
				// The menu is rebuilt on each right-click with items that forward to the existing
				// edit and delete items, so they act on the node that SelectNode has just selected.
				ContextMenuStrip cms = new ContextMenuStrip()
				{
					Items = { new ToolStripMenuItem(editClockToolStripMenuItem.Text, editClockToolStripMenuItem.Image, (s, a) => editClockToolStripMenuItem.PerformClick()) { Enabled = editClockToolStripMenuItem.Enabled },
							new ToolStripMenuItem(deleteClockToolStripMenuItem.Text, deleteClockToolStripMenuItem.Image, (s, a) => deleteClockToolStripMenuItem.PerformClick()) { Enabled = deleteClockToolStripMenuItem.Enabled } }
				};
				// Disposal is queued with BeginInvoke so the strip is not disposed while its own
				// Closed event is still running; each menu built per click is released after it
				// closes.
				cms.Closed += (s, a) => this.BeginInvoke(new Action(cms.Dispose));
				cms.Show(this.trvClocks, e.Location);
			}
		}

		private void trvClocks_KeyDown(object sender, KeyEventArgs e)
		{
			if (this.trvClocks.SelectedNode == null) return;
			int index;
			// Level 0 nodes are the tree's roots, and key presses on them are ignored; clock nodes
			// carry their ClockLines index in Tag.
			if (this.trvClocks.SelectedNode.Level != 0)
			{
				if (e.KeyCode == Keys.Delete)
				{
					// delete Clock
					this.DeleteClockToolStripButton_Click(null, null);
					this.UpdateClockTree();
					return;
				}
				if (e.KeyCode == Keys.Left)
				{
					// step down
					e.Handled = true;
					index = Convert.ToInt32(this.trvClocks.SelectedNode.Tag.ToString());
					// Left steps the clock line down and Right steps it up. The selected clock is
					// refreshed before the tree, and the file is then marked unsaved.
					WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines[index].StepDown();
					UpdateSelectedClock();
					this.UpdateClockTree();
					Saved = false;
					return;
				}
				else if (e.KeyCode == Keys.Right)
				{
					// step up
					e.Handled = true;
					index = Convert.ToInt32(this.trvClocks.SelectedNode.Tag.ToString());
					WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines[index].StepUp();
					UpdateSelectedClock();
					this.UpdateClockTree();
					Saved = false;
				}
			}
		}

		private void editClocksToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
		{
			// Any pending new clock point is discarded each time the edit menu opens.
			mNewClockPoint = null;
		}

		private void EditClockToolStripButton_Click(object sender, EventArgs e)
		{
			this.EditClock(mSelectedClock);
		}

		private void DeleteClockToolStripButton_Click(object sender, EventArgs e)
		{
			try
			{
				// With no selected node this throws a NullReferenceException, which the catch
				// below absorbs, so the method does nothing.
				if (this.trvClocks.SelectedNode.Level != 0)
				{
					string tekst = this.trvClocks.SelectedNode.Text;
					if (TTMessageBox.Show(string.Format(RsmText.GetString("DEL_CLOCK"), tekst), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
					{
						int index = Convert.ToInt32(this.trvClocks.SelectedNode.Tag.ToString());
						// The Tag index finds the clock line, but removal goes by that line's
						// Address rather than by its position.
						WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.RemoveClockLine(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines[index].Address);
						this.UpdateAll();
						Saved = false;
					}
				}
			}
			catch (NullReferenceException)
			{
			}
		}

		private void cmsSelectClock_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Menu item i maps to SelectedClocks[i], so that list must be filled in the same order
			// as the menu. The first selected item wins; if none is selected, the selection stays
			// unchanged.
			for (int i = 0; i < cmsSelectClock.Items.Count; i++)
				if (cmsSelectClock.Items[i].Selected)
				{
					SelectedClock = SelectedClocks[i];
					break;
				}
		}

		private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			WeekChanged();
			FillDayPanels();
			DateTime start = GetStartOfWeek();
			// If the shown week starts on day D, Next is enabled only when D plus 7 days is before
			// MaxDate, and Prev only when the day before D is after MinDate.
			btnNextWeek.Enabled = start.AddDays(7) < dateTimePicker1.MaxDate ? true : false;
			btnPrevWeek.Enabled = start.AddDays(-1) > dateTimePicker1.MinDate ? true : false;
			Cursor = Cursors.Default;
		}

		private void btnNextWeek_Click(object sender, EventArgs e)
		{
			try
			{
				// A value past MaxDate makes the picker throw ArgumentOutOfRangeException, so it
				// is clamped to MaxDate; setting Value raises ValueChanged, which refreshes the
				// panels.
				dateTimePicker1.Value = dateTimePicker1.Value.AddDays(7);
			}
			catch (ArgumentOutOfRangeException)
			{
				dateTimePicker1.Value = dateTimePicker1.MaxDate;
			}
		}

		private void btnPrevWeek_Click(object sender, EventArgs e)
		{
			try
			{
				// Moves back a week the same way, clamping to MinDate when the target falls before
				// it.
				dateTimePicker1.Value = dateTimePicker1.Value.AddDays(-7);
			}
			catch (ArgumentOutOfRangeException)
			{
				dateTimePicker1.Value = dateTimePicker1.MinDate;
			}
		}

		#endregion Hotel

		#endregion ThermoStat

		#region CardSoft

		private void InitCardSoft()
		{
			SetCardsoftLayout();
		}

		private void SetCardsoftLayout()
		{
		}
		#endregion CardSoft
	};
};
