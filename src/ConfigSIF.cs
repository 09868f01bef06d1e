/*
 * Shows a settings dialog where the user picks which file categories (Word, Excel, PDF, all other
 * files) are searched by default. On load the four stored flags fill the check boxes. Save writes
 * them back, clears the first-run flag and persists everything before closing. Cancel closes
 * without writing, so the stored settings stay as they were.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SearchInFile
{
    public class ConfigSIF : Form
    {
        private Label labelHeader;
        private Label labelHeader2;
        private Label labelHeader3;
        private CheckBox checkBoxWord;
        private CheckBox checkBoxExcel;
        private CheckBox checkBoxPDF;
        private Button buttonSave;
        private Button buttonCancel;
        private CheckBox checkBoxEverythingElse;
        private IContainer components = null;

        public ConfigSIF()
        {
            InitializeComponent();
        }

        private void ConfigSIF_Load(object sender, EventArgs e)
        {
            // Runs on the Load event wired in InitializeComponent, so the boxes show the stored
            // values each time the form opens.
            checkBoxEverythingElse.Checked = Properties.Settings.Default.EverythingElse;
            checkBoxExcel.Checked = Properties.Settings.Default.Excel;
            checkBoxPDF.Checked = Properties.Settings.Default.PDF;
            checkBoxWord.Checked = Properties.Settings.Default.Word;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.EverythingElse = checkBoxEverythingElse.Checked;
            Properties.Settings.Default.Word = checkBoxWord.Checked;
            Properties.Settings.Default.PDF = checkBoxPDF.Checked;
            Properties.Settings.Default.Excel = checkBoxExcel.Checked;

            // Marks setup as done. Save() then persists all five values at once, so nothing
            // reaches storage until this click.
            Properties.Settings.Default.FirstTime = false;
            Properties.Settings.Default.Save();
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so here it stays null and this branch
            // is skipped.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelHeader = new Label();
            this.labelHeader2 = new Label();
            this.labelHeader3 = new Label();
            this.checkBoxWord = new CheckBox();
            this.checkBoxExcel = new CheckBox();
            this.checkBoxPDF = new CheckBox();
            this.buttonSave = new Button();
            this.buttonCancel = new Button();
            this.checkBoxEverythingElse = new CheckBox();
            this.SuspendLayout();
            // 
            // labelHeader
            // 
            this.labelHeader.AutoSize = true;
            this.labelHeader.Location = new Point(12, 9);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new Size(323, 13);
            this.labelHeader.TabIndex = 0;
            this.labelHeader.Text = "Here you can set the default file types that the program will look for.";
            // 
            // labelHeader2
            // 
            this.labelHeader2.AutoSize = true;
            this.labelHeader2.Location = new Point(12, 22);
            this.labelHeader2.Name = "labelHeader2";
            this.labelHeader2.Size = new Size(320, 13);
            this.labelHeader2.TabIndex = 1;
            this.labelHeader2.Text = "Selecting the Microsoft files can dramatically increase search times";
            // 
            // labelHeader3
            // 
            this.labelHeader3.AutoSize = true;
            this.labelHeader3.Location = new Point(12, 35);
            this.labelHeader3.Name = "labelHeader3";
            this.labelHeader3.Size = new Size(332, 13);
            this.labelHeader3.TabIndex = 2;
            this.labelHeader3.Text = "as it has to open an instance of the program and close it for each file.";
            // 
            // checkBoxWord
            // 
            this.checkBoxWord.AutoSize = true;
            this.checkBoxWord.CheckAlign = ContentAlignment.MiddleRight;
            this.checkBoxWord.Location = new Point(154, 107);
            this.checkBoxWord.Name = "checkBoxWord";
            this.checkBoxWord.Size = new Size(190, 17);
            this.checkBoxWord.TabIndex = 3;
            this.checkBoxWord.Text = "Microsoft Word (*.doc, *.docx, *.rtf)";
            this.checkBoxWord.UseVisualStyleBackColor = true;
            // 
            // checkBoxExcel
            // 
            this.checkBoxExcel.AutoSize = true;
            this.checkBoxExcel.CheckAlign = ContentAlignment.MiddleRight;
            this.checkBoxExcel.Location = new Point(188, 84);
            this.checkBoxExcel.Name = "checkBoxExcel";
            this.checkBoxExcel.Size = new Size(156, 17);
            this.checkBoxExcel.TabIndex = 4;
            this.checkBoxExcel.Text = "Microsoft Excel (*.xls, *.xlsx)";
            this.checkBoxExcel.UseVisualStyleBackColor = true;
            // 
            // checkBoxPDF
            // 
            this.checkBoxPDF.AutoSize = true;
            this.checkBoxPDF.CheckAlign = ContentAlignment.MiddleRight;
            this.checkBoxPDF.Location = new Point(265, 63);
            this.checkBoxPDF.Name = "checkBoxPDF";
            this.checkBoxPDF.Size = new Size(78, 17);
            this.checkBoxPDF.TabIndex = 5;
            this.checkBoxPDF.Text = "PDF (*.pdf)";
            this.checkBoxPDF.UseVisualStyleBackColor = true;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new Point(174, 158);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(75, 23);
            this.buttonSave.TabIndex = 6;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(269, 158);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // checkBoxEverythingElse
            // 
            this.checkBoxEverythingElse.AutoSize = true;
            this.checkBoxEverythingElse.CheckAlign = ContentAlignment.MiddleRight;
            this.checkBoxEverythingElse.Location = new Point(122, 130);
            this.checkBoxEverythingElse.Name = "checkBoxEverythingElse";
            this.checkBoxEverythingElse.Size = new Size(222, 17);
            this.checkBoxEverythingElse.TabIndex = 8;
            this.checkBoxEverythingElse.Text = "All Other Files (*.txt, *.cs, *.xml, *.html, etc)";
            this.checkBoxEverythingElse.UseVisualStyleBackColor = true;
            // 
            // ConfigSIF
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(364, 193);
            this.Controls.Add(this.checkBoxEverythingElse);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.checkBoxPDF);
            this.Controls.Add(this.checkBoxExcel);
            this.Controls.Add(this.checkBoxWord);
            this.Controls.Add(this.labelHeader3);
            this.Controls.Add(this.labelHeader2);
            this.Controls.Add(this.labelHeader);
            this.Name = "ConfigSIF";
            this.Text = "Configure Search In File";
            this.Load += new EventHandler(this.ConfigSIF_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
