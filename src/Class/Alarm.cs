/*
 * Holds one alarm record: the image before and after the alarm, an optional difference image, a
 * count of changed pixels and a timestamp. All five are plain get/set values, and the DisplayName
 * attributes give them readable labels wherever the properties are shown by name, such as a
 * property grid.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace Alarma.Class
{
    public class Alarm
    {
        #region Members

        private Image vRootImage;
        private Image vNewImage;
        private Image vDifferenceImage;
        private int vNumOfPixels;
        /// <summary>
        /// Starts at the moment the object is built, so an instance made with the empty constructor
        /// carries its creation time until Date is set.
        /// </summary>
        private DateTime vDateTime = DateTime.Now;

        #endregion

        #region Constructor

        public Alarm()
        { }

        /// <summary>
        /// Keeps the bitmaps by reference. The difference image stays null and the pixel count
        /// stays 0 until their setters are called.
        /// </summary>
        public Alarm(Bitmap _Root, Bitmap _Alarm, DateTime _Time)
        {
            vRootImage = _Root;
            vNewImage = _Alarm;
            vDateTime = _Time;
        }

        #endregion
        #region Properties

        [DisplayName("Root Image")]
        public Image ImageBefore 
        {
            get { return vRootImage; }
            set { vRootImage = value; }
        }

        [DisplayName("Alarm Image")]
        public Image ImageAfter
        {
            get { return vNewImage; }
            set { vNewImage = value; }
        }

        [DisplayName("Difference Image")]
        public Image ImageDifference
        {
            get { return vDifferenceImage; }
            set { vDifferenceImage = value; }
        }

        [DisplayName("Number of different pixels")]
        public int NumOfDifferentPixels
        {
            get { return vNumOfPixels; }
            set { vNumOfPixels = value; }
        }

        [DisplayName("Date of alarm")]
        public DateTime Date
        {
            get { return vDateTime; }
            set { vDateTime = value; }
        }

        #endregion
    }
}
