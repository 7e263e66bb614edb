using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Warning: a scanner action is running. Abort answers ContinueCancel, Keep Waiting answers Cancelled.
    /// </summary>
    public partial class MessageAbortActionWarning : UserControl
    {
        public MessageAbortActionWarning()
        {
            InitializeComponent();
        }

        /// <summary>
        /// true: one scanner's action is running; false: a batch action on several scanners.
        /// </summary>
        public void SetPopupText(bool isSingleAction)
        {
            tbkUserMessage.Visibility = isSingleAction ? Visibility.Visible : Visibility.Collapsed;
            tbkBatchMessage.Visibility = isSingleAction ? Visibility.Collapsed : Visibility.Visible;
        }

        private void btnAbort_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.ContinueCancel);
        }

        private void btnWait_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Cancelled);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
