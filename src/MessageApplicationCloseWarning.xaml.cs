/*
 * Offers three answers before closing: Yes, No or Cancel, each mapped to its own MessageActionType
 * and raised as the NGMessageRoutedEvent. The configuration name comes from SetConfigurationName,
 * and saving and closing are left to the event's handler.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Warning: asks whether to save the configuration before the application closes (Yes, No or Cancel).
    /// </summary>
    public partial class MessageApplicationCloseWarning : UserControl
    {
        public MessageApplicationCloseWarning()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the configuration name in the message.
        /// </summary>
        public void SetConfigurationName(string configName)
        {
            // Set this after construction, because runConfigName exists only once
            // InitializeComponent has run. A later call replaces the name.
            runConfigName.Text = configName;
        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Yes);
        }

        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.No);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // A handler that treats every non-Yes answer alike would lose the difference between
            // No and Cancel.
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
