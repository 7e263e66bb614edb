using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Information: the plug-in was imported. OK closes.
    /// </summary>
    public partial class MessageImportPluginSuccess : UserControl
    {
        public MessageImportPluginSuccess()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows where the plug-in came from and where it was put.
        /// </summary>
        public void SetPlugInFileName(string sourcePath, string destinationPath)
        {
            runSource.Text = sourcePath;
            runDestination.Text = destinationPath;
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
