/*
 * Lists the DALI interfaces a discoverer finds over the workspace's central units, lets the user
 * pick one, and then searches, re-addresses, resets or wipes the drivers on that bus, showing them
 * in a grid bound to a BindingSource. Picking an interface builds the DaliService that every
 * button handler uses. Each handler cancels any running blink, disables the controls, raises
 * IsExecutingCriticalSection, receives drivers on the UI thread through an Rx Subject, and
 * restores the controls in finally. Selecting a row blinks that driver under the cancellation
 * source kept in _token. Hiding the control cancels the blink, disposes the service and exports
 * the driver names into the workspace's output interface table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using be.cyladex.communication.Interfaces;
using be.cyladex.connection;
using be.cyladex.connection.Interfaces;
using be.cyladex.dalitable.dalitable;
using be.cyladex.dalitable.exceptions;
using be.cyladex.dalitable.prototcol;
using be.cyladex.dalitable.prototcol.Discoverer;
using be.cyladex.dalitable.prototcol.Service;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using Cyladex.Doip.Connection;
using Action = System.Action;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// PropertyChanged is raised only for IsExecutingCriticalSection, so a host can tell when a bus
    /// operation is running.
    /// </summary>
    public class UcDaliAddressing : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Off and on times of the blink in dataGridView1_SelectionChanged: three on and three off
        /// waits make 3 × 1200 + 3 × 800 = 6000 ms per selection.
        /// </summary>
        private const int blinkingSpeedUitMillis = 800;
        private const int blinkingSpeedAanMillis = 1200;

        /// <summary>
        /// Disposed and rebuilt in Initialize, fed window messages by WndProc and disposed with the
        /// control.
        /// </summary>
        private DaliDeviceDiscoverer _daliDeviceDiscoverer;

        /// <summary>
        /// Service for the selected live interface, or null. It is replaced on every selection and
        /// disposed when the control is hidden.
        /// </summary>
        private IDaliDeviceService<DaliDeviceInfo> _daliService;
        /// <summary>
        /// Third condition, with a selected live interface, for enabling search and new
        /// installation in SetActionButtonsEnabled.
        /// </summary>
        private bool _isCompatible = true;
        /// <summary>
        /// Translated text for each DaliDeviceTypeDefinition member that carries a
        /// ResourceLocationAttribute; read by the grid's CellFormatting.
        /// </summary>
        private IDictionary<DaliDeviceTypeDefinition, string> _resourceLookup;
        /// <summary>
        /// Owns the running blink. Each selection change replaces it, and every bus handler cancels
        /// it first so the blink stops sending levels.
        /// </summary>
        private CancellationTokenSource _token = new CancellationTokenSource();
        /// <summary>
        /// Messages shown by this control, read from the resources of the assembly that holds
        /// DaliDriverInfo.
        /// </summary>
        private ResourceManager resource;

        public UcDaliAddressing()
        {
            InitializeComponent();
            // The box only picks a listed interface: Mono's ComboBox drops its selection on any key
            // typed into it (Enter too) without SelectedIndexChanged, while the entry's name stays.
            cmbDaliDevices.KeyPress += (s, e) => e.Handled = true;
            // Runs only here, so the translations come from the workspace that is current at
            // construction; with no workspace the lookup stays null.
            FillResources();
            resource = new ResourceManager("be.cyladex.dalitable.Properties.Resources",
                typeof(DaliDriverInfo).Assembly);
        }

        /// <summary>
        /// The setter calls OnDaliServiceChanged, so search and new installation follow whether a
        /// service exists.
        /// </summary>
        private IDaliDeviceService<DaliDeviceInfo> DaliService
        {
            get { return _daliService; }
            set
            {
                _daliService = value;
                OnDaliServiceChanged();
            }
        }

        /// <summary>
        /// Rebuilds the interface list from scratch: it disposes the old discoverer, then creates
        /// one over every central connection that has a TdsCentralUnitService. Each connection is
        /// wrapped in a DaliApigateway with the unit's number, and this control's window handle is
        /// passed so the discoverer's messages reach WndProc.
        /// </summary>
        private void Initialize()
        {
            // Export stays off until a search fills the grid.
            btnExport.Enabled = false;
            _daliDeviceDiscoverer?.Dispose();
            _daliDeviceDiscoverer = null;

            cmbDaliDevices.Items.Clear();

            // If building the discoverer throws, the exception is swallowed and the discoverer
            // stays null, so FillDaliDevices lists nothing.
            try
            {
                if (ProsoftWorkspaceContext.Current != null)
                    _daliDeviceDiscoverer =
                        new DaliDeviceDiscoverer(ProsoftWorkspaceContext.Current.GetCentralConnectionServices()
                            .Where(x => x.TdsCentralUnitService != null).Select(x =>
                                (IDaliCommunicationService) new DaliApigateway(x.TdsCentralUnitService,
                                    x.CentralUnit.Nr)).ToList(), Handle);
            }
            catch (Exception)
            {
            }

            FillDaliDevices();
        }

        private void FillResources()
        {
            if (ProsoftWorkspaceContext.Current == null) return;
            // Enum members are static fields, so GetFields with IsStatic yields one per member,
            // and Enum.Parse on the field name gives its value. SelectMany makes one pair per
            // attribute; a member carrying the attribute twice would make ToDictionary throw on
            // the repeated key.
            _resourceLookup = typeof(DaliDeviceTypeDefinition).GetFields().Where(member => member.IsStatic).SelectMany(
                member => member.GetCustomAttributes(typeof(be.cyladex.nbtbase.Attributes.ResourceLocationAttribute),
                    true), (member, resourceAtt) => new
                    {
                        DaliEnum = (DaliDeviceTypeDefinition) Enum.Parse(typeof(DaliDeviceTypeDefinition), member.Name),
                        ResourceLocationAttribute = resourceAtt as be.cyladex.nbtbase.Attributes.ResourceLocationAttribute
                    })
                .ToDictionary(x => x.DaliEnum,
                    x =>
                        ProsoftWorkspaceContext.Current.TranslationResourceService
                            .GetResourceManager(x.ResourceLocationAttribute.ResourceBaseName)
                            .GetString(x.ResourceLocationAttribute.ResourcePropertyName));
        }

        private void FillDaliDevices()
        {
            if (ProsoftWorkspaceContext.Current == null) return;

            cmbDaliDevices.Items.Clear();

            if (_daliDeviceDiscoverer != null)
                foreach (var device in _daliDeviceDiscoverer.GetDaliDeviceInfos()) cmbDaliDevices.Items.Add(device);

            // A single interface is selected at once, which fires SelectedIndexChanged and builds
            // the service. With several or none only the text is set and no item is selected, so
            // the buttons stay off until the user picks one.
            if (cmbDaliDevices.Items.Count == 1)
                cmbDaliDevices.SelectedItem = cmbDaliDevices.Items.OfType<DaliDeviceInfo>().First();
            else if (cmbDaliDevices.Items.Count > 1)
                cmbDaliDevices.Text = resource.GetString("PleaseSelectDaliInterface");
            else
                cmbDaliDevices.Text = resource.GetString("NoConfigurationToolConnected");
        }

        private void SetActionButtonsEnabled()
        {
            // The cast assumes every list item is a DaliDeviceInfo, as FillDaliDevices adds only
            // those.
            if (cmbDaliDevices.SelectedItem != null && ((DaliDeviceInfo) cmbDaliDevices.SelectedItem).IsAlive && _isCompatible)
            {
                btnSearch.Enabled = true;
                btnSetupNewInstallation.Enabled = true;
            }
            else
            {
                btnSearch.Enabled = false;
                btnSetupNewInstallation.Enabled = false;
            }
        }

        private void SetDeviceComboboxForeColor()
        {
            // Interfaces that are not alive show grey; with no selection the colour is left as it
            // is.
            if (cmbDaliDevices.SelectedItem != null)
                cmbDaliDevices.ForeColor = (cmbDaliDevices.SelectedItem as DaliDeviceInfo).IsAlive
                    ? Color.Black
                    : Color.LightGray;
        }

        private void TryIncreaseProgressBarValue(int increase)
        {
            // Clamps at Maximum (300, set in InitializeComponent), because ProgressBar rejects
            // values above it. Example: 299 + 1 gives 300, and 300 + 1 stays 300.
            if (pgbSearch.Value + increase >= pgbSearch.Maximum)
                pgbSearch.Value = pgbSearch.Maximum;
            else
                pgbSearch.Value += increase;
        }

        /// <summary>
        /// Gives the selected driver a new address. The row is removed first, and the service
        /// reports the driver back through the subject, which adds it to the grid again. When the
        /// service throws NoFreeDaliAdressAvailableException, a message is shown and the controls
        /// are still restored.
        /// </summary>
        private async void btnResetAddress_Click(object sender, EventArgs e)
        {
            if (!await DaliService.IsDeviceConnectedAsync())
                throw new Exception("Reset DALI click but not connected anymore");

            // Stops the blink before this handler drives the bus.
            _token.Cancel();

            cmbDaliDevices.Enabled = false;
            btnSearch.Enabled = false;
            btnSetupNewInstallation.Enabled = false;
            dataGridView1.Enabled = false;
            grpBoxChange.Enabled = false;

            IsExecutingCriticalSection = true;
            pgbSearch.Visible = true;
            pgbSearch.Value = 0;

            try
            {
                // Needs a selected row. The button sits in grpBoxChange, which the selection
                // handler enables only when a row is selected.
                var ballastInfo = dataGridView1.SelectedRows[0].DataBoundItem as DaliDriverInfo;

                try
                {
                    // OnSearchStart sets every driver to level 0x00 before the reset.
                    await OnSearchStart();
                    daliBallastInfoBindingSource.Remove(ballastInfo);

                    var subject = new Subject<DaliDriverInfo>();
                    // ObserveOn(this) moves each OnNext onto this control's UI thread before it
                    // touches the binding source.
                    subject.ObserveOn(this).Subscribe(x => { daliBallastInfoBindingSource.Add(x); });

                    var counter = new StatusCounter();

                    // Each counter change adds one step toward the 300 maximum. BeginInvoke posts
                    // the step to the UI thread without blocking the thread that raised the event.
                    counter.PropertyChanged += (s, se) => { BeginInvoke(new Action(() => { TryIncreaseProgressBarValue(1); })); };

                    await DaliService.ResetAdressAsync(ballastInfo,
                        daliBallastInfoBindingSource.OfType<DaliDriverInfo>(), subject, counter);

                    // Sets each listed driver, including the re-added one, to level 0x01.
                    await OnSearchCompleted();
                }
                catch (NoFreeDaliAdressAvailableException)
                {
                    TTMessageBox.Show(resource.GetString("NoDaliAddressFree"));
                }
            }
            finally
            {
                IsExecutingCriticalSection = false;

                cmbDaliDevices.Enabled = true;
                btnSearch.Enabled = true;
                btnSetupNewInstallation.Enabled = true;
                dataGridView1.Enabled = true;
                grpBoxChange.Enabled = true;

                pgbSearch.Visible = false;
                pgbSearch.Value = 0;
            }
        }

        private async void btnSearch_Click(object sender, EventArgs e)
        {
            if (cmbDaliDevices.SelectedItem == null) throw new Exception("");
            if (!await DaliService.IsDeviceConnectedAsync()) throw new Exception("No DALI interface connected when search click");

            _token.Cancel();

            grpBoxChange.Enabled = false;
            grpBoxChange.Text = "Change address ?";
            btnExport.Enabled = false;
            cmbDaliDevices.Enabled = false;
            btnSearch.Enabled = false;
            btnSetupNewInstallation.Enabled = false;
            dataGridView1.Enabled = false;
            pgbSearch.Visible = true;
            pgbSearch.Value = 0;

            IsExecutingCriticalSection = true;

            try
            {
                await OnSearchStart();
                var counter = new StatusCounter();
                // For an autobus interface, Current becomes the workspace output interface at that
                // bus address; its DALI table names drivers in AddDaliDriverInfo and receives
                // names on export. Other interfaces leave Current as it was.
                var info1 = DaliService.DeviceInfo as AutoBusDeviceInfo;
                if (info1 != null)
                    Current = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable
                                     .GetInterface<OutputInterface>(info1.InterfaceInfo.BusAdres);

                counter.PropertyChanged += (s, se) => { BeginInvoke(new Action(() => { TryIncreaseProgressBarValue(1); })); };

                var subject = new Subject<DaliDriverInfo>();
                subject.ObserveOn(this).Subscribe(x => { AddDaliDriverInfo(x); });

                pgbSearch.Value = 0;

                // An empty grid takes GetAndDiscoverDaliLoadsAsync, a filled one
                // DiscoverDaliLoadsAsync. Both get the drivers already listed and report new ones
                // through the subject.
                if (daliBallastInfoBindingSource.Count == 0)
                    await DaliService.GetAndDiscoverDaliLoadsAsync(subject,
                        daliBallastInfoBindingSource.List.OfType<DaliDriverInfo>(), counter);
                else
                    await DaliService.DiscoverDaliLoadsAsync(subject,
                        daliBallastInfoBindingSource.List.OfType<DaliDriverInfo>(), counter);

                await OnSearchCompleted();
            }
            finally
            {
                IsExecutingCriticalSection = false;
                dataGridView1.Enabled = true;
                cmbDaliDevices.Enabled = true;
                btnSearch.Enabled = true;
                btnSetupNewInstallation.Enabled = true;
                // Export is enabled only when the search left at least one driver in the grid.
                btnExport.Enabled = daliBallastInfoBindingSource.Count > 0;

                pgbSearch.Visible = false;
                pgbSearch.Value = 0;
            }
        }

        private async Task OnSearchCompleted()
        {
            // Sends level 0x01 to each listed driver, one at a time in grid order; with no rows it
            // sends nothing.
            foreach (var doden in daliBallastInfoBindingSource.OfType<DaliDriverInfo>())
                await DaliService.SetDaliBallastLevelAsync(0x01, doden.Adress).ConfigureAwait(false);
        }

        private async Task OnSearchStart()
        {
            // Sends a single level 0x00 to the service's broadcast address ahead of every search,
            // reset and new installation.
            await DaliService.SetDaliBallastLevelAsync(0x00, DaliService.BroadCastAddress)
                .ConfigureAwait(false);
        }

        private void AddDaliDriverInfo(DaliDriverInfo info)
        {
            // Without a current interface or table, the name the service gave is kept.
            if (Current != null && Current.mDaliTable != null)
                info.Name = Current.mDaliTable.GetBallastName(info.Adress);
            daliBallastInfoBindingSource.Add(info);
            // Clearing the selection after each add means no row is selected when the search ends,
            // so the user picks which driver to blink or re-address.
            dataGridView1.ClearSelection();
        }

        private async void btnSetupNewInstallation_Click(object sender, EventArgs e)
        {
            // Cancel leaves everything untouched; only OK goes on to clear the grid and the bus.
            if (MessageBox.Show(resource.GetString("InitDaliDevicesMessage"),
                resource.GetString("InitDaliDevicesTitle"), MessageBoxButtons.OKCancel,
                MessageBoxIcon.Exclamation) == DialogResult.Cancel) return;

            _token.Cancel();

            btnExport.Enabled = false;
            IsExecutingCriticalSection = true;
            cmbDaliDevices.Enabled = false;
            btnSearch.Enabled = false;
            btnSetupNewInstallation.Enabled = false;
            dataGridView1.Enabled = false;
            grpBoxChange.Enabled = false;
            pgbSearch.Visible = true;
            pgbSearch.Value = 0;

            // The grid is emptied before the service runs, so the service receives an empty list
            // of known drivers.
            daliBallastInfoBindingSource.Clear();

            try
            {
                var info = DaliService.DeviceInfo as AutoBusDeviceInfo;
                if (info != null)
                    Current = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable
                                     .GetInterface<OutputInterface>(info.InterfaceInfo.BusAdres);
                await OnSearchStart();
                var counter = new StatusCounter();
                counter.PropertyChanged += (s, se) => { BeginInvoke(new Action(() => { TryIncreaseProgressBarValue(1); })); };

                var subject = new Subject<DaliDriverInfo>();
                subject.ObserveOn(this).Subscribe(x =>
                {
                    daliBallastInfoBindingSource.Add(x);
                });
                pgbSearch.Value = 0;
                await DaliService.ClearAndDiscoverDaliLoadsAsync(subject,
                    daliBallastInfoBindingSource.List.OfType<DaliDriverInfo>(), counter);

                await OnSearchCompleted();
            }
            finally
            {
                IsExecutingCriticalSection = false;

                dataGridView1.Enabled = true;
                cmbDaliDevices.Enabled = true;
                btnSearch.Enabled = true;
                btnSetupNewInstallation.Enabled = true;

                pgbSearch.Visible = false;
                pgbSearch.Value = 0;

                // Called by hand once the grid is enabled again, so the change group's state and
                // title match the selection; with no selection the group turns off.
                dataGridView1_SelectionChanged(this, EventArgs.Empty);

                btnExport.Enabled = daliBallastInfoBindingSource.Count > 0;
            }
        }

        private async void btnChangeAddress_Click(object sender, EventArgs e)
        {
            if (!await DaliService.IsDeviceConnectedAsync())
                throw new Exception("No DALI interface connected when change address click");

            _token.Cancel();

            cmbDaliDevices.Enabled = false;
            btnSearch.Enabled = false;
            btnSetupNewInstallation.Enabled = false;
            dataGridView1.Enabled = false;
            grpBoxChange.Enabled = false;

            IsExecutingCriticalSection = true;
            // Set before the try because it is assigned inside it.
            var oldAddress = (byte) 0;

            try
            {
                var ballastInfo = dataGridView1.SelectedRows[0].DataBoundItem as DaliDriverInfo;
                oldAddress = ballastInfo.Adress;
                // numericUpDown2 allows 0..63, the DALI short-address range, so the cast to byte
                // cannot overflow. Mono's UpDownBase leaves its ChangingText flag set when its text
                // is set to the same text, and then takes the next typed change (one key, as 3) for
                // its own, so Value keeps the earlier number: the text shown is set again through a
                // real change, which the control parses and clamps as typed.
                var typed = numericUpDown2.Text;
                numericUpDown2.Text = "";
                numericUpDown2.Text = typed;
                var newAddress = (byte) numericUpDown2.Value;

                // Returning here still runs finally, which re-enables the controls.
                if (newAddress == oldAddress)
                    return;

                // The result chooses the operation. Example: moving the driver at 5 to 12 when no
                // listed driver has 12 sends ChangeAddressAsync(5, 12) and changes only the bound
                // object's Adress. If 12 is taken, SwitchAdressesAsync swaps the pair, adding
                // drivers through the subject and removing them through the callback.
                var switchBallastInfo = daliBallastInfoBindingSource.OfType<DaliDriverInfo>()
                    .FirstOrDefault(x => x.Adress == newAddress);

                if (switchBallastInfo == null)
                {
                    await DaliService.ChangeAddressAsync(oldAddress, newAddress);
                    ballastInfo.Adress = newAddress;
                }
                else
                {
                    try
                    {
                        var subject = new Subject<DaliDriverInfo>();
                        subject.ObserveOn(this).Subscribe(x => { daliBallastInfoBindingSource.Add(x); });

                        await DaliService.SwitchAdressesAsync(subject, ballastInfo, switchBallastInfo,
                            daliBallastInfoBindingSource.OfType<DaliDriverInfo>(),
                            x => { daliBallastInfoBindingSource.Remove(x); });
                    }
                    catch (NoFreeDaliAdressAvailableException)
                    {
                        TTMessageBox.Show(resource.GetString("NoDaliAddressFree"));
                    }
                }
            }
            finally
            {
                IsExecutingCriticalSection = false;
                cmbDaliDevices.Enabled = true;
                btnSearch.Enabled = true;
                btnSetupNewInstallation.Enabled = true;
                dataGridView1.Enabled = true;
                grpBoxChange.Enabled = true;
            }
        }

        /// <summary>
        /// Each call cancels the previous blink and installs a new source, so only the latest
        /// selection keeps blinking. SetDaliBallastLevelAsync takes no token, so the token is
        /// checked after every step. A cancel during a wait makes Task.Delay throw
        /// TaskCanceledException, which ends the blink quietly. The sequence runs three on and off
        /// cycles and ends with the driver at level 0xFE.
        /// </summary>
        private async void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            _token.Cancel();
            var token = new CancellationTokenSource();

            _token = token;

            if (dataGridView1.SelectedRows.Count > 0)
            {
                var ballastInfo = dataGridView1.SelectedRows[0].DataBoundItem as DaliDriverInfo;

                // The grid is disabled during every bus operation, so selection changes made by
                // code during an operation neither enable the group nor start a blink.
                grpBoxChange.Enabled = dataGridView1.Enabled && DaliService != null;
                grpBoxChange.Text = "Change address " + ballastInfo.Adress;

                if (dataGridView1.Enabled && DaliService != null)
                    try
                    {
                        // Before the chosen driver starts blinking, level 0x00 is sent to address
                        // 0xFE.
                        await DaliService.SetDaliBallastLevelAsync(0x00, 0xFE);
                        if (token.Token.IsCancellationRequested) return;
                        await DaliService.SetDaliBallastLevelAsync(0xFE, ballastInfo.Adress);
                        if (token.Token.IsCancellationRequested) return;
                        await Task.Delay(blinkingSpeedAanMillis, token.Token);
                        if (token.Token.IsCancellationRequested) return;
                        await DaliService.SetDaliBallastLevelAsync(0x00, ballastInfo.Adress);
                        if (token.Token.IsCancellationRequested) return;
                        await Task.Delay(blinkingSpeedUitMillis, token.Token);
                        if (token.Token.IsCancellationRequested) return;
                        await DaliService.SetDaliBallastLevelAsync(0xFE, ballastInfo.Adress);
                        if (token.Token.IsCancellationRequested) return;
                        await Task.Delay(blinkingSpeedAanMillis, token.Token);
                        if (token.Token.IsCancellationRequested) return;
                        await DaliService.SetDaliBallastLevelAsync(0x00, ballastInfo.Adress);
                        if (token.Token.IsCancellationRequested) return;
                        await Task.Delay(blinkingSpeedUitMillis, token.Token);
                        if (token.Token.IsCancellationRequested) return;
                        await DaliService.SetDaliBallastLevelAsync(0xFE, ballastInfo.Adress);
                        if (token.Token.IsCancellationRequested) return;
                        await Task.Delay(blinkingSpeedAanMillis, token.Token);
                        if (token.Token.IsCancellationRequested) return;
                        await DaliService.SetDaliBallastLevelAsync(0x00, ballastInfo.Adress);
                        if (token.Token.IsCancellationRequested) return;
                        await Task.Delay(blinkingSpeedUitMillis, token.Token);
                        if (token.Token.IsCancellationRequested) return;
                        await DaliService.SetDaliBallastLevelAsync(0xFE, ballastInfo.Adress);
                    }
                    catch (TaskCanceledException)
                    {
                    }
            }
            else
            {
                grpBoxChange.Enabled = false;
                grpBoxChange.Text = "Change address ?";
            }
        }

        protected override void WndProc(ref Message m)
        {
            // The discoverer sees each message first, including those sent to the handle passed in
            // Initialize, and then the control handles it as usual.
            _daliDeviceDiscoverer?.ProcessWindowsMessage(m.Msg, m.WParam, m.LParam);
            base.WndProc(ref m);
        }

        private void cmbDaliDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Drivers found on the previous interface are dropped from the grid.
            daliBallastInfoBindingSource.Clear();
            // Another interface's drivers must not be named into this one's table; the same
            // interface listed again (the tab shown again) keeps it.
            var selected = cmbDaliDevices.SelectedItem as DaliDeviceInfo;
            if (selected != null && selected.Name != _currentDeviceName) Current = null;
            if (selected != null) _currentDeviceName = selected.Name;
            SetDeviceComboboxForeColor();

            // DaliService = null then disables both buttons, and building a new service enables
            // them again. So after this handler they end up enabled only when a live interface got
            // a service.
            SetActionButtonsEnabled();
            if (DaliService != null) DaliService.Dispose();
            DaliService = null;

            var daliDeviceInfo = cmbDaliDevices.SelectedItem as DaliDeviceInfo;
            if (daliDeviceInfo != null && daliDeviceInfo.IsAlive)
            {
                var autoBusDeviceInfo = daliDeviceInfo as AutoBusDeviceInfo;
                if (autoBusDeviceInfo != null)
                {
                    // The autobus interface's connection service is the DaliApigateway built in
                    // Initialize, and its TdsConnection serves the reset callback.
                    var apiGateway = ((DaliApigateway) autoBusDeviceInfo.ConnectionService).TdsConnection;
                    // The callback resets the interface at the central unit, autobus and address
                    // that the service passes in. Other interfaces get a callback that completes
                    // at once.
                    DaliService = DaliDeviceServiceFactory.CreateDaliDeviceService(daliDeviceInfo, x => apiGateway.TdsInterface.ResetInterfaceAsync(
                        new BusAddress {CentralUnitNumber = x.CentralUnit, BusNumber = x.Autobus, AddressNumber = x.AutobusAddress}));
                }
                else
                {
                    DaliService = DaliDeviceServiceFactory.CreateDaliDeviceService(daliDeviceInfo, x => Task.CompletedTask);
                }
                // The new service's log stream is added to the workspace's logs.
                WorkspaceContext.ProsoftWorkspaceContext.Current.AddLogStream(DaliService.LogStream);
            }
        }

        private void dataGridView1_CellFormatting_1(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 1 is TypeDescription, bound to Type. A type with no translation shows the
            // text for Unkown, and the indexer throws KeyNotFoundException if Unkown has none
            // either.
            if (e.ColumnIndex == 1)
            {
                if (_resourceLookup.ContainsKey((DaliDeviceTypeDefinition) e.Value))
                    e.Value = _resourceLookup[(DaliDeviceTypeDefinition) e.Value];
                else
                    e.Value = _resourceLookup[DaliDeviceTypeDefinition.Unkown];
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Each time the control is shown, the interface list is rebuilt and the grid starts
            // empty.
            if (Visible)
            {
                Initialize();

                daliBallastInfoBindingSource.Clear();
                SetActionButtonsEnabled();
            }
            else
            {
                // With no service nothing is cancelled, disposed or exported.
                if (DaliService == null) return;
                // A blink still running would go on through the disposed service.
                _token.Cancel();
                DaliService.Dispose();
                // Export after Dispose reads only the grid, the selected interface and Current,
                // never the service.
                btnExport_Click(this, EventArgs.Empty);
            }
        }

        private void OnDaliServiceChanged()
        {
            btnSearch.Enabled = DaliService != null;
            btnSetupNewInstallation.Enabled = DaliService != null;
        }


        private void btnExport_Click(object sender, EventArgs e)
        {
            // With an empty grid nothing is written to the workspace.
            if (daliBallastInfoBindingSource.Count == 0) return;

            var daliDeviceInfo = cmbDaliDevices.SelectedItem as DaliDeviceInfo;
            BusAdres busAddress = null;
            var info = daliDeviceInfo as AutoBusDeviceInfo;
            if (info != null) busAddress = info.InterfaceInfo.BusAdres;

            // With a current interface, only drivers whose name differs from the default are
            // written. For example, address 7 named "DRIVER 7" is skipped. A name goes into
            // UnassignedBallastNames when the address is there, otherwise to the first dimmer
            // ballast at that DALI address, and otherwise into UnassignedBallastNames as a new
            // entry.
            if (Current != null)
            {
                var daliTableEx = Current.mDaliTable;
                foreach (var daliDriver in daliBallastInfoBindingSource.OfType<DaliDriverInfo>().Where(x =>
                    !x.Name.Equals("DRIVER " + x.Adress)))
                    if (daliTableEx.UnassignedBallastNames.ContainsKey(daliDriver.Adress))
                    {
                        daliTableEx.UnassignedBallastNames[daliDriver.Adress] = daliDriver.Name;
                    }
                    else
                    {
                        var ballast = daliTableEx.mDimmers.SelectMany(x => x.Value.mBallasts)
                            .Select(x => x.Value)
                            .Where(x => x.mDaliAddress == daliDriver.Adress)
                            .FirstOrDefault();
                        if (ballast == null)
                            daliTableEx.UnassignedBallastNames[daliDriver.Adress] = daliDriver.Name;
                        else
                            ballast.mName = daliDriver.Name;
                    }
            }
            else
            {
                OutputInterface anInterface;
                // Passes 239 for an autobus interface and 242 otherwise, both on the active
                // central unit.
                if (daliDeviceInfo is AutoBusDeviceInfo)
                    anInterface = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager
                        .CreateOutputInterface(239,
                            WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                else
                    anInterface = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager
                        .CreateOutputInterface(242,
                            WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit);

                if (busAddress != null) anInterface.BusAddress = busAddress;

                var daliTableEx = new DaliTable(anInterface.DimStart, 1);
                // Unlike the branch above, every driver is written here, default names included.
                foreach (var daliDriver in daliBallastInfoBindingSource.OfType<DaliDriverInfo>())
                    daliTableEx.UnassignedBallastNames[daliDriver.Adress] = daliDriver.Name;
                daliTableEx.Versie = 0x02;
                anInterface.mDaliTable = daliTableEx;
                WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.AddOutputInterface(anInterface);
                // A later export (leaving the tab) names the ballasts in this interface instead of adding another.
                Current = anInterface;
            }
        }

        /// <summary>
        /// Raises PropertyChanged only on a real change. Every bus handler sets it true before
        /// talking to the bus and false in its finally.
        /// </summary>
        public bool IsExecutingCriticalSection
        {
            get => _isExecutingCriticalSection;
            set
            {
                if (_isExecutingCriticalSection == value) return;
                _isExecutingCriticalSection = value;
                FirePropertyChanged("IsExecutingCriticalSection");
            }
        }

        /// <summary>
        /// Workspace output interface whose DALI table names the drivers. It is set by search and
        /// new installation for autobus interfaces and by export when export creates one, and
        /// cleared when a different interface is picked.
        /// </summary>
        private OutputInterface Current { get; set; }
        /// <summary>
        /// Name of the last selected interface; interfaces are told apart by Name alone.
        /// </summary>
        private string _currentDeviceName;
        private bool _isExecutingCriticalSection;

        public event PropertyChangedEventHandler PropertyChanged;

        private void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged == null) return;
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private IContainer components;
        private DataGridView dataGridView1;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private TableLayoutPanel tblOptions;
        private Panel panel2;
        private ProgressBar pgbSearch;
        private Button btnSetupNewInstallation;
        private GroupBox grpBoxChange;
        private Button bntChange;
        private NumericUpDown numericUpDown2;
        private Label label3;
        private Button btnSearch;
        private GroupBox grbDevices;
        private ComboBox cmbDaliDevices;
        private BindingSource daliBallastInfoBindingSource;
        private Button btnExport;
        private DataGridViewTextBoxColumn adressDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn TypeDescription;
        private DataGridViewTextBoxColumn typeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn BallastName;
        private DataGridViewTextBoxColumn versionDataGridViewTextBoxColumn;
        private Button btnResetAddress;
        private Panel panel3;
        private ToolTip toolTip;

        protected override void Dispose(bool disposing)
        {
            // Besides the designer components, the discoverer and the current service are disposed
            // with the control.
            if (disposing && components != null) components.Dispose();
            if (disposing)
            {
                _daliDeviceDiscoverer?.Dispose();
                _daliService?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The progress bar's Maximum of 300 is the cap in TryIncreaseProgressBarValue. Type is
        /// bound to two columns, and only the one at index 1 is translated by CellFormatting.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(UcDaliAddressing));
            this.dataGridView1 = new DataGridView();
            this.adressDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.TypeDescription = new DataGridViewTextBoxColumn();
            this.typeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.BallastName = new DataGridViewTextBoxColumn();
            this.versionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.daliBallastInfoBindingSource = new BindingSource(this.components);
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.tblOptions = new TableLayoutPanel();
            this.panel2 = new Panel();
            this.btnExport = new Button();
            this.pgbSearch = new ProgressBar();
            this.btnSetupNewInstallation = new Button();
            this.grpBoxChange = new GroupBox();
            this.panel3 = new Panel();
            this.btnResetAddress = new Button();
            this.bntChange = new Button();
            this.numericUpDown2 = new NumericUpDown();
            this.label3 = new Label();
            this.btnSearch = new Button();
            this.grbDevices = new GroupBox();
            this.cmbDaliDevices = new ComboBox();
            this.toolTip = new ToolTip(this.components);
            ((ISupportInitialize) this.dataGridView1).BeginInit();
            ((ISupportInitialize) this.daliBallastInfoBindingSource).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tblOptions.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grpBoxChange.SuspendLayout();
            ((ISupportInitialize) this.numericUpDown2).BeginInit();
            this.grbDevices.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[]
            {
                this.adressDataGridViewTextBoxColumn,
                this.TypeDescription,
                this.typeDataGridViewTextBoxColumn,
                this.BallastName,
                this.versionDataGridViewTextBoxColumn
            });
            this.dataGridView1.DataSource = this.daliBallastInfoBindingSource;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting_1);
            this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // adressDataGridViewTextBoxColumn
            // 
            this.adressDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.adressDataGridViewTextBoxColumn.DataPropertyName = "Adress";
            resources.ApplyResources(this.adressDataGridViewTextBoxColumn, "adressDataGridViewTextBoxColumn");
            this.adressDataGridViewTextBoxColumn.Name = "adressDataGridViewTextBoxColumn";
            this.adressDataGridViewTextBoxColumn.ReadOnly = true;
            this.adressDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.False;
            // 
            // TypeDescription
            // 
            this.TypeDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.TypeDescription.DataPropertyName = "Type";
            resources.ApplyResources(this.TypeDescription, "TypeDescription");
            this.TypeDescription.Name = "TypeDescription";
            this.TypeDescription.ReadOnly = true;
            this.TypeDescription.Resizable = DataGridViewTriState.False;
            // 
            // typeDataGridViewTextBoxColumn
            // 
            this.typeDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.typeDataGridViewTextBoxColumn.DataPropertyName = "Type";
            resources.ApplyResources(this.typeDataGridViewTextBoxColumn, "typeDataGridViewTextBoxColumn");
            this.typeDataGridViewTextBoxColumn.Name = "typeDataGridViewTextBoxColumn";
            this.typeDataGridViewTextBoxColumn.ReadOnly = true;
            this.typeDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.False;
            // 
            // BallastName
            // 
            this.BallastName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.BallastName.DataPropertyName = "Name";
            this.BallastName.Name = "BallastName";
            // 
            // versionDataGridViewTextBoxColumn
            // 
            this.versionDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.versionDataGridViewTextBoxColumn.DataPropertyName = "Version";
            resources.ApplyResources(this.versionDataGridViewTextBoxColumn, "versionDataGridViewTextBoxColumn");
            this.versionDataGridViewTextBoxColumn.Name = "versionDataGridViewTextBoxColumn";
            this.versionDataGridViewTextBoxColumn.ReadOnly = true;
            this.versionDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.False;
            // 
            // daliBallastInfoBindingSource
            // 
            this.daliBallastInfoBindingSource.DataSource = typeof(DaliDriverInfo);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tblOptions, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Name = "panel1";
            // 
            // tblOptions
            // 
            resources.ApplyResources(this.tblOptions, "tblOptions");
            this.tblOptions.Controls.Add(this.panel2, 0, 1);
            this.tblOptions.Controls.Add(this.grbDevices, 0, 0);
            this.tblOptions.Name = "tblOptions";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnExport);
            this.panel2.Controls.Add(this.pgbSearch);
            this.panel2.Controls.Add(this.btnSetupNewInstallation);
            this.panel2.Controls.Add(this.grpBoxChange);
            this.panel2.Controls.Add(this.btnSearch);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // pgbSearch
            // 
            resources.ApplyResources(this.pgbSearch, "pgbSearch");
            this.pgbSearch.Maximum = 300;
            this.pgbSearch.Name = "pgbSearch";
            this.pgbSearch.Style = ProgressBarStyle.Continuous;
            // 
            // btnSetupNewInstallation
            // 
            resources.ApplyResources(this.btnSetupNewInstallation, "btnSetupNewInstallation");
            this.btnSetupNewInstallation.Name = "btnSetupNewInstallation";
            this.toolTip.SetToolTip(this.btnSetupNewInstallation, resources.GetString("btnSetupNewInstallation.ToolTip"));
            this.btnSetupNewInstallation.UseVisualStyleBackColor = true;
            this.btnSetupNewInstallation.Click += new EventHandler(this.btnSetupNewInstallation_Click);
            // 
            // grpBoxChange
            // 
            this.grpBoxChange.Controls.Add(this.panel3);
            this.grpBoxChange.Controls.Add(this.btnResetAddress);
            this.grpBoxChange.Controls.Add(this.bntChange);
            this.grpBoxChange.Controls.Add(this.numericUpDown2);
            this.grpBoxChange.Controls.Add(this.label3);
            resources.ApplyResources(this.grpBoxChange, "grpBoxChange");
            this.grpBoxChange.Name = "grpBoxChange";
            this.grpBoxChange.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // btnResetAddress
            // 
            resources.ApplyResources(this.btnResetAddress, "btnResetAddress");
            this.btnResetAddress.Name = "btnResetAddress";
            this.toolTip.SetToolTip(this.btnResetAddress, resources.GetString("btnResetAddress.ToolTip"));
            this.btnResetAddress.UseVisualStyleBackColor = true;
            this.btnResetAddress.Click += new EventHandler(this.btnResetAddress_Click);
            // 
            // bntChange
            // 
            resources.ApplyResources(this.bntChange, "bntChange");
            this.bntChange.Name = "bntChange";
            this.bntChange.UseVisualStyleBackColor = true;
            this.bntChange.Click += new EventHandler(this.btnChangeAddress_Click);
            // 
            // numericUpDown2
            // 
            resources.ApplyResources(this.numericUpDown2, "numericUpDown2");
            this.numericUpDown2.Maximum = new decimal(new int[] {63, 0, 0, 0});
            this.numericUpDown2.Name = "numericUpDown2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.toolTip.SetToolTip(this.btnSearch, resources.GetString("btnSearch.ToolTip"));
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // grbDevices
            // 
            this.grbDevices.Controls.Add(this.cmbDaliDevices);
            resources.ApplyResources(this.grbDevices, "grbDevices");
            this.grbDevices.Name = "grbDevices";
            this.grbDevices.TabStop = false;
            // 
            // cmbDaliDevices
            // 
            this.cmbDaliDevices.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDaliDevices, "cmbDaliDevices");
            this.cmbDaliDevices.Name = "cmbDaliDevices";
            this.cmbDaliDevices.SelectedIndexChanged += new EventHandler(this.cmbDaliDevices_SelectedIndexChanged);
            // 
            // toolTip
            // 
            this.toolTip.IsBalloon = true;
            this.toolTip.ShowAlways = true;
            // 
            // UcDaliAddressing
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UcDaliAddressing";
            ((ISupportInitialize) this.dataGridView1).EndInit();
            ((ISupportInitialize) this.daliBallastInfoBindingSource).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tblOptions.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.grpBoxChange.ResumeLayout(false);
            this.grpBoxChange.PerformLayout();
            ((ISupportInitialize) this.numericUpDown2).EndInit();
            this.grbDevices.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
