/*
 * Tells the user the staging file was not found on the flash drive; OK is its only answer, raised
 * as the Action of NGMessageRoutedEvent for whatever handles that event.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: the staging file was not found on the flash drive. OK closes.
    /// </summary>
    public partial class StagingFlashDriveFileNotFound : UserControl
    {
        public StagingFlashDriveFileNotFound()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.OK);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        /// <summary>
        /// As in the other message dialogs, RaiseEvent needs RoutedEvent set in the args, and
        /// Action carries OK.
        /// </summary>
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
