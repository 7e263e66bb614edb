using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: the rule cannot be added within the rule memory limit. OK closes.
    /// </summary>
    public partial class MessageADFRuleMemoryError : UserControl
    {
        public MessageADFRuleMemoryError()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the memory limit in the message.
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
