/*
 * Pages through a list of alarms one at a time, showing the before, after and difference images
 * with the alarm's date and pixel count. The caller sets AlarmList and IndexToDisplay before the
 * form loads, and the Load handler then shows that index. Previous and Next step the index by one.
 * FillViewer ignores out-of-range requests, so the shown alarm and the stored index stay in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Alarma.Class;

namespace Alarma.GUI
{
    public partial class fr_AlarmListViewer : Form
    {
        public fr_AlarmListViewer()
        {
            InitializeComponent();
        }

        #region Member

        private List<Alarm> vAlarmList = new List<Alarm>();
        /// <summary>
        /// At -1 nothing is shown: the load call does nothing and the labels keep their placeholder
        /// text.
        /// </summary>
        private int vIndexToDisplay = -1;

        #endregion

        private void FillViewer(int _index)
        {
            // Checks are done before the index is stored, so a bad request leaves the current
            // display as it was.
            if (vAlarmList == null || _index < 0 || _index >= vAlarmList.Count)
                return;

            vIndexToDisplay = _index;

            pb_Before.Image = vAlarmList[_index].ImageBefore;
            pb_After.Image = vAlarmList[_index].ImageAfter;

            pb_Diff.Image = vAlarmList[_index].ImageDifference;

            lbl_AlarmDate.Text = vAlarmList[_index].Date.ToString();
            lbl_PixelsDifference.Text = vAlarmList[_index].NumOfDifferentPixels + " different pixels.";
            // The number is shown 1-based: index 2 of 5 alarms reads "Alarm 3 on 5".
            lbl_AlarmNumber.Text = "Alarm " + (_index + 1) + " on " + vAlarmList.Count;

            // Next is turned off on the last alarm and Previous on the first, so with a single
            // alarm both are off.
            if (_index == vAlarmList.Count - 1)
                btn_Next.Enabled = false;
            else
                btn_Next.Enabled = true;

            if (_index == 0)
                btn_Previous.Enabled = false;
            else
                btn_Previous.Enabled = true;

        }

        #region Properties

        public List<Alarm> AlarmList
        {
            get { return vAlarmList; }
            set { vAlarmList = value; }
        }

        public int IndexToDisplay
        {
            get { return vIndexToDisplay; }
            set { vIndexToDisplay = value; }
        }

        #endregion

        #region Events

        private void Click_Previous(object sender, EventArgs e)
        {
            // At index 0 this asks for -1, which FillViewer rejects.
            FillViewer(vIndexToDisplay - 1);
        }

        private void Click_Next(object sender, EventArgs e)
        {
            FillViewer(vIndexToDisplay + 1);
        }

        /// <summary>
        /// Displays the alarm chosen through IndexToDisplay when the form first loads.
        /// </summary>
        private void Event_FrameLoad(object sender, EventArgs e)
        {
            FillViewer(vIndexToDisplay);
        }

        #endregion
    }
}
