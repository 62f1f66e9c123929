/*
 * Runs the diagnostics panel of the main form for the active central unit. Opening it builds a new
 * device table, ties state updates, error updates and the log view to the unit's current
 * connection, and selects function type 1. Closing it sets the function type to 0, clears the
 * panels and disposes the table. The ActiveFunctionType setter does the switching: it drops the
 * old interface subscriptions and marks the old function's devices as uninitialized. For positive
 * values it re-requests state and error updates for the component types of the new function's
 * items.
 */
#nullable disable

namespace be.cyladex.nbtbase.forms
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reactive.Disposables;
    using System.Reactive.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using be.cyladex.connection.Interfaces;
    using be.cyladex.nbtbase.diagnostics.Views;
    using be.cyladex.nbtbase.forms.diagnostics;
    using be.cyladex.nbtbase.forms.diagnostics.Components;
    using be.cyladex.nbtbase.interfaces;
    using be.cyladex.nbtbase.WorkspaceContext;
    using Google.Protobuf;
    using global::be.cyladex.g3.proto.endpoints;
    using Cyladex.Doip.Connection;

    public partial class FormMain : System.Windows.Forms.Form
    {
        private int ActiveFunctionType
        {
            get
            {
                return this._activeFunctionType;
            }
            set
            {
                // Setting the current value again returns here, so nothing is torn down or
                // re-requested.
                if (this._activeFunctionType == value)
                    return;

                this._activeInterfaceSubscription.Dispose();
                // A disposed CompositeDisposable disposes anything added to it later at once, so a
                // fresh one replaces it before new subscriptions can be attached.
                this._activeInterfaceSubscription = new CompositeDisposable();
                this._upgradeStreamSubscription.Dispose();
                this._passiveInterfaceSubscription.Dispose();

                // This tests the value being left. A previous value of -1 stops the interface
                // search in the background, without waiting. The task quietly ends when the unit
                // has no connection manager or gateway.
                if (this._activeFunctionType == -1)
                {
                    Task.Run(async () =>
                    {
                        var manager = ProsoftWorkspaceContext.Current.GetCentralConnectionService(ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber);
                        var gateway = manager?.TdsCentralUnitService;
                        if (gateway == null)
                            return;

                        await gateway.Project.StopActiveInterfaceSearchAsync();
                    });
                }

                // Leaving function 0 resets nothing. Some functions pull in a second one; leaving
                // 2, for example, marks devices with mFnc 2 and also 13 as uninitialized.
                if (this._activeFunctionType != 0)
                {
                    void ResetDevices(int function)
                    {
                        foreach (var device in this.dTabel.GetDevices().OfType<TTDiagDevice>().Where(x => x.Address.mFnc == function))
                        {
                            device.IsInitialized = false;
                        }
                    }

                    ResetDevices(this._activeFunctionType);

                    if (this._activeFunctionType == 2)
                        ResetDevices(13);

                    if (this._activeFunctionType == 19)
                        ResetDevices(33);

                    if (this._activeFunctionType == 6)
                        ResetDevices(40);
                }

                // The new value is stored before the connection lookup, so it changes even when no
                // connection manager exists and the method returns early.
                this._activeFunctionType = value;

                ICentraleConnectionManager connectionManager = ProsoftWorkspaceContext.Current.GetCentralConnectionService(ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber);
                if (connectionManager == null)
                    return;

                // The clear is started but not awaited. The state re-subscription below is chained
                // on it with ContinueWith, so it runs only after the clear has completed.
                Task clearTask = connectionManager.TdsCentralUnitService.State.ClearSubscriptions();

                // Only positive values subscribe again. Values 0 and -1 leave the state
                // subscriptions cleared.
                if (this._activeFunctionType > 0)
                {
                    IEnumerable<IDiagDevices> items = this.SetItems();
                    // With no items the clear still goes ahead, and nothing is re-subscribed.
                    if (items == null)
                        return;

                    // Every address uses central unit 127 and load 0, so only the component type
                    // varies between them. Distinct drops repeated addresses before they are sent.
                    DeviceAddress[] devices = items
                        .Select(x => new DeviceAddress { CentralUnitNumber = 127, ComponentType = x.Address.mFnc, Load = 0 })
                        .Distinct()
                        .ToArray();

                    clearTask.ContinueWith(x => ProsoftWorkspaceContext.Current.GetCentralConnectionService(ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService.State.SetSubscriptions(devices));
                    // The error subscription is set right away and does not wait for the state
                    // clear.
                    ProsoftWorkspaceContext.Current.GetCentralConnectionService(ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService.Erorr.SetSubscriptions(devices);
                }
            }
        }

        /// <summary>
        /// Opens the panel when the toolbar button is ticked and diagnostics are not disabled;
        /// otherwise it closes the panel. Any exception while opening goes to the outer catch.
        /// </summary>
        private async Task ChangeTechGuiVisible()
        {

            try
            {
                if (this.tsbDiagnostics1.Checked && !this.DiagnosticIsDisabled)
                {
                    this.InitDiagnostics();

                    // The table is replaced before the XML is read and the buses are filled, so
                    // both work on the new table.
                    this.dTabel = new Tabel();

                    await this.ReadXML();

                    this.FillAutobusses();

                    this.technicalGUIToolStripMenuItem.Checked = true;

                    this.pnlDiagnostics.Visible = true;
                    this.pnlDiagnostics.BringToFront();

                    var connection = ProsoftWorkspaceContext.Current.GetCentralConnectionService(ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;

                    // State and error pipelines are rebuilt only when the connection object
                    // differs from the one last used. The error handlers in SetErrorSubscriptions
                    // set _usedConnection to null, which forces a rebuild on the next open.
                    if (this._usedConnection != connection)
                    {
                        await this.SetSubscriptions(connection);
                        await this.SetErrorSubscriptions(connection);

                        this._usedConnection = connection;
                    }

                    // The log view is rebound only when the connection Id changes. Its filter
                    // reads ActiveCentralUnit.SerialNumber for each entry, so a tag is compared
                    // with whichever unit is active when the entry arrives.
                    if (this._lastConnectionId != ProsoftWorkspaceContext.Current.GetCentralConnectionService(ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).Id)
                    {
                        this.logDevice.LogStream = ((ILogProvider)ProsoftWorkspaceContext.Current.GetCentralConnectionService(ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber)).LogStream.Where(x => x.Category == "TdsLog" && x.Tags["centralunit.serialnumber"] == ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber);
                        this._lastConnectionId = ProsoftWorkspaceContext.Current.GetCentralConnectionService(ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).Id;
                    }

                    this.btnRelais.Checked = true;
                    // Going through the setter subscribes function 1. If the value is already 1,
                    // the setter changes nothing.
                    this.ActiveFunctionType = 1;

                }
                else
                {
                    this.versionInfos = null;
                    this.technicalGUIToolStripMenuItem.Checked = false;
                    this.tsbDiagnostics1.Checked = false;
                    if (this.pnlDiagnostics != null)
                        this.pnlDiagnostics.Visible = false;
                    this.Cursor = Cursors.WaitCursor;
                    // DoEvents lets the hidden panel and the wait cursor paint before the slower
                    // teardown starts.
                    Application.DoEvents();

                    if (null != this.spcDiagnosticsV)
                        this.spcDiagnosticsV.SuspendLayout();

                    // Teardown exceptions are swallowed, so the layout is always resumed and the
                    // cursor restored afterwards.
                    try
                    {
                        // Setting 0 resets the old function's devices and clears the server-side
                        // state subscriptions without subscribing again.
                        this.ActiveFunctionType = 0;
                        if (this.btnSearchInterfaces != null)
                            this.btnSearchInterfaces.Checked = false;
                        if (this.pnlItems != null)
                            this.pnlItems.Controls.Clear();
                        if (this.spcDiagnosticsV != null)
                        {
                            this.spcDiagnosticsV.Panel1.Controls.Clear();
                            this.spcDiagnosticsV.Panel2.Controls.Clear();
                        }
                        if (this.spcDiagnosticsH != null)
                        {
                            this.spcDiagnosticsH.Panel1.Controls.Clear();
                            this.spcDiagnosticsH.Panel2.Controls.Clear();
                        }
                        if (this.dTabel != null)
                            this.dTabel.Dispose();
                    }
                    catch (Exception)
                    {
                    }

                    if (null != this.spcDiagnosticsV)
                        this.spcDiagnosticsV.ResumeLayout();

                    this.Cursor = Cursors.Default;
                }
            }
            catch (System.Exception ex)
            {
                // When opening fails, the error is logged and the button is unticked so it does not
                // show the panel as open.
                ProsoftWorkspaceContext.Current.WriteLog(new be.cyladex.nbtbase.classes.LogEntry(be.cyladex.nbtbase.classes.Origin.Prosoft, "Diagnostics", nameof(FormMain), "Unable to open diagnostics. " + ex.Message, ex.StackTrace, be.cyladex.nbtbase.classes.LogLevel.Error));
                this.tsbDiagnostics1.Checked = false;
            }
        }

        /// <summary>
        /// With the button ticked, it only unticks the button and leaves the panel as it is. With
        /// the button unticked, it hides the panel directly.
        /// </summary>
        private void SetTechGuiInvisible()
        {
            if (this.tsbDiagnostics1.Checked)
            {
                this.tsbDiagnostics1.Checked = false;
            }
            else
            {
                this.pnlDiagnostics.Visible = false;
            }
        }

        private async Task SetErrorSubscriptions(IApiGateway connection)
        {
            // Earlier error pipelines are disposed first, so updates are never delivered twice
            // after a reconnect.
            this.errorSubscriptions.Dispose();
            this.errorSubscriptions = new CompositeDisposable();

            // The listen call passes an empty address list. The error SetSubscriptions call in the
            // ActiveFunctionType setter chooses the devices.
            this.updateStream = await connection.Erorr.ListenAsync(Array.Empty<DeviceAddress>());
            // Publish().RefCount() lets both pipelines below share one upstream subscription,
            // which stays connected while at least one of them is subscribed.
            this.updateStream = this.updateStream.Publish()
                .RefCount();

            // Updates are matched on function, central unit and load against mNr. Updates with no
            // matching device are dropped. ObserveOn(this) applies them on the UI thread. The
            // error handler ends the pipeline and marks the subscriptions for rebuilding on the
            // next open.
            this.errorSubscriptions.Add(this.updateStream.Where(x => this.dTabel.IsDisposed() == false).OfType<ErrorResponse>()
                .Select(x => new
                {
                    Component = this.dTabel.GetDevices().OfType<IDiagErrorComponent>().FirstOrDefault(y => y.Address.mFnc == x.Address.ComponentType && y.Address.CentralUnit == x.Address.CentralUnitNumber && x.Address.Load == y.Address.mNr),
                    Message = (IMessage)x,
                })
                .Where(x => x.Component is not null)
                .ObserveOn(this)
                .Subscribe(x => x.Component!.ApplyError(x.Message), x => { ProsoftWorkspaceContext.Current.WriteLog(new be.cyladex.nbtbase.classes.LogEntry(be.cyladex.nbtbase.classes.Origin.Prosoft, "Diagnostics", nameof(FormMain), "Error updates ended. " + x.Message, x.StackTrace, be.cyladex.nbtbase.classes.LogLevel.Error)); this._usedConnection = null; }));

            // Reset messages use the same device matching as the error pipeline and go to the same
            // ApplyError method. The Where on IsDisposed drops updates that arrive after the table
            // has been disposed on close.
            this.errorSubscriptions.Add(this.updateStream.Where(x => this.dTabel.IsDisposed() == false).OfType<ResetErrorResponse>()
                .Select(x => new
                {
                    Component = this.dTabel.GetDevices().OfType<IDiagErrorComponent>().FirstOrDefault(y => y.Address.mFnc == x.Address.ComponentType && y.Address.CentralUnit == x.Address.CentralUnitNumber && x.Address.Load == y.Address.mNr),
                    Message = (IMessage)x,
                })
                .Where(x => x.Component is not null)
                .ObserveOn(this)
                .Subscribe(x => x.Component!.ApplyError(x.Message), x => { ProsoftWorkspaceContext.Current.WriteLog(new be.cyladex.nbtbase.classes.LogEntry(be.cyladex.nbtbase.classes.Origin.Prosoft, "Diagnostics", nameof(FormMain), "Error updates ended. " + x.Message, x.StackTrace, be.cyladex.nbtbase.classes.LogLevel.Error)); this._usedConnection = null; }));
        }
    }
}
