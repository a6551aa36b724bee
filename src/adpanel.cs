/*
 * Builds an advert strip: a black panel with a picture docked left and title and body labels
 * beside it. When the control loads, a background worker calls adrotate.update2 with this control
 * off the UI thread, and that call reaches the public panels, labels and picture box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace test
{
    /// <summary>
    /// The advert strip at the bottom of the Settings dialog; adrotate fills it from the advert
    /// feed once it has loaded.
    /// </summary>
    public class adpanel : UserControl
    {
        private IContainer components;
        public Panel panel1;
        public Panel panel2;
        public Label label1;
        public Label label2;
        public PictureBox pictureBox1;
        private BackgroundWorker backgroundWorker1;

        public adpanel()
        {
            this.InitializeComponent();
        }

        private void adpanel_Load(object sender, EventArgs e)
        {
            this.backgroundWorker1.RunWorkerAsync();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on a thread-pool thread, so update2 may touch these controls only by
            // invoking back onto the UI thread.
            adrotate.update2(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.backgroundWorker1 = new BackgroundWorker();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Black;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(688, 107);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Dock = DockStyle.Left;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(107, 107);
            this.panel2.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = Cursors.Hand;
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(107, 107);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Cursor = Cursors.Hand;
            this.label1.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(120, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(556, 24);
            this.label1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.ForeColor = Color.Silver;
            this.label2.Location = new Point(120, 36);
            this.label2.Name = "label2";
            this.label2.Size = new Size(556, 64);
            this.label2.TabIndex = 2;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // adpanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "adpanel";
            this.Size = new Size(688, 107);
            this.Load += new EventHandler(this.adpanel_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
