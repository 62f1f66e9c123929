/*
 * Shows the connection states of the OpenTunnel flow as a centred list and highlights the states
 * up to and including the current one. SetComponentData must be called before the list shows
 * anything: it subscribes to the tracker, then FillStatusList reads the states and their
 * translated texts from attributes on CommunicationState. Each CurrentState change from the
 * tracker sets StateToShow, which rebuilds _listStatesToShow, and the list is repainted on the UI
 * thread, where lstStatus_DrawItem draws each item bold black or grey. _listStatesToShow is locked
 * because the tracker's event may arrive on another thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.communication;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.prosoft.Classes;

namespace be.cyladex.nbtbase.usercontrols
{
    public class RemoteConnetionStatus : UserControl
    {
        /// <summary>
        /// Maps a CommunicationState field name to its translated text; null until FillStatusList
        /// runs, and until then AfterStateToShowChanged leaves the highlight list empty.
        /// </summary>
        private Dictionary<string, string> _mappingDictionary;
        private CommunicationState _endState;
        private CentralConnectionStatusInfo _trackingStatusInfo;
        private string _stateToShow;
        private TranslationResourceService _translationResourceService;
        private bool _visualizeRetryCount;
        private IContainer components;
        private ListBox lstStatus;

        /// <summary>
        /// Moves the PropertyChanged subscription from the old tracker to the new one, then calls
        /// the handler directly so the current state is read at once instead of at the next change;
        /// assigning the same tracker again does nothing.
        /// </summary>
        private CentralConnectionStatusInfo TrackingStatusInfo
        {
            get { return _trackingStatusInfo; }
            set
            {
                if (_trackingStatusInfo == value)
                    return;

                if (_trackingStatusInfo != null)
                {
                    _trackingStatusInfo.PropertyChanged -= TrackingStatusInfo_PropertyChanged;
                }

                _trackingStatusInfo = value;

                if (_trackingStatusInfo != null)
                {
                    _trackingStatusInfo.PropertyChanged += TrackingStatusInfo_PropertyChanged;
                }

                TrackingStatusInfo_PropertyChanged(this, new PropertyChangedEventArgs("CurrentState"));
            }
        }

        /// <summary>
        /// Only a real change rebuilds the highlight list, so FillStatusList calls
        /// AfterStateToShowChanged itself once the mapping exists.
        /// </summary>
        private string StateToShow
        {
            get { return _stateToShow; }
            set
            {
                if (_stateToShow == value)
                    return;

                _stateToShow = value;
                AfterStateToShowChanged();
            }
        }

        List<string> _listStatesToShow = new List<string>();

        public RemoteConnetionStatus()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A field qualifies only with a FlowsAttachedToState attribute listing OpenTunnel, a
        /// ResourceLocation attribute, and an integer value not above _endState; a field matching
        /// several attributes of either kind yields a duplicate name and ToDictionary throws.
        /// </summary>
        private void FillStatusList()
        {
            // Read types from the state (using reflection)
            var connectionStates = typeof(CommunicationState).GetFields()
                .Where(member => member.IsStatic)
                .SelectMany(member => member.GetCustomAttributes(typeof(FlowsAttachedToStateAttribute), true), (member, attribute) => new { member, attribute })
                .Where(a=> ((FlowsAttachedToStateAttribute)a.attribute).FlowAttachedToState.Any(x => x == "OpenTunnel"))
                .SelectMany(a => a.member.GetCustomAttributes(typeof(ResourceLocationAttribute), true), (a, resourceAtt) => new { a, resourceAtt })
                .Where(a => (int)a.a.member.GetValue(null) <= (int)_endState)
                .Select(a => new {Name= a.a.member.Name,Att= a.resourceAtt as ResourceLocationAttribute })
                .ToArray();

            this._mappingDictionary = connectionStates.ToDictionary(x => x.Name, x => be.cyladex.nbtbase.Classes.Resources.ConnectionStateRsm.GetString(x.Att.ResourcePropertyName));

            // Distinct shows states sharing one text only once; items are appended, so a second
            // SetComponentData call adds them again.
            this.lstStatus.Items.AddRange(this._mappingDictionary.Values.Distinct().ToArray());

            AfterStateToShowChanged();
        }

        /// <summary>
        /// The tracker is assigned before _endState and the mapping exist, so its immediate handler
        /// call only sets StateToShow and leaves the highlight list empty; FillStatusList then
        /// builds the list for the current state.
        /// </summary>
        public void SetComponentData(CentralConnectionStatusInfo tracker, CommunicationState endState, TranslationResourceService translation)
        {
            TrackingStatusInfo = tracker;
            this._endState = endState;
            this._translationResourceService = translation;

            FillStatusList();
        }

        /// <summary>
        /// Collects texts in dictionary order up to and including the current state's text: keys A,
        /// B, C with state B give the texts of A and B. If the state is no key, every text is
        /// collected.
        /// </summary>
        private void AfterStateToShowChanged()
        {
            lock (this._listStatesToShow)
            {
                _listStatesToShow.Clear();
                if (this._mappingDictionary == null)
                {
                    return;
                }

                foreach (var pair in this._mappingDictionary)
                {
                    if (pair.Key == this.StateToShow)
                    {
                        this._listStatesToShow.Add(pair.Value);
                        break;
                    }

                    this._listStatesToShow.Add(pair.Value);
                }
            }
        }

        private void TrackingStatusInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "CurrentState")
            {
                return;
            }

            lock (this)
            {
                this.StateToShow = TrackingStatusInfo.State.ToString();

                // Controls must be touched on the thread that created them, so a refresh requested
                // from another thread goes through Invoke.
                if (this.lstStatus.InvokeRequired)
                {
                    this.lstStatus.Invoke(new Action(() => { this.lstStatus.Refresh(); }));
                }
                else
                {
                    this.lstStatus.Refresh();
                }
            }
        }

        private void lstStatus_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();

            if (e.Index < 0)
                return;

            var item = this.lstStatus.Items[e.Index];
            Font textFont;
            Brush textBrush;
            var curState = this.StateToShow;
            // The text is centred in e.Bounds: in a 200-pixel-wide row an 80-pixel text starts 60
            // pixels from the left edge.
            var text = item.ToString();

            lock (this._listStatesToShow)
            {
                // An item is bold only while the current state itself is a key; a state beyond
                // _endState matches no key, so every item stays grey although the highlight list
                // holds all texts.
                if (curState != null && this._mappingDictionary.ContainsKey(curState) && this._listStatesToShow.Contains(text))
                {
                    textFont = new Font(e.Font, FontStyle.Bold);
                    textBrush = new SolidBrush(Color.Black);

                    var retrytext = this._translationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("Retry");

                    if (this.TrackingStatusInfo != null && this.TrackingStatusInfo.RetryCount > 0 && this._visualizeRetryCount)
                    {
                        text += string.Format(" ({0} {1}/{2})", retrytext, (this.TrackingStatusInfo.RetryCount+1), (this.TrackingStatusInfo.TotalRetryCounts+1));
                    }
                }
                else
                {
                    textBrush = new SolidBrush(Color.DarkGray);
                    textFont = e.Font;
                }
            }

            // Determine the size of the string.
            SizeF textSize = e.Graphics.MeasureString(text, textFont);

            // Draw the string.
            e.Graphics.DrawString(text, textFont, textBrush, e.Bounds.Left + (e.Bounds.Width / 2) - textSize.Width / 2, e.Bounds.Top + (e.Bounds.Height / 2) - textSize.Height / 2);

            // Only the bold font was created here; e.Font belongs to the event and is left alone.
            textBrush.Dispose();
            if (textFont != e.Font)
                textFont.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteConnetionStatus));
            this.lstStatus = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lstStatus
            // 
            this.lstStatus.BackColor = System.Drawing.SystemColors.Control;
            this.lstStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstStatus.CausesValidation = false;
            resources.ApplyResources(this.lstStatus, "lstStatus");
            this.lstStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lstStatus.Name = "lstStatus";
            this.lstStatus.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lstStatus.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstStatus_DrawItem);
            // 
            // RemoteConnetionStatus
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStatus);
            this.Name = "RemoteConnetionStatus";
            this.ResumeLayout(false);

        }
    }
}
