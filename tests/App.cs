using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SearchInFile;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SearchInFile.Tests
{
    /// <summary>
    /// Starts the main window as Program does, with the settings and the trial file kept in a new
    /// temporary folder for the test run, never the user's own.
    /// </summary>
    public static class App
    {
        public static readonly string UserFolder = Path.Combine(Path.GetTempPath(), "SearchInFile.Tests." + Guid.NewGuid().ToString("N"));
        public static readonly string TrialFile;

        static App()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(UserFolder, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(UserFolder, "data"));
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => Directory.Delete(UserFolder, true);
            TrialFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "siptf.xml");
        }

        /// <summary>The program's settings, read only once the folders above are the test run's.</summary>
        internal static Properties.Settings Settings
        {
            get { return Properties.Settings.Default; }
        }

        /// <summary>Writes the trial file as begun the given number of days ago.</summary>
        public static void TrialBegan(int daysAgo)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(TrialFile));
            File.WriteAllText(TrialFile, "<Trial><Name>Search In File v.1.0.2</Name><Start>" + DateTime.Today.AddDays(-daysAgo).ToString("yyyy-MM-dd") + "</Start></Trial>");
        }

        /// <summary>Opens Form1 past the first-use Configure dialog.</summary>
        public static Form1 Start()
        {
            Settings.FirstTime = false;
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Control<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Fills the search boxes as a user would, clicks Search and returns the results box.</summary>
        public static string Search(Form1 form, string location, string term, bool subFolders = false, bool inFiles = false)
        {
            Control<TextBox>(form, "textBoxSearchLocation").Text = location;
            Control<TextBox>(form, "textBoxSearchTerm").Text = term;
            Control<CheckBox>(form, "checkBoxSubDir").Checked = subFolders;
            Control<ComboBox>(form, "comboBoxSearchTerm").SelectedIndex = inFiles ? 1 : 0;
            Control<Button>(form, "buttonSEARCH").PerformClick();
            // Mono disables the main window while the splash is up: wait for the splash to close
            Splash splash = (Splash)typeof(Form1).GetField("_splash", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            for (int wait = 0; wait < 100 && (splash.DialogResult == DialogResult.None || !form.Enabled); wait++)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            return Control<TextBox>(form, "textBoxResults").Text;
        }

        /// <summary>Runs the action on the first dialog that opens while show runs, on show's own thread.</summary>
        public static void OnDialog(Form owner, Action show, Action<Form> action)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(open => open != owner && open.Visible);
                if (dialog != null)
                {
                    timer.Stop();
                    action(dialog);
                }
            };
            timer.Start();
            show();
            timer.Dispose();
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(UserFolder, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
