/*
 * Dialog content that runs an update check on a worker thread when it first loads, lists the
 * results, and then installs the updates the user chose, one by one, on another worker thread.
 * Each worker hands its result back through a continuation scheduled on the UI synchronization
 * context. Each continuation first checks _IsClosing, so nothing is written to the controls after
 * the host has called ClosingDialog. The host wires the events for the title, the background
 * hand-off and closing. ApplicationManager's IsC4URunning flag is raised on load and cleared in
 * ClosingDialog. User messages come from resources by key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using NGApplicationManager;
using NGCheckForUpdates;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Checks the update service for plug-in versions newer than the installed ones (for one model
    /// when CheckForUpdatesInfo names it), lists them, and installs those the user keeps checked.
    /// </summary>
    public partial class CheckForUpdates : UserControl
    {
        #region Delegates and events
        public delegate void LoadDialogTitleValueDelegate(string TitleValue);
        public delegate void ContinueBackgrounProcessDelegate(CheckForUpdatesInfo info);
        public delegate void CloseDialogDelegate();

        /// <summary>
        /// Raised once, on first load, with the "Title" resource text.
        /// </summary>
        public event LoadDialogTitleValueDelegate LoadDialogTitleValue;
        /// <summary>The user leaves the check to go on in the background; the host keeps the info.</summary>
        public event ContinueBackgrounProcessDelegate ContinueBgProcess;
        public event CloseDialogDelegate CloseDialog;
        #endregion

        #region Fields and constructors
        private readonly CheckForUpdatesInfo _Info;
        private readonly UpdateClient _Client;
        /// <summary>
        /// Written by ClosingDialog and read only by the continuations. Both run on the UI thread,
        /// so no lock is needed.
        /// </summary>
        private bool _IsClosing;

        /// <summary>True once an installed update needs the program to restart; stays true until it does.</summary>
        public static bool RestartRequired { get; private set; }

        /// <summary>
        /// Builds the dialog without the background option.
        /// </summary>
        public CheckForUpdates(CheckForUpdatesInfo info) : this(info, false)
        {
        }

        /// <param name="allowBackground">Offers to continue the check in the background.</param>
        public CheckForUpdates(CheckForUpdatesInfo info, bool allowBackground)
        {
            InitializeComponent();
            _Info = info;
            _Client = new UpdateClient(info);
            btnBackground.Visibility = allowBackground ? Visibility.Visible : Visibility.Collapsed;
            Loaded += CheckForUpdates_Loaded;
        }
        #endregion

        #region Public methods
        /// <summary>The host window closes: nothing more is shown and a running install stops before its next file.</summary>
        public void ClosingDialog()
        {
            _IsClosing = true;
            _Client.Cancel();
            // Cleared here to match the raise in the Loaded handler.
            ApplicationManager.GetManager().IsC4URunning = false;
        }
        #endregion

        #region Check and install
        private void CheckForUpdates_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribed because WPF can raise Loaded again when the control re-enters the
            // visual tree, and that would start a second check.
            Loaded -= CheckForUpdates_Loaded;
            ApplicationManager.GetManager().IsC4URunning = true;
            LoadDialogTitleValue?.Invoke(Text("Title"));
            // The scheduler is captured here, on the UI thread, which lets ShowUpdates touch the
            // controls.
            Task.Run(() => _Client.GetUpdates()).ContinueWith(ShowUpdates, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void ShowUpdates(Task<List<PluginUpdate>> check)
        {
            if (_IsClosing)
            {
                return;
            }
            biChecking.Visibility = Visibility.Collapsed;
            // On a fault, Result would rethrow, so the handler returns before reading it. The
            // message is the resource text followed by the innermost exception's message.
            if (check.IsFaulted)
            {
                tbkUserMessage.Text = Text("CatalogError") + check.Exception.GetBaseException().Message;
                return;
            }
            // The list stays as the ItemsSource because btnInstall_Click casts it back to
            // List<PluginUpdate>. Installing is only enabled when at least one update was found.
            lvUpdates.ItemsSource = check.Result;
            tbkUserMessage.Text = Text(check.Result.Count == 0 ? "NoUpdates" : "UpdatesFound");
            btnInstall.IsEnabled = check.Result.Count > 0;
        }

        /// <summary>Installs the checked updates one after another on a worker thread.</summary>
        private void btnInstall_Click(object sender, RoutedEventArgs e)
        {
            List<PluginUpdate> chosen = ((List<PluginUpdate>)lvUpdates.ItemsSource).Where(u => u.IsSelected).ToList();
            if (chosen.Count == 0)
                return;
            // Both are disabled so the selection cannot change and a second install cannot start
            // while this one runs.
            btnInstall.IsEnabled = lvUpdates.IsEnabled = false;
            biChecking.Visibility = Visibility.Visible;
            tbkUserMessage.Text = Text("Installing");
            Task.Run(() =>
            {
                bool restart = false;
                foreach (PluginUpdate update in chosen)
                {
                    // A false result stops the loop. Later updates are skipped, and only the
                    // updates installed before it count toward the restart. For example, with
                    // three chosen and the second failing, only the first's RestartRequired
                    // counts.
                    if (!_Client.Install(update))
                    {
                        break;
                    }
                    // Once any installed update needs a restart, the flag stays true.
                    restart |= update.RestartRequired;
                }
                return restart;
            }).ContinueWith(install =>
            {
                if (_IsClosing)
                {
                    return;
                }
                biChecking.Visibility = Visibility.Collapsed;
                if (install.IsFaulted)
                {
                    tbkUserMessage.Text = Text("InstallError") + install.Exception.GetBaseException().Message;
                    return;
                }
                // Combined with |= on the static flag, so a later session that needs no restart
                // does not clear an earlier need.
                RestartRequired |= install.Result;
                tbkUserMessage.Text = Text(install.Result ? "RestartNeeded" : "Installed");
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void btnBackground_Click(object sender, RoutedEventArgs e)
        {
            // The info is handed to the host before closing so that the host can keep the check
            // going.
            ContinueBgProcess?.Invoke(_Info);
            CloseDialog?.Invoke();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            CloseDialog?.Invoke();
        }

        private string Text(string key)
        {
            // FindResource throws when the key is missing, and the cast requires the resource to
            // be a string.
            return (string)FindResource(key);
        }
        #endregion
    }
}
