/*
 * Sets up the shared settings store while the application object is built, parses any command-line
 * arguments at startup, and passes them to the main window when it is created. The constructor
 * fills settings from the decoded string table. OnStartup stores the parsed arguments in
 * contextImages. CreateMainForm hands contextImages to the new window, so the window gets the
 * arguments only if OnStartup ran first.
 */
using System.Windows.Forms;
using GalroNix.AppFramework;
using GalroNix.WeImageResizer.Startup.Properties;

namespace Host
{
    public partial class MainApplication : HostBase.HostBase
    {
        public MainApplication()
        {
            // Initialize runs before any settings assignment below, and every path and file name
            // used here comes from StringTable.
            Initialize(false);
            SettingsStore.SettingsStore.AppBinBaseDir = Strings.StringTable.GetSettingsName();
            SettingsStore.SettingsStore.AppExeFile = Strings.StringTable.GetAppExeFileName();
            SettingsStore.SettingsStore.SetLogFile(Strings.StringTable.GetLogFolderName(), Strings.StringTable.GetLogFileName(), false);
            SettingsStore.SettingsStore.CheckStartupDisplayInterval(Strings.StringTable.GetVersionText());

            ((SettingsStore.SettingsStore)AppContextCommonGeneric<AppContextKey.AppContextKey>.Default).HandleUnhandledExceptions = false;
            SettingsStore.SettingsStore.NeedRestartProcessForStartupUpdateInstall = true;
            SettingsStore.SettingsStore.StretchBackgroundImage = false;

            WindowsApplicationCommon.WindowsApplicationCommon.Current.SetBeforeApplicationRunHandler();
        }

        protected override void OnStartup(string[] args)
        {
            // With no arguments contextImages is left unchanged, and the base startup still runs
            // after parsing.
            if (args.Length > 0)
                contextImages = ArgumentParser.ArgumentParser.FromArgs(args);
            base.OnStartup(args);
        }

        /// <summary>
        /// The trial license check runs before the window is constructed, so a failure there stops
        /// the window from being created.
        /// </summary>
        protected override Form CreateMainForm()
        {
            ((SettingsStore.SettingsStore)AppContextCommonGeneric<AppContextKey.AppContextKey>.Default).CheckTrialLicense(Resources.app);

            mainWindow = new MainWindow.MainWindow();
            mainWindow.ContextImages = contextImages;
            return mainWindow;
        }
    }
}
