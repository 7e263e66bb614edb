/*
 * Shows the error that the package file was not found. The OK button's click is passed on as an OK
 * answer in a message routed event that the control raises itself.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: the package file was not found. OK closes.
    /// </summary>
    public partial class MessageSMSOpenFileNotFoundError : UserControl
    {
        public MessageSMSOpenFileNotFoundError()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.OK);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        /// <summary>
        /// Packs the answer into NGMessageRoutedEventArgs, tags it with the shared
        /// NGMessageRoutedEvent and raises it from this control.
        /// </summary>
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
