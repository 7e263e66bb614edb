/*
 * Tells the user that the statistics hold no decodes to analyze and passes the OK click on as an
 * OK answer in the shared message routed event.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Information: the statistics hold no decodes to analyze. OK closes.
    /// </summary>
    public partial class MessageStatsNoDecodesAvailable : UserControl
    {
        public MessageStatsNoDecodesAvailable()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.OK);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        /// <summary>
        /// Raises the event from this control, so a listener for NGMessageRoutedEvent reads the
        /// answer from Action.
        /// </summary>
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
