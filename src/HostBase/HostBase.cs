using System.Windows.Forms;
using GalroNix.AppFramework;

namespace HostBase
{
    public abstract class HostBase
    {
        /// <summary>
        /// Creates the settings store that AppContextCommonGeneric Default returns from then on.
        /// </summary>
        protected void Initialize(bool handleUnhandledExceptions)
        {
            new SettingsStore.SettingsStore().HandleUnhandledExceptions = handleUnhandledExceptions;
        }

        protected virtual void OnStartup(string[] args)
        {
        }

        protected abstract Form CreateMainForm();

        public void PerformStartup(string[] args)
        {
            OnStartup(args);
            // Without handling, an exception of the run loop leaves Application.Run to the caller.
            SettingsStore.SettingsStore store = (SettingsStore.SettingsStore)AppContextCommonGeneric<AppContextKey.AppContextKey>.Default;
            Application.SetUnhandledExceptionMode(store.HandleUnhandledExceptions ? UnhandledExceptionMode.CatchException : UnhandledExceptionMode.ThrowException);
            WindowsApplicationCommon.WindowsApplicationCommon.Current.BeforeApplicationRun?.Invoke();
            Application.Run(CreateMainForm());
        }
    }
}
