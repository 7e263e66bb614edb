using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: the device is already in the package, or its device file was not found. OK closes.
    /// </summary>
    public partial class MessageSMSDeviceAlreadySelectedError : UserControl
    {
        public MessageSMSDeviceAlreadySelectedError()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the device-file-not-found texts when deviceFileNotFound is true.
        /// </summary>
        public void SetMessage(bool deviceFileNotFound)
        {
            if (deviceFileNotFound)
            {
                tbkMessageTitle.Text = (string)tbkMessageTitle.Tag;
                tbkUserMessage.Text = (string)tbkUserMessage.Tag;
            }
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
