/*
 * Tells the user to pick the scanner model from the list and reports OK through the shared message
 * routed event; this control holds no list and makes no choice.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Information: the scanner model must be selected from the list. OK closes.
    /// </summary>
    public partial class MessageDialogLS2208SelectScanner : UserControl
    {
        public MessageDialogLS2208SelectScanner()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.OK);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            // The args carry only the action and the routed event identity.
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
