// Replaces the maker's own IansLibrary.Logging, which no registry serves: only the member Form1 calls.
using System;
using System.IO;

namespace IansLibrary.Logging
{
    public static class Logging
    {
        /// <summary>
        /// Appends the message, with the date and time, as one line to ErrorLog.txt in the folder of
        /// location (the program's own path), creating the file when there is none.
        /// </summary>
        public static void WriteToLogFile(string location, string message)
        {
            string logFile = Path.Combine(Path.GetDirectoryName(location), "ErrorLog.txt");
            File.AppendAllText(logFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }
    }
}
