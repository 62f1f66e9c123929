/*
 * Shows one audio zone and sends commands for it through the gateway returned by the provider,
 * addressed by the central unit, component type and load passed to the constructor. Incoming state
 * comes in through ApplyUpdate, which caches the response, fills the source buttons and the link
 * list on the first call only, and then sets bold and enabled states, the group title, the
 * now-playing text and the volume. ApplyError switches the control into or out of an error mode.
 * While in error, updates are dropped and a red cross is painted over the control after its
 * children. Clearing the error replays the cached response, and every button handler sends one
 * async request for the zone.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Google.Protobuf;
using Cyladex.Doip.Connection;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;

namespace be.cyladex.nbtbase.forms.diagnostics.Components
{
    public partial class TTAudioControlDiagDevice : UserControl, IDiagDeviceComponent<AudioZoneResponse>, IDiagErrorComponent, IDiagDevices
    {
        //Pen for error lines
        protected static readonly Pen ERROR_PEN = new Pen(Brushes.Red, 3);

        //Error state is cleared by a clear error call
        private bool mIsInError { get; set; }

        //Provides the gateway used to send commands
        private readonly Func<IApiGateway> _connectionProvider;

        //if sources are initialized
        private bool isInitialized = false;

        //adress of the component
        private DeviceAddress _deviceAddress;
        /// <summary>
        /// The same address in the TTAdres form exposed by Address; the component type is cast to
        /// byte here, so only the low byte survives (300 would become 44), while _deviceAddress
        /// keeps the full int.
        /// </summary>
        private TTAdres _address;

        //name shown in the group box
        private string _name;

        /// <summary>
        /// Read-only; the address is fixed by the constructor.
        /// </summary>
        public TTAdres Address { get { return _address; } }

        /// <summary>
        /// Zones offered in the link dialog; filled only once by InitializeSources, and each
        /// entry's Data holds the protobuf zone address.
        /// </summary>
        private List<ComponentAddress> _componentAdressList = new List<ComponentAddress>();

        /// <summary>
        /// Last response accepted by ApplyUpdate; stays null until the first update, which the
        /// volume buttons and OnResetErrorResponse check.
        /// </summary>
        private AudioZoneResponse _audioResponse = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public TTAudioControlDiagDevice(string name, byte cen, int fnc, short ld, Func<IApiGateway> connectionProvider)
        {
            _connectionProvider = connectionProvider;
            // Address sent with every gateway request from the button handlers.
            _deviceAddress = new DeviceAddress
            {
                CentralUnitNumber = cen,
                ComponentType = fnc,
                Load = ld
            };
            _address = new TTAdres(cen, (byte)fnc, ld);
            _name = name;
            // Set before InitializeComponent so the style is in place before any child control
            // exists.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            InitializeComponent();
        }

        /// <summary>
        /// Draws the error overlay on top of the child controls: OnPaint runs before children
        /// paint, so the overlay is drawn only after base.WndProc has finished handling the paint
        /// message.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0xF) // WM_PAINT
            {
                // Graphics is taken from the handle of the window being painted and disposed right
                // after the overlay is drawn.
                using (var g = Graphics.FromHwndInternal(m.HWnd))
                {
                    //Paint all children over if required. This is the only way the OnPaint method gets called after all children are painted.
                    OnPaintOver(new PaintEventArgs(g, ClientRectangle));
                }
            }
        }

        #region Error handling

        /// <summary>
        /// All errors are set to the control
        /// </summary>
        /// <param name="error"></param>
        private void OnErrorResponse(Errors error)
        {
            // Setting this flag makes ApplyUpdate ignore all incoming state and makes OnPaintOver
            // draw the red cross on the next paint.
            mIsInError = true;
            lblNowPlaying.ForeColor = Color.Red;
            lblNowPlaying.Text = "ERROR: " + InterfaceStatus.GetErrorString((byte)error, false);
        }

        /// <summary>
        /// Leaves error mode and restores the view from the last cached response.
        /// </summary>
        private void OnResetErrorResponse()
        {
            mIsInError = false;
            lblNowPlaying.Text = "";
            lblNowPlaying.ForeColor = Color.Black;
            // Forces a repaint so the red cross drawn while in error disappears, since OnPaintOver
            // draws nothing once the flag is false.
            Invalidate();
            // Without a cached response the label stays blank until the next ApplyUpdate; with
            // one, the full state is rebuilt immediately.
            if (_audioResponse != null)
            {
                ApplyUpdate(_audioResponse);
            }
        }



        #endregion


        #region Initialization


        /// <summary>
        /// Runs only for the first update that reaches it. Later responses do not rename source
        /// buttons, re-enable them, or extend the link list.
        /// </summary>
        private void InitializeSources(AudioZoneResponse newModel)
        {
            if (isInitialized)
                return;

            // Offers link targets only when the response carries the list of zones that can be
            // grouped; other oneof cases add nothing.
            if (newModel.PossibleZonesToGroupCase == AudioZoneResponse.PossibleZonesToGroupOneofCase.PossibleAudioZonesToGroup)
            {
                foreach (var zone in newModel.PossibleAudioZonesToGroup.Address)
                {
                    // Label format is "(cen-type-load)"; for example, unit 1, type 5, load 12
                    // gives "(1-5-12)". The zone object itself is stored as Data for the link
                    // dialog.
                    _componentAdressList.Add(new ComponentAddress($"({zone.CentralUnitNumber}-{zone.ComponentType}-{zone.Load})", zone));
                }
            }

            // All eight buttons start disabled, so a position with no source stays unusable and
            // keeps its designer caption.
            btnSource1.Enabled = false;
            btnSource2.Enabled = false;
            btnSource3.Enabled = false;
            btnSource4.Enabled = false;
            btnSource5.Enabled = false;
            btnSource6.Enabled = false;
            btnSource7.Enabled = false;
            btnSource8.Enabled = false;

            // Only sources that also appear in AudioSourcePositions get a button. The Any check
            // keeps FirstOrDefault below from returning 0 for a missing address and wrongly
            // filling the first button.
            foreach (AudioSourceResponse audioSource in newModel.CurrentAudioSourcesStateList)
            {
                if (newModel.AudioSourcePositions.Any(x => x.Address.Equals(audioSource.Address)))
                {
                    // If several entries share an address, the first position wins.
                    var position = newModel.AudioSourcePositions.Where(x => x.Address.Equals(audioSource.Address)).Select(x => x.Position).FirstOrDefault();
                    // Positions 0 to 7 map to btnSource1 to btnSource8; for example, a source at
                    // position 2 names and enables btnSource3. Any other position is ignored.
                    if (position == 0)
                    {
                        btnSource1.Text = audioSource.Name;
                        btnSource1.Enabled = true;
                    }
                    else if (position == 1)
                    {
                        btnSource2.Text = audioSource.Name;
                        btnSource2.Enabled = true;
                    }
                    else if (position == 2)
                    {
                        btnSource3.Text = audioSource.Name;
                        btnSource3.Enabled = true;
                    }
                    else if (position == 3)
                    {
                        btnSource4.Text = audioSource.Name;
                        btnSource4.Enabled = true;
                    }
                    else if (position == 4)
                    {
                        btnSource5.Text = audioSource.Name;
                        btnSource5.Enabled = true;
                    }
                    else if (position == 5)
                    {
                        btnSource6.Text = audioSource.Name;
                        btnSource6.Enabled = true;
                    }
                    else if (position == 6)
                    {
                        btnSource7.Text = audioSource.Name;
                        btnSource7.Enabled = true;
                    }
                    else if (position == 7)
                    {
                        btnSource8.Text = audioSource.Name;
                        btnSource8.Enabled = true;
                    }
                }
            }

            // The link button is enabled for any oneof case other than None, even when that case
            // added no zones to the list.
            if (newModel.PossibleZonesToGroupCase == AudioZoneResponse.PossibleZonesToGroupOneofCase.None)
            {
                btnLinkTo.Enabled = false;
            }
            else
            {
                btnLinkTo.Enabled = true;
            }

            // Set last, so the source setup above happens once per control instance.
            isInitialized = true;
        }
        #endregion

        #region Public members
        /// <summary>
        /// Entry point for zone state. Calls made while in error are discarded entirely, including
        /// the cache, so OnResetErrorResponse replays the last response received before the error.
        /// </summary>
        public void ApplyUpdate(AudioZoneResponse newModel)
        {
            if (mIsInError)
            {
                return;
            }
            // Cached before any UI work so that a reset after an error replays the newest accepted
            // state.
            _audioResponse = newModel;

            // The order matters: sources and the link list are set up before fonts are applied,
            // and ProcessGroup overwrites the title set in OnLoad.
            InitializeSources(newModel);
            ProcessGroup(newModel);

            // Each new Font is built from the button's current font, so family and size are kept
            // and only the style changes. The On and Off buttons always show opposite weights.
            btnPowerOn.Font = new Font(btnPowerOn.Font, newModel.State == State.On ? FontStyle.Bold : FontStyle.Regular);
            btnPowerOff.Font = new Font(btnPowerOff.Font, newModel.State == State.On ? FontStyle.Regular : FontStyle.Bold);

            //Active source
            if (newModel.ActiveSource != null)
            {
                // The cast to int? makes FirstOrDefault return null when the active source has no
                // position entry, so no source button is bolded, instead of defaulting to position
                // 0 and bolding btnSource1.
                var position = newModel.AudioSourcePositions.Where(x => x.Address.Equals(newModel.ActiveSource.Address)).Select(x => (int?)x.Position).FirstOrDefault();

                // Exactly one source button is bold when the position is 0 to 7; any other value
                // or null leaves all eight regular.
                btnSource1.Font = new Font(btnSource1.Font, position == 0 ? FontStyle.Bold : FontStyle.Regular);
                btnSource2.Font = new Font(btnSource2.Font, position == 1 ? FontStyle.Bold : FontStyle.Regular);
                btnSource3.Font = new Font(btnSource3.Font, position == 2 ? FontStyle.Bold : FontStyle.Regular);
                btnSource4.Font = new Font(btnSource4.Font, position == 3 ? FontStyle.Bold : FontStyle.Regular);
                btnSource5.Font = new Font(btnSource5.Font, position == 4 ? FontStyle.Bold : FontStyle.Regular);
                btnSource6.Font = new Font(btnSource6.Font, position == 5 ? FontStyle.Bold : FontStyle.Regular);
                btnSource7.Font = new Font(btnSource7.Font, position == 6 ? FontStyle.Bold : FontStyle.Regular);
                btnSource8.Font = new Font(btnSource8.Font, position == 7 ? FontStyle.Bold : FontStyle.Regular);

                // Preset buttons follow the active source. Positions 0 to 9 map to btnPreset1 to
                // btnPreset10, the last one captioned "0".
                if (newModel.ActiveSource.ActivePreset != null)
                {
                    btnPreset1.Font = new Font(btnPreset1.Font, newModel.ActiveSource.ActivePreset.Position == 0 ? FontStyle.Bold : FontStyle.Regular);
                    btnPreset2.Font = new Font(btnPreset2.Font, newModel.ActiveSource.ActivePreset.Position == 1 ? FontStyle.Bold : FontStyle.Regular);
                    btnPreset3.Font = new Font(btnPreset3.Font, newModel.ActiveSource.ActivePreset.Position == 2 ? FontStyle.Bold : FontStyle.Regular);
                    btnPreset4.Font = new Font(btnPreset4.Font, newModel.ActiveSource.ActivePreset.Position == 3 ? FontStyle.Bold : FontStyle.Regular);
                    btnPreset5.Font = new Font(btnPreset5.Font, newModel.ActiveSource.ActivePreset.Position == 4 ? FontStyle.Bold : FontStyle.Regular);
                    btnPreset6.Font = new Font(btnPreset6.Font, newModel.ActiveSource.ActivePreset.Position == 5 ? FontStyle.Bold : FontStyle.Regular);
                    btnPreset7.Font = new Font(btnPreset7.Font, newModel.ActiveSource.ActivePreset.Position == 6 ? FontStyle.Bold : FontStyle.Regular);
                    btnPreset8.Font = new Font(btnPreset8.Font, newModel.ActiveSource.ActivePreset.Position == 7 ? FontStyle.Bold : FontStyle.Regular);
                    btnPreset9.Font = new Font(btnPreset9.Font, newModel.ActiveSource.ActivePreset.Position == 8 ? FontStyle.Bold : FontStyle.Regular);
                    btnPreset10.Font = new Font(btnPreset10.Font, newModel.ActiveSource.ActivePreset.Position == 9 ? FontStyle.Bold : FontStyle.Regular);

                    // A preset button is enabled only if the active source lists a preset at that
                    // position with IsEnabled set. Duplicates at one position enable it if any of
                    // them is enabled.
                    btnPreset1.Enabled = newModel.ActiveSource.AudioPresets.Any(x => x.Position == 0 && x.IsEnabled);
                    btnPreset2.Enabled = newModel.ActiveSource.AudioPresets.Any(x => x.Position == 1 && x.IsEnabled);
                    btnPreset3.Enabled = newModel.ActiveSource.AudioPresets.Any(x => x.Position == 2 && x.IsEnabled);
                    btnPreset4.Enabled = newModel.ActiveSource.AudioPresets.Any(x => x.Position == 3 && x.IsEnabled);
                    btnPreset5.Enabled = newModel.ActiveSource.AudioPresets.Any(x => x.Position == 4 && x.IsEnabled);
                    btnPreset6.Enabled = newModel.ActiveSource.AudioPresets.Any(x => x.Position == 5 && x.IsEnabled);
                    btnPreset7.Enabled = newModel.ActiveSource.AudioPresets.Any(x => x.Position == 6 && x.IsEnabled);
                    btnPreset8.Enabled = newModel.ActiveSource.AudioPresets.Any(x => x.Position == 7 && x.IsEnabled);
                    btnPreset9.Enabled = newModel.ActiveSource.AudioPresets.Any(x => x.Position == 8 && x.IsEnabled);
                    btnPreset10.Enabled = newModel.ActiveSource.AudioPresets.Any(x => x.Position == 9 && x.IsEnabled);
                }
                else
                {
                    // With an active source but no active preset, every preset is shown regular
                    // and disabled.
                    btnPreset1.Font = new Font(btnPreset1.Font, FontStyle.Regular);
                    btnPreset2.Font = new Font(btnPreset2.Font, FontStyle.Regular);
                    btnPreset3.Font = new Font(btnPreset3.Font, FontStyle.Regular);
                    btnPreset4.Font = new Font(btnPreset4.Font, FontStyle.Regular);
                    btnPreset5.Font = new Font(btnPreset5.Font, FontStyle.Regular);
                    btnPreset6.Font = new Font(btnPreset6.Font, FontStyle.Regular);
                    btnPreset7.Font = new Font(btnPreset7.Font, FontStyle.Regular);
                    btnPreset8.Font = new Font(btnPreset8.Font, FontStyle.Regular);
                    btnPreset9.Font = new Font(btnPreset9.Font, FontStyle.Regular);
                    btnPreset10.Font = new Font(btnPreset10.Font, FontStyle.Regular);

                    btnPreset1.Enabled = false;
                    btnPreset2.Enabled = false;
                    btnPreset3.Enabled = false;
                    btnPreset4.Enabled = false;
                    btnPreset5.Enabled = false;
                    btnPreset6.Enabled = false;
                    btnPreset7.Enabled = false;
                    btnPreset8.Enabled = false;
                    btnPreset9.Enabled = false;
                    btnPreset10.Enabled = false;
                }
            }
            else
            {
                // With no active source, all source and preset fonts go back to regular. The
                // Enabled states are not touched in this branch.
                btnSource1.Font = new Font(btnSource1.Font, FontStyle.Regular);
                btnSource2.Font = new Font(btnSource2.Font, FontStyle.Regular);
                btnSource3.Font = new Font(btnSource3.Font, FontStyle.Regular);
                btnSource4.Font = new Font(btnSource4.Font, FontStyle.Regular);
                btnSource5.Font = new Font(btnSource5.Font, FontStyle.Regular);
                btnSource6.Font = new Font(btnSource6.Font, FontStyle.Regular);
                btnSource7.Font = new Font(btnSource7.Font, FontStyle.Regular);
                btnSource8.Font = new Font(btnSource8.Font, FontStyle.Regular);

                btnPreset1.Font = new Font(btnPreset1.Font, FontStyle.Regular);
                btnPreset2.Font = new Font(btnPreset2.Font, FontStyle.Regular);
                btnPreset3.Font = new Font(btnPreset3.Font, FontStyle.Regular);
                btnPreset4.Font = new Font(btnPreset4.Font, FontStyle.Regular);
                btnPreset5.Font = new Font(btnPreset5.Font, FontStyle.Regular);
                btnPreset6.Font = new Font(btnPreset6.Font, FontStyle.Regular);
                btnPreset7.Font = new Font(btnPreset7.Font, FontStyle.Regular);
                btnPreset8.Font = new Font(btnPreset8.Font, FontStyle.Regular);
                btnPreset9.Font = new Font(btnPreset9.Font, FontStyle.Regular);
                btnPreset10.Font = new Font(btnPreset10.Font, FontStyle.Regular);
            }

            //Now playing
            if (newModel.PlayingState == PlayingState.Playing)
            {
                // Text is shown only while playing. A station shows banner over station name, a
                // track shows title over artist, and anything else clears the label.
                if (newModel.NowPlayingCase == AudioZoneResponse.NowPlayingOneofCase.AudioStation)
                {
                    lblNowPlaying.Text = newModel.AudioStation.Banner + "\n" + newModel.AudioStation.StationName;
                }
                else if (newModel.NowPlayingCase == AudioZoneResponse.NowPlayingOneofCase.AudioTrack)
                {
                    lblNowPlaying.Text = newModel.AudioTrack.Title + "\n" + newModel.AudioTrack.Artist;
                }
                else
                {
                    lblNowPlaying.Text = "";
                }
            }
            else
            {
                lblNowPlaying.Text = "";
            }

            // volume
            btnMute.Font = new Font(btnMute.Font, newModel.VolumeState == VolumeState.Muted ? FontStyle.Bold : FontStyle.Regular);
            btnUnmute.Font = new Font(btnUnmute.Font, newModel.VolumeState == VolumeState.Muted ? FontStyle.Regular : FontStyle.Bold);
            // A negative level means no value and blanks the label; for example, 40 is shown as
            // "40%".
            lblVolume.Text = newModel.VolumeLevel < 0 ? "" : newModel.VolumeLevel + "%";
        }

        /// <summary>
        /// Rebuilds the group box title from the group members each update, falling back to the
        /// plain name when the response is not in the Members case.
        /// </summary>
        private void ProcessGroup(AudioZoneResponse newModel)
        {
            if (newModel.AudioGroupCase == AudioZoneResponse.AudioGroupOneofCase.Members)
            {
                string membres = " | MEMBERS - ";
                foreach (var item in newModel.Members.Members)
                {
                    membres += "(";
                    // Each member adds "(unit-type-load ) "; for example, name Kitchen with
                    // members 1-5-12 and 1-5-13 gives "Kitchen | MEMBERS - (1-5-12 ) (1-5-13 ) ".
                    membres += item.CentralUnitNumber + "-" + item.ComponentType + "-" + item.Load + " ";
                    membres += ") ";
                }
                //join to group
                this.grbMain.Text = _name + membres;
            }
            else
            {
                this.grbMain.Text = _name;
            }
        }

        /// <summary>
        /// Any message that is not an ErrorResponse counts as a clear, so callers pass any other
        /// message to leave error mode.
        /// </summary>
        public void ApplyError(IMessage error)
        {
            // Only the single error of the response is converted and shown in the now-playing
            // label.
            if (error is be.cyladex.g3.proto.endpoints.ErrorResponse errorResponse)
            {
                OnErrorResponse(errorResponse.SingleError.ToErrors());
            }
            else
            {
                OnResetErrorResponse();
            }
        }
        #endregion

        #region  Control overrides
        /// <summary>
        /// Sets the plain name as the initial title; the first ApplyUpdate replaces it through
        /// ProcessGroup.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            grbMain.Text = _name;
            grbMain.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Called from WndProc after children are painted. The two diagonals use the current Width
        /// and Height, so the cross always spans the whole control.
        /// </summary>
        protected virtual void OnPaintOver(PaintEventArgs e)
        {
            if (mIsInError)
            {
                //Error lines to indicate a communication error
                e.Graphics.DrawLine(ERROR_PEN, new Point(0, 0), new Point(Width, Height));
                e.Graphics.DrawLine(ERROR_PEN, new Point(0, Height), new Point(Width, 0));
            }
        }

        #endregion

        #region button events

        /// <summary>
        /// The volume buttons do nothing until a first zone update has been cached; the other
        /// handlers send their request without this check.
        /// </summary>
        private async void btnVolumeUp_Click(object sender, EventArgs e)
        {
            if (_audioResponse == null)
                return;
            // A fresh gateway is fetched from the provider on every click rather than stored, so
            // the current connection is always used.
            await _connectionProvider().Audio.VolumeUpAsync(_deviceAddress);
        }

        private async void btnVolumeDown_Click(object sender, EventArgs e)
        {
            if (_audioResponse == null)
                return;
            await _connectionProvider().Audio.VolumeDownAsync(_deviceAddress);
        }

        /// <summary>
        /// Power, mute and unmute only send the request; the bold state changes only when a later
        /// ApplyUpdate reports the new zone state.
        /// </summary>
        private async void btnPowerOn_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.SetPowerOnAsync(_deviceAddress);
        }

        private async void btnPowerOff_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.SetPowerOffAsync(_deviceAddress);
        }

        private async void btnUnmute_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.UnMuteVolumeAsync(_deviceAddress);
        }

        private async void btnMute_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.MuteVolumeAsync(_deviceAddress);
        }

        /// <summary>
        /// Source handlers send the zero-based position matching the layout in InitializeSources, 0
        /// for btnSource1 up to 7 for btnSource8.
        /// </summary>
        private async void btnSource1_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.SetAudioSourceAsync(_deviceAddress, 0);
        }

        private async void btnSource2_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.SetAudioSourceAsync(_deviceAddress, 1);
        }

        private async void btnSource3_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.SetAudioSourceAsync(_deviceAddress, 2);
        }

        private async void btnSource4_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.SetAudioSourceAsync(_deviceAddress, 3);
        }

        private async void btnSource5_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.SetAudioSourceAsync(_deviceAddress, 4);
        }

        private async void btnSource6_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.SetAudioSourceAsync(_deviceAddress, 5);
        }

        private async void btnSource7_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.SetAudioSourceAsync(_deviceAddress, 6);
        }

        private async void btnSource8_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.SetAudioSourceAsync(_deviceAddress, 7);
        }

        /// <summary>
        /// Preset handlers send positions 0 to 9, the same numbering used to bold and enable the
        /// preset buttons in ApplyUpdate.
        /// </summary>
        private async void btnPreset1_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.ActivatePresetAsync(_deviceAddress, 0);
        }

        private async void btnPreset2_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.ActivatePresetAsync(_deviceAddress, 1);
        }

        private async void btnPreset3_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.ActivatePresetAsync(_deviceAddress, 2);
        }

        private async void btnPreset4_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.ActivatePresetAsync(_deviceAddress, 3);
        }

        private async void btnPreset5_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.ActivatePresetAsync(_deviceAddress, 4);
        }

        private async void btnPreset6_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.ActivatePresetAsync(_deviceAddress, 5);
        }

        private async void btnPreset7_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.ActivatePresetAsync(_deviceAddress, 6);
        }

        private async void btnPreset8_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.ActivatePresetAsync(_deviceAddress, 7);
        }

        private async void btnPreset9_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.ActivatePresetAsync(_deviceAddress, 8);
        }

        private async void btnPreset10_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.ActivatePresetAsync(_deviceAddress, 9);
        }

        /// <summary>
        /// Opens a modal picker over the zones gathered by InitializeSources and groups this zone
        /// with the one chosen; cancelling sends nothing.
        /// </summary>
        private async void btnLinkTo_Click(object sender, EventArgs e)
        {
            using (FormSelectAddressList form = new FormSelectAddressList("Audio zone to link"))
            {
                form.CurrentRegistredDevices = _componentAdressList;
                // ShowDialog blocks until the form closes, so DialogResult is final when it is
                // read on the next line.
                form.ShowDialog();
                if (form.DialogResult == DialogResult.OK)
                {
                    // The cast relies on Data being the zone address stored in InitializeSources;
                    // only one zone is sent per request.
                    var selectedAddress = (DeviceAddress)form.SelectedComponentAdress.Data;
                    await _connectionProvider().Audio.GroupWithAsync(_deviceAddress, new[] { selectedAddress });
                }
            }
        }

        /// <summary>
        /// Previous and Next cycle through the zone's sources in the given direction, not through
        /// presets.
        /// </summary>
        private async void btnPrevious_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.CycleAudioAsync(_deviceAddress, be.cyladex.g3.proto.endpoints.CycleDirection.Previous, be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest.Types.Type.SourceCycle);
        }

        private async void btnNext_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Audio.CycleAudioAsync(_deviceAddress, be.cyladex.g3.proto.endpoints.CycleDirection.Next, be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest.Types.Type.SourceCycle);
        }
        #endregion

        /// <summary>
        /// Reports the control's Name property, which the designer sets to the type name, not the
        /// _name shown in the group box.
        /// </summary>
        string IDiagDevices.Name => Name;
    }
}
