using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Information: the rule was added to the library. OK closes.
    /// </summary>
    public partial class MessageADFAddToLibrarySuccess : UserControl
    {
        public MessageADFAddToLibrarySuccess()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the rule name in the message.
        /// </summary>
        public void SetRuleName(string ruleName)
        {
            runRuleName.Text = ruleName;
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
