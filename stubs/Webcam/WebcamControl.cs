// Stand-in for a webcam capture control: there is no camera here, so it "sees" the pictures in the
// folder named by the environment variable WEBCAM_FRAMES, one after the other in name order.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Components.Webcam
{
    public class WebcamEventArgs : EventArgs
    {
        public Image WebCamImage { get; set; }
    }

    public class WebcamControl : UserControl
    {
        #region Members

        private static readonly string[] vPictureExtensions = { ".bmp", ".gif", ".jpg", ".jpeg", ".png" };
        private Timer vTimer = new Timer();
        private string[] vFiles = new string[0];

        #endregion

        #region Constructor

        public WebcamControl()
        {
            vTimer.Tick += Tick_Capture;
        }

        #endregion

        #region Properties

        public delegate void WebCamEventHandler(object source, WebcamEventArgs e);

        public event WebCamEventHandler ImageCaptured;

        public int CaptureWidth { get; set; }

        public int CaptureHeight { get; set; }

        /// <summary>
        /// Milliseconds between two frames.
        /// </summary>
        public int TimeToCapture { get; set; }

        public ulong FrameNumber { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Looks up the pictures of the folder named by WEBCAM_FRAMES, then raises one every
        /// TimeToCapture milliseconds, from picture _FrameNumber on.
        /// </summary>
        public void Start(ulong _FrameNumber)
        {
            string vFolder = Environment.GetEnvironmentVariable("WEBCAM_FRAMES");
            vFiles = new string[0];
            if (Directory.Exists(vFolder))
                vFiles = Directory.GetFiles(vFolder)
                    .Where(f => vPictureExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                    .OrderBy(f => f, StringComparer.Ordinal).ToArray();
            FrameNumber = _FrameNumber;
            vTimer.Interval = TimeToCapture;
            vTimer.Start();
        }

        public void Stop()
        {
            vTimer.Stop();
        }

        /// <summary>
        /// Raises the next picture of the folder, drawn at the capture size; nothing when there is none.
        /// </summary>
        private void Tick_Capture(object sender, EventArgs e)
        {
            if (vFiles.Length == 0)
                return;

            Bitmap vFrame = new Bitmap(CaptureWidth, CaptureHeight);
            using (Image vPicture = Image.FromFile(vFiles[FrameNumber % (ulong)vFiles.Length]))
            using (Graphics vGraphics = Graphics.FromImage(vFrame))
            {
                vGraphics.DrawImage(vPicture, 0, 0, CaptureWidth, CaptureHeight);
            }

            if (ImageCaptured != null)
                ImageCaptured(this, new WebcamEventArgs { WebCamImage = vFrame });
            FrameNumber++;
        }

        #endregion
    }
}
