/*
 * Checks ImageProcessor on 80x60 test pictures, each a grey (100,100,100) field with one filled
 * rectangle at (10,10). Identical pictures must give a zero count and an all-black result. A
 * changed rectangle must be counted pixel by pixel, with each channel set to its absolute
 * difference, and the caller's bitmap must stay as it was.
 */
using System.Drawing;
using System.Drawing.Imaging;
using Alarma.ImageProcessing;
using Xunit;

namespace Alarma.Tests
{
    public class ImageProcessorTests
    {
        private static Bitmap Picture(Color _Area, int _Width, int _Height)
        {
            // The size is fixed at 80x60; _Width and _Height only size the rectangle, and a 0 size
            // draws none, which leaves a plain grey picture.
            Bitmap vPicture = new Bitmap(80, 60);
            using (Graphics vGraphics = Graphics.FromImage(vPicture))
            {
                vGraphics.Clear(Color.FromArgb(100, 100, 100));
                using (Brush vBrush = new SolidBrush(_Area))
                    vGraphics.FillRectangle(vBrush, 10, 10, _Width, _Height);
            }
            return vPicture;
        }

        private static int Difference(Bitmap _New, Bitmap _Root, out Bitmap _Result)
        {
            ImageProcessor vProcessor = new ImageProcessor(_New);
            vProcessor.Start(PixelFormat.Format24bppRgb);
            int vNumOfPixels = vProcessor.Difference(_Root, PixelFormat.Format24bppRgb);
            // End unlocks the copy, so it has to run before the result is read back with GetPixel.
            vProcessor.End();
            _Result = vProcessor.Bitmap;
            return vNumOfPixels;
        }

        [Fact]
        public void EqualPictures_HaveNoDifferentPixel_AndABlackDifference()
        {
            Bitmap vResult;
            Assert.Equal(0, Difference(Picture(Color.Red, 5, 5), Picture(Color.Red, 5, 5), out vResult));
            for (int y = 0; y < 60; y++)
                for (int x = 0; x < 80; x++)
                    Assert.Equal(Color.Black.ToArgb(), vResult.GetPixel(x, y).ToArgb());
        }

        [Fact]
        public void AChangedArea_CountsItsPixels_AsTheDifferenceOfEachChannel_LeavingTheCallersPicture()
        {
            Bitmap vNew = Picture(Color.FromArgb(110, 90, 101), 30, 20);
            Bitmap vResult;

            // The changed area is 30 x 20 = 600 pixels, with channels |110-100|=10, |90-100|=10
            // and |101-100|=1. The rectangle spans x 10..39 and y 10..29, so (39,29) is its last
            // pixel and (40,29) lies outside and stays black.
            Assert.Equal(600, Difference(vNew, Picture(Color.FromArgb(100, 100, 100), 0, 0), out vResult));
            Assert.Equal(Color.FromArgb(10, 10, 1).ToArgb(), vResult.GetPixel(39, 29).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), vResult.GetPixel(40, 29).ToArgb());
            Assert.Equal(Color.FromArgb(110, 90, 101).ToArgb(), vNew.GetPixel(39, 29).ToArgb());
            Assert.NotSame(vNew, vResult);
        }
    }
}
