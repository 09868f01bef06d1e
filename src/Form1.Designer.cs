namespace SearchInFile
{
    partial class Form1
    {
        private System.Windows.Forms.Label labelSearchLocation;
        private System.Windows.Forms.TextBox textBoxSearchLocation;
        private System.Windows.Forms.Button buttonFolderLocation;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.CheckBox checkBoxSubDir;
        private System.Windows.Forms.TextBox textBoxSearchTerm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxSearchTerm;
        private System.Windows.Forms.TextBox textBoxResults;
        private System.Windows.Forms.Button buttonSEARCH;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Label labelTrial;
        private System.Windows.Forms.LinkLabel linkLabelWebsite;
        private System.Windows.Forms.ToolStripMenuItem configureToolStripMenuItem;

        // for splash
        private static Splash _splash = null;
        private static System.Threading.ThreadStart d;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.labelSearchLocation = new System.Windows.Forms.Label();
            this.textBoxSearchLocation = new System.Windows.Forms.TextBox();
            this.buttonFolderLocation = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.checkBoxSubDir = new System.Windows.Forms.CheckBox();
            this.textBoxSearchTerm = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxSearchTerm = new System.Windows.Forms.ComboBox();
            this.textBoxResults = new System.Windows.Forms.TextBox();
            this.buttonSEARCH = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelTrial = new System.Windows.Forms.Label();
            this.linkLabelWebsite = new System.Windows.Forms.LinkLabel();
            this.configureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelSearchLocation
            // 
            this.labelSearchLocation.AutoSize = true;
            this.labelSearchLocation.Location = new System.Drawing.Point(12, 42);
            this.labelSearchLocation.Name = "labelSearchLocation";
            this.labelSearchLocation.Size = new System.Drawing.Size(85, 13);
            this.labelSearchLocation.TabIndex = 0;
            this.labelSearchLocation.Text = "Search Location";
            // 
            // textBoxSearchLocation
            // 
            this.textBoxSearchLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSearchLocation.Location = new System.Drawing.Point(103, 39);
            this.textBoxSearchLocation.Name = "textBoxSearchLocation";
            this.textBoxSearchLocation.Size = new System.Drawing.Size(234, 20);
            this.textBoxSearchLocation.TabIndex = 1;
            // 
            // buttonFolderLocation
            // 
            this.buttonFolderLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFolderLocation.Location = new System.Drawing.Point(343, 37);
            this.buttonFolderLocation.Name = "buttonFolderLocation";
            this.buttonFolderLocation.Size = new System.Drawing.Size(75, 23);
            this.buttonFolderLocation.TabIndex = 2;
            this.buttonFolderLocation.Text = "Folder Location";
            this.buttonFolderLocation.UseVisualStyleBackColor = true;
            this.buttonFolderLocation.Click += new System.EventHandler(this.buttonFolderLocation_Click);
            // 
            // checkBoxSubDir
            // 
            this.checkBoxSubDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxSubDir.AutoSize = true;
            this.checkBoxSubDir.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxSubDir.Location = new System.Drawing.Point(195, 65);
            this.checkBoxSubDir.Name = "checkBoxSubDir";
            this.checkBoxSubDir.Size = new System.Drawing.Size(142, 17);
            this.checkBoxSubDir.TabIndex = 3;
            this.checkBoxSubDir.Text = "Look in Sub-Directories?";
            this.checkBoxSubDir.UseVisualStyleBackColor = true;
            // 
            // textBoxSearchTerm
            // 
            this.textBoxSearchTerm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSearchTerm.Location = new System.Drawing.Point(103, 88);
            this.textBoxSearchTerm.Name = "textBoxSearchTerm";
            this.textBoxSearchTerm.Size = new System.Drawing.Size(234, 20);
            this.textBoxSearchTerm.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Search Term";
            // 
            // comboBoxSearchTerm
            // 
            this.comboBoxSearchTerm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxSearchTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSearchTerm.FormattingEnabled = true;
            this.comboBoxSearchTerm.Items.AddRange(new object[] {
            "File Name",
            "Word or phrase in file"});
            this.comboBoxSearchTerm.Location = new System.Drawing.Point(343, 87);
            this.comboBoxSearchTerm.Name = "comboBoxSearchTerm";
            this.comboBoxSearchTerm.Size = new System.Drawing.Size(129, 21);
            this.comboBoxSearchTerm.TabIndex = 6;
            // 
            // textBoxResults
            // 
            this.textBoxResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxResults.Location = new System.Drawing.Point(12, 180);
            this.textBoxResults.Multiline = true;
            this.textBoxResults.Name = "textBoxResults";
            this.textBoxResults.ReadOnly = true;
            this.textBoxResults.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxResults.Size = new System.Drawing.Size(460, 170);
            this.textBoxResults.TabIndex = 7;
            // 
            // buttonSEARCH
            // 
            this.buttonSEARCH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSEARCH.Location = new System.Drawing.Point(397, 151);
            this.buttonSEARCH.Name = "buttonSEARCH";
            this.buttonSEARCH.Size = new System.Drawing.Size(75, 23);
            this.buttonSEARCH.TabIndex = 8;
            this.buttonSEARCH.Text = "Search";
            this.buttonSEARCH.UseVisualStyleBackColor = true;
            this.buttonSEARCH.Click += new System.EventHandler(this.buttonSEARCH_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.configureToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(484, 24);
            this.menuStrip1.TabIndex = 9;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // labelTrial
            // 
            this.labelTrial.AutoSize = true;
            this.labelTrial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTrial.ForeColor = System.Drawing.Color.Green;
            this.labelTrial.Location = new System.Drawing.Point(12, 128);
            this.labelTrial.Name = "labelTrial";
            this.labelTrial.Size = new System.Drawing.Size(223, 13);
            this.labelTrial.TabIndex = 10;
            this.labelTrial.Text = "This is a trial product with 7 Days Left";
            this.labelTrial.Visible = false;
            // 
            // linkLabelWebsite
            // 
            this.linkLabelWebsite.AutoSize = true;
            this.linkLabelWebsite.Location = new System.Drawing.Point(12, 156);
            this.linkLabelWebsite.Name = "linkLabelWebsite";
            this.linkLabelWebsite.Size = new System.Drawing.Size(108, 13);
            this.linkLabelWebsite.TabIndex = 11;
            this.linkLabelWebsite.TabStop = true;
            this.linkLabelWebsite.Text = "Click here for website";
            this.linkLabelWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWebsite_LinkClicked);
            // 
            // configureToolStripMenuItem
            // 
            this.configureToolStripMenuItem.Name = "configureToolStripMenuItem";
            this.configureToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.configureToolStripMenuItem.Text = "&Configure";
            this.configureToolStripMenuItem.Click += new System.EventHandler(this.configureToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 362);
            this.Controls.Add(this.linkLabelWebsite);
            this.Controls.Add(this.labelTrial);
            this.Controls.Add(this.buttonSEARCH);
            this.Controls.Add(this.textBoxResults);
            this.Controls.Add(this.comboBoxSearchTerm);
            this.Controls.Add(this.textBoxSearchTerm);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBoxSubDir);
            this.Controls.Add(this.buttonFolderLocation);
            this.Controls.Add(this.textBoxSearchLocation);
            this.Controls.Add(this.labelSearchLocation);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "Form1";
            this.Text = "Search Program";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
