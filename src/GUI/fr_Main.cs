/*
 * Watches a webcam feed for change by keeping its first frame as a root image and comparing every
 * later frame with it. Each captured frame is shown, compared through ImageProcessor, and the
 * count of differing pixels decides between OK and an alarm. Alarms keep the images they were
 * raised with and are listed in the grid, and double-clicking a row opens a viewer on them.
 * Replaced images are disposed only when neither the root nor any alarm still holds them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Alarma.ImageProcessing;
using Alarma.Class;
using Components.Webcam;

namespace Alarma.GUI
{
  public class fr_Main : Form
  {
    private Bitmap vRootBitmap;
    private IContainer components;
    private MenuStrip ms_Menu;
    private ToolStripMenuItem tsMenu_File;
    private ToolStripMenuItem tsMenu_Start;
    private ToolStripMenuItem tsMenu_Stop;
    private ToolStripSeparator tsSep_1;
    private ToolStripMenuItem tsMenu_Options;
    private WebcamControl wc_Webcam;
    private TableLayoutPanel tlp_General;
    private Label lbl_Status;
    private Label lbl_Alarm;
    private GroupBox gb_RootImage;
    private PictureBox pb_RootImage;
    private GroupBox gb_NewImage;
    private PictureBox pb_NewImage;
    private GroupBox gb_Diff;
    private PictureBox pb_Diff;
    private DataGridView dgv_Alarms;
    private double[] vGrayValues = new double[256];
    /// <summary>
    /// Every alarm raised so far, in order; the grid binds to it and the viewer gets this same
    /// list.
    /// </summary>
    private List<Alarm> vAlarmList = new List<Alarm>();

    public fr_Main()
    {
      InitializeComponent();
      // Slot i holds i + 1, so slot 0 holds 1 and slot 255 holds 256.
      for (int i = 0; i < 256; i++)
      {
        vGrayValues[i] = i + 1;
      }
    }

    /// <summary>
    /// Runs after InitializeComponent, replacing its 320x240 capture size and capture interval of
    /// 100.
    /// </summary>
    private void Event_FrameLoad(object sender, EventArgs e)
    {
      this.wc_Webcam.CaptureHeight = 600;
      this.wc_Webcam.CaptureWidth = 800;
      this.wc_Webcam.TimeToCapture = 1000;
    }

    private void MenuClick_Start(object sender, EventArgs e)
    {
      this.wc_Webcam.Start(0);
    }

    private void MenuClick_Stop(object sender, EventArgs e)
    {
      this.wc_Webcam.Stop();
    }

    private void Event_ImageCaptured(object source, Components.Webcam.WebcamEventArgs e)
    {
      try
      {
        // The first capture becomes the root, and every frame is compared with it. On the very
        // first frame the capture is compared with itself.
        if (this.vRootBitmap == null)
          this.vRootBitmap = (Bitmap)e.WebCamImage;

        // The Alarm built below takes its before and after images from these boxes. A replaced
        // picture is released unless the root or an alarm still holds it.
        this.pb_RootImage.Image = this.vRootBitmap;
        // The old image is released only after the box holds the new one. On the first frame it is
        // skipped because it can be the root itself.
        Image vOldImage = this.pb_NewImage.Image;
        this.pb_NewImage.Image = e.WebCamImage;
        if (vOldImage != null && vOldImage != this.vRootBitmap && !this.vAlarmList.Exists(_Alarm => _Alarm.ImageAfter == vOldImage))
          vOldImage.Dispose();

        // Difference must run between Start and End. Afterwards the processor's Bitmap is the
        // difference picture.
        ImageProcessor vImageProcessor = new ImageProcessor((Bitmap)e.WebCamImage);
        vImageProcessor.Start(PixelFormat.Format24bppRgb);

        int vNumOfPixelsDifferent = vImageProcessor.Difference(this.vRootBitmap, PixelFormat.Format24bppRgb);

        vImageProcessor.End();

        vOldImage = this.pb_Diff.Image;
        this.pb_Diff.Image = vImageProcessor.Bitmap;
        if (vOldImage != null && !this.vAlarmList.Exists(_Alarm => _Alarm.ImageDifference == vOldImage))
          vOldImage.Dispose();

        // 2999 differing pixels shows OK, while 3000 raises an alarm; a lasting change adds one
        // alarm on every frame.
        if (vNumOfPixelsDifferent < 3000)
        {
          this.lbl_Alarm.ForeColor = Color.Green;
          this.lbl_Alarm.Text = "OK";
          this.lbl_Status.Text = vNumOfPixelsDifferent + " pixels are different";
        }
        else
        {
          this.lbl_Alarm.ForeColor = Color.Red;
          this.lbl_Alarm.Text = "ALARM!";
          this.lbl_Status.Text = vNumOfPixelsDifferent + " pixels are different";

          // The alarm stores the same Image objects shown in the boxes, which is why the disposal
          // checks above search vAlarmList.
          Alarm vAlarm = new Alarm();
          vAlarm.ImageAfter = this.pb_NewImage.Image;
          vAlarm.ImageBefore = this.pb_RootImage.Image;
          vAlarm.ImageDifference = this.pb_Diff.Image;
          vAlarm.NumOfDifferentPixels = vNumOfPixelsDifferent;
          vAlarm.Date = DateTime.Now;

          this.vAlarmList.Add(vAlarm);

          // List<T> raises no change notice, so the binding is reset to make the grid show the new
          // alarm.
          dgv_Alarms.DataSource = null;
          dgv_Alarms.Rows.Clear();
          dgv_Alarms.DataSource = this.vAlarmList;

          // Positions follow Alarm's bound properties: column 2 is moved first and columns 0, 1, 3
          // and 4 are hidden.
          dgv_Alarms.Columns[2].DisplayIndex = 0;

          dgv_Alarms.Columns[0].Visible = false;
          dgv_Alarms.Columns[1].Visible = false;
          dgv_Alarms.Columns[3].Visible = false;
          dgv_Alarms.Columns[4].Visible = false;
        }
      }
      catch (Exception ex)
      {
        // A failure stops work on this frame only; the next capture starts over.
        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
    }
    

    private void Event_DgvDoubleClick(object sender, EventArgs e)
    {
      if (dgv_Alarms.Rows.Count <= 0)
        return;

      // The row index is used as a list index; with column headers hidden the grid keeps
      // vAlarmList's order.
      int vIndexSelected = dgv_Alarms.SelectedRows[0].Index;
      if (vIndexSelected < 0)
        return;


      fr_AlarmListViewer vFrAlarmListViewer = new fr_AlarmListViewer();
      vFrAlarmListViewer.IndexToDisplay = vIndexSelected;
      vFrAlarmListViewer.AlarmList = this.vAlarmList;
      vFrAlarmListViewer.Show();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out a two-column, three-row table and wires the menu, webcam, grid and Load events.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_Main));
      this.ms_Menu = new System.Windows.Forms.MenuStrip();
      this.tsMenu_File = new System.Windows.Forms.ToolStripMenuItem();
      this.tsMenu_Start = new System.Windows.Forms.ToolStripMenuItem();
      this.tsMenu_Stop = new System.Windows.Forms.ToolStripMenuItem();
      this.tsSep_1 = new System.Windows.Forms.ToolStripSeparator();
      this.tsMenu_Options = new System.Windows.Forms.ToolStripMenuItem();
      this.wc_Webcam = new Components.Webcam.WebcamControl();
      this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
      this.lbl_Status = new System.Windows.Forms.Label();
      this.lbl_Alarm = new System.Windows.Forms.Label();
      this.gb_NewImage = new System.Windows.Forms.GroupBox();
      this.pb_NewImage = new System.Windows.Forms.PictureBox();
      this.gb_RootImage = new System.Windows.Forms.GroupBox();
      this.pb_RootImage = new System.Windows.Forms.PictureBox();
      this.gb_Diff = new System.Windows.Forms.GroupBox();
      this.pb_Diff = new System.Windows.Forms.PictureBox();
      this.dgv_Alarms = new System.Windows.Forms.DataGridView();
      this.ms_Menu.SuspendLayout();
      this.tlp_General.SuspendLayout();
      this.gb_NewImage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pb_NewImage)).BeginInit();
      this.gb_RootImage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pb_RootImage)).BeginInit();
      this.gb_Diff.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pb_Diff)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgv_Alarms)).BeginInit();
      this.SuspendLayout();
      // 
      // ms_Menu
      // 
      this.ms_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_File});
      this.ms_Menu.Location = new System.Drawing.Point(0, 0);
      this.ms_Menu.Name = "ms_Menu";
      this.ms_Menu.Size = new System.Drawing.Size(792, 24);
      this.ms_Menu.TabIndex = 0;
      this.ms_Menu.Text = "menuStrip1";
      // 
      // tsMenu_File
      // 
      this.tsMenu_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_Start,
            this.tsMenu_Stop,
            this.tsSep_1,
            this.tsMenu_Options});
      this.tsMenu_File.Name = "tsMenu_File";
      this.tsMenu_File.Size = new System.Drawing.Size(35, 20);
      this.tsMenu_File.Text = "&File";
      // 
      // tsMenu_Start
      // 
      this.tsMenu_Start.Name = "tsMenu_Start";
      this.tsMenu_Start.Size = new System.Drawing.Size(134, 22);
      this.tsMenu_Start.Text = "&Start";
      this.tsMenu_Start.Click += new System.EventHandler(this.MenuClick_Start);
      // 
      // tsMenu_Stop
      // 
      this.tsMenu_Stop.Name = "tsMenu_Stop";
      this.tsMenu_Stop.Size = new System.Drawing.Size(134, 22);
      this.tsMenu_Stop.Text = "S&top";
      this.tsMenu_Stop.Click += new System.EventHandler(this.MenuClick_Stop);
      // 
      // tsSep_1
      // 
      this.tsSep_1.Name = "tsSep_1";
      this.tsSep_1.Size = new System.Drawing.Size(131, 6);
      // 
      // tsMenu_Options
      // 
      this.tsMenu_Options.Name = "tsMenu_Options";
      this.tsMenu_Options.Size = new System.Drawing.Size(134, 22);
      this.tsMenu_Options.Text = "&Options...";
      // 
      // wc_Webcam
      // 
      this.wc_Webcam.CaptureHeight = 240;
      this.wc_Webcam.CaptureWidth = 320;
      this.wc_Webcam.FrameNumber = ((ulong)(0ul));
      this.wc_Webcam.Location = new System.Drawing.Point(0, 0);
      this.wc_Webcam.Name = "WebcamControl";
      this.wc_Webcam.Size = new System.Drawing.Size(361, 300);
      this.wc_Webcam.TabIndex = 0;
      this.wc_Webcam.TimeToCapture = 100;
      this.wc_Webcam.ImageCaptured += new Components.Webcam.WebcamControl.WebCamEventHandler(this.Event_ImageCaptured);
      // 
      // tlp_General
      // 
      this.tlp_General.ColumnCount = 2;
      this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tlp_General.Controls.Add(this.lbl_Status, 0, 2);
      this.tlp_General.Controls.Add(this.lbl_Alarm, 1, 2);
      this.tlp_General.Controls.Add(this.gb_NewImage, 0, 1);
      this.tlp_General.Controls.Add(this.gb_RootImage, 0, 0);
      this.tlp_General.Controls.Add(this.gb_Diff, 1, 1);
      this.tlp_General.Controls.Add(this.dgv_Alarms, 1, 0);
      this.tlp_General.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlp_General.Location = new System.Drawing.Point(0, 24);
      this.tlp_General.Name = "tlp_General";
      this.tlp_General.RowCount = 3;
      this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 46.95407F));
      this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 46.95407F));
      this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.091846F));
      this.tlp_General.Size = new System.Drawing.Size(792, 549);
      this.tlp_General.TabIndex = 1;
      // 
      // lbl_Status
      // 
      this.lbl_Status.AutoSize = true;
      this.lbl_Status.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbl_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Status.Location = new System.Drawing.Point(3, 514);
      this.lbl_Status.Name = "lbl_Status";
      this.lbl_Status.Size = new System.Drawing.Size(390, 35);
      this.lbl_Status.TabIndex = 2;
      this.lbl_Status.Text = "Status:";
      this.lbl_Status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lbl_Alarm
      // 
      this.lbl_Alarm.AutoSize = true;
      this.lbl_Alarm.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbl_Alarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Alarm.ForeColor = System.Drawing.Color.Green;
      this.lbl_Alarm.Location = new System.Drawing.Point(399, 514);
      this.lbl_Alarm.Name = "lbl_Alarm";
      this.lbl_Alarm.Size = new System.Drawing.Size(390, 35);
      this.lbl_Alarm.TabIndex = 3;
      this.lbl_Alarm.Text = "OK";
      this.lbl_Alarm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // gb_NewImage
      // 
      this.gb_NewImage.Controls.Add(this.pb_NewImage);
      this.gb_NewImage.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gb_NewImage.Location = new System.Drawing.Point(3, 260);
      this.gb_NewImage.Name = "gb_NewImage";
      this.gb_NewImage.Size = new System.Drawing.Size(390, 251);
      this.gb_NewImage.TabIndex = 5;
      this.gb_NewImage.TabStop = false;
      this.gb_NewImage.Text = "New Image";
      // 
      // pb_NewImage
      // 
      this.pb_NewImage.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pb_NewImage.Location = new System.Drawing.Point(3, 16);
      this.pb_NewImage.Name = "pb_NewImage";
      this.pb_NewImage.Size = new System.Drawing.Size(384, 232);
      this.pb_NewImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pb_NewImage.TabIndex = 0;
      this.pb_NewImage.TabStop = false;
      // 
      // gb_RootImage
      // 
      this.gb_RootImage.Controls.Add(this.pb_RootImage);
      this.gb_RootImage.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gb_RootImage.Location = new System.Drawing.Point(3, 3);
      this.gb_RootImage.Name = "gb_RootImage";
      this.gb_RootImage.Size = new System.Drawing.Size(390, 251);
      this.gb_RootImage.TabIndex = 4;
      this.gb_RootImage.TabStop = false;
      this.gb_RootImage.Text = "Root Image";
      // 
      // pb_RootImage
      // 
      this.pb_RootImage.BackColor = System.Drawing.SystemColors.Control;
      this.pb_RootImage.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pb_RootImage.Location = new System.Drawing.Point(3, 16);
      this.pb_RootImage.Name = "pb_RootImage";
      this.pb_RootImage.Size = new System.Drawing.Size(384, 232);
      this.pb_RootImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pb_RootImage.TabIndex = 0;
      this.pb_RootImage.TabStop = false;
      // 
      // gb_Diff
      // 
      this.gb_Diff.Controls.Add(this.pb_Diff);
      this.gb_Diff.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gb_Diff.Location = new System.Drawing.Point(399, 260);
      this.gb_Diff.Name = "gb_Diff";
      this.gb_Diff.Size = new System.Drawing.Size(390, 251);
      this.gb_Diff.TabIndex = 7;
      this.gb_Diff.TabStop = false;
      this.gb_Diff.Text = "Difference";
      // 
      // pb_Diff
      // 
      this.pb_Diff.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pb_Diff.Location = new System.Drawing.Point(3, 16);
      this.pb_Diff.Name = "pb_Diff";
      this.pb_Diff.Size = new System.Drawing.Size(384, 232);
      this.pb_Diff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pb_Diff.TabIndex = 0;
      this.pb_Diff.TabStop = false;
      // 
      // dgv_Alarms
      // 
      this.dgv_Alarms.AllowUserToAddRows = false;
      this.dgv_Alarms.AllowUserToDeleteRows = false;
      this.dgv_Alarms.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgv_Alarms.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
      this.dgv_Alarms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgv_Alarms.ColumnHeadersVisible = false;
      this.dgv_Alarms.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgv_Alarms.Location = new System.Drawing.Point(399, 3);
      this.dgv_Alarms.MultiSelect = false;
      this.dgv_Alarms.Name = "dgv_Alarms";
      this.dgv_Alarms.ReadOnly = true;
      this.dgv_Alarms.RowHeadersVisible = false;
      this.dgv_Alarms.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
      this.dgv_Alarms.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgv_Alarms.Size = new System.Drawing.Size(390, 251);
      this.dgv_Alarms.TabIndex = 8;
      this.dgv_Alarms.DoubleClick += new System.EventHandler(this.Event_DgvDoubleClick);
      // 
      // fr_Main
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(792, 573);
      this.Controls.Add(this.tlp_General);
      this.Controls.Add(this.ms_Menu);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "fr_Main";
      this.Text = "Alarma";
      this.Load += new System.EventHandler(this.Event_FrameLoad);
      this.ms_Menu.ResumeLayout(false);
      this.ms_Menu.PerformLayout();
      this.tlp_General.ResumeLayout(false);
      this.tlp_General.PerformLayout();
      this.gb_NewImage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pb_NewImage)).EndInit();
      this.gb_RootImage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pb_RootImage)).EndInit();
      this.gb_Diff.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pb_Diff)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgv_Alarms)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
