using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Information: the details of a configuration and, when it came from one, of the scanner. OK closes.
    /// </summary>
    public partial class MessageConfigInfo : UserControl
    {
        /// <summary>
        /// Shows the configuration of scanner; device, when not null, is the attached scanner.
        /// </summary>
        public MessageConfigInfo(Scanner scanner, RSMScanner device)
        {
            InitializeComponent();
            runConfigName.Text = scanner.ConfigName;
            runFamily.Text = scanner.Family;
            runPlugIn.Text = scanner.Plugin.FullName;
            if (device != null)
            {
                runModel.Text = device.Model;
                runSerialNumber.Text = device.SerialNumber;
                runFirmware.Text = device.Firmware;
                tbkDeviceDetails.Visibility = Visibility.Visible;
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
