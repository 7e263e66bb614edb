using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: the rules could not be imported. OK closes.
    /// </summary>
    public partial class MessageADFImportRuleError : UserControl
    {
        public MessageADFImportRuleError()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the rule file name in the message.
        /// </summary>
        public void SetRuleFileName(string fileName)
        {
            runFileName.Text = fileName;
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
