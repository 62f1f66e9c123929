/*
 * Runs a guided factory reset of a central unit from a WinForms dialog, showing each stage as a
 * ListView row with an icon and, for some stages, a progress bar. The first start button asks the
 * central unit service for a connection check and goes on to the reset only when it returns zero.
 * The second button skips that check, fetches the image into a local folder and serves it over
 * TFTP. Both call ResetWithoutPassthrough, which rebuilds the rows, tells the unit to reset and
 * reboot, and feeds its UDP console output line by line to processLine. A run that never reaches
 * the final row ends with its unfinished rows marked failed and a prompt to reset manually.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using be.cyladex.communication;
using be.cyladex.communication.Interfaces;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.Extensions;
using Tftp.Net;
using TaskEx = System.Threading.Tasks.Task;

namespace be.cyladex.nbtbase.forms
{
    public class FormComFactoryReset : Form
    {
        /// <summary>
        /// Supplies the connection check, the reset command and the reboot; it is injected once and
        /// shared by both start buttons.
        /// </summary>
        private readonly ICentralUnitService _centralUnitService;
        /// <summary>
        /// Holds the rows of whichever phase is showing, in insertion order.
        /// HandleConnectionCheckerOutput finds rows by position, while the reset code finds them by
        /// Tag, so both the order and the tags matter.
        /// </summary>
        private readonly List<ListViewItem> _connectionItems = new List<ListViewItem>();
        /// <summary>
        /// Static so the static TFTP read handler can reach the folder it serves; the constructor
        /// sets it before any server is started.
        /// </summary>
        private static string TftpServerDirectory = "";
        /// <summary>
        /// These three flags tell processLine which progress bar an otherwise unrecognised console
        /// line belongs to; the finally blocks clear them after each run.
        /// </summary>
        private bool downloadProgress;
        private bool bootImgProgress;
        private bool rootfsProgress;
        
        public FormComFactoryReset(ICentralUnitService centralUnitService)
        {
            InitializeComponent();
            _centralUnitService = centralUnitService;

            // A single column spans the list less 25 pixels, so each row's text fits on one line
            // beside its icon.
            lsvResult.Columns.Add("totaaloverbodigekolomdietochnodigisomdegroupstegebruiken");
            lsvResult.Columns[0].Width = lsvResult.Width - 25;
            lsvResult.Items.Clear();

            lsvResult.SmallImageList = imageList1;
            lsvResult.Visible = false;

            // The title warns the user not to interrupt, since the unit is rebooted part-way
            // through the process.
            this.Text = this.Text + " do not interrupt this process";
            
            // The same folder serves as the download cache and as the TFTP root; it is created up
            // front so that a first run already has somewhere to write.
            TftpServerDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                         "CYLADEX", "PROSOFT", "DOWNLOADS");

            if (!Directory.Exists(TftpServerDirectory))
            {
                Directory.CreateDirectory(TftpServerDirectory);
            }

            try
            {
                // Any failure while building the check rows is swallowed, leaving the form usable
                // with a partial list.
                _connectionItems.Clear();

                lsvResult.Items.Clear();
                lsvResult.Groups.Clear();

                var connectionGroup = new ListViewGroup("Connection check");
                lsvResult.Groups.Add(connectionGroup);

                // Check rows start with ImageIndex -1, which shows no icon. Their Tags are powers
                // of two, but HandleConnectionCheckerOutput updates them by list position (0 to
                // 6), not by Tag.
                var hasNetworkConnectItem = new ListViewItem("Has network connection", connectionGroup)
                {
                    ImageIndex = -1,
                    Tag = 1
                };
                lsvResult.Items.Add(hasNetworkConnectItem);
                _connectionItems.Add(hasNetworkConnectItem);

                var canPingInternet = new ListViewItem("Can ping internet", connectionGroup)
                {
                    ImageIndex = -1,
                    Tag = 2
                };
                lsvResult.Items.Add(canPingInternet);
                _connectionItems.Add(canPingInternet);

                var canReachInternet = new ListViewItem("Can reach internet", connectionGroup)
                {
                    ImageIndex = -1,
                    Tag = 4
                };
                lsvResult.Items.Add(canReachInternet);
                _connectionItems.Add(canReachInternet);

                var canResolveInternet = new ListViewItem("Can resolve domain names", connectionGroup)
                {
                    ImageIndex = -1,
                    Tag = 8
                };
                lsvResult.Items.Add(canResolveInternet);
                _connectionItems.Add(canResolveInternet);

                var canPingServer = new ListViewItem("Can ping image server", connectionGroup)
                {
                    ImageIndex = -1,
                    Tag = 16
                };
                lsvResult.Items.Add(canPingServer);
                _connectionItems.Add(canPingServer);

                var canReachServer = new ListViewItem("Can reach image server", connectionGroup)
                {
                    ImageIndex = -1,
                    Tag = 32
                };
                lsvResult.Items.Add(canReachServer);
                _connectionItems.Add(canReachServer);

                var canDownload = new ListViewItem("Can retrieve image from image server", connectionGroup)
                {
                    ImageIndex = -1,
                    Tag = 64
                };
                lsvResult.Items.Add(canDownload);
                _connectionItems.Add(canDownload);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Standard reset: run the connection check first, then the reset without the TFTP step.
        /// Any exception ends in a message box, and the button is re-enabled in finally, so the
        /// user can try again.
        /// </summary>
        private async void btnStart_Click(object sender, EventArgs e)
        {

            try
            {
                pnlWarning.Visible = false;
                btnStart.Enabled = false;
                btnStartProsoft.Enabled = false;
                lsvResult.Visible = true;

                // Each progress string, such as "INET_PING=Y", is handed to
                // HandleConnectionCheckerOutput while the check runs.
                var result = await _centralUnitService.GetConnectionCheckingResultAsync(
                    new Progress<string>(HandleConnectionCheckerOutput));

                // A non-zero result stops here: the user is offered the manual procedure and the
                // dialog closes, so no reset command is sent.
                if (result != 0)
                {
                    ShowMessageBoxManualReset();
                    Close();
                    return;
                }

                // This replaces the check rows with the reset rows and returns once the unit
                // reports success, the UDP wait times out, or no IPv4 address is found.
                await ResetWithoutPassthrough(false);

                //check if partition creation has failed
                var imageCreatedItem = _connectionItems.Where(x => (int)x.Tag == 6).FirstOrDefault();
                // The final row (Tag 6) still having no icon means "Resetting the device SUCCESS"
                // never arrived. Every row that was never reached is then shown with image 2
                // before the manual-reset prompt appears.
                if (imageCreatedItem != null && (imageCreatedItem.ImageIndex == -1))
                {
                    foreach (var lsvResultItem in _connectionItems)
                    {
                        if (lsvResultItem.ImageIndex == -1)
                            lsvResultItem.ImageIndex = 2;
                    }

                    ShowMessageBoxManualReset();
                }

                // After a run, whatever its outcome, the start button is rewired to close the
                // dialog: the old handler is removed so that a second click cannot start another
                // reset.
                btnStartProsoft.Visible = false;
                btnStart.Text = "Close";
                btnStart.Click -= btnStart_Click;
                btnStart.Click += (o, args) => { Close(); };
            }
            catch (SocketException)
            {
                MessageBox.Show(this, "Unable to follow or start factory reset, please check manual");
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            finally
            {
                // The flags are cleared so that a later run does not route numeric lines to a bar
                // from this one.
                btnStart.Enabled = true;
                downloadProgress = false;
                bootImgProgress = false;
                rootfsProgress = false;
            }
        }
        
        private void ShowMessageBoxManualReset() 
        {
            // Asks with a Yes/No box whether to open the manual-reset instructions; only Yes opens
            // the page.
            if (TTMessageBox.Show(this, "Unable to perform factory reset. Reset manually following the steps in the link below.\nhttps://support.vendor.example/Factory+reset+TDS10309+DOMUS+or+TDS10300+PALAS\nDo you want to go there now?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
                WebLink.Open("https://support.vendor.example/Factory+reset+TDS10309+DOMUS+or+TDS10300+PALAS");
            }
        }
        
        /// <summary>
        /// Parses strings of the form KEY=value. The first character after '=' decides the icon:
        /// for "TFTP_FILE=Y" row 6 gets image 1, and for "TFTP_FILE=N" it gets image 2. A string
        /// without '=' throws inside the try and is only logged.
        /// </summary>
        private void HandleConnectionCheckerOutput(string s)
        {
            try
            {
                char result = s.Split('=')[1][0];

                // The keys map to rows 0 to 6 in the order the constructor adds them. Unknown keys
                // change nothing.
                if (s.StartsWith("INET_ADDR"))
                {
                    if (result == 'Y')
                        _connectionItems[0].ImageIndex = 1;
                    else
                        _connectionItems[0].ImageIndex = 2;
                }
                else if (s.StartsWith("INET_PING"))
                {
                    if (result == 'Y')
                        _connectionItems[1].ImageIndex = 1;
                    else
                        _connectionItems[1].ImageIndex = 2;
                }
                else if (s.StartsWith("INET_CONN"))
                {
                    if (result == 'Y')
                        _connectionItems[2].ImageIndex = 1;
                    else
                        _connectionItems[2].ImageIndex = 2;
                }
                else if (s.StartsWith("INET_NAME"))
                {
                    if (result == 'Y')
                        _connectionItems[3].ImageIndex = 1;
                    else
                        _connectionItems[3].ImageIndex = 2;
                }
                else if (s.StartsWith("SERV_PING"))
                {
                    if (result == 'Y')
                        _connectionItems[4].ImageIndex = 1;
                    else
                        _connectionItems[4].ImageIndex = 2;
                }
                else if (s.StartsWith("TFTP_CONN"))
                {
                    if (result == 'Y')
                        _connectionItems[5].ImageIndex = 1;
                    else
                        _connectionItems[5].ImageIndex = 2;
                }
                else if (s.StartsWith("TFTP_FILE"))
                {
                    if (result == 'Y')
                        _connectionItems[6].ImageIndex = 1;
                    else
                        _connectionItems[6].ImageIndex = 2;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }


        /// <summary>
        /// Runs the reset itself. It rebuilds the rows and progress bars, picks the local IPv4
        /// address, serves the image over TFTP if asked to, starts the reset and a reboot, then
        /// listens on UDP port 6666 for the unit's console text until success or silence. Callers
        /// judge the outcome by the Tag 6 row rather than by a return value.
        /// </summary>
        private async TaskEx ResetWithoutPassthrough(bool viaProsoft) {
            _connectionItems.Clear();

            lsvResult.Items.Clear();
            lsvResult.Groups.Clear();

            var factoryResetGroup = new ListViewGroup("Factory reset");
            lsvResult.Groups.Add(factoryResetGroup);

            // The PROSOFT path puts two extra rows (Tags -2 and -1) ahead of the shared rows, so
            // reset rows must be found by Tag, never by position.
            if (viaProsoft)
            {
            var retrieveUpdate = new ListViewItem("Retrieving update file", factoryResetGroup)
            {
                ImageIndex = -1,
                Tag = -2
            };
            lsvResult.Items.Add(retrieveUpdate);
            _connectionItems.Add(retrieveUpdate);


            var serverPrep = new ListViewItem("Preparing Server", factoryResetGroup)
            {
                ImageIndex = -1,
                Tag = -1
            };
            lsvResult.Items.Add(serverPrep);
            _connectionItems.Add(serverPrep);
            }

            var serverFound = new ListViewItem("Starting factory reset", factoryResetGroup)
            {
                ImageIndex = -1,
                Tag = 1
            };
            lsvResult.Items.Add(serverFound);
            _connectionItems.Add(serverFound);

            var downloadFile = new ListViewItem("Downloading update file", factoryResetGroup)
            {
                ImageIndex = -1,
                Tag = 2
            };
            lsvResult.Items.Add(downloadFile);
            _connectionItems.Add(downloadFile);

            var bootImgPartition = new ListViewItem("Processing update 'bootimg-partition'", factoryResetGroup)
            {
                ImageIndex = -1,
                Tag = 3
            };
            lsvResult.Items.Add(bootImgPartition);
            _connectionItems.Add(bootImgPartition);

            var rootFs = new ListViewItem("Processing update 'rootfs'", factoryResetGroup)
            {
                ImageIndex = -1,
                Tag = 4
            };
            lsvResult.Items.Add(rootFs);
            _connectionItems.Add(rootFs);

            var backup = new ListViewItem("Processing update 'backup'", factoryResetGroup)
            {
                ImageIndex = -1,
                Tag = 5
            };
            lsvResult.Items.Add(backup);
            _connectionItems.Add(backup);

            var partitionCreated = new ListViewItem("Factory reset finished, central unit restarting.", factoryResetGroup)
            {
                ImageIndex = -1,
                Tag = 6
            };
            lsvResult.Items.Add(partitionCreated);
            _connectionItems.Add(partitionCreated);

            // The bars are created on every run and placed inside the list next to their rows.
            progressBarDownload = new ProgressBar();
            progressBarDownload.Minimum = 1;

            if (viaProsoft)
            {
                // The download bar moves one tick per unrecognised console line, so the TFTP path
                // allows four times as many lines (1200 against 300) before the bar is full.
                progressBarDownload.Maximum = 300 * 4;
            }
            else
            {
                progressBarDownload.Maximum = 300;
            }

            progressBarDownload.Parent = lsvResult;
            // The bar starts 15 pixels to the right of the row's text and is centred on the row:
            // for a 17-pixel row the Y offset is (17 - 25) / 2 = -4.
            progressBarDownload.SetBounds(downloadFile.Position.X + downloadFile.GetBounds(ItemBoundsPortion.ItemOnly).Right + 15, downloadFile.Position.Y + (downloadFile.GetBounds(ItemBoundsPortion.ItemOnly).Height - 25) / 2, 450, 25);
            lsvResult.Controls.Add(progressBarBootImg);

            progressBarBootImg = new ProgressBar();
            progressBarBootImg.Minimum = 0;
            progressBarBootImg.Maximum = 100;
            progressBarBootImg.Parent = lsvResult;
            progressBarBootImg.SetBounds(bootImgPartition.Position.X + bootImgPartition.GetBounds(ItemBoundsPortion.ItemOnly).Right + 15, bootImgPartition.Position.Y + (bootImgPartition.GetBounds(ItemBoundsPortion.ItemOnly).Height - 25) / 2, 100, 25);
            lsvResult.Controls.Add(progressBarBootImg);

            progressBarRootfs = new ProgressBar();
            progressBarRootfs.Minimum = 0;
            progressBarRootfs.Maximum = 100;
            progressBarRootfs.Parent = lsvResult;
            progressBarRootfs.SetBounds(rootFs.Position.X + rootFs.GetBounds(ItemBoundsPortion.ItemOnly).Right + 15, rootFs.Position.Y + (rootFs.GetBounds(ItemBoundsPortion.ItemOnly).Height - 25) / 2, 200, 25);
            lsvResult.Controls.Add(progressBarRootfs);

            // Only interfaces that are up and have a default gateway are considered, so that the
            // address passed to the unit is one on a routed network.
            var ipAddresses = NetworkInterface.GetAllNetworkInterfaces()
                .Where(ni => ni.OperationalStatus == OperationalStatus.Up)
                .Select(ni => ni.GetIPProperties())
                .Where(p => p.GatewayAddresses != null && p.GatewayAddresses.Any())
                .SelectMany(p => p.UnicastAddresses)
                .Select(aInfo => aInfo.Address)
                .Where(a => a.AddressFamily == AddressFamily.InterNetwork ||
                            a.AddressFamily == AddressFamily.InterNetworkV6);


            // The first IPv4 address is both the address sent to the unit and the address the UDP
            // listener binds to. Without one, the method returns at once, and the caller then
            // marks every row failed.
            var ip = ipAddresses.FirstOrDefault(x => x.AddressFamily == AddressFamily.InterNetwork);

            if (ip == null)
                return;


            if (viaProsoft)
            {

            var itemiii = _connectionItems.Where(x => (int) x.Tag == -2).FirstOrDefault();

            // A true result means a fresh image was just downloaded. False covers both an
            // up-to-date cache and a failed download, so the presence of the image file decides
            // which message this row shows.
            if (await GetImagesFromS3())
            {
                itemiii.ImageIndex = 1;
            }
            else
            {
                if (File.Exists(TftpServerDirectory + @"\" + "tt-image-g3.itb")) // if there is a previous download
                {
                    itemiii.Text = "Using local cache of Image";
                    itemiii.ImageIndex = 0;
                }
                else
                {
                    itemiii.Text = "Unable to download image";
                    itemiii.ImageIndex = 2;
                }
            }


            // The preparation row is marked done just before the TFTP server starts.
            var itemToadvance = _connectionItems.Where(x => (int) x.Tag == -1).FirstOrDefault();
            itemToadvance.ImageIndex = 1;


            Console.WriteLine($@"Running TFTP server for directory: {TftpServerDirectory}");

            // Read requests are answered from TftpServerDirectory through server_OnReadRequest.
            // btnStartProsoft_Click disposes the server in its finally block.
            tftpServer = new TftpServer();
            tftpServer.OnReadRequest += server_OnReadRequest;
            tftpServer.OnError += tftpserver_OnError;
            tftpServer.Start();

            }

            // The unit is given this PC's address. On the PROSOFT path it can then fetch the image
            // from the TFTP server started above.
            await _centralUnitService.StartFactoryReset(ip.ToString(), viaProsoft);

            // The reboot is started without awaiting it, so that the listener below can bind
            // before the unit begins sending output.
            TaskEx.Run(() => { _centralUnitService.Reboot(); });


            var ipEndPoint = new IPEndPoint(ip, 6666);
            var newsock = new UdpClient(ipEndPoint);
            

            var stringbuilder = new StringBuilder(600);

            // The first datagram may take up to 30 s while the unit reboots. After that, any 7 s
            // of silence ends the wait, and the catch below simply returns, leaving the remaining
            // rows without icons.
            var timeout = 30 * 1000; //initial timeout 30 seconds, after receiving data timeout shortened to 7s

            try
            {
                while (true)
                {
                    var receivedResults = await newsock.ReceiveAsync().TimeoutAfter(timeout);

                    timeout = 7 * 1000;
                    stringbuilder.Append(Encoding.ASCII.GetString(receivedResults.Buffer));

                    // Datagrams are joined until one ends in LF, CR, backspace, tab or '#'. For
                    // example, "Starting upg" followed by "rade\n" gives a single line, "Starting
                    // upgrade\n".
                    var endofLine = receivedResults.Buffer[receivedResults.Buffer.Length - 1];

                    const byte LF = 10;
                    const byte CR = 13;

                    const byte BACKSPACE = 8;
                    const byte TAB = 9;
                    const byte HASH = 35;

                    // keep collecting until the received data ends a line
                    if ((endofLine != LF) && (endofLine != CR) && (endofLine != BACKSPACE) &&
                        (endofLine != TAB) && (endofLine != HASH))
                    {
                        continue;
                    }

                    // Only a true result, returned for the success line, ends the loop. Other
                    // lines just update rows or bars.
                    bool result = processLine(stringbuilder.ToString());
                    stringbuilder.Clear();

                    if (result)
                        break;
                }
            }
            catch (TimeoutException)
            {
                return;
            }
            finally
            {
                // The socket is closed on success, on timeout and on any other exception, so that
                // port 6666 is free for a later run.
                newsock.Close();
            }
        }

        private static void tftpserver_OnError(TftpTransferError error)
        {
            Console.WriteLine(@"[TFTP] "  + error);
        }

        /// <summary>
        /// Serves only existing files inside TftpServerDirectory. A name whose combined full path
        /// falls outside that folder is refused with AccessViolation, and a missing file is refused
        /// with FileNotFound.
        /// </summary>
        private static void server_OnReadRequest(ITftpTransfer transfer, EndPoint client)
        {
            //Note that because of FileInfo is isntanciated here, it will also throw the exceptions mentioned 
            //    on-demand at this point and not later (e.g. at file opening)
            var file = new FileInfo(Path.Combine(TftpServerDirectory, transfer.Filename));

            // FullName resolves segments such as ".." and rooted names, so the prefix test is made
            // on the resolved path.
            if (!file.FullName.StartsWith(TftpServerDirectory, StringComparison.InvariantCultureIgnoreCase))
            {
                CancelTransfer(transfer, TftpErrorPacket.AccessViolation);
                return;
            }

            if (!file.Exists)
            {
                CancelTransfer(transfer, TftpErrorPacket.FileNotFound);
                return;
            }

            OutputTransferStatus(transfer, "Accepting request from " + client);

            // The opened FileStream is handed to the transfer through StartTransfer; this handler
            // keeps no reference to it.
            StartTransfer(transfer, new FileStream(file.FullName, FileMode.Open, FileAccess.Read));
        }

     
        /// <summary>
        /// The handlers are attached before Start, so that progress, error and finish events from
        /// the transfer are logged.
        /// </summary>
        private static void StartTransfer(ITftpTransfer transfer, Stream stream)
        {
            transfer.OnProgress += transfer_OnProgress;
            transfer.OnError += transfer_OnError;
            transfer.OnFinished += transfer_OnFinished;

            transfer.Start(stream);
        }

        /// <summary>
        /// The reason is logged first and then sent to the client as the TFTP error packet.
        /// </summary>
        private static void CancelTransfer(ITftpTransfer transfer, TftpErrorPacket reason)
        {
            OutputTransferStatus(transfer, "Cancelling transfer: " + reason.ErrorMessage);
            transfer.Cancel(reason);
        }

        private static void transfer_OnError(ITftpTransfer transfer, TftpTransferError error)
        {
            OutputTransferStatus(transfer, "Error: " + error);
        }

        private static void transfer_OnFinished(ITftpTransfer transfer)
        {
            OutputTransferStatus(transfer, "Finished");
        }

        private static void transfer_OnProgress(ITftpTransfer transfer, TftpTransferProgress progress)
        {
            OutputTransferStatus(transfer, "Progress " + progress);
        }

        private static void OutputTransferStatus(ITftpTransfer transfer, string message)
        {
            Console.WriteLine("[" + transfer.Filename + "] " + message);
        }

        /// <summary>
        /// Handles one complete console line from the unit and returns true only for "Resetting the
        /// device SUCCESS". The stage markers mark rows by Tag and set the progress flags. Numeric
        /// lines move a bar: "N bytes, crc" fills the bar whose Maximum equals N, and "a/b" sets
        /// the active partition bar to a of b. Any other line, while the download is running,
        /// advances the download bar one tick.
        /// </summary>
        private bool processLine(string line)
        {
            Console.WriteLine(@"[UBOOT] " + line);

            if (line.StartsWith("Starting upgrade"))
            {
                downloadProgress = true;

                var itemi = _connectionItems.Where(x => (int) x.Tag == 1).FirstOrDefault();
                itemi.ImageIndex = 1;
            }
            else if (line.StartsWith("Bytes transferred"))
            {
                // The transfer summary means the download is complete, so the bar is filled
                // however many ticks had been counted.
                progressBarDownload.Value = progressBarDownload.Maximum;

                downloadProgress = false;

                var itemii = _connectionItems.Where(x => (int) x.Tag == 2).FirstOrDefault();
                itemii.ImageIndex = 1;
            }
            else if (line.StartsWith("Processing update 'bootimg-partition'"))
            {
                // From here on, "a/b" lines go to the bootimg bar; the 'rootfs' marker switches
                // them to the rootfs bar.
                rootfsProgress = false;
                bootImgProgress = true;

                var itemiii = _connectionItems.Where(x => (int) x.Tag == 3).FirstOrDefault();
                itemiii.ImageIndex = 1;
            }
            else if (line.StartsWith("Processing update 'rootfs'"))
            {
                rootfsProgress = true;
                bootImgProgress = false;

                var itemiii = _connectionItems.Where(x => (int) x.Tag == 4).FirstOrDefault();
                itemiii.ImageIndex = 1;
            }
            else if (line.StartsWith("Processing update 'backup'"))
            {
                var itemiii = _connectionItems.Where(x => (int) x.Tag == 5).FirstOrDefault();
                itemiii.ImageIndex = 1;
            }
            else if (line.StartsWith("Resetting the device SUCCESS"))
            {
                var itemiii = _connectionItems.Where(x => (int) x.Tag == 6).FirstOrDefault();
                itemiii.ImageIndex = 1;

                return true;
            }
            else if (line.Contains("bytes, crc"))
            {
                // The first space-separated token is the byte count. If it does not parse, the
                // line is ignored.
                if (!int.TryParse(line.Split(' ')[0], out int i))
                {
                    return false;
                }

                // The count is matched against each bar's Maximum, as last set from an "a/b" line.
                // For example, after "300/4096", a line "4096 bytes, crc ..." fills the bar whose
                // Maximum is 4096.
                if (progressBarBootImg.Maximum == i)
                {
                    progressBarBootImg.Value = i;
                }
                else if (progressBarRootfs.Maximum == i)
                {
                    progressBarRootfs.Value = i;
                }
            }
            else
            {
                if (downloadProgress)
                {
                    // The value is capped at Maximum, so extra lines cannot push the bar out of
                    // range.
                    if (progressBarDownload.Value < progressBarDownload.Maximum)
                        progressBarDownload.Value++;

                    return false;
                }


                // For example, "512/2048" gives processed 512 and max 2048. Lines without exactly
                // one '/' or with non-numeric parts are ignored.
                var split = line.Split('/');
                if (split.Length != 2)
                    return false;

                bool workedSucceeded = int.TryParse(split[0], out var processed);
                bool worked = int.TryParse(split[1], out var max);
                if (!workedSucceeded || !worked)
                {
                    return false;
                }

                if (bootImgProgress)
                {
                    // Maximum is set before Value so that the new value is checked against the new
                    // range, not the old one.
                    progressBarBootImg.Maximum = max;
                    progressBarBootImg.Value = processed;
                }
                else if (rootfsProgress)
                {
                    progressBarRootfs.Maximum = max;
                    progressBarRootfs.Value = processed;
                }
            }

            return false;
        }

        /// <summary>
        /// The same flow as btnStart_Click, but with no connection check: it runs the reset with
        /// the image download and the TFTP server, and disposes that server in finally, whether the
        /// run succeeds or fails.
        /// </summary>
        private async void btnStartProsoft_Click(object sender, EventArgs e)
        {
            try
            {
                pnlWarning.Visible = false;
                btnStart.Enabled = false;
                btnStartProsoft.Enabled = false;
                lsvResult.Visible = true;

                // This also downloads or reuses the image and starts the TFTP server before the
                // reset command is sent.
                await ResetWithoutPassthrough(true);

                //check if partition creation has failed
                var imageCreatedItem = _connectionItems.Where(x => (int) x.Tag == 6).FirstOrDefault();
                if (imageCreatedItem != null && (imageCreatedItem.ImageIndex == -1))
                {
                    foreach (var lsvResultItem in _connectionItems)
                    {
                        if (lsvResultItem.ImageIndex == -1)
                            lsvResultItem.ImageIndex = 2;
                    }

                    ShowMessageBoxManualReset();
                }

                btnStartProsoft.Visible = false;
                btnStart.Text = "Close";
                btnStart.Click -= btnStart_Click;
                btnStart.Click += (o, args) => { Close(); };
            }
            catch (SocketException)
            {
                MessageBox.Show(this, "Unable to follow or start factory reset, please check firewall");
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            finally
            {
                btnStart.Enabled = true;
                downloadProgress = false;
                bootImgProgress = false;
                rootfsProgress = false;

                tftpServer?.Dispose();
            }
        }

        /// <summary>
        /// Refreshes the cached image from the FactoryResetImageUrl app setting. It first fetches
        /// the remote stamp file "tt-image-g3.txt". If an image exists locally and the first line
        /// of the local stamp, trimmed, equals the remote text, the download is skipped and false
        /// is returned. Otherwise, the image and then the stamp are downloaded and true is
        /// returned. Any exception also gives false.
        /// </summary>
        public static async Task<bool> GetImagesFromS3()
        {
            var localTimestamp = "";
            var serverTimestamp = "";

            var tftpServerDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                                      @"\CYLADEX\PROSOFT\DOWNLOADS";

            try
            {
                // Inside the try: a folder that cannot be created (no rights) fails the download
                // like a missing network does, with false.
                if (!Directory.Exists(tftpServerDirectory))
                {
                    Directory.CreateDirectory(tftpServerDirectory);
                }
                var downloadImage = true;

                using (WebClient client = new WebClient())
                {
                    System.Text.Encoding encoding = System.Text.Encoding.Default;
                    // The remote stamp is read with Encoding.Default and compared as it is,
                    // untrimmed, with the trimmed local line.
                    var encoded = await client.DownloadDataTaskAsync(System.Configuration.ConfigurationManager.AppSettings["FactoryResetImageUrl"] + "tt-image-g3.txt");
                    serverTimestamp = encoding.GetString(encoded);
                }
               
                if (File.Exists(tftpServerDirectory + @"\" + "tt-image-g3.itb")) // if there is a previous download
                {
                    if (File.Exists(tftpServerDirectory + @"\" + "tt-image-g3.txt")) // if there is a previous download
                    {
                        using (StreamReader sr = new StreamReader(tftpServerDirectory + @"\" + "tt-image-g3.txt"))
                        {
                            localTimestamp = sr.ReadLine()?.Trim();
                        }
                    }

                    // Without a local stamp file, localTimestamp stays "" and matches only an
                    // empty remote stamp.
                    if (string.Equals(localTimestamp, serverTimestamp))
                    {
                        downloadImage = false;
                    }
                }

                if (downloadImage)
                {
                    using (WebClient client = new WebClient())
                    {
                        // The stamp is written after the image, so if the image download throws,
                        // the old stamp stays in place. Since this branch runs only when the
                        // stamps differ, the next run tries the download again.
                        await client.DownloadFileTaskAsync(System.Configuration.ConfigurationManager.AppSettings["FactoryResetImageUrl"] + "tt-image-g3.itb", tftpServerDirectory + @"\" + "tt-image-g3.itb");
                        await client.DownloadFileTaskAsync(System.Configuration.ConfigurationManager.AppSettings["FactoryResetImageUrl"] + "tt-image-g3.txt", tftpServerDirectory + @"\" + "tt-image-g3.txt");
                    }
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Releases the designer components. The TFTP server is not part of that container; it is
        /// disposed in btnStartProsoft_Click instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The image list's indexes 0 to 3 are the ImageIndex values that the rows
        /// use, and the designer also wires both start buttons to their click handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormComFactoryReset));
            imageList1 = new System.Windows.Forms.ImageList(components);
            btnStart = new System.Windows.Forms.Button();
            lsvResult = new System.Windows.Forms.ListView();
            pnlWarning = new System.Windows.Forms.Panel();
            lblWarning = new System.Windows.Forms.Label();
            lblFactoryResetInfo = new System.Windows.Forms.Label();
            pcbWarning = new System.Windows.Forms.PictureBox();
            btnStartProsoft = new System.Windows.Forms.Button();
            pnlWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pcbWarning)).BeginInit();
            SuspendLayout();
            // 
            // imageList1
            // 
            imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "Not selected.png");
            imageList1.Images.SetKeyName(1, "Tips.png");
            imageList1.Images.SetKeyName(2, "Delete.png");
            imageList1.Images.SetKeyName(3, "warning.png");
            // 
            // btnStart
            // 
            resources.ApplyResources(btnStart, "btnStart");
            btnStart.Name = "btnStart";
            btnStart.UseVisualStyleBackColor = true;
            btnStart.Click += btnStart_Click;
            // 
            // lsvResult
            // 
            lsvResult.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            lsvResult.HideSelection = false;
            resources.ApplyResources(lsvResult, "lsvResult");
            lsvResult.Name = "lsvResult";
            lsvResult.UseCompatibleStateImageBehavior = false;
            lsvResult.View = System.Windows.Forms.View.Details;
            // 
            // pnlWarning
            // 
            pnlWarning.BackColor = System.Drawing.Color.Red;
            pnlWarning.Controls.Add(lblWarning);
            pnlWarning.Controls.Add(lblFactoryResetInfo);
            pnlWarning.Controls.Add(pcbWarning);
            resources.ApplyResources(pnlWarning, "pnlWarning");
            pnlWarning.Name = "pnlWarning";
            // 
            // lblWarning
            // 
            resources.ApplyResources(lblWarning, "lblWarning");
            lblWarning.ForeColor = System.Drawing.Color.White;
            lblWarning.Name = "lblWarning";
            // 
            // lblFactoryResetInfo
            // 
            resources.ApplyResources(lblFactoryResetInfo, "lblFactoryResetInfo");
            lblFactoryResetInfo.ForeColor = System.Drawing.Color.White;
            lblFactoryResetInfo.Name = "lblFactoryResetInfo";
            // 
            // pcbWarning
            // 
            pcbWarning.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(pcbWarning, "pcbWarning");
            pcbWarning.Name = "pcbWarning";
            pcbWarning.TabStop = false;
            // 
            // btnStartProsoft
            // 
            resources.ApplyResources(btnStartProsoft, "btnStartProsoft");
            btnStartProsoft.Name = "btnStartProsoft";
            btnStartProsoft.UseVisualStyleBackColor = true;
            btnStartProsoft.Click += btnStartProsoft_Click;
            // 
            // FormComFactoryReset
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(btnStartProsoft);
            Controls.Add(lsvResult);
            Controls.Add(btnStart);
            Controls.Add(pnlWarning);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormComFactoryReset";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            pnlWarning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pcbWarning)).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Created afresh in each ResetWithoutPassthrough call and read by processLine while that
        /// call's UDP loop runs.
        /// </summary>
        private ProgressBar progressBarDownload;
        private ProgressBar progressBarBootImg;
        private ProgressBar progressBarRootfs;

        /// <summary>
        /// Set only on the PROSOFT path; the null-conditional Dispose in btnStartProsoft_Click
        /// allows for the case where it was never created.
        /// </summary>
        private TftpServer tftpServer;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnStartProsoft;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Label lblFactoryResetInfo;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.ListView lsvResult;
        private System.Windows.Forms.Panel pnlWarning;
        private System.Windows.Forms.PictureBox pcbWarning;
    }
}
