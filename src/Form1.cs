/*
 * Searches a chosen folder for files whose name or content holds a term. At load, a trial check
 * either enables or disables the six input controls. The search click marks each empty or invalid
 * input with errorProvider1, shows the splash on its own thread, writes numbered matching paths
 * into textBoxResults and then closes the splash. Name searches give GetFiles a wildcard pattern;
 * content searches list every file and send each, by extension, to IsInWordDoc, IsInExcelDoc,
 * IsInPDF or a plain text read, each gated by a user setting. The static _splash field links the
 * click handler to CloseSplash, and the Configure dialog writes the settings that the content
 * search reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Word;
using org.pdfbox.pdmodel;
using SearchInFile;
using System.Diagnostics;
using org.pdfbox.util;
using IansLibrary.Logging;
using System.Threading;
using IansLibrary.Trial;


namespace SearchInFile
{
    public partial class Form1 : Form
    {
        /***** TRIAL VERSION DETAILS *****/
        public bool TrialSoftware = true;
        /// <summary>
        /// Number of days handed to each Trial call; also the upper bound that a reported remaining
        /// count must not exceed.
        /// </summary>
        public int TrialDaysLimit = 7;
        /********************************/

        public Form1()
        {
            // Errors while building the controls are written to the log through
            // Logging.WriteToLogFile, together with the executing assembly's location, rather than
            // being allowed to stop construction.
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            { Logging.WriteToLogFile(Assembly.GetExecutingAssembly().Location, "** ERROR ** - " + ex.Message); }
        }

        /// <summary>
        /// Lets the user pick the search folder; the chosen path is written into
        /// textBoxSearchLocation, where the search click reads it.
        /// </summary>
        private void buttonFolderLocation_Click(object sender, EventArgs e)
        {
            try
            {
                // Hides the new-folder button, so the dialog only offers folders that already
                // exist.
                folderBrowserDialog1.ShowNewFolderButton = false;
                DialogResult result = folderBrowserDialog1.ShowDialog();

                // Any result other than OK, such as Cancel, clears the box, so an earlier location
                // is not kept.
                if (result == DialogResult.OK)
                    textBoxSearchLocation.Text = folderBrowserDialog1.SelectedPath;
                else
                    textBoxSearchLocation.Text = "";
            }
            catch (Exception ex)
            { Logging.WriteToLogFile(Assembly.GetExecutingAssembly().Location, "** ERROR ** - " + ex.Message); }
        }

        /// <summary>
        /// Runs the first-use configuration, then decides from the trial state whether the search
        /// controls are usable, and finally selects the first search mode.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // This call sits outside the try, so an exception from the configuration dialog is not
            // logged by this handler.
            if (Properties.Settings.Default.FirstTime) // first time use
                configureToolStripMenuItem_Click(sender, e);

            try
            {
                // trial checking for out the box
                if (TrialSoftware)
                {
                    // The application name with its version and the trial file name together
                    // identify the trial record for each Trial call below.
                    string appNameAndVer = "Search In File v.1.0.2";
                    string trialFile = "siptf.xml";

                    // An existing trial file leads to the expiry and remaining-days checks; a
                    // missing one is created in the else branch.
                    if (Trial.IsTrialXmlThere(appNameAndVer, trialFile))
                    {
                        // check for expiry
                        if (Trial.IsTrialExpired(appNameAndVer, trialFile, TrialDaysLimit))
                        {
                            // Expired trial: the red message is shown and all six input controls
                            // are disabled, so no search can be started.
                            labelTrial.Text = "Trial expired, please purchase the software" + Environment.NewLine + "from my website (link below) to continue.";
                            labelTrial.ForeColor = System.Drawing.Color.Red;
                            labelTrial.Visible = true;
                            buttonSEARCH.Enabled = false;
                            buttonFolderLocation.Enabled = false;
                            comboBoxSearchTerm.Enabled = false;
                            checkBoxSubDir.Enabled = false;
                            textBoxSearchLocation.Enabled = false;
                            textBoxSearchTerm.Enabled = false;
                        }
                        else
                        {
                            // Days left are asked for only once the trial is known not to be
                            // expired.
                            int daysRemaining = Trial.TrialDaysRemaining(appNameAndVer, trialFile, TrialDaysLimit);

                            // check for files with updated dates in the future to cancel trial
                            if (daysRemaining > TrialDaysLimit)
                            {
                                // With a limit of 7, a reported 8 or more days lands here and gets
                                // the same lockout as an expired trial.
                                labelTrial.Text = "Trial file modified so now expired, please purchase the software" + Environment.NewLine + "from my website (link below) to continue.";
                                labelTrial.ForeColor = System.Drawing.Color.Red;
                                labelTrial.Visible = true;
                                buttonSEARCH.Enabled = false;
                                buttonFolderLocation.Enabled = false;
                                comboBoxSearchTerm.Enabled = false;
                                checkBoxSubDir.Enabled = false;
                                textBoxSearchLocation.Enabled = false;
                                textBoxSearchTerm.Enabled = false;
                            }
                            else // show that the trial is in effect
                            {
                                // With 3 days left, the label reads "Trial version, 3 days left.".
                                labelTrial.Text = "Trial version, " + daysRemaining.ToString() + " days left.";
                                labelTrial.ForeColor = System.Drawing.Color.Green;
                                labelTrial.Visible = true;

                                // The controls are enabled explicitly here rather than left in
                                // their designer state.
                                buttonSEARCH.Enabled = true;
                                buttonFolderLocation.Enabled = true;
                                comboBoxSearchTerm.Enabled = true;
                                checkBoxSubDir.Enabled = true;
                                textBoxSearchLocation.Enabled = true;
                                textBoxSearchTerm.Enabled = true;
                            }
                        }
                    }
                    else
                    {
                        // create it.
                        Trial.CreateTrialFile(appNameAndVer, trialFile);

                        // On the first run the label shows the text set in the designer, not a
                        // count computed from TrialDaysLimit.
                        labelTrial.Visible = true;
                    }
                }
                else // registered version
                    labelTrial.Visible = false;

                // set the drop down box
                comboBoxSearchTerm.SelectedIndex = 0;
            }
            catch (Exception ex)
            { Logging.WriteToLogFile(Assembly.GetExecutingAssembly().Location, "** ERROR ** - " + ex.Message); }
        }

        /// <summary>
        /// Validates both inputs, runs a name or content search and lists the matches, numbered
        /// from 1, under a timestamped header.
        /// </summary>
        private void buttonSEARCH_Click(object sender, EventArgs e)
        {
            try
            {
                // Three outcomes for the location: empty, an existing directory (mark cleared), or
                // a path that does not exist.
                if (textBoxSearchLocation.Text.Length == 0)
                    errorProvider1.SetError(textBoxSearchLocation, "Please enter a search location");
                else if (Directory.Exists(textBoxSearchLocation.Text))
                    errorProvider1.SetError(textBoxSearchLocation, "");
                else
                    errorProvider1.SetError(textBoxSearchLocation, "Please enter a vaild location");

                // An empty search term is the only case marked; any other text clears the mark.
                if (textBoxSearchTerm.Text.Length == 0)
                    errorProvider1.SetError(textBoxSearchTerm, "Please enter a search term.");
                else
                    errorProvider1.SetError(textBoxSearchTerm, "");

                // show the splashscreen, made before its thread starts so CloseSplash always finds it.
                // It starts after the error marks are set: under Mono, setting them while the splash's
                // thread starts can crash the program.
                Splash splash = _splash = new Splash();
                // The splash runs its own modal loop on a separate thread, so it stays on screen
                // while this thread is busy with the search.
                Thread thread = new Thread(() =>
                {
                    splash.ShowDialog();
                });

                // The splash starts whether or not validation passed.
                thread.Start();

               // The search runs only when both error strings are empty; otherwise only the error
               // marks and the splash open and close.
               if(errorProvider1.GetError(textBoxSearchLocation).Length == 0 && errorProvider1.GetError(textBoxSearchTerm).Length == 0)
               {
                   string[] files;
                   FileInfo fileInfo;
                   int counter = 0;

                   // Assigning rather than appending clears the results of any earlier search.
                   textBoxResults.Text = "Results for search made on " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString() + Environment.NewLine;

                   // gets the search directory
                   DirectoryInfo directory = new DirectoryInfo(textBoxSearchLocation.Text);
                   // The checkbox below decides between searching only the chosen folder and
                   // descending into all its subfolders.
                   SearchOption searchOption = SearchOption.AllDirectories;

                   if (checkBoxSubDir.Checked)
                       searchOption = SearchOption.AllDirectories;
                   else
                       searchOption = SearchOption.TopDirectoryOnly;

                   // The counter numbers each match and is checked at the end to report an empty
                   // result.
                   counter = 0;

                   // if this one we'll search for the file name
                   if (comboBoxSearchTerm.SelectedItem.ToString() == "File Name")
                   {
                       // gets files for the directory structure
                       files = GetFiles(textBoxSearchLocation.Text, "*" + textBoxSearchTerm.Text + "*", searchOption);

                       // The term is wrapped in wildcards, so "report" becomes "*report*" and
                       // matches "annual_report.pdf".
                       foreach (string file in files)
                       {
                           // get the file name information
                           fileInfo = new FileInfo(file);

                           // The third match is written as "3. " followed by its full path.
                           counter++;

                           // add to results
                           textBoxResults.Text += counter.ToString() + ". " + fileInfo.FullName + Environment.NewLine;

                           // little sleep to let the thread get updated
                           Thread.Sleep(1);
                       }  
                   }
                   else // or content from within a file
                   {
                       // gets files for the directory structure
                       try
                       {
                           // Every file is listed with the pattern "*"; which ones are opened is
                           // decided by extension and by the user settings.
                           files = GetFiles(textBoxSearchLocation.Text, "*", searchOption);
                           foreach (string file in files)
                           {
                               // get the file name information
                               fileInfo = new FileInfo(file);

                               // now check the type and do the needful to check for the search term in the files
                               switch (fileInfo.Extension)
                               {
                                   // Extension includes the dot and is compared exactly, so only
                                   // these lowercase spellings reach the Word branch; ".DOC" falls
                                   // to default.
                                   case ".doc":
                                   case ".docx":
                                   case ".rtf":
                                       // A file type switched off in the settings is skipped
                                       // without being opened.
                                       if (Properties.Settings.Default.Word) //custom user settings for file types
                                       {
                                           if (IsInWordDoc(fileInfo.FullName, textBoxSearchTerm.Text) == true)
                                           {
                                               counter++;
                                               textBoxResults.Text += counter.ToString() + ". " + fileInfo.FullName + Environment.NewLine;
                                           }
                                       }
                                       // little sleep to let the thread get updated
                                       Thread.Sleep(1);

                                       break;
                                   // Workbook extensions go to IsInExcelDoc, gated by the Excel
                                   // setting.
                                   case ".xls":
                                   case ".xlsx":
                                       if (Properties.Settings.Default.Excel) //custom user settings for file types
                                       {
                                           if (IsInExcelDoc(fileInfo.FullName, textBoxSearchTerm.Text) == true)
                                           {
                                               counter++;
                                               textBoxResults.Text += counter.ToString() + ". " + fileInfo.FullName + Environment.NewLine;
                                           }
                                       }
                                       // little sleep to let the thread get updated
                                       Thread.Sleep(1);

                                       break;
                                   // PDF files go to IsInPDF, gated by the PDF setting.
                                   case ".pdf":
                                       if (Properties.Settings.Default.PDF) //custom user settings for file types
                                       {
                                           if (IsInPDF(fileInfo.FullName, textBoxSearchTerm.Text) == true)
                                           {
                                               counter++;
                                               textBoxResults.Text += counter.ToString() + ". " + fileInfo.FullName + Environment.NewLine;
                                           }
                                       }
                                       // little sleep to let the thread get updated
                                       Thread.Sleep(1);

                                       break;

                                   // Every other extension is read as text; an unreadable or
                                   // locked file is caught below and simply skipped.
                                   default:
                                       try
                                       {
                                           // Files of the remaining types are read only when the
                                           // EverythingElse setting is on.
                                           if (Properties.Settings.Default.EverythingElse) //custom user settings for file types
                                           {
                                               string input = "";
                                               // this one reads the text file it is a txt or something else.
                                               input = File.ReadAllText(fileInfo.FullName);
                                               // Both sides are upper-cased, so "Total" matches
                                               // "TOTAL" in the file.
                                               if (input.ToUpper().Contains(textBoxSearchTerm.Text.ToUpper()) == true)
                                               {
                                                   counter++;
                                                   textBoxResults.Text += counter.ToString() + ". " + fileInfo.FullName + Environment.NewLine;
                                               }
                                           }
                                           // little sleep to let the thread get updated
                                           Thread.Sleep(1);

                                           // Leaves the switch after a successful read, so the
                                           // break after the catch is reached only when the read
                                           // failed.
                                           break;
                                       }
                                       catch
                                       {
                                           // do nothing.
                                       }
                                       break;
                               }
                           }
                       }
                       catch (Exception es)
                       {
                           // An exception that escapes the per-file handling stops the remaining
                           // files; matches already listed stay in the results.
                           textBoxResults.Text += "There was an error reading files. " + es.Message + Environment.NewLine;
                       }
                   }

                   // no results
                   if(counter == 0)
                       textBoxResults.Text += "No results returned." + Environment.NewLine;
               }
               // Closes the splash after the results are written, also when validation stopped the
               // search.
               CloseSplash();
            }
            catch (Exception ex)
            { Logging.WriteToLogFile(Assembly.GetExecutingAssembly().Location, "** ERROR ** - " + ex.Message); }
        }

        /// <summary>
        /// Loads the PDF with PDFBox, extracts all its text with PDFTextStripper and does a
        /// case-insensitive substring test on it.
        /// </summary>
        public bool IsInPDF(string filePath, string searchItem)
        {
            bool found = false;
            // If searched inside a PDF file....
            String pdftext = "";

            // Any load or extraction failure leaves pdftext empty, so the test below is false for
            // any non-empty term, and validation ensures the term is non-empty.
            try
            {
                PDDocument doc = PDDocument.load(filePath);

                PDFTextStripper stripper = new PDFTextStripper();

                pdftext = stripper.getText(doc);
                // The document is closed only after its text has been extracted.
                doc.close();
            }
            catch
            {
            }

            // Check if the input has a value and set return value
            if (pdftext.ToUpper().Contains(searchItem.ToUpper()) == true)
            {
                found = true;
            }

            return found;
        }

        /// <summary>
        /// Starts a hidden Word instance for each file checked and quits it, whether or not the file
        /// could be read. Any failure while opening or reading counts as no match.
        /// </summary>
        public bool IsInWordDoc(string filePath, string searchItem)
        {
            bool found = false;
            Microsoft.Office.Interop.Word.Application word = null;

            try
            {
                // A new Word instance is created for every file checked, and the finally block
                // quits it.
                word = new Microsoft.Office.Interop.Word.Application();
                word.Visible = false;
                String fileContents;

                object file = filePath;
                // Passed as the third Open argument, which is the read-only flag.
                object readOnly = true;
                // Missing.Value fills each optional COM parameter that is left at its default.
                object missing = System.Reflection.Missing.Value;

                // Opens the document, whose text is then selected and read as one upper-cased
                // string.
                word.Documents.Open(ref file, ref missing, ref readOnly,
                                    ref missing, ref missing, ref missing,
                                    ref missing, ref missing, ref missing,
                                    ref missing, ref missing, ref missing,
                                    ref missing, ref missing, ref missing,
                                    ref missing);

                // Get text from the search field
                word.Selection.WholeStory();
                // Set the input fields's value
                fileContents = word.Selection.Text.ToUpper();

                // Check if the input has a value and set return value
                if (fileContents.Contains(searchItem.ToUpper()) == true)
                    found = true;

                // Close the document
                object doNotSaveChanges = false;
                object originalFormat = missing;
                object routeDocument = missing;
                // Closes the open documents with the save flag false, so nothing is written back
                // to disk.
                word.Documents.Close(ref doNotSaveChanges, ref originalFormat, ref routeDocument);
            }
            catch
            {
                // failed to search the file!
                found = false;
            }
            finally
            {
                // Quit word, also when the file could not be opened or read
                if (word != null)
                {
                    // Quit is also told not to save, so any document still open is not written
                    // back.
                    object saveChanged = false;
                    object originalFormat = System.Reflection.Missing.Value;
                    object routeDocument = System.Reflection.Missing.Value;

                    ((Microsoft.Office.Interop.Word._Application)word.Application).Quit(ref saveChanged, ref originalFormat, ref routeDocument);
                }
            }

            return found;
        }

        /// <summary>
        /// Starts a hidden Excel instance for each file checked, reads every worksheet's used rows and
        /// quits it, whether or not the file could be read. Any failure while opening or reading
        /// counts as no match.
        /// </summary>
        public bool IsInExcelDoc(string filePath, string searchItem)
        {
            bool found = false;
            Microsoft.Office.Interop.Excel.Application excel = null;

            try
            {
                // A new Excel instance is created per workbook, and the finally block quits it.
                excel = new Microsoft.Office.Interop.Excel.Application();
                excel.Visible = false;

                // Opens the workbook read-only so the search cannot change it.
                object readOnly = true;
                object missing = System.Reflection.Missing.Value;

                // The third argument is the read-only flag; every other optional parameter is
                // Missing.
                Workbook workbook = excel.Workbooks.Open(filePath, missing, readOnly, missing, missing,
                                                         missing, missing, missing, missing, missing,
                                                         missing, missing, missing, missing, missing);

                // Every worksheet is scanned, not just the active one.
                foreach (Worksheet worksheet in workbook.Worksheets)
                {
                    // UsedRange limits the scan to the block of cells that hold data, and its rows
                    // are indexed from 1.
                    Range rows = worksheet.UsedRange.Rows;

                    for (int rowIndex = 1; rowIndex <= rows.Count; rowIndex++)
                    {
                        // one row's values, passed over when its first cell is empty
                        List<object> values = GetRowValues((System.Array)((Range)rows[rowIndex, missing]).Value2);

                        // A null here means the row's first cell was empty, so the whole row is
                        // skipped.
                        if (values != null)
                        {
                            // The scan goes on after a hit, so found only flips from false to
                            // true.
                            foreach (object value in values)
                            {
                                // Check if the cell has the value and set return value
                                if (value != null && value.ToString().ToUpper().Contains(searchItem.ToUpper()) == true)
                                    found = true;
                            }
                        }
                    }
                }

                // Close the workbook without saving
                workbook.Close(false, missing, missing);
            }
            catch
            {
                // failed to search the file!
                found = false;
            }
            finally
            {
                // Quit Excel, also when the file could not be opened or read
                if (excel != null)
                    excel.Quit();
            }

            return found;
        }

        /// <summary>
        /// Value2 of a single row comes back as a 1-based two-dimensional array indexed [1,
        /// column]; this flattens it into a list, or returns null when the first cell is empty.
        /// </summary>
        private List<object> GetRowValues(System.Array excelRow)
        {
            if (excelRow.GetValue(1, 1) == null)
            {
                // blank already returned in the main
                return null;
            }
            else
            {
                // fill a list with the values
                List<object> list = new List<object>();
                // For one row, Length equals the column count, so a 1 by 4 array yields 4 values.
                for (int counter = 1; counter <= excelRow.Length; counter++)
                {
                    list.Add(excelRow.GetValue(1, counter));
                }

                return list;
            }
        }

        public static string[] GetFiles(string searchPath, string pattern, SearchOption so)
        {
            try
            {
                // Starts the recursion with a null list, which the private overload replaces with
                // a fresh one.
                return GetFiles(searchPath, pattern, null, so);
            }
            catch (Exception ex)
            {
                Logging.WriteToLogFile(Assembly.GetExecutingAssembly().Location, "** ERROR ** - " + ex.Message);

                return GetFiles(searchPath, pattern, null, so);
            }
        }

        /// <summary>
        /// Collects the matching files of searchPath and, for AllDirectories, of every subfolder,
        /// into one list that all recursive calls share.
        /// </summary>
        private static string[] GetFiles(string searchPath, string pattern, List<string> files, SearchOption so)
        {
            try
            {
                // Only the outermost call creates the list; nested calls append to the caller's
                // list.
                if (files == null)
                    files = new List<string>();

                try
                {
                    // A folder that cannot be listed adds no files, but the walk still goes on
                    // into its subfolders.
                    files.AddRange(Directory.GetFiles(searchPath, pattern));
                }
                catch
                { }
                // Recursion happens only for AllDirectories, and since each child call gets the
                // same option, the depth has no limit.
                if (so == SearchOption.AllDirectories)
                {
                    string[] searchDirs = null;
                    try
                    {
                        // Only the immediate subfolders are taken here; deeper levels come from
                        // the recursive calls.
                        searchDirs = Directory.GetDirectories(searchPath, "*", SearchOption.TopDirectoryOnly);
                    }
                    catch
                    { }
                    if (searchDirs != null)
                    {
                        foreach (string dir in searchDirs)
                        {
                            // The returned array is ignored because matches are appended to the
                            // shared list.
                            GetFiles(dir, pattern, files, so);
                        }
                    }
                }
                // The outermost call's array holds every file gathered across all levels.
                return files.ToArray();
            }
            catch (Exception ex)
            {
                Logging.WriteToLogFile(Assembly.GetExecutingAssembly().Location, "** ERROR ** - " + ex.Message);

                // A null return on error reaches the caller in place of an array.
                return null;
            }
        }

        /// <summary>
        /// Shows a splash modally on the calling thread and blocks until it closes; errors are
        /// logged.
        /// </summary>
        private void DoSplash()
        {
            try
            {
                // do splash
                Splash splash = new Splash();
                splash.ShowDialog();
            }
            catch (Exception ex)
            { Logging.WriteToLogFile(Assembly.GetExecutingAssembly().Location, "** ERROR ** - " + ex.Message); }
        }

        /// <summary>
        /// Acts on the splash stored by the most recent search click and does nothing before any
        /// search has run.
        /// </summary>
        public static void CloseSplash()
        {
            // close main thread
            if (_splash != null)
            {
                // Hands the closing over to Splash.CloseSplash on that instance.
                _splash.CloseSplash();
            }
        }
        // -------------------- start menu items-----------------
        #region menu items
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Modal, so the main form waits until the About box is closed.
                AboutBox aboutBox = new AboutBox();
                aboutBox.ShowDialog();
            }
            catch (Exception ex)
            { Logging.WriteToLogFile(Assembly.GetExecutingAssembly().Location, "** ERROR ** - " + ex.Message); }
        }

        private void linkLabelWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Process.Start on a web address opens it with the system's default handler.
                String website = "http://www.vendor-site.example";

                try
                {
                    Process.Start(website);
                }
                catch (Exception ex)
                {
                    // A failure to open the address is shown to the user instead of being logged.
                    MessageBox.Show("The following error occured " + ex.Message + ". Please visit http://www.vendor-site.example for more info.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            { Logging.WriteToLogFile(Assembly.GetExecutingAssembly().Location, "** ERROR ** - " + ex.Message); }
        }

        /// <summary>
        /// Shows the configuration dialog, whose settings decide which file types the content
        /// search reads.
        /// </summary>
        private void configureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigSIF config = new ConfigSIF();
            DialogResult dlg = config.ShowDialog();

            // save it as first time
            if (dlg == DialogResult.OK)
            {
                // first time flag
                Properties.Settings.Default.FirstTime = false;

                // FirstTime is cleared only on OK, so cancelling on first use makes the dialog
                // open again at the next load.
                Properties.Settings.Default.Save();
            }
        }
        #endregion
        // ---------------- end menu items -----------------------

    }
}
