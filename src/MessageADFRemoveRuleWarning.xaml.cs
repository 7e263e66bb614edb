/*
 * Turns a Yes or No click into a MessageActionType and raises it as the NGMessageRoutedEvent. The
 * control itself neither removes nor exports anything; that is left to the event's handler.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Warning: asks whether to remove or export the selected rule (Yes or No).
    /// </summary>
    public partial class MessageADFRemoveRuleWarning : UserControl
    {
        public MessageADFRemoveRuleWarning()
        {
            // Loads the XAML layout, which wires btnYes and btnNo to the handlers below.
            InitializeComponent();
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
        /// <summary>
        /// Both buttons go through this method, so they report their answers the same way.
        /// </summary>
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
