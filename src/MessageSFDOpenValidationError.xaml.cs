using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: the staging file was not found or is not valid. OK closes.
    /// </summary>
    public partial class MessageSFDOpenValidationError : UserControl
    {
        public MessageSFDOpenValidationError(bool fileNotFound)
        {
            InitializeComponent();
            if (fileNotFound)
            {
                tbkMessageTitle.Text = (string)tbkMessageTitle.Tag;
                runReason.Text = (string)runReason.Tag;
            }
        }

        /// <summary>
        /// Shows the staging file name in the message.
        /// </summary>
        public void SetSFDFileName(string fileName)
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
