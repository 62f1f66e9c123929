/*
 * Wires the main window to whichever workspace context is current and keeps it in step with that
 * context. When the broadcast reports a new context, the preview handler detaches from the old
 * one. OnProsoftWorkspaceContextChanged then hands the Doip table manager to the selector and
 * panel, subscribes to property and connection-collection changes, and routes the context's
 * interaction, approval and prompt streams onto the UI synchronisation context, where dialogs
 * answer them. Connection collection changes rebuild, add or remove one status strip per central
 * connection; each strip has its own factory kept in _statusStripFactory, and the strips are
 * ordered by unit number. Status updates for the active central unit alone decide whether
 * diagnostics can be used.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Forms;
using be.cyladex.connection;
using be.cyladex.connection.Message;
using be.cyladex.connection.Query;
using be.cyladex.connection.Interfaces;
using be.cyladex.guitable.guilibrary;
using be.cyladex.nbtbase.albenor;
using be.cyladex.nbtbase.Classes.ToolstripBuilder;
using be.cyladex.nbtbase.diagnostics.Views;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using be.cyladex.NbtSerializers.NbtReader.Query;

namespace be.cyladex.nbtbase.forms
{
	/// <summary>
	/// Summary description for FormMain.
	/// </summary>
	public partial class FormMain : Form
	{ 

		#region Constructor Destructor overwrite

		/// <summary>
		/// Runs when the broadcast's WorkspaceContext property changes, after the preview handler
		/// has detached from the old context. Serial numbers are cleared and the previous approval
		/// subscriptions are disposed first, so requests from the old context no longer reach this
		/// window.
		/// </summary>
		private void OnProsoftWorkspaceContextChanged()
		{
			this._serialNumbers.Clear();
			_approvalRequests.Dispose(); 
 

			// With no current context the selector and panel lose their table manager and nothing
			// is subscribed; _approvalRequests stays disposed until a later context arrives.
			if (WorkspaceContext.ProsoftWorkspaceContext.Current == null)
			{
				FncSelector.DoipTableManager = null;
				pnlAlbeNor.DoipTableManager = null;
				return;
			}
			 

			FncSelector.DoipTableManager = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager;
			FncSelector.TranslationResourceService = WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService;

			pnlAlbeNor.DoipTableManager = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager; 
			WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.PropertyChanged += DoipTableManager_PropertyChanged;


			WorkspaceContext.ProsoftWorkspaceContext.Current.PropertyChanged += ProsoftWorkspaceContext_PropertyChanged;
			((WorkspaceContext.ProsoftWorkspaceContext)WorkspaceContext.ProsoftWorkspaceContext.Current).GetCentraleConnections().CollectionChanged += CentralConnectionCollection_CollectionChanged;
			// A synthetic Reset makes the handler build strips for the connections already in the
			// collection, since CollectionChanged only reports later changes.
			CentralConnectionCollection_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

			ListenToCentralUnitConnectionStatusUpdatesForActiveCentralUnit();
			// ObserveOn moves password requests onto the UI synchronisation context, so
			// askForPassword can show dialogs even when the stream pushes from another thread.
			WorkspaceContext.ProsoftWorkspaceContext.Current.UserInteractionStream.OfType<RequestPassword>().ObserveOn(UISynchronisationContext).Subscribe(x => askForPassword(x));
			// HandleIrdbDuplicates and HandleDuplicateImages questions from the current workspace
			// go through the same handlers that answer a remote read.
			AnswerReadQuestions(WorkspaceContext.ProsoftWorkspaceContext.Current.UserInteractionStream);

			WorkspaceContext.ProsoftWorkspaceContext.Current.UserInteractionStream.OfType<NotifyIncompleteConfigurations>().ObserveOn(UISynchronisationContext).Subscribe(x =>
			{
				ShowIncompleteConfigurations(x);
			});

			// Each approval request type gets its own subscription on the UI synchronisation
			// context. Holding them in one CompositeDisposable lets the next context change drop
			// all of them with the single Dispose at the top of this method.
			_approvalRequests = new CompositeDisposable
				{
					WorkspaceContext.ProsoftWorkspaceContext.Current.RequestApprovals.OfType<RequestApprovalToConnectToDifferentCentralUnit>().ObserveOn(UISynchronisationContext).Subscribe(x =>
					{
						this.OnRequestApprovalToContinueForDifferentCentralUnit(x);
					}),
					WorkspaceContext.ProsoftWorkspaceContext.Current.RequestApprovals.OfType<RequestApprovalForLoadingLatestData>().ObserveOn(UISynchronisationContext).Subscribe(x =>
					{
						this.OnRequestApprovalForLoadingLatestData(x);
					}),
					WorkspaceContext.ProsoftWorkspaceContext.Current.RequestApprovals.OfType<RequestGetDoipTableFromCentralUnit>().ObserveOn(UISynchronisationContext).Subscribe(x =>
					{
						this.OnRequestGetDoipTableFromCentralUnit(x);
					}),
					WorkspaceContext.ProsoftWorkspaceContext.Current.RequestApprovals.OfType<WarnForOutOfDateOs>().ObserveOn(UISynchronisationContext).Subscribe(x =>
					{
						this.OnWarnOsFromCentralUnit(x);
					}),
					WorkspaceContext.ProsoftWorkspaceContext.Current.PromptMessages.OfType<IPromptMessage>().ObserveOn(UISynchronisationContext).Subscribe(x =>
					{
						this.OnPromptMessqge(x);
					})
				};


		}
		/// <summary>
		/// Answers the questions a read asks on the stream (IR brands and GUI images that stand twice)
		/// on the main window's thread: the current workspace's, and the remote one's while Open location
		/// reads it.
		/// </summary>
		internal IDisposable AnswerReadQuestions(IObservable<object> userInteractionStream)
		{
			// Both handlers set a result on every path, so the asker gets an answer even when
			// handling throws. IRDB duplicates answer true or false; images answer the dialog's
			// old-to-new name map, or an empty map if the dialog throws. Disposing the returned
			// composite stops both subscriptions.
			return new CompositeDisposable
			{
				userInteractionStream.OfType<HandleIrdbDuplicates>().ObserveOn(UISynchronisationContext).Subscribe(x =>
				{
					try
					{
						this.File_IRDB_Duplicates_Read(x.Duplicates, x.DoipTable);
						x.SetResult(true);
					}
					catch
					{
						x.SetResult(false);
					}
				}),
				userInteractionStream.OfType<HandleDuplicateImages>().ObserveOn(UISynchronisationContext).Subscribe(x =>
				{
					try
					{
						// The dialog is modal to the main window, and mOldToNewNames is read after
						// it closes, whichever button closed it.
						FormDuplicateImage Action = new FormDuplicateImage(x.Duplicates, x.FromImport);
						Action.ShowDialog(this);
						x.SetResult(Action.mOldToNewNames);
					}
					catch 
					{ 
						x.SetResult(new SortedList<string, string>());
					}

				})
			};
		}
		/// <summary>
		/// Reacts to any table manager property change by taking the window title from the table's
		/// receive file name. If the file's directory exists, the full path is kept; otherwise only
		/// the name is kept. For example, a receive name of C:\x\a.nbt whose folder is gone leaves
		/// Filename as a.nbt.
		/// </summary>
		private void DoipTableManager_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			 
			if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable == null)
				return;

			if (!string.IsNullOrEmpty(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NbtMetaData.ReceiveFileName))
			{
				FileInfo ReceivedFile = new FileInfo(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NbtMetaData.ReceiveFileName);
				if (Directory.Exists(ReceivedFile.DirectoryName))
				{ 
					Filename = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NbtMetaData.ReceiveFileName;
				}
				else
				{
					Filename = ReceivedFile.Name;
				}


				// mReceivedFile is set only when Filename names no existing file; it is not
				// cleared here.
				if(!File.Exists(this.Filename))
				{
					this.mReceivedFile = true;
				}
				

				// BeginInvoke posts the title change to the UI thread, because PropertyChanged may
				// be raised on any thread.
				this.BeginInvoke(new Action(() =>
				{ this.Text = Application.ProductName + " - " + Filename; }));
			}

		}

		/// <summary>
		/// Diagnostics are disabled and the previous status subscription is dropped first, so
		/// updates for a former unit stop and the button stays off when no unit is active.
		/// </summary>
		private void ListenToCentralUnitConnectionStatusUpdatesForActiveCentralUnit()
		{ 
			DiagnosticIsDisabled = true;
			_enablediagnosticsSubscription.Dispose();

			if (WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit == null)
			{ 
				return;
			}
			 
			// The filter reads ActiveCentralUnit at each update. When the active unit changes, the
			// property-changed handler rebuilds this subscription.
			_enablediagnosticsSubscription = WorkspaceContext.ProsoftWorkspaceContext.Current.CentralUnitConnectionStatusUpdates
				.Where(x => x.Item1.Nr == WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr)
				.Subscribe(x => this.OnCentralUnitConnectionStatusChanged(x));

			// The status stream only reports later changes, so the current status of the active
			// unit's connection, if there is one, is applied straight away.
			var ConnectedForActiveCentralUnit = ((WorkspaceContext.ProsoftWorkspaceContext)WorkspaceContext.ProsoftWorkspaceContext.Current).GetCentraleConnections().Where(x => x.CentralUnit.Nr == WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr).FirstOrDefault();
			if (ConnectedForActiveCentralUnit == null)
			{
				return;
			}
			this.OnCentralUnitConnectionStatusChanged(new Tuple<CentralUnit, ConnectionStatus>(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit, ConnectedForActiveCentralUnit.ConnectionStatus));
		}

		private void DoipEventBroadCast_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "WorkspaceContext")
				this.OnProsoftWorkspaceContextChanged();
		}

		/// <summary>
		/// The preview fires while the old context is still reachable through OldValue, so the
		/// handlers attached to it can be detached before the new context is wired.
		/// </summary>
		private void DoipEventBroadCast_PreviewPropertyChanged(object sender, PreviewPropertyChangedEventArgs e)
		{
			if (e.PropertyName != "WorkspaceContext")
				return;

			if (e.OldValue != null)
			{
				var oldContext = (INotifyPropertyChanged)(IWorkspaceContext)e.OldValue;
				oldContext.PropertyChanged -= this.ProsoftWorkspaceContext_PropertyChanged;
				((WorkspaceContext.ProsoftWorkspaceContext)oldContext).GetCentraleConnections().CollectionChanged -= CentralConnectionCollection_CollectionChanged;
			}
		}

		/// <summary>
		/// Keeps one status strip per central connection in the bottom tool strip panel.
		/// </summary>
		void CentralConnectionCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			this.SetCentralUnitToolStrip();

			// A disposed context stops processing here, so no strips are built from its
			// connections.
			if (WorkspaceContext.ProsoftWorkspaceContext.Current.IsDisposed)
			{
				return;
			}

			// A call from another thread is re-posted to the UI thread and runs again there, where
			// InvokeRequired is false.
			if (this.InvokeRequired)
			{
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new Action(() =>
					{
						CentralConnectionCollection_CollectionChanged(sender, e);
					}));
				}
				return;
			}

			if (e.Action == NotifyCollectionChangedAction.Reset)
			{
				// mInitTimeSoft is true only while strips are rebuilt. The finally clears it after
				// the early return, and also if creating a strip throws.
				mInitTimeSoft = true;
				try
				{
					this.toolStripContainer1.BottomToolStripPanel.Controls.Clear();

					// Each old factory is disposed before the dictionary is cleared; a new factory
					// is created per connection below.
					foreach (var kvp in this._statusStripFactory)
					{
						kvp.Value.Dispose();
					}
					this._statusStripFactory.Clear();

					foreach (var connection in ((WorkspaceContext.ProsoftWorkspaceContext)WorkspaceContext.ProsoftWorkspaceContext.Current).GetCentraleConnections())
					{ 
						CreateStatusStripForConnection(connection);
					}
					SortStatusStrips();
					return;
				}
				finally
				{
					mInitTimeSoft = false;
				}
			}

			if (e.Action == NotifyCollectionChangedAction.Add)
			{
				foreach (var newItem in e.NewItems.OfType<ICentraleConnectionManager>())
				{
					this.CreateStatusStripForConnection(newItem);
				}
				SortStatusStrips();
				return;
			}

			if (e.Action == NotifyCollectionChangedAction.Remove)
			{
				foreach (var oldItem in e.OldItems.OfType<ICentraleConnectionManager>())
				{
					// A strip is matched to its connection by reference through its Tag.
					var CloseControl = this.toolStripContainer1.BottomToolStripPanel.Controls.OfType<StatusStrip>().Where(x => x.Tag == oldItem).FirstOrDefault();
					this.toolStripContainer1.BottomToolStripPanel.Controls.Remove(CloseControl);
					// The factory is disposed and removed only if one was registered for that
					// connection.
					if (this._statusStripFactory.ContainsKey(oldItem))
					{
						this._statusStripFactory[oldItem].Dispose();
						this._statusStripFactory.Remove(oldItem);
					}
				}
				SortStatusStrips();
				return;
			}
		}
		/// <summary>
		/// Orders strips by their connection's central unit number, with a missing connection or
		/// unit counting as 0, and rejoins them one per row. For units 3, 1 and 2, the strips land
		/// on rows 0, 1 and 2 in the order 1, 2, 3.
		/// </summary>
		private void SortStatusStrips()
		{
			var TopPanel = this.toolStripContainer1.BottomToolStripPanel;
			var Items = TopPanel.Controls.OfType<StatusStrip>().OrderBy(x => (x.Tag as ICentraleConnectionManager)?.CentralUnit?.Nr ?? 0 ).ToList();
			// Layout is suspended while the controls are cleared and rejoined, so the panel lays
			// out once, in ResumeLayout.
			TopPanel.SuspendLayout();
			try
			{
				TopPanel.Controls.Clear();
				for (int i = 0; i < Items.Count; i++)
				{
					TopPanel.Join(Items[i], i);
				}
				// One row a strip: the panel is held at least as tall as its rows, so every unit's
				// strip shows where the panel does not grow with its rows by itself (Mono).
				TopPanel.MinimumSize = new System.Drawing.Size(0, Items.Sum(x => x.Height));
			}
			finally
			{
				TopPanel.ResumeLayout();
			}
		}

		/// <summary>
		/// Each connection gets its own factory built from five strip builders. The installation
		/// builder reads the name through a lambda, so it uses whatever table is current each time
		/// the lambda runs.
		/// </summary>
		private void CreateStatusStripForConnection(ICentraleConnectionManager connection)
		{
			var factory = new StatusStripFactory(
				new InstallationStatusStripBuilder(() => WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NbtMetaData.InstallationName),
				new LocalIpStatusStripBuilder(),
				new RemoteStatusStripBuilder(((WorkspaceContext.ProsoftWorkspaceContext)WorkspaceContext.ProsoftWorkspaceContext.Current).ConnectionCommunicationStateUpdates),
				new DoipStatusStripBuilder(),
				new CloudStatusStripBuilder());


			var StatusStrip = factory.GetIpConnectionToolStrip(connection);

			this.toolStripContainer1.BottomToolStripPanel.Controls.Add(StatusStrip);
			// The factory is stored by connection so that a Remove or Reset can dispose it
			// together with its strip.
			this._statusStripFactory[connection] = factory;
		}

		private void OnCentralUnitConnectionStatusChanged(Tuple<CentralUnit, ConnectionStatus> connectionUpdate)
		{
			// Only CONNECTED and RUNNING enable diagnostics; every other status disables them.
			this.DiagnosticIsDisabled = !(connectionUpdate.Item2 == ConnectionStatus.CONNECTED || connectionUpdate.Item2 == ConnectionStatus.RUNNING);

			// The raw status is kept as well as the derived flag.
			this.LatestConnectionStatus = connectionUpdate.Item2;
		}

		/// <summary>
		/// When diagnostics become disabled, the diagnostics button is unchecked unless the monitor
		/// button is checked. The button is enabled only while diagnostics are allowed.
		/// </summary>
		private void OnDiagnosticIsDisabledChanged()
		{
			if (tsbDiagnostics1.Checked && this.DiagnosticIsDisabled && !btnMonitor.Checked)
				tsbDiagnostics1.Checked = false;
			tsbDiagnostics1.Enabled = !this.DiagnosticIsDisabled;
		}

		/// <summary>
		/// Any property change on the context, not only the three named ones, refreshes the file
		/// name and title from the current table. This works like DoipTableManager_PropertyChanged
		/// but leaves mReceivedFile alone.
		/// </summary>
		void ProsoftWorkspaceContext_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(WorkspaceContext.ProsoftWorkspaceContext.Current.CloudAvailabilityReason) && this.offlineControl != null)
			{
				this.offlineControl.SetReason(WorkspaceContext.ProsoftWorkspaceContext.Current.CloudAvailabilityReason.GetResourceString(WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService));
			}
			if (e.PropertyName == nameof(WorkspaceContext.ProsoftWorkspaceContext.Current.IsCloudBackendAvailable))
				this.SyncLoginControls();
			if (e.PropertyName == nameof(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit))
			{
				this.ListenToCentralUnitConnectionStatusUpdatesForActiveCentralUnit();
			}
			if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable != null && !string.IsNullOrEmpty(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NbtMetaData.ReceiveFileName))
			{
				FileInfo ReceivedFile = new FileInfo(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NbtMetaData.ReceiveFileName);
				this.Filename = Directory.Exists(ReceivedFile.DirectoryName) ? WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NbtMetaData.ReceiveFileName : ReceivedFile.Name;
				this.BeginInvoke(new Action(() => { this.Text = Application.ProductName + " - " + Filename; }));
			}
		}

		

		/// <summary>
		/// The message shows the real serial number of the unit. A Yes approves continuing and
		/// marks the document unsaved; either answer is passed back to the request.
		/// </summary>
		private void OnRequestApprovalToContinueForDifferentCentralUnit(RequestApprovalToConnectToDifferentCentralUnit e)
		{
			var response = TTMessageBox.Show(this, string.Format(WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.SshComForm").GetString("DifferentSerialNumber"), e.RealCentralUnitSerialNumber), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
			if (response == DialogResult.Yes)
				this.SetSaved(false);
			e.SetApproval(response == DialogResult.Yes);
		}
		/// <summary>
		/// A Yes approves loading the latest data of the named type and marks the document unsaved;
		/// the answer is passed back in both cases.
		/// </summary>
		private void OnRequestApprovalForLoadingLatestData(RequestApprovalForLoadingLatestData e)
		{
			var response = TTMessageBox.Show(this, string.Format(WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbText94"), e.LatestDataType.ToString()), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
			if (response == DialogResult.Yes)
				this.SetSaved(false);
			e.SetApproval(response == DialogResult.Yes);
		}
		/// <summary>
		/// The Yes/No answer is passed straight back as the approval, and the saved state is left
		/// unchanged.
		/// </summary>
		private void OnRequestGetDoipTableFromCentralUnit(RequestGetDoipTableFromCentralUnit e)
		{
			var Response = TTMessageBox.Show(this, WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbText93"), MessageBoxButtons.YesNo);
			e.SetApproval(Response == DialogResult.Yes);
		}
		private void OnWarnOsFromCentralUnit(WarnForOutOfDateOs e)
		{
			var response = TTMessageBox.Show(this, string.Format(WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.SshComForm").GetString("OldBuildNumber"), e.BuildNumber), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			// The warning offers only OK, so approval is always true once the box closes.
			e.SetApproval(true);
		}
		private void OnPromptMessqge(IPromptMessage e)
		{
			// The prompt is only shown; nothing is returned to the context.
			TTMessageBox.Show(this, e.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit Dispose, not from a finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion Constructor Destructor overwrite
	}
}
