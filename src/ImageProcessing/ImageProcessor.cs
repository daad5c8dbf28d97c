using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Alarma.ImageProcessing
{
    /// <summary>
    /// Compares a capture with another picture, pixel by pixel, on a copy of the capture that
    /// becomes the difference picture.
    /// </summary>
    public class ImageProcessor
    {
        #region Members

        private Bitmap vBitmap;
        private BitmapData vBitmapData;

        #endregion

        #region Constructor

        /// <summary>
        /// Works on a copy: the caller's picture is left as it is.
        /// </summary>
        public ImageProcessor(Bitmap _Bitmap)
        {
            vBitmap = new Bitmap(_Bitmap);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The picture, the difference picture once Difference has run.
        /// </summary>
        public Bitmap Bitmap
        {
            get { return vBitmap; }
        }

        #endregion

        #region Methods

        public void Start(PixelFormat _Format)
        {
            vBitmapData = vBitmap.LockBits(new Rectangle(0, 0, vBitmap.Width, vBitmap.Height), ImageLockMode.ReadWrite, _Format);
        }

        /// <summary>
        /// Makes each colour channel the absolute difference with _Other (black where they are
        /// equal) and returns how many pixels differ. Start must have run with the same format.
        /// </summary>
        public int Difference(Bitmap _Other, PixelFormat _Format)
        {
            BitmapData vOtherData = _Other.LockBits(new Rectangle(0, 0, vBitmap.Width, vBitmap.Height), ImageLockMode.ReadOnly, _Format);
            try
            {
                int vBytesPerPixel = Image.GetPixelFormatSize(_Format) / 8;
                int vRowLength = vBitmap.Width * vBytesPerPixel;
                byte[] vRow = new byte[vRowLength];
                byte[] vOtherRow = new byte[vRowLength];
                int vNumOfPixels = 0;

                for (int y = 0; y < vBitmap.Height; y++)
                {
                    IntPtr vRowStart = vBitmapData.Scan0 + y * vBitmapData.Stride;
                    Marshal.Copy(vRowStart, vRow, 0, vRowLength);
                    Marshal.Copy(vOtherData.Scan0 + y * vOtherData.Stride, vOtherRow, 0, vRowLength);

                    for (int x = 0; x < vRowLength; x += vBytesPerPixel)
                    {
                        bool vDifferent = false;
                        for (int c = x; c < x + vBytesPerPixel; c++)
                        {
                            vRow[c] = (byte)Math.Abs(vRow[c] - vOtherRow[c]);
                            vDifferent |= vRow[c] != 0;
                        }
                        if (vDifferent)
                            vNumOfPixels++;
                    }
                    Marshal.Copy(vRow, 0, vRowStart, vRowLength);
                }
                return vNumOfPixels;
            }
            finally
            {
                _Other.UnlockBits(vOtherData);
            }
        }

        public void End()
        {
            vBitmap.UnlockBits(vBitmapData);
        }

        #endregion
    }
}
