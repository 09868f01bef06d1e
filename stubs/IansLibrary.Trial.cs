// Replaces the maker's own IansLibrary.Trial, which no registry serves: only the members Form1 calls.
// The trial file is an XML file in the user's application data folder holding the program's name and
// version and the day the trial began.
using System;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace IansLibrary.Trial
{
    public static class Trial
    {
        private const string DayFormat = "yyyy-MM-dd";

        private static string TrialPath(string trialFile)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), trialFile);
        }

        public static void CreateTrialFile(string appNameAndVer, string trialFile)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(TrialPath(trialFile)));
            new XDocument(new XElement("Trial",
                new XElement("Name", appNameAndVer),
                new XElement("Start", DateTime.Today.ToString(DayFormat, CultureInfo.InvariantCulture)))).Save(TrialPath(trialFile));
        }

        /// <summary>
        /// True when the trial file exists and was made for this name and version. A file that can't be
        /// read still counts as there, so damaging it doesn't start a new trial.
        /// </summary>
        public static bool IsTrialXmlThere(string appNameAndVer, string trialFile)
        {
            if (!File.Exists(TrialPath(trialFile)))
                return false;
            try
            {
                return XDocument.Load(TrialPath(trialFile)).Root.Element("Name").Value == appNameAndVer;
            }
            catch
            {
                return true;
            }
        }

        public static bool IsTrialExpired(string appNameAndVer, string trialFile, int daysLimit)
        {
            return TrialDaysRemaining(appNameAndVer, trialFile, daysLimit) <= 0;
        }

        /// <summary>
        /// The limit less the whole days since the trial began. A start after today gives more than the
        /// limit; a start that can't be read gives none left.
        /// </summary>
        public static int TrialDaysRemaining(string appNameAndVer, string trialFile, int daysLimit)
        {
            DateTime start;
            try
            {
                start = DateTime.ParseExact(XDocument.Load(TrialPath(trialFile)).Root.Element("Start").Value, DayFormat, CultureInfo.InvariantCulture);
            }
            catch
            {
                start = DateTime.MinValue;
            }
            return daysLimit - (int)(DateTime.Today - start).TotalDays;
        }
    }
}
