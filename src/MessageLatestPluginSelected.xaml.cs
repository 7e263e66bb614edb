using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Information: names the plug-in that is now used, with its firmware and models. OK closes.
    /// </summary>
    public partial class MessageLatestPluginSelected : UserControl
    {
        /// <summary>
        /// plugin is the plug-in now used; isMDFUpdate picks the wording for a multicode plug-in update.
        /// </summary>
        public MessageLatestPluginSelected(ScannerPlugInVersion plugin, bool isMDFUpdate)
        {
            InitializeComponent();
            runPlugin.Text = plugin.PluginName;
            runFirmware.Text = plugin.FirmwareDisplayName;
            runModels.Text = string.Join(", ", plugin.Models);
            if (isMDFUpdate)
            {
                tbkUserMessage.Visibility = Visibility.Collapsed;
                tbkMDFMessage.Visibility = Visibility.Visible;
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
