/*
 * Offers a single OK button that reports its choice to the host by raising the shared NGMessage
 * routed event instead of closing anything itself.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Information: a check for updates is already running. OK closes.
    /// </summary>
    public partial class CheckForUpdatesInProgressWarning : UserControl
    {
        public CheckForUpdatesInProgressWarning()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.OK);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        /// <summary>
        /// The host that handles NGMessageRoutedEvent receives the OK action from here.
        /// </summary>
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
