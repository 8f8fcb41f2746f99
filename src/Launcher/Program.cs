/*
 * Entry point that builds and starts the host, and shows a message box for any exception that
 * escapes. Building that message can fail as well, so a second handler joins both exception
 * messages using strings from StringTable.
 */
using System;
using System.Windows.Forms;
using Host;
using Strings;
using GalroNix.WeImageResizer.Startup.Properties;

namespace Launcher
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for the UI and the message box.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                RunApplication(args);
            }
            catch (Exception ex)
            {
                string criticalErrorString;
                string criticalErrorTitle;
                // If the resource lookup throws, the inner catch takes over, so an error box is
                // still shown.
                try
                {
                    GenerateCriticalErrorStrings(ex, out criticalErrorString, out criticalErrorTitle);
                }
                catch (Exception ex2)
                {
                    criticalErrorString = string.Format(StringTable.ErrorFormat(), ex.Message + StringTable.ErrorSeparator() + ex2.Message);
                    criticalErrorTitle = StringTable.ErrorCaption();
                }

                MessageBox.Show(criticalErrorString, criticalErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static void RunApplication(string[] args)
        {
            // Construction and startup are one expression, so an exception from the constructor is
            // also caught in Main.
            new MainApplication().PerformStartup(args);
        }

        private static void GenerateCriticalErrorStrings(Exception ex, out string criticalErrorString, out string criticalErrorTitle)
        {
            criticalErrorString = String.Format(StartupResources.CriticalErrorMessage, ex.Message);
            criticalErrorTitle = StartupResources.CriticalError;
        }
    }
}
