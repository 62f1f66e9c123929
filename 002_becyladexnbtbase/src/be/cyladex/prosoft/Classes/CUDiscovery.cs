/*
 * Runs an SSDP search for units on a background thread and shows the replies in a FormSearchCU
 * list. startDiscovery builds the form, forces its window handle into existence and only then
 * starts the thread. Each reply is marshalled back to the UI thread, where it is either added or,
 * for a serial number already listed, updated in place. A unit is selectable only when no TDS
 * number is required or its own matches. Dispose cancels the token the search was given.
 */
using System;
using be.cyladex.nbtbase.albenor.albenor.classes;
using be.cyladex.nbtbase.doip;
using System.Linq;
using System.Threading;
using be.cyladex.prosoft.forms;

namespace be.cyladex.prosoft.Classes
{
    internal class CUDiscovery : IDisposable
    {
        private FormSearchCU mFormSearchCU;
        public delegate void UpdateCUList(BusAdres item);
        private CancellationTokenSource tokenSource = new CancellationTokenSource();

        private Thread mReceiveThread;
        /// <summary>
        /// Empty means any unit may be selected; otherwise only units reporting exactly this TDS
        /// number are enabled.
        /// </summary>
        private string _requiredTdsNumber = "";

        public FormSearchCU startDiscovery(string enableOnTdsNumber = "")
        {
            mFormSearchCU = new FormSearchCU();
            mFormSearchCU.cuList.SelectedIndexChanged += CuList_SelectedIndexChanged;
            mReceiveThread = new Thread(discover);
            mReceiveThread.Name = "SSDP discover thread";
            _requiredTdsNumber = enableOnTdsNumber;
            // The handle is created here, on the calling UI thread, so results from the
            // discovery thread are always marshalled to it.
            IntPtr formHandle = mFormSearchCU.Handle;
            mReceiveThread.Start();
            return mFormSearchCU;
        }

        private void CuList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A string item, or no selection at all, fails the type test. The select button
            // therefore stays off until an Enabled unit result is chosen.
            if (!(mFormSearchCU.cuList.SelectedItem is CUDiscoveryResult))
            {
                mFormSearchCU.selectButton.Enabled = false;
            }
            else
            {
                mFormSearchCU.selectButton.Enabled = ((CUDiscoveryResult)mFormSearchCU.cuList.SelectedItem).Enabled;
            }
        }

        private void discover()
        {
            foreach (var i in UPnPDiscovery.Discover(tokenSource.Token, "urn:cyladex-be:device:doip:3", "239.255.255.250", 1900, 3))
            {
                addFoundDevices(i.Item2);
            }

            // When string items are still listed once the search ends, they are replaced by the
            // three-line not-found message. Adding a unit clears the strings, so a list that holds
            // any found unit is left alone.
            if (mFormSearchCU.IsHandleCreated)
            {
                mFormSearchCU.BeginInvoke(new Action(() =>
                {
                    if (mFormSearchCU.cuList.Items.OfType<string>().Any())
                    {
                        mFormSearchCU.cuList.Items.Clear();
                        mFormSearchCU.cuList.Items.Add("No central units found.");
                        mFormSearchCU.cuList.Items.Add("Please make sure that the CU is powered on and connected to the network,");
                        mFormSearchCU.cuList.Items.Add("and that prosoft is connected to the same network as the CU.");
                    }
                }));
            }
        }

        private void addFoundDevices(BusAdres device)
        {
            // A unit that answers after the dialog has closed is dropped: without a window handle,
            // BeginInvoke would throw on the search thread.
            if (!mFormSearchCU.IsHandleCreated)
            {
                return;
            }

            // A call from the search thread re-posts this same method to the UI thread with
            // BeginInvoke, which returns at once; the second pass then takes the else branch.
            if (mFormSearchCU.InvokeRequired)
            {
                UpdateCUList invoker = new UpdateCUList(addFoundDevices);
                mFormSearchCU.BeginInvoke(invoker, new object[] { device });
            }
            else
            {
                // Units are matched by serial number, so a repeated reply from the same unit
                // updates its entry instead of adding a duplicate.
                CUDiscoveryResult existingResult =
                    mFormSearchCU.cuList.Items.OfType<CUDiscoveryResult>().FirstOrDefault(x => x.SerialNumber == device.SerialNumber);
                

                // Reads Items[0], so the list must hold at least one entry at this point. A
                // leading string marks placeholder text, which is cleared before the first unit
                // goes in.
                if (mFormSearchCU.cuList.Items[0] is string)
                {
                    mFormSearchCU.cuList.Items.Clear();
                }

                if (existingResult == null)
                {
                    CUDiscoveryResult result = new CUDiscoveryResult()
                    {
                        Ip = device.IpAddress,
                        MacAddress = device.MacAddress,
                        SerialNumber = device.SerialNumber,
                        TdsNumber = device.TdsNumber,
                        Model = device,
                        Enabled = (_requiredTdsNumber == "" || _requiredTdsNumber == device.TdsNumber)
                    };
                    mFormSearchCU.cuList.Items.Add(result);
                }
                else
                {
                    existingResult.Ip = device.IpAddress;
                    existingResult.MacAddress = device.MacAddress;
                    existingResult.SerialNumber = device.SerialNumber;
                    existingResult.TdsNumber = device.TdsNumber;
                    existingResult.Model = device;
                    existingResult.Enabled = (_requiredTdsNumber == "" || _requiredTdsNumber == device.TdsNumber);
                    // The list shows each entry through ToString, so Refresh repaints it and the
                    // changed fields appear.
                    mFormSearchCU.cuList.Refresh();
                }
            }
        }

        public void Dispose()
        {
            tokenSource.Cancel();
        }
    }

    public class CUDiscoveryResult
    {
        public string SerialNumber { get; set; }
        public string TdsNumber { get; set; }
        public string MacAddress { get; set; }
        public string Ip { get; set; }
        public BusAdres Model { get; set; }
        public bool Enabled { get; set; }

        public override string ToString()
        {
            // Each field is padded to a fixed width and then cut to a maximum, so the
            // tab-separated columns line up. The serial number is padded to 18 characters but cut
            // to 15, so "ABC" becomes "ABC" followed by 12 spaces.
            string ip = string.Format("{0,-18}", this.Ip);
            if (ip.Length > 18)
                ip = ip.Substring(0, 18);

            string serialNumber = string.Format("{0,-18}", this.SerialNumber);
            if (serialNumber.Length > 15)
                serialNumber = serialNumber.Substring(0, 15);

            string tdsNumber = string.Format("{0,-10}", this.TdsNumber);
            if (tdsNumber.Length > 10)
                tdsNumber = tdsNumber.Substring(0, 10);

            string macAddress = string.Format("{0,-25}", this.MacAddress);
            if (macAddress.Length > 25)
                macAddress = macAddress.Substring(0, 25);

            return String.Format("IP:{0}\tSN:{1}\tTDS{2}\tMac:{3}", ip, serialNumber, tdsNumber, macAddress);
        }
    }
}
