/*
 * A user control for choosing default or custom connection settings. SetIPInfo loads a
 * GuiConnectionSetting and remembers its host and port. The combo box shows or hides the custom
 * fields. GetIPInfo builds a new setting from the current choice, or returns null when the entered
 * host or port is rejected, which HasValidIpInfo reports as false.
 */
using System;
using System.Net;
using System.Windows.Forms;
namespace be.cyladex.guitable.usercontrols
{
    using guitable;
    using nbtbase.classes;
    using nbtbase.constants;
    using usercontrols;
    using System.Net.Sockets;
    using System.Net;

    public partial class ConnectionSetter : UserControl
    {

        private string mOrgIP;
        private int mOrgPort;
        public ConnectionSetter()
        {
            InitializeComponent();
            cmbIPSettings.Items.Add("Default");
            cmbIPSettings.Items.Add("Custom");
            // Index 0 is Default and index 1 is Custom; both the visibility handler and GetIPInfo
            // rely on this order.
            cmbIPSettings.SelectedIndex = 0;
        }

        private void cmbIPSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool customVisible = cmbIPSettings.SelectedIndex == 1;
            lblIpAddress.Visible = customVisible;
            lblPortNr.Visible = customVisible;
            txbIpAddress.Visible = customVisible;
            txbPortNr.Visible = customVisible;
        }

        public void SetIPInfo(GuiConnectionSetting gcs)
        {
            if (gcs.mUseLocationIP){
                cmbIPSettings.SelectedIndex = 0;
            }
            else{
                cmbIPSettings.SelectedIndex = 1;
            }
            
            txbIpAddress.Text = gcs.mHostName;
            txbPortNr.Text = gcs.mPortNr.ToString();
            mOrgIP = gcs.mHostName;
            mOrgPort = gcs.mPortNr;
        }

        public bool HasValidIpInfo(){
            if(GetIPInfo() == null){
                return false;
            }
            return true;
        }

        public GuiConnectionSetting GetIPInfo(){
            if(cmbIPSettings.SelectedIndex == 0){
                // Default returns the host and port last passed to SetIPInfo, not the text box
                // contents; before any SetIPInfo call these are null and 0.
                return new GuiConnectionSetting(true, mOrgIP, mOrgPort);
            }
            string ip = null;
            try{
                ip = IPAddress.Parse(txbIpAddress.Text).ToString();
            }
            catch(Exception){
                try{
                    ip = Dns.GetHostEntry(txbIpAddress.Text).HostName;
                }
                catch(Exception){
                    // The text is neither a literal address nor a resolvable name. If a fixed host
                    // does resolve, lookups work, so the entry is rejected; if that lookup also
                    // fails, the raw text is kept unless it is blank.
                    try{
                        Dns.GetHostEntry("www.vendor.example");
                        return null;
                    }
                    catch (Exception){
                        ip = txbIpAddress.Text;
                        if (ip.Trim() == ""){
                            return null;
                        }
                    }
                }
            }
            int port = 55958;
            try{
                // Port text that is not numeric or does not fit an int makes the whole result
                // null.
                port = Convert.ToInt32(txbPortNr.Text);
            }
            catch (Exception){
                return null;
            }
            return new GuiConnectionSetting(false, ip, port);
        }

    }
}
