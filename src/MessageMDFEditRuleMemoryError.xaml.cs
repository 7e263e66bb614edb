using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: the edited rule would exceed the rule memory. OK closes.
    /// </summary>
    public partial class MessageMDFEditRuleMemoryError : UserControl
    {
        public MessageMDFEditRuleMemoryError()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows in the message the memory that the edited rules would take.
        /// </summary>
        public void SetMemoryLimit(string memoryUsed)
        {
            runMemoryUsed.Text = memoryUsed;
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
