namespace Alarma.GUI
{
    partial class fr_AlarmViewer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_AlarmViewer));
            this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Date = new System.Windows.Forms.Label();
            this.pb_Root = new System.Windows.Forms.PictureBox();
            this.pb_Alarm = new System.Windows.Forms.PictureBox();
            this.tlp_General.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Alarm)).BeginInit();
            this.SuspendLayout();
            // 
            // tlp_General
            // 
            this.tlp_General.ColumnCount = 2;
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.Controls.Add(this.lbl_Date, 0, 0);
            this.tlp_General.Controls.Add(this.pb_Root, 0, 1);
            this.tlp_General.Controls.Add(this.pb_Alarm, 1, 1);
            this.tlp_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_General.Location = new System.Drawing.Point(0, 0);
            this.tlp_General.Name = "tlp_General";
            this.tlp_General.RowCount = 2;
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.175292F));
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 94.82471F));
            this.tlp_General.Size = new System.Drawing.Size(792, 573);
            this.tlp_General.TabIndex = 0;
            // 
            // lbl_Date
            // 
            this.lbl_Date.AutoSize = true;
            this.lbl_Date.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Date.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Date.Location = new System.Drawing.Point(3, 0);
            this.lbl_Date.Name = "lbl_Date";
            this.lbl_Date.Size = new System.Drawing.Size(390, 29);
            this.lbl_Date.TabIndex = 0;
            this.lbl_Date.Text = "Alarm date: ";
            this.lbl_Date.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pb_Root
            // 
            this.pb_Root.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_Root.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_Root.Location = new System.Drawing.Point(3, 32);
            this.pb_Root.Name = "pb_Root";
            this.pb_Root.Size = new System.Drawing.Size(390, 538);
            this.pb_Root.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_Root.TabIndex = 1;
            this.pb_Root.TabStop = false;
            // 
            // pb_Alarm
            // 
            this.pb_Alarm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_Alarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_Alarm.Location = new System.Drawing.Point(399, 32);
            this.pb_Alarm.Name = "pb_Alarm";
            this.pb_Alarm.Size = new System.Drawing.Size(390, 538);
            this.pb_Alarm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_Alarm.TabIndex = 2;
            this.pb_Alarm.TabStop = false;
            // 
            // fr_AlarmViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.tlp_General);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fr_AlarmViewer";
            this.Text = "See the alarm...";
            this.tlp_General.ResumeLayout(false);
            this.tlp_General.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Alarm)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_General;
        private System.Windows.Forms.Label lbl_Date;
        private System.Windows.Forms.PictureBox pb_Root;
        private System.Windows.Forms.PictureBox pb_Alarm;
    }
}
