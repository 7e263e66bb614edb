using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: no plug-in supports the configuration file. OK closes.
    /// </summary>
    public partial class MessageConfigOpenPlugInNotFoundError : UserControl
    {
        public MessageConfigOpenPlugInNotFoundError()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the configuration file name in the message.
        /// </summary>
        public void SetConfigurationFileName(string fileName)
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
