using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SearchInFile
{
    /// <summary>
    /// The small window shown on a thread of its own while a search runs. CloseSplash is called
    /// from the search's thread, and may come before the window has even been shown.
    /// </summary>
    public class Splash : Form
    {
        private Label labelSearching;
        private IContainer components = null;
        private volatile bool closing;

        public Splash()
        {
            InitializeComponent();
        }

        public void CloseSplash()
        {
            closing = true;

            // once shown, the window closes on its own thread; before that, OnShown closes it
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(this.Close));
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (closing)
                this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelSearching = new Label();
            this.SuspendLayout();
            // 
            // labelSearching
            // 
            this.labelSearching.AutoSize = true;
            this.labelSearching.Location = new Point(12, 20);
            this.labelSearching.Name = "labelSearching";
            this.labelSearching.TabIndex = 0;
            this.labelSearching.Text = "Searching, please wait...";
            // 
            // Splash
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(200, 53);
            this.Controls.Add(this.labelSearching);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "Splash";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Search In File";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
