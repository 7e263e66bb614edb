/*
 * Shows help text for the search bar and reports a click on its one button as an OK answer in the
 * shared message routed event.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Help for the search bar. OK closes.
    /// </summary>
    public partial class MessageSearchBarHelp : UserControl
    {
        public MessageSearchBarHelp()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.OK);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        /// <summary>
        /// Raises the event from this control so that a listener for NGMessageRoutedEvent receives
        /// it.
        /// </summary>
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
