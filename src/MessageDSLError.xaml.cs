/*
 * Shows an error about the scanner list together with caller-supplied detail text, and reports OK
 * through the shared message routed event when the user dismisses it.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error in the scanner list, with its details. OK closes.
    /// </summary>
    public partial class MessageDSLError : UserControl
    {
        public MessageDSLError()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows what went wrong.
        /// </summary>
        public void SetErrorDetails(string details)
        {
            // Call only after construction, since runErrorDetails is created by
            // InitializeComponent; a later call replaces the earlier text rather than appending to
            // it.
            runErrorDetails.Text = details;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.OK);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
