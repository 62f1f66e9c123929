/*
 * Edits one video door phone (camera, phone codes and door function) in a dialog. The constructor
 * either creates a new device for the active central unit or works on a clone of the given one, so
 * the controls' bindings and handlers write to that working copy. OK hands the copy to the table
 * manager's AddVideoDoorPhone and marks the main form unsaved. The copy's PropertyChanged event
 * keeps Enabled states and the video-mode radio buttons in step. The RTSP-over-TCP checkbox keeps
 * the ":rtsp-tcp=1" token in VideoArguments matching its state. Test Video shows a preview fed by
 * a bitmap provider, and under Mono a shared timer runs the WPF dispatcher queue.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using VideoImageProvider;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormIPCamera : Form, IInterfaces.INewDeviceScreenT<TTVideoDoorPhone>
    {
        /// <summary>
        /// Supplies the main form; OK tolerates a null list with the null-conditional call.
        /// </summary>
        private FormList mFormList;
        /// <summary>
        /// The working copy that every binding and handler writes to.
        /// </summary>
        private TTVideoDoorPhone mIPCamera;
        /// <summary>
        /// Static, so one timer serves every instance for the rest of the process once Test Video
        /// creates it.
        /// </summary>
        private static Timer dispatcherPump;

        /// <summary>
        /// Set only by OK, so it stays null when the dialog is cancelled.
        /// </summary>
        public TTVideoDoorPhone NewDevice { get; private set; }

        public FormIPCamera(FormList formList, TTVideoDoorPhone videoDoorPhone) {
            InitializeComponent();
            be.cyladex.nbtbase.classes.ScreenPlacement.KeepOnScreen(this);

            toolTip1.SetToolTip(btnAdvanced, "An option that only applies to the stream directly before it and that overrides previous settings");

            this.AcceptButton = okCancelPanel1.OKButton;
            this.CancelButton = okCancelPanel1.CancelButton;
            okCancelPanel1.OKButton.Click += OKButton_Click;
            mFormList = formList;

            mIPCamera = videoDoorPhone;
            if (mIPCamera == null) {
                mIPCamera = ProsoftWorkspaceContext.Current.DoipTableManager.CreateIPCamera(
                    ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
            }
            else {
                // Editing a clone means changes reach the passed object only through what
                // AddVideoDoorPhone does with the copy on OK.
                mIPCamera = (TTVideoDoorPhone)mIPCamera.Clone();
            }
            mIPCamera.PropertyChanged += MIPCamera_PropertyChanged;

            fncSelector1.setParentFnc(155);
            fncSelector1.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            fncSelector1.Changed += fncSelector1_Changed;
            fncSelector1.TableChanged += fncSelector1_TableChanged;
            fncSelector1.New_Button_Clicked += fncSelector_New_Button_Clicked;
            fncSelector1.Edit_Button_Clicked += fncSelector_Edit_Button_Clicked;
            // Loads the copy's current function set; fncSelector1_Changed writes later selections
            // back.
            fncSelector1.setFncSet(mIPCamera.mFncSet);

            // Name, CloudPort, UserName, PassWord and the DTMF codes update the copy when the box
            // is validated. Url and CallID update on every keystroke, so typing a URL switches the
            // video mode at once.
            txbName.DataBindings.Add("Text", mIPCamera, nameof(mIPCamera.Name));
            txbUrl.DataBindings.Add("Text", mIPCamera, nameof(mIPCamera.Url), false, DataSourceUpdateMode.OnPropertyChanged);
            txbCloudAccessPort.DataBindings.Add("Text", mIPCamera, nameof(mIPCamera.CloudPort));
            txbUserName.DataBindings.Add("Text", mIPCamera, nameof(mIPCamera.UserName));
            txbPassword.DataBindings.Add("Text", mIPCamera, nameof(mIPCamera.PassWord));

            txbCallID.DataBindings.Add("Text", mIPCamera, nameof(mIPCamera.CallID), false, DataSourceUpdateMode.OnPropertyChanged);
            txbDtmfDoor.DataBindings.Add("Text", mIPCamera, nameof(mIPCamera.DTMFDoor));
            txbDtmfTalk.DataBindings.Add("Text", mIPCamera, nameof(mIPCamera.DTMFTalk));
            txbDTMFStopCode.DataBindings.Add("Text", mIPCamera, nameof(mIPCamera.DTMFStop));

            // These Enabled bindings follow HasCamera and HasPhone and are re-read in
            // MIPCamera_PropertyChanged.
            btnTestVideo.DataBindings.Add("Enabled", mIPCamera, nameof(mIPCamera.HasCamera));
            pnlExtraCameraProperties.DataBindings.Add("Enabled", mIPCamera, nameof(mIPCamera.HasCamera));

            txbDtmfTalk.DataBindings.Add("Enabled", mIPCamera, nameof(mIPCamera.HasPhone));
            txbDTMFStopCode.DataBindings.Add("Enabled", mIPCamera, nameof(mIPCamera.HasPhone));
            txbDtmfDoor.DataBindings.Add("Enabled", mIPCamera, nameof(mIPCamera.HasPhone));
            lblDtmfTalk.DataBindings.Add("Enabled", mIPCamera, nameof(mIPCamera.HasPhone));
            lblDtmfDoor.DataBindings.Add("Enabled", mIPCamera, nameof(mIPCamera.HasPhone));
            lblDtmfStopTalk.DataBindings.Add("Enabled", mIPCamera, nameof(mIPCamera.HasPhone));

            // Hidden unless the device is H264, which is the only branch below that shows it.
            chbRtspOverTcp.Visible = false;

            // The flags are tested in this order. If none is true, no radio is checked and the
            // designer's enabled states stay.
            if (mIPCamera.IsStillImage) {
                rdbH264.Enabled = false;
                rdbStillImage.Checked = true;
                rdbStillImage.Enabled = true;
                rdbServerStreaming.Enabled = true;
            }
            else if (mIPCamera.IsJpegStream) {
                rdbH264.Enabled = false;
                rdbServerStreaming.Checked = true;
                rdbStillImage.Enabled = true;
                rdbServerStreaming.Enabled = true;
            }
            else if (mIPCamera.IsH264) {
                rdbH264.Enabled = true;
                rdbH264.Checked = true;
                rdbStillImage.Enabled = false;
                rdbServerStreaming.Enabled = false;
                chbRtspOverTcp.Visible = true;
                // Setting Checked fires chbRtspOverTcp_CheckedChanged, whose early return stops a
                // second token from being appended. For example, "a :rtsp-tcp=1" stays unchanged.
                if (mIPCamera.VideoArguments != null && mIPCamera.VideoArguments.Contains(":rtsp-tcp=1")) {
                    chbRtspOverTcp.Checked = true;
                }
            }

        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // Moving focus validates the focused text box, so its OnValidation binding writes the
            // last typed text into the copy before the copy is stored.
            okCancelPanel1.OKButton.Focus();
            NewDevice = mIPCamera;
            ProsoftWorkspaceContext.Current.DoipTableManager.AddVideoDoorPhone(mIPCamera);
            mFormList?.FrmMain.SetSaved(false);
            Close();
        }

        private void MIPCamera_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Mono's bindings follow only <Property>Changed events, not INotifyPropertyChanged: the
            // Enabled bindings, which follow HasCamera and HasPhone, are read again on each change.
            foreach (var control in new Control[] { btnTestVideo, pnlExtraCameraProperties, txbDtmfTalk, txbDTMFStopCode, txbDtmfDoor, lblDtmfTalk, lblDtmfDoor, lblDtmfStopTalk })
                control.DataBindings["Enabled"].ReadValue();
            if (e.PropertyName == nameof(mIPCamera.Url))
            {
                if (mIPCamera.Url.StartsWith("rtsp"))
                {
                    rdbServerStreaming.Enabled = false;
                    rdbStillImage.Enabled = false;
                    rdbH264.Enabled = true;
                    rdbH264.Checked = true;
                    chbRtspOverTcp.Visible = true;
                }
                else
                {
                    rdbServerStreaming.Enabled = true;
                    rdbStillImage.Enabled = true;
                    rdbH264.Enabled = false;
                    chbRtspOverTcp.Visible = false;
                    // When leaving an rtsp URL, no JPEG radio is checked, so Still Image is
                    // checked. The radios share a panel, so this unchecks H264, and its handler
                    // clears and hides the TCP option.
                    if (!rdbServerStreaming.Checked && !rdbStillImage.Checked)
                    {
                        rdbStillImage.Checked = true;
                    }
                }
            }
        }

        private void fncSelector1_Changed(object sender)
        {
            mIPCamera.mFncSet = fncSelector1.GetTTFncSet();
        }

        private void fncSelector1_TableChanged(object sender)
        {
            // Reloads the tables whenever the selector reports that they changed, so its lists
            // match DoipTable.
            fncSelector1.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
        }

        private TTDevice fncSelector_New_Button_Clicked(usercontrols.FncSelector sender)
        {
            // Returns whatever device the shared handler creates, for the selector to use.
            return Classes.FunctionSelectorButtonHandler.Handle_New_Press(
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, new FormList(mFormList.FrmMain, 0), sender.GetTTFncSet().mFnc, null);
        }

        private TTDevice fncSelector_Edit_Button_Clicked(usercontrols.FncSelector sender)
        {
            var fncSet = sender.GetTTFncSet();

            return Classes.FunctionSelectorButtonHandler.TryHandle_Edit_Press(
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, new FormList(mFormList.FrmMain, 0), fncSet.mFnc,
                fncSet.Load, fncSet.Centrale);
        }

        private void btnRooms_Click(object sender, EventArgs e)
        {
            // Only the copy's Room object and the table's rooms are passed in. Nothing is read
            // back after the dialog closes.
            var formSelectRooms = new FormSelectRoom(mIPCamera.Room, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms);
            formSelectRooms.ShowDialog();
            formSelectRooms.Dispose();
        }

        private void btnTestVideo_Click(object sender, EventArgs e) {
            // CheckUrl runs first, before the URL is handed to the provider.
            mIPCamera.CheckUrl();
            // Focus change commits pending UserName and PassWord edits, which bind on validation,
            // before they are read below.
            btnTestVideo.Focus();

            CameraPreview cameraPreview = new CameraPreview();

            // The provider posts its frames to this thread's WPF dispatcher, which the Windows Forms
            // loop runs on Windows; under Mono nothing does, so from here on a timer runs its queue.
            if (dispatcherPump == null && Type.GetType("Mono.Runtime") != null)
            {
                // Every 20 ms, a nested frame is pushed whose only exit is a Background-priority
                // callback. All queued work of higher priority therefore runs before the frame
                // ends.
                dispatcherPump = new Timer { Interval = 20, Enabled = true };
                dispatcherPump.Tick += (s, a) =>
                {
                    var frame = new System.Windows.Threading.DispatcherFrame();
                    System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, (Action)(() => frame.Continue = false));
                    System.Windows.Threading.Dispatcher.PushFrame(frame);
                };
            }
            // The using block disposes the provider once the modal preview closes. The preview
            // itself is disposed afterwards.
            using (var bitmapProvider = SourceProviderFactory.CreateBitmapProvider(mIPCamera.Url, mIPCamera.UserName, mIPCamera.PassWord,
                System.Windows.Threading.Dispatcher.CurrentDispatcher, mIPCamera.IsStillImage, chbRtspOverTcp.Checked))
            {
                cameraPreview.BitmapProvider = bitmapProvider;
                bitmapProvider.Start();

                cameraPreview.ShowDialog();
            }
            cameraPreview.Dispose();
        }

        private void rdbStillImage_CheckedChanged(object sender, EventArgs e)
        {
            // Only the newly checked radio writes a flag; unchecking is left to the handler of
            // whichever radio was checked.
            if (rdbStillImage.Checked)
            {
                mIPCamera.IsStillImage = true;
            }
        }

        private void rdbServerStreaming_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbServerStreaming.Checked)
            {
                mIPCamera.IsJpegStream = true;
            }
        }

        private void rdbH264_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbH264.Checked)
            {
                mIPCamera.IsH264 = true;
                chbRtspOverTcp.Visible = true;
            }
            else
            {
                // Unchecking fires chbRtspOverTcp_CheckedChanged, which strips the TCP token from
                // VideoArguments.
                chbRtspOverTcp.Checked = false;
                chbRtspOverTcp.Visible = false;
            }
        }

        private void btnAdvanced_Click(object sender, EventArgs e)
        {
            var frm =new CameraAdvancedOptions();

            frm.StartPosition = FormStartPosition.CenterParent;
            frm.Arguments = mIPCamera.VideoArguments;

            // The edited arguments replace VideoArguments only when the dialog returns OK.
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
               mIPCamera.VideoArguments = frm.Arguments;
            }

            frm.Dispose();

        }

        #region IInterfaces.INewDeviceScreenT<TTVideoDoorPhone> Members
        public TTDevice GetNewDevice()
        {
            // Null until OK has been clicked.
            return NewDevice;
        }
        #endregion


        private void chbRtspOverTcp_CheckedChanged(object sender, EventArgs e)
        {
            // Already present, so nothing is added. This is the case when the constructor restores
            // the checkbox.
            if (chbRtspOverTcp.Checked && mIPCamera.VideoArguments != null && mIPCamera.VideoArguments.Contains(":rtsp-tcp=1"))
            {
                return;
            }

            if (chbRtspOverTcp.Checked)
            {
                if (mIPCamera.VideoArguments != null)
                { 
                    // "-x" becomes "-x :rtsp-tcp=1", while null becomes ":rtsp-tcp=1".
                    mIPCamera.VideoArguments += " :rtsp-tcp=1";
                }
                else
                { 
                    mIPCamera.VideoArguments = ":rtsp-tcp=1";
                }
            }
            else
            {
                if (mIPCamera.VideoArguments != null && mIPCamera.VideoArguments.Contains(":rtsp-tcp=1"))
                {
                    // Replace removes every occurrence and Trim drops the leftover space, so "-x
                    // :rtsp-tcp=1" becomes "-x".
                    mIPCamera.VideoArguments = mIPCamera.VideoArguments.Replace(":rtsp-tcp=1", "").Trim();
                }
            }
        }
    }
}
