/*
 * Offers Continue or Cancel for a configuration that does not fit the firmware and raises the
 * choice as the NGMessageRoutedEvent.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Warning: the configuration does not fit the firmware. Continue answers Third (keep the firmware), Cancel answers Cancel.
    /// </summary>
    public partial class MessageConfigFirmwareIncompatible : UserControl
    {
        public MessageConfigFirmwareIncompatible()
        {
            InitializeComponent();
        }

        private void btnContinue_Click(object sender, RoutedEventArgs e)
        {
            // Continue maps to Third, not Yes or OK, so a handler that checks only for those would
            // miss it.
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Third);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel is raised as its own action, so both buttons produce an answer.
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
