/*
 * Drives Extra > IP cameras as a user would while its modal dialogs run. A WinForms Timer ticks
 * inside each modal loop, looks at the newest open form, and fills or clicks its private controls,
 * which it reaches by reflection. The first test types an address, a user and a password, starts
 * Test video and records the size of the picture shown. The second test adds named cameras through
 * FormIPCamera's OK and reads their names back from the project's DoipTable. It then saves and
 * reopens the project and adds one more camera.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using Xunit;

namespace Program.Tests
{
    public class IPCameraTests
    {
        /// <summary>
        /// Covers private instance fields too, because designer-made controls are private.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// An unknown name makes GetField return null, so GetValue throws NullReferenceException
        /// and a renamed control fails the test.
        /// </summary>
        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        // Extra > IP cameras > New: typing the camera's address enables Test video, which shows the
        // pictures the stand-in camera draws for the user and password typed, a still (one request
        // a picture) or an MJPEG stream.
        [Theory]
        [InlineData("/jpg/image.cgi", "rdbStillImage")]
        [InlineData("/mjpg/video.cgi", "rdbServerStreaming")]
        public void TestVideoShowsTheCamerasPictures(string path, string mode)
        {
            // The port and the user and password given here are the ones typed into the form
            // below. The StandIn is disposed once the whole run has ended.
            using (new StandIn("Camera", "8081 viewer s3cret"))
                MainWindow.Run(main =>
                {
                    main.NewNBT(SystemType.DOMUS, "House");
                    Size shown = Size.Empty;
                    string status = null;
                    bool tested = false, enabled = false;
                    // Ticks run on the UI thread inside the modal loops started by the menu click,
                    // so each tick acts on whichever dialog is then on top.
                    var timer = new Timer { Interval = 200 };
                    timer.Tick += (s, e) =>
                    {
                        var form = Application.OpenForms.Cast<Form>().Last();
                        switch (form.GetType().Name)
                        {
                            // Until pbVideo has an image, ticks keep the latest lblStatus text so
                            // that a failure can report it. Once an image arrives, its size is
                            // kept and the preview is closed.
                            case "CameraPreview":
                                var picture = Field<PictureBox>(form, "pbVideo").Image;
                                status = Field<Label>(form, "lblStatus").Text;
                                if (picture != null) { shown = picture.Size; form.Close(); }
                                break;
                            // The guard fills the dialog only once. Later ticks that find it open
                            // fall through to the plain FormIPCamera case and close it.
                            case "FormIPCamera" when !tested:
                                tested = true;
                                var test = Field<Button>(form, "btnTestVideo");
                                Field<TextBox>(form, "txbUrl").Text = "http://127.0.0.1:8081" + path;
                                // Read straight after the URL is set and before user or password
                                // are typed, so the test proves the address alone enables the
                                // button.
                                enabled = test.Enabled;
                                // Typed as a user does: each box is left for the next, which commits it.
                                foreach (var (box, text) in new[] { ("txbUserName", "viewer"), ("txbPassword", "s3cret") })
                                {
                                    Field<TextBox>(form, box).Focus();
                                    Field<TextBox>(form, box).Text = text;
                                }
                                Field<RadioButton>(form, mode).Checked = true;
                                // Posted rather than called, because the click opens the preview
                                // modally and would otherwise block inside this tick.
                                form.BeginInvoke((Action)(() => test.PerformClick()));
                                break;
                            case "FormIPCamera":
                            // Once the test has run, closing the list ends its modal loop, so the
                            // menu click below returns.
                            case "FormList" when tested:
                                form.Close();
                                break;
                            case "FormList":
                                // Before the test, the list's New button opens FormIPCamera.
                                var add = Field<Button>(form, "btnNew");
                                form.BeginInvoke((Action)(() => add.PerformClick()));
                                break;
                        }
                    };
                    timer.Start();
                    Field<ToolStripMenuItem>(main, "iPCamerasToolStripMenuItem").PerformClick();
                    // Reached only after every dialog has closed, because PerformClick returns
                    // only then.
                    timer.Dispose();
                    Assert.True(enabled, "Test video stays disabled");
                    Assert.True(shown == new Size(320, 240), "no picture; status: " + status);
                });
        }

        // Extra > IP cameras > New, twice: the cameras stand side by side, come back after the
        // project is saved and opened again, and a third one joins them there.
        [Fact]
        public void NewCamerasStandSideBySideAndComeBack()
        {
            MainWindow.Run(main =>
            {
                main.NewNBT(SystemType.DOMUS, "House");
                // Adds each name in turn: the list clicks New, the dialog gets the next name and
                // OK, and the list is closed once the queue is empty. Returns the sorted names of
                // all VideoDoorPhones in the table.
                string[] Add(params string[] names)
                {
                    var left = new System.Collections.Generic.Queue<string>(names);
                    bool opening = false, typed = false;
                    var timer = new Timer { Interval = 200 };
                    timer.Tick += (s, e) =>
                    {
                        var form = Application.OpenForms.Cast<Form>().Last();
                        switch (form.GetType().Name)
                        {
                            // typed keeps later ticks from renaming the same dialog before it
                            // closes. Clearing opening lets the list click New again afterwards.
                            case "FormIPCamera" when !typed:
                                typed = true;
                                opening = false;
                                Field<TextBox>(form, "txbName").Focus();
                                Field<TextBox>(form, "txbName").Text = left.Dequeue();
                                var ok = Field<OKCancelPanel>(form, "okCancelPanel1").OKButton;
                                form.BeginInvoke((Action)(() => ok.PerformClick()));
                                break;
                            // opening stops ticks between the click and the dialog's appearance
                            // from clicking New twice. Clearing typed lets the next dialog be
                            // filled.
                            case "FormList" when left.Count > 0 && !opening:
                                opening = true;
                                typed = false;
                                var add = Field<Button>(form, "btnNew");
                                form.BeginInvoke((Action)(() => add.PerformClick()));
                                break;
                            // The list closes only when no names are left and no New is pending.
                            // Closing it ends the modal loop.
                            case "FormList" when left.Count == 0 && !opening:
                                form.Close();
                                break;
                        }
                    };
                    timer.Start();
                    Field<ToolStripMenuItem>(main, "iPCamerasToolStripMenuItem").PerformClick();
                    timer.Dispose();
                    // Sorting makes the comparison independent of the order in which the table
                    // holds the cameras.
                    return ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.VideoDoorPhones.Values.Select(x => x.Name).OrderBy(x => x).ToArray();
                }
                Assert.Equal(new[] { "Front door", "Garden" }, Add("Front door", "Garden"));
                // Saving and reopening before the third Add lets one result show both that the
                // saved cameras came back and that the new one joins them.
                EditingJobTests.SaveAndReopen(main);
                Assert.Equal(new[] { "Back door", "Front door", "Garden" }, Add("Back door"));
            });
        }
    }
}
