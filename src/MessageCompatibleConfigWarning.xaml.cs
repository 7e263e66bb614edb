using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;
using NGSolutionGlobals.Main;

namespace NGDialogs
{
    /// <summary>
    /// Warning: the configuration fits the scanner only in part; asks whether to load it (Yes or No).
    /// </summary>
    public partial class MessageCompatibleConfigWarning : UserControl
    {
        public MessageCompatibleConfigWarning()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the plug-in and firmware of the configuration and of the scanner.
        /// </summary>
        public void SetFirmwareState(IncompatiblePluginDialogData state)
        {
            runConfigPlugIn.Text = state.ConfigPluginName;
            runConfigFirmware.Text = state.ConfigFirmware;
            runScannerPlugIn.Text = state.ScannerPluginName;
            runScannerFirmware.Text = state.ScannerFirmware;
        }

        /// <summary>
        /// Switches to the wording about the configuration's multi-barcode rules.
        /// </summary>
        public void SetMDFWarning()
        {
            tbkUserMessage.Visibility = Visibility.Collapsed;
            tbkMDFMessage.Visibility = Visibility.Visible;
        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Yes);
        }

        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.No);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
