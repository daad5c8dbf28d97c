namespace Alarma.GUI
{
    partial class fr_AlarmListViewer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_AlarmListViewer));
            this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
            this.gb_Before = new System.Windows.Forms.GroupBox();
            this.gb_Difference = new System.Windows.Forms.GroupBox();
            this.gb_After = new System.Windows.Forms.GroupBox();
            this.pb_Diff = new System.Windows.Forms.PictureBox();
            this.pb_Before = new System.Windows.Forms.PictureBox();
            this.pb_After = new System.Windows.Forms.PictureBox();
            this.btn_Previous = new System.Windows.Forms.Button();
            this.btn_Next = new System.Windows.Forms.Button();
            this.tlp_WritedInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_AlarmNumber = new System.Windows.Forms.Label();
            this.lbl_AlarmDate = new System.Windows.Forms.Label();
            this.lbl_PixelsDifference = new System.Windows.Forms.Label();
            this.tlp_General.SuspendLayout();
            this.gb_Before.SuspendLayout();
            this.gb_Difference.SuspendLayout();
            this.gb_After.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Diff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Before)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_After)).BeginInit();
            this.tlp_WritedInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_General
            // 
            this.tlp_General.ColumnCount = 2;
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.Controls.Add(this.gb_Difference, 1, 0);
            this.tlp_General.Controls.Add(this.gb_After, 1, 1);
            this.tlp_General.Controls.Add(this.gb_Before, 0, 1);
            this.tlp_General.Controls.Add(this.btn_Previous, 0, 2);
            this.tlp_General.Controls.Add(this.btn_Next, 1, 2);
            this.tlp_General.Controls.Add(this.tlp_WritedInfo, 0, 0);
            this.tlp_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_General.Location = new System.Drawing.Point(0, 0);
            this.tlp_General.Name = "tlp_General";
            this.tlp_General.RowCount = 3;
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlp_General.Size = new System.Drawing.Size(792, 573);
            this.tlp_General.TabIndex = 0;
            // 
            // gb_Before
            // 
            this.gb_Before.Controls.Add(this.pb_Before);
            this.gb_Before.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Before.Location = new System.Drawing.Point(3, 275);
            this.gb_Before.Name = "gb_Before";
            this.gb_Before.Size = new System.Drawing.Size(390, 266);
            this.gb_Before.TabIndex = 0;
            this.gb_Before.TabStop = false;
            this.gb_Before.Text = "Image before alarm";
            // 
            // gb_Difference
            // 
            this.gb_Difference.Controls.Add(this.pb_Diff);
            this.gb_Difference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Difference.Location = new System.Drawing.Point(399, 3);
            this.gb_Difference.Name = "gb_Difference";
            this.gb_Difference.Size = new System.Drawing.Size(390, 266);
            this.gb_Difference.TabIndex = 1;
            this.gb_Difference.TabStop = false;
            this.gb_Difference.Text = "Difference";
            // 
            // gb_After
            // 
            this.gb_After.Controls.Add(this.pb_After);
            this.gb_After.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_After.Location = new System.Drawing.Point(399, 275);
            this.gb_After.Name = "gb_After";
            this.gb_After.Size = new System.Drawing.Size(390, 266);
            this.gb_After.TabIndex = 2;
            this.gb_After.TabStop = false;
            this.gb_After.Text = "Image after alarm";
            // 
            // pb_Diff
            // 
            this.pb_Diff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_Diff.Location = new System.Drawing.Point(3, 16);
            this.pb_Diff.Name = "pb_Diff";
            this.pb_Diff.Size = new System.Drawing.Size(384, 247);
            this.pb_Diff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_Diff.TabIndex = 0;
            this.pb_Diff.TabStop = false;
            // 
            // pb_Before
            // 
            this.pb_Before.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_Before.Location = new System.Drawing.Point(3, 16);
            this.pb_Before.Name = "pb_Before";
            this.pb_Before.Size = new System.Drawing.Size(384, 247);
            this.pb_Before.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_Before.TabIndex = 0;
            this.pb_Before.TabStop = false;
            // 
            // pb_After
            // 
            this.pb_After.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_After.Location = new System.Drawing.Point(3, 16);
            this.pb_After.Name = "pb_After";
            this.pb_After.Size = new System.Drawing.Size(384, 247);
            this.pb_After.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_After.TabIndex = 0;
            this.pb_After.TabStop = false;
            // 
            // btn_Previous
            // 
            this.btn_Previous.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Previous.Location = new System.Drawing.Point(3, 547);
            this.btn_Previous.Name = "btn_Previous";
            this.btn_Previous.Size = new System.Drawing.Size(390, 23);
            this.btn_Previous.TabIndex = 4;
            this.btn_Previous.Text = "<< Previous";
            this.btn_Previous.UseVisualStyleBackColor = true;
            this.btn_Previous.Click += new System.EventHandler(this.Click_Previous);
            // 
            // btn_Next
            // 
            this.btn_Next.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Next.Location = new System.Drawing.Point(399, 547);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(390, 23);
            this.btn_Next.TabIndex = 5;
            this.btn_Next.Text = "Next >>";
            this.btn_Next.UseVisualStyleBackColor = true;
            this.btn_Next.Click += new System.EventHandler(this.Click_Next);
            // 
            // tlp_WritedInfo
            // 
            this.tlp_WritedInfo.ColumnCount = 1;
            this.tlp_WritedInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_WritedInfo.Controls.Add(this.lbl_AlarmNumber, 0, 0);
            this.tlp_WritedInfo.Controls.Add(this.lbl_AlarmDate, 0, 1);
            this.tlp_WritedInfo.Controls.Add(this.lbl_PixelsDifference, 0, 2);
            this.tlp_WritedInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_WritedInfo.Location = new System.Drawing.Point(3, 3);
            this.tlp_WritedInfo.Name = "tlp_WritedInfo";
            this.tlp_WritedInfo.RowCount = 3;
            this.tlp_WritedInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_WritedInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_WritedInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_WritedInfo.Size = new System.Drawing.Size(390, 266);
            this.tlp_WritedInfo.TabIndex = 6;
            // 
            // lbl_AlarmNumber
            // 
            this.lbl_AlarmNumber.AutoSize = true;
            this.lbl_AlarmNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_AlarmNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_AlarmNumber.Location = new System.Drawing.Point(3, 0);
            this.lbl_AlarmNumber.Name = "lbl_AlarmNumber";
            this.lbl_AlarmNumber.Size = new System.Drawing.Size(384, 88);
            this.lbl_AlarmNumber.TabIndex = 0;
            this.lbl_AlarmNumber.Text = " xx On xx";
            this.lbl_AlarmNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_AlarmDate
            // 
            this.lbl_AlarmDate.AutoSize = true;
            this.lbl_AlarmDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_AlarmDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_AlarmDate.Location = new System.Drawing.Point(3, 88);
            this.lbl_AlarmDate.Name = "lbl_AlarmDate";
            this.lbl_AlarmDate.Size = new System.Drawing.Size(384, 88);
            this.lbl_AlarmDate.TabIndex = 1;
            this.lbl_AlarmDate.Text = "Alarm date:";
            this.lbl_AlarmDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_PixelsDifference
            // 
            this.lbl_PixelsDifference.AutoSize = true;
            this.lbl_PixelsDifference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_PixelsDifference.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_PixelsDifference.Location = new System.Drawing.Point(3, 176);
            this.lbl_PixelsDifference.Name = "lbl_PixelsDifference";
            this.lbl_PixelsDifference.Size = new System.Drawing.Size(384, 90);
            this.lbl_PixelsDifference.TabIndex = 2;
            this.lbl_PixelsDifference.Text = "xx changed pixels.";
            this.lbl_PixelsDifference.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fr_AlarmListViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.tlp_General);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fr_AlarmListViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alarm viewer...";
            this.Load += new System.EventHandler(this.Event_FrameLoad);
            this.tlp_General.ResumeLayout(false);
            this.gb_Before.ResumeLayout(false);
            this.gb_Difference.ResumeLayout(false);
            this.gb_After.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Diff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Before)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_After)).EndInit();
            this.tlp_WritedInfo.ResumeLayout(false);
            this.tlp_WritedInfo.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_General;
        private System.Windows.Forms.GroupBox gb_Difference;
        private System.Windows.Forms.GroupBox gb_After;
        private System.Windows.Forms.GroupBox gb_Before;
        private System.Windows.Forms.PictureBox pb_Diff;
        private System.Windows.Forms.PictureBox pb_After;
        private System.Windows.Forms.PictureBox pb_Before;
        private System.Windows.Forms.Button btn_Previous;
        private System.Windows.Forms.Button btn_Next;
        private System.Windows.Forms.TableLayoutPanel tlp_WritedInfo;
        private System.Windows.Forms.Label lbl_AlarmNumber;
        private System.Windows.Forms.Label lbl_AlarmDate;
        private System.Windows.Forms.Label lbl_PixelsDifference;
    }
}
