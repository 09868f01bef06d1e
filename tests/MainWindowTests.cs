/*
 * Drives Form1 through App: start-up without a trial file, the Configure dialog on first use and
 * from the menu, About, the folder browser, the website link and error logging. Every test first
 * sets the settings, trial file or PATH it depends on. All tests share one Settings.Default and
 * one trial path, and they run one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SearchInFile.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void FirstStartCreatesTheTrialFileAndShowsTheTrialLabel()
        {
            // With no trial file present, the start is expected to create one and show the trial
            // label.
            File.Delete(App.TrialFile);
            using (Form1 form = App.Start())
            {
                Assert.Equal("Search Program", form.Text);
                Assert.True(File.Exists(App.TrialFile));
                Assert.True(App.Control<Label>(form, "labelTrial").Visible);
            }
        }

        [Fact]
        public void FirstUseOpensConfigureWhoseSaveStoresItsBoxesAndCancelStoresNothing()
        {
            // FirstTime is set by hand and the form is built directly, because App.Start would
            // clear the flag and so skip the Configure dialog.
            App.Settings.FirstTime = true;
            App.Settings.PDF = false;
            using (Form1 form = new Form1())
            {
                App.OnDialog(form, form.Show, dialog =>
                {
                    App.Control<CheckBox>(dialog, "checkBoxPDF").Checked = true;
                    App.Control<Button>(dialog, "buttonSave").PerformClick();
                });
                // Reload rereads the stored values, so the asserts check what Save persisted, not
                // only what is in memory.
                App.Settings.Reload();
                Assert.False(App.Settings.FirstTime);
                Assert.True(App.Settings.PDF);

                bool shownStored = false;
                App.OnDialog(form, App.Control<ToolStripMenuItem>(form, "configureToolStripMenuItem").PerformClick, dialog =>
                {
                    CheckBox pdf = App.Control<CheckBox>(dialog, "checkBoxPDF");
                    // Records the box as the dialog opens, to check that it shows the value the
                    // first dialog stored.
                    shownStored = pdf.Checked;
                    pdf.Checked = false;
                    App.Control<Button>(dialog, "buttonCancel").PerformClick();
                });
                App.Settings.Reload();
                Assert.True(shownStored);
                // The value is still true after unticking and Cancel, because Cancel is expected
                // to store nothing.
                Assert.True(App.Settings.PDF);
            }
        }

        [Fact]
        public void AboutNamesTheProgramAndItsVersionAndOkClosesIt()
        {
            using (Form1 form = App.Start())
            {
                string text = null;
                Form about = null;
                App.OnDialog(form, App.Control<ToolStripMenuItem>(form, "aboutToolStripMenuItem").PerformClick, dialog =>
                {
                    about = dialog;
                    // Joins the text of every top-level control of the dialog, so the name and
                    // version may stand in any of its labels.
                    text = string.Join(" ", dialog.Controls.Cast<Control>().Select(control => control.Text));
                    App.Control<Button>(dialog, "buttonOK").PerformClick();
                });
                Assert.Contains("Search In File", text);
                Assert.Contains("Version 1.0.2", text);
                Assert.False(about.Visible);
            }
        }

        [Fact]
        public void FolderLocationFillsTheLocationOnOkAndEmptiesItOnCancel()
        {
            string folder = App.NewFolder();
            using (Form1 form = App.Start())
            {
                TextBox location = App.Control<TextBox>(form, "textBoxSearchLocation");
                Button button = App.Control<Button>(form, "buttonFolderLocation");
                // Set as the browser's selection, which OK then returns.
                App.Control<FolderBrowserDialog>(form, "folderBrowserDialog1").SelectedPath = folder;
                App.OnDialog(form, button.PerformClick, dialog => dialog.AcceptButton.PerformClick());
                Assert.Equal(folder, location.Text);

                // Cancel is expected to empty the location, not keep the folder chosen before.
                App.OnDialog(form, button.PerformClick, dialog => dialog.CancelButton.PerformClick());
                Assert.Equal("", location.Text);
            }
        }

        [Fact]
        public void TheWebsiteLinkShowsTheSiteInAnErrorWhenNoBrowserOpensIt()
        {
            string path = Environment.GetEnvironmentVariable("PATH");
            // nothing on the path can open a browser
            Environment.SetEnvironmentVariable("PATH", App.NewFolder());
            try
            {
                using (Form1 form = App.Start())
                {
                    LinkLabel link = App.Control<LinkLabel>(form, "linkLabelWebsite");
                    string message = null;
                    // OnLinkClicked is protected, so it is invoked by reflection; it raises
                    // LinkClicked as a real click on the first link would.
                    App.OnDialog(form, () => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) }), dialog =>
                    {
                        // Combines the caption with the dialog type's private msgbox_text field,
                        // read by reflection, which is where the test takes the message from.
                        message = dialog.Text + ": " + dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                        dialog.Close();
                    });
                    Assert.StartsWith("Error: The following error occured", message);
                    Assert.Contains("http://www.vendor-site.example", message);
                }
            }
            finally
            {
                // PATH is restored in finally, so later tests get the real PATH even when an
                // assert fails.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void AnErrorForm1CatchesIsWrittenToTheLogFile()
        {
            // ErrorLog.txt sits beside the program's assembly, where the logging class writes.
            // Only text added past the length recorded here is checked, so lines from earlier runs
            // don't count.
            string log = Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "ErrorLog.txt");
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;
            File.Delete(App.TrialFile);
            // a folder where the trial file should go, so creating the trial file fails
            Directory.CreateDirectory(App.TrialFile);
            try
            {
                using (App.Start())
                {
                    Assert.Contains("** ERROR ** - ", File.ReadAllText(log).Substring((int)before));
                }
            }
            finally
            {
                // Removes the blocking folder so later tests can write the trial file again.
                Directory.Delete(App.TrialFile);
            }
        }
    }
}
