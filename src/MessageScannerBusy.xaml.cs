using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: the scanner found is busy with another task. OK closes.
    /// </summary>
    public partial class MessageScannerBusy : UserControl
    {
        public MessageScannerBusy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the busy scanner's model and serial number in the message.
        /// </summary>
        public void SetScannerDetails(string model, string serialNumber)
        {
            runModel.Text = model;
            runSerialNumber.Text = serialNumber;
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
