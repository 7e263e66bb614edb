using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: no plug-in supports the connected scanner, whose details it shows. OK closes.
    /// </summary>
    public partial class MessageConfigGetScannerPlugInNotFoundError : UserControl
    {
        public MessageConfigGetScannerPlugInNotFoundError()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the scanner's model, firmware and serial number.
        /// </summary>
        public void SetScannerDetails(string model, string firmware, string serialNumber)
        {
            runModel.Text = model;
            runFirmware.Text = firmware;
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
