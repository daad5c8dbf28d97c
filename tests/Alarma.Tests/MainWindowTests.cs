using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alarma.Class;
using Alarma.GUI;
using Components.Webcam;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Alarma.Tests
{
    /// <summary>
    /// Drives the main window as a user does, through its File menu, with the webcam stand-in
    /// seeing a folder of pictures: a grey 800x600 scene, each with a red square of the given size.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        #region Members

        private string vFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private fr_Main vForm = new fr_Main();
        private ulong vStopAt;

        #endregion

        public MainWindowTests()
        {
            Directory.CreateDirectory(vFolder);
            Environment.SetEnvironmentVariable("WEBCAM_FRAMES", vFolder);
            // Stops the webcam after the frame that Pump waits for, so that no frame more comes
            // however long the message loop runs.
            Webcam.ImageCaptured += (s, e) =>
            {
                // FrameNumber is raised only after the event, so while frame n is being handled
                // FrameNumber + 1 is the count that will be reached. With Pump(2), frame 1 gives 1
                // + 1 == 2 and stops the timer. A vStopAt of 0 never matches.
                if (Webcam.FrameNumber + 1 == vStopAt)
                    Webcam.Stop();
            };
        }

        public void Dispose()
        {
            Webcam.Stop();
            // Closing every open form also removes viewers and error boxes that a test has left
            // open.
            foreach (Form vOpen in Application.OpenForms.Cast<Form>().ToList())
                vOpen.Close();
            vForm.Dispose();
            Directory.Delete(vFolder, true);
        }

        #region Helpers

        /// <summary>
        /// Saves one picture a frame, in order: the red square of each is _Sides[i] wide and 50 high
        /// (none for 0).
        /// </summary>
        private void AddFrames(params int[] _Sides)
        {
            for (int i = 0; i < _Sides.Length; i++)
            {
                using (Bitmap vPicture = new Bitmap(800, 600))
                using (Graphics vGraphics = Graphics.FromImage(vPicture))
                {
                    vGraphics.Clear(Color.Gray);
                    // The square covers x 400..400+side-1 and y 300..349, so a frame differs from
                    // a blank root by side x 50 pixels: 40 gives 2000, 60 gives 3000 and 100 gives
                    // 5000.
                    vGraphics.FillRectangle(Brushes.Red, 400, 300, _Sides[i], 50);
                    vPicture.Save(Path.Combine(vFolder, i + ".png"));
                }
            }
        }

        internal static T Get<T>(object _Form, string _Name)
        {
            // GetField returns null for an unknown name, so a misspelt field fails here with a
            // NullReferenceException.
            return (T)_Form.GetType().GetField(_Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_Form);
        }

        private WebcamControl Webcam
        {
            get { return Get<WebcamControl>(vForm, "wc_Webcam"); }
        }

        /// <summary>
        /// Shows the window, then File > Start with frames every _Interval milliseconds.
        /// </summary>
        private void Start(int _Interval)
        {
            vForm.Show();
            Webcam.TimeToCapture = _Interval;
            Get<ToolStripMenuItem>(vForm, "tsMenu_Start").PerformClick();
        }

        /// <summary>
        /// Runs the message loop until the webcam has delivered _Frames frames, and no more.
        /// </summary>
        private void Pump(ulong _Frames)
        {
            // A previous Pump has stopped the webcam, so it is restarted from the current
            // FrameNumber, which resumes the sequence rather than restarting it.
            if (vStopAt > 0)
                Webcam.Start(Webcam.FrameNumber);
            vStopAt = _Frames;
            Stopwatch vWatch = Stopwatch.StartNew();
            while (Webcam.FrameNumber < _Frames)
            {
                // The time limit turns a webcam that never delivers a frame into a test failure
                // instead of a hang.
                Assert.True(vWatch.ElapsedMilliseconds < 15000, "no frame came");
                Application.DoEvents();
            }
        }

        private static Color Pixel(Image _Image, int _X, int _Y)
        {
            return ((Bitmap)_Image).GetPixel(_X, _Y);
        }

        #endregion

        [Fact]
        public void Start_ShowsTheAlarmaWindow()
        {
            vForm.Show();

            Assert.Equal("Alarma", vForm.Text);
            Assert.Equal(new[] { "&Start", "S&top", "", "&Options..." },
                Get<ToolStripMenuItem>(vForm, "tsMenu_File").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.Equal("Root Image", Get<GroupBox>(vForm, "gb_RootImage").Text);
            Assert.Equal("New Image", Get<GroupBox>(vForm, "gb_NewImage").Text);
            Assert.Equal("Difference", Get<GroupBox>(vForm, "gb_Diff").Text);
            Assert.True(Get<DataGridView>(vForm, "dgv_Alarms").Visible);
            Assert.Equal("Status:", Get<Label>(vForm, "lbl_Status").Text);
            Assert.Equal("OK", Get<Label>(vForm, "lbl_Alarm").Text);
            Assert.NotNull(vForm.Icon);
        }

        [Fact]
        public void FileStart_DeliversOneFrameASecondAndTheFirstBecomesTheRoot()
        {
            AddFrames(0, 100);
            vForm.Show();
            // No interval is set here, so the window's own setting applies; two frames are
            // expected to take between 1.5 and 4 seconds.
            Get<ToolStripMenuItem>(vForm, "tsMenu_Start").PerformClick();
            Stopwatch vWatch = Stopwatch.StartNew();
            Pump(1);
            Image vRoot = Get<PictureBox>(vForm, "pb_RootImage").Image;
            Pump(2);

            Assert.InRange(vWatch.ElapsedMilliseconds, 1500, 4000);
            Assert.Equal(new Size(800, 600), vRoot.Size);
            // The root taken at frame 1 is still the same instance after frame 2, so later frames
            // do not replace it.
            Assert.Same(vRoot, Get<PictureBox>(vForm, "pb_RootImage").Image);
            Assert.Equal(Color.Red.ToArgb(), Pixel(Get<PictureBox>(vForm, "pb_NewImage").Image, 420, 320).ToArgb());
        }

        [Fact]
        public void EachFrame_IsComparedWithTheRoot_OkUnder3000Pixels_AlarmFrom3000()
        {
            // The blank frame 0 is the root, blank frame 1 differs by 0 pixels, the 40-wide square
            // by 2000 (still OK) and the 60-wide square by 3000. That last count shows the alarm
            // starts at 3000 itself.
            AddFrames(0, 0, 40, 60);
            Label vStatus = Get<Label>(vForm, "lbl_Status");
            Label vAlarm = Get<Label>(vForm, "lbl_Alarm");
            Start(50);

            Pump(2);
            Assert.Equal("0 pixels are different", vStatus.Text);
            Pump(3);
            Assert.Equal("2000 pixels are different", vStatus.Text);
            Assert.Equal("OK", vAlarm.Text);
            Assert.Equal(Color.Green, vAlarm.ForeColor);
            Pump(4);
            Assert.Equal("3000 pixels are different", vStatus.Text);
            Assert.Equal("ALARM!", vAlarm.Text);
            Assert.Equal(Color.Red, vAlarm.ForeColor);

            Image vDiff = Get<PictureBox>(vForm, "pb_Diff").Image;
            // (450,320) lies inside the 60-wide square: red (255,0,0) minus gray (128,128,128)
            // gives (127,128,128). (470,320) lies outside it.
            Assert.Equal(Color.FromArgb(127, 128, 128).ToArgb(), Pixel(vDiff, 450, 320).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), Pixel(vDiff, 470, 320).ToArgb());
        }

        [Fact]
        public void EachAlarm_IsRecordedWithTheRootBeforeAndTheCaptureAfter_AndListed()
        {
            // Frames 60 and 100 each reach at least 3000 pixels against the blank root, which
            // gives two alarms.
            AddFrames(0, 60, 100);
            Start(50);
            Pump(3);

            List<Alarm> vAlarms = Get<List<Alarm>>(vForm, "vAlarmList");
            Assert.Equal(2, vAlarms.Count);
            Assert.Equal(2, Get<DataGridView>(vForm, "dgv_Alarms").Rows.Count);
            Alarm vLast = vAlarms[1];
            Assert.Same(Get<PictureBox>(vForm, "pb_RootImage").Image, vLast.ImageBefore);
            Assert.Same(vAlarms[0].ImageBefore, vLast.ImageBefore);
            Assert.Equal(Color.Gray.ToArgb(), Pixel(vLast.ImageBefore, 420, 320).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), Pixel(vLast.ImageAfter, 420, 320).ToArgb());
            Assert.Same(Get<PictureBox>(vForm, "pb_Diff").Image, vLast.ImageDifference);
            Assert.Equal(5000, vLast.NumOfDifferentPixels);
            Assert.InRange(vLast.Date, DateTime.Now.AddSeconds(-10), DateTime.Now);
        }

        [Fact]
        public void DoubleClickOnAnAlarm_OpensTheViewerOnIt_AndOnAnEmptyGridNothing()
        {
            AddFrames(0, 60, 100);
            DataGridView vGrid = Get<DataGridView>(vForm, "dgv_Alarms");
            // OnDoubleClick is protected, so it is invoked through reflection to simulate a double
            // click without a mouse.
            MethodInfo vOnDoubleClick = typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
            vForm.Show();
            vOnDoubleClick.Invoke(vGrid, new object[] { EventArgs.Empty });
            Assert.Empty(Application.OpenForms.OfType<fr_AlarmListViewer>());

            Start(50);
            Pump(3);
            // Any cell of row 1 selects the second alarm.
            vGrid.CurrentCell = vGrid.Rows[1].Cells[2];
            vOnDoubleClick.Invoke(vGrid, new object[] { EventArgs.Empty });

            fr_AlarmListViewer vViewer = Application.OpenForms.OfType<fr_AlarmListViewer>().Single();
            Alarm vAlarm = Get<List<Alarm>>(vForm, "vAlarmList")[1];
            Assert.Equal("Alarm 2 on 2", Get<Label>(vViewer, "lbl_AlarmNumber").Text);
            Assert.Equal("5000 different pixels.", Get<Label>(vViewer, "lbl_PixelsDifference").Text);
            Assert.Equal(vAlarm.Date.ToString(), Get<Label>(vViewer, "lbl_AlarmDate").Text);
            Assert.Same(vAlarm.ImageBefore, Get<PictureBox>(vViewer, "pb_Before").Image);
            Assert.Same(vAlarm.ImageAfter, Get<PictureBox>(vViewer, "pb_After").Image);
            Assert.Same(vAlarm.ImageDifference, Get<PictureBox>(vViewer, "pb_Diff").Image);
        }

        [Fact]
        public void FileStop_StopsTheFrames()
        {
            AddFrames(0, 100);
            Start(50);
            Pump(2);
            // With vStopAt at 0 the handler never stops the webcam, so only the Stop menu item can
            // end the frames. No message is handled between the two clicks.
            vStopAt = 0;
            Get<ToolStripMenuItem>(vForm, "tsMenu_Start").PerformClick();
            Get<ToolStripMenuItem>(vForm, "tsMenu_Stop").PerformClick();

            Stopwatch vWatch = Stopwatch.StartNew();
            while (vWatch.ElapsedMilliseconds < 300)
                Application.DoEvents();
            // File > Start is expected to reset FrameNumber to 0. With a 50 ms interval, 300 ms
            // without a new frame shows that Stop held; the single alarm is the one from the first
            // run.
            Assert.Equal(0ul, Webcam.FrameNumber);
            Assert.Single(Get<List<Alarm>>(vForm, "vAlarmList"));
        }

        [Fact]
        public void AFailedFrame_ShowsAnErrorBox_AndLaterFramesAreStillHandled()
        {
            AddFrames(0);
            List<string> vShown = new List<string>();
            // This Timer is the Windows Forms one, so it ticks inside any message loop, including
            // a modal box's, and closes every window titled "Error".
            Timer vCloser = new Timer { Interval = 50 };
            vCloser.Tick += (s, e) =>
            {
                foreach (Form vBox in Application.OpenForms.Cast<Form>().Where(f => f.Text == "Error").ToList())
                {
                    vShown.Add(vBox.Text);
                    vBox.Close();
                }
            };
            vCloser.Start();
            // 300 ms between frames leaves the 50 ms closer time to dismiss a box before the next
            // frame.
            Start(300);
            Pump(1);

            // A frame wider than the root cannot be compared with it.
            Webcam.CaptureWidth = 1000;
            Pump(2);
            Webcam.CaptureWidth = 800;
            // The folder holds one picture, and FrameNumber modulo 1 always picks it, so this
            // 800-wide frame equals the root.
            Pump(Webcam.FrameNumber + 1);
            vCloser.Stop();

            Assert.NotEmpty(vShown);
            Assert.Equal("0 pixels are different", Get<Label>(vForm, "lbl_Status").Text);
        }
    }
}
