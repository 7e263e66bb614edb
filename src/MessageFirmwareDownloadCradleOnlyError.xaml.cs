/*
 * Shows a fixed error that only the cradle can take a firmware download, and turns the OK click
 * into an NGMessageRoutedEvent whose Action is OK.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: only the cradle can take a firmware download. OK closes.
    /// </summary>
    public partial class MessageFirmwareDownloadCradleOnlyError : UserControl
    {
        public MessageFirmwareDownloadCradleOnlyError()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // The control closes nothing itself; the element that handles NGMessageRoutedEvent
            // decides what OK does.
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.OK);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            // RaiseEvent needs RoutedEvent set on the args, so both fields are filled before the
            // event is sent.
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
