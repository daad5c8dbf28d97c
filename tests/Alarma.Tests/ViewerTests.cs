/*
 * Tests fr_AlarmListViewer stepping through three small alarms with Previous and Next, and
 * fr_AlarmViewer showing one alarm's pictures and time. Each test gets a new viewer, which Dispose
 * closes and frees.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Alarma.Class;
using Alarma.GUI;
using Xunit;

namespace Alarma.Tests
{
    public class ViewerTests : IDisposable
    {
        #region Members

        private fr_AlarmListViewer vViewer = new fr_AlarmListViewer();

        #endregion

        public void Dispose()
        {
            vViewer.Close();
            vViewer.Dispose();
        }

        private static T Get<T>(Form _Form, string _Name)
        {
            return MainWindowTests.Get<T>(_Form, _Name);
        }

        /// <summary>
        /// Shows the viewer on three alarms, as the main window hands them on, at _Index.
        /// </summary>
        private void Show(int _Index)
        {
            List<Alarm> vAlarms = new List<Alarm>();
            for (int i = 0; i < 3; i++)
                vAlarms.Add(new Alarm(new Bitmap(8, 6), new Bitmap(8, 6), DateTime.Now) { NumOfDifferentPixels = 3000 + i });
            vViewer.AlarmList = vAlarms;
            // The list and index are set before Show, the order in which the main window hands
            // them on.
            vViewer.IndexToDisplay = _Index;
            vViewer.Show();
        }

        private string Number
        {
            get { return Get<Label>(vViewer, "lbl_AlarmNumber").Text; }
        }

        [Fact]
        public void PreviousAndNext_StepThroughTheAlarms_EachDisabledAtItsEnd()
        {
            Show(1);
            Button vPrevious = Get<Button>(vViewer, "btn_Previous");
            Button vNext = Get<Button>(vViewer, "btn_Next");
            // Index 1 is shown as "Alarm 2", so the numbers on screen count from 1.
            Assert.Equal("Alarm 2 on 3", Number);

            vNext.PerformClick();
            Assert.Equal("Alarm 3 on 3", Number);
            Assert.Equal("3002 different pixels.", Get<Label>(vViewer, "lbl_PixelsDifference").Text);
            Assert.False(vNext.Enabled);
            Assert.True(vPrevious.Enabled);

            vPrevious.PerformClick();
            vPrevious.PerformClick();
            Assert.Equal("Alarm 1 on 3", Number);
            Assert.False(vPrevious.Enabled);
            Assert.True(vNext.Enabled);
        }

        [Fact]
        public void ARefusedStep_LeavesTheIndexAsItWas()
        {
            // At index -1 the label keeps its placeholder. Previous is refused and leaves -1, so
            // the single Next lands on index 0, "Alarm 1 on 3".
            Show(-1);
            Assert.Equal(" xx On xx", Number);

            Get<Button>(vViewer, "btn_Previous").PerformClick();
            Get<Button>(vViewer, "btn_Next").PerformClick();
            Assert.Equal("Alarm 1 on 3", Number);
        }

        [Fact]
        public void AlarmViewer_ShowsOneAlarmsPicturesAndTime()
        {
            Bitmap vRoot = new Bitmap(8, 6);
            Bitmap vAlarm = new Bitmap(8, 6);
            DateTime vTime = new DateTime(2026, 12, 13, 17, 45, 30);
            using (fr_AlarmViewer vDialog = new fr_AlarmViewer { RootImage = vRoot, AlarmImage = vAlarm, AlarmDate = vTime })
            {
                vDialog.Show();
                Assert.Same(vRoot, Get<PictureBox>(vDialog, "pb_Root").Image);
                Assert.Same(vAlarm, Get<PictureBox>(vDialog, "pb_Alarm").Image);
                // The expected text comes from ToLongTimeString, so the check follows the current
                // culture.
                Assert.Equal(vTime.ToLongTimeString(), Get<Label>(vDialog, "lbl_Date").Text);
                Assert.NotNull(vDialog.Icon);
            }
        }
    }
}
