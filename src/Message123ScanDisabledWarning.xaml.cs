/*
 * Shows a fixed notice. Clicking OK raises the shared NGMessage routed event carrying the OK
 * action, and the control keeps no state.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Information: the settings cannot be sent with a setup barcode. OK closes.
    /// </summary>
    public partial class Message123ScanDisabledWarning : UserControl
    {
        public Message123ScanDisabledWarning()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.OK);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            // Only the action is carried in the args. Closing the message is left to whoever
            // handles NGMessageRoutedEvent.
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
