/*
 * Runs the real startup with the data folder redirected to a fresh temporary directory per test,
 * then checks the critical error strings, the settings store and log file, the images listed in
 * the main window, and the trial record.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalroNix.AppFramework;
using Host;
using Strings;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class StartupTests : IDisposable
    {
        private readonly string dataHome = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public StartupTests()
        {
            // .NET on Unix resolves LocalApplicationData from XDG_DATA_HOME, so the data folder,
            // trial record and log land under dataHome.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
        }

        public void Dispose()
        {
            Directory.Delete(dataHome, true);
        }

        private string TrialRecord
        {
            get { return Path.Combine(dataHome, StringTable.GetSettingsName(), "trial"); }
        }

        private static string[] RunStartup(params string[] args)
        {
            string[] listed = null;
            EventHandler idle = null;
            // Runs once, at the loop's first idle moment after the main form shows; closing the
            // form makes Application.Run return.
            idle = (sender, e) =>
            {
                Application.Idle -= idle;
                Form form = Application.OpenForms[0];
                listed = form.Controls.OfType<ListBox>().Single().Items.Cast<string>().ToArray();
                form.Close();
            };
            Application.Idle += idle;
            try
            {
                new MainApplication().PerformStartup(args);
            }
            finally
            {
                // Also detaches when startup throws first, as in the trial tests, so no stale
                // handler fires in a later run.
                Application.Idle -= idle;
            }
            return listed;
        }

        [Fact]
        public void CriticalErrorMessageCarriesTheExceptionMessage()
        {
            // Reflection writes the method's two by-reference results back into the null slots.
            object[] arguments = { new Exception("disk on fire"), null, null };
            typeof(MainApplication).Assembly.GetType("Launcher.Program")
                .GetMethod("GenerateCriticalErrorStrings", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, arguments);
            Assert.Contains("disk on fire", (string)arguments[1]);
            Assert.False(string.IsNullOrEmpty((string)arguments[2]));
        }

        [Fact]
        public void FallbackFormatCarriesBothMessagesJoinedBySeparator()
        {
            string joined = "first" + StringTable.ErrorSeparator() + "second";
            Assert.Contains(joined, string.Format(StringTable.ErrorFormat(), joined));
        }

        [Fact]
        public void SettingsLandOnDefaultStoreAndTraceGoesToLogFile()
        {
            new MainApplication();
            Trace.WriteLine("traced line");

            Assert.False(((SettingsStore.SettingsStore)AppContextCommonGeneric<AppContextKey.AppContextKey>.Default).HandleUnhandledExceptions);
            string log = Path.Combine(dataHome, StringTable.GetSettingsName(), StringTable.GetLogFolderName(), StringTable.GetLogFileName());
            using (StreamReader reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                Assert.Contains("traced line", reader.ReadToEnd());
        }

        [Fact]
        public void MainWindowListsExistingImagesOnFirstStartAndRecordsTrial()
        {
            string a = Path.Combine(dataHome, "a.png"), b = Path.Combine(dataHome, "b.jpg");
            File.WriteAllText(a, "");
            File.WriteAllText(b, "");

            // The missing path is dropped and order kept: (a, missing, b) lists a then b.
            Assert.Equal(new[] { a, b }, RunStartup(a, Path.Combine(dataHome, "missing.png"), b));
            Assert.True(File.Exists(TrialRecord));
            // The second start finds the record within the period and, with no arguments, lists
            // nothing.
            Assert.Empty(RunStartup());
        }

        [Theory]
        [InlineData(-31)]
        [InlineData(1)]
        public void TrialRecordOutsideThePeriodRefusesTheStart(int days)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(TrialRecord));
            File.WriteAllText(TrialRecord, DateTime.UtcNow.AddDays(days).ToString("o"));

            Assert.Throws<InvalidOperationException>(() => RunStartup());
        }
    }
}
