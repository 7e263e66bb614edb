using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: the preferred symbol criteria do not fit in the scanner memory. OK closes.
    /// </summary>
    public partial class MessagePrefSymbMemoryError : UserControl
    {
        public MessagePrefSymbMemoryError()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the scanner's memory limit in the message.
        /// </summary>
        public void SetMemoryLimit(string memoryLimit)
        {
            runMemoryLimit.Text = memoryLimit;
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
