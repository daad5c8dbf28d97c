/*
 * Shows a root image and an alarm image side by side, with the alarm time above them. The image
 * properties read and write the picture boxes directly, while AlarmDate keeps its own copy and
 * refreshes the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alarma.GUI
{
    public partial class fr_AlarmViewer : Form
    {
        public fr_AlarmViewer()
        {
            InitializeComponent();
        }

        private DateTime vDateTime = DateTime.Now;

        public Image AlarmImage
        {
            get { return pb_Alarm.Image; }
            set { pb_Alarm.Image = value; }
        }

        public Image RootImage
        {
            get { return pb_Root.Image; }
            set { pb_Root.Image = value; }
        }

        public DateTime AlarmDate
        {
            get
            { return vDateTime; }

            set
            {
                vDateTime = value;
                // Only the time of day is shown, in long time format, and the date part is
                // dropped.
                lbl_Date.Text = value.ToLongTimeString();
            }
        }
    }
}
