using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Information: the plug-in being imported already exists. OK closes.
    /// </summary>
    public partial class MessageImpotPluginAlreadyExists : UserControl
    {
        public MessageImpotPluginAlreadyExists()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the plug-in being imported and where it already exists.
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
