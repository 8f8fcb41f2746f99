using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using GalroNix.AppFramework;

namespace SettingsStore
{
    internal class SettingsStore : AppContextCommonGeneric<AppContextKey.AppContextKey>
    {
        private static readonly TimeSpan TrialPeriod = TimeSpan.FromDays(30);

        /// <summary>
        /// Name of the application's data folder under the user's local application data.
        /// </summary>
        public static string AppBinBaseDir;
        public static string AppExeFile;
        public static bool NeedRestartProcessForStartupUpdateInstall;
        public static bool StretchBackgroundImage;
        public static string StartupDisplayVersion { get; private set; }

        public bool HandleUnhandledExceptions;

        private static string DataFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), AppBinBaseDir); }
        }

        /// <summary>
        /// Sends Trace output to fileName in the sub-folder of the data folder; another running
        /// instance may write to the same file.
        /// </summary>
        public static void SetLogFile(string folder, string fileName, bool append)
        {
            string logFolder = Directory.CreateDirectory(Path.Combine(DataFolder, folder)).FullName;
            FileStream stream = new FileStream(Path.Combine(logFolder, fileName), append ? FileMode.Append : FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            StreamWriter writer = new StreamWriter(stream) { AutoFlush = true };
            Trace.Listeners.Add(new TextWriterTraceListener(writer));
        }

        public static void CheckStartupDisplayInterval(string version)
        {
            StartupDisplayVersion = version;
        }

        /// <summary>
        /// The first start records its date in the data folder; once the trial period has passed
        /// since then, or the record lies in the future, this throws and the start ends.
        /// </summary>
        public void CheckTrialLicense(Icon icon)
        {
            string record = Path.Combine(Directory.CreateDirectory(DataFolder).FullName, "trial");
            if (!File.Exists(record))
                File.WriteAllText(record, DateTime.UtcNow.ToString("o"));
            DateTime firstStart = DateTime.Parse(File.ReadAllText(record), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            TimeSpan used = DateTime.UtcNow - firstStart;
            if (used < TimeSpan.Zero || used > TrialPeriod)
                throw new InvalidOperationException("The trial period has ended.");
        }
    }
}
