using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: the library could not be exported. OK closes.
    /// </summary>
    public partial class MessageADFExportLibraryError : UserControl
    {
        public MessageADFExportLibraryError()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the library file name in the message.
        /// </summary>
        public void SetLibraryFileName(string fileName)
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
