/*
 * Shows an invalid-file error naming the file passed to SetFileName; OK raises the shared message
 * routed event with the OK action so the host can react.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: the file is not valid. OK closes.
    /// </summary>
    public partial class MessageInvalidFileError : UserControl
    {
        public MessageInvalidFileError()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the file that is not valid.
        /// </summary>
        public void SetFileName(string fileName)
        {
            // Call after construction, since InitializeComponent must have created runFileName
            // first.
            runFileName.Text = fileName;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.OK);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            // RoutedEvent must be set on the args, or RaiseEvent throws.
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
