/*
 * Asks whether to save unsaved package changes and names the package in the message. The Yes, No
 * and Cancel buttons map one to one onto the answers sent in the shared message routed event.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Warning: the package has unsaved changes; asks whether to save them (Yes, No or Cancel).
    /// </summary>
    public partial class MessageSavedUnsavedSMSDataWarning : UserControl
    {
        public MessageSavedUnsavedSMSDataWarning()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the package name in the message.
        /// </summary>
        public void SetPackageName(string packageName)
        {
            // Fills the inline run of the message. Until this is called, the run keeps whatever
            // text the XAML gives it.
            runPackageName.Text = packageName;
        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Yes);
        }

        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.No);
        }

        /// <summary>
        /// Cancel is reported as its own answer, separate from No, so a listener has three cases to
        /// handle.
        /// </summary>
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
