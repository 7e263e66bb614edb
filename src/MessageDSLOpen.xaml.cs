using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Warning: the scanner list is open; asks whether to close it and continue (OK or Cancel).
    /// </summary>
    public partial class MessageDSLOpen : UserControl
    {
        public MessageDSLOpen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Turns the panel into the question for switching to direct access mode.
        /// </summary>
        public void SwitchToDirectAccessMode()
        {
            tbkMessageTitle.Text = (string)FindResource("DirectAccessTitle");
            tbkUserMessage.Visibility = Visibility.Collapsed;
            tbkDirectAccessMessage.Visibility = Visibility.Visible;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.OK);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Cancel);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
