/*
 * Reports that the scanner does not match the data view's plug-in and offers only OK, which is
 * passed to the host through the shared message routed event.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: the scanner does not match the data view's plug-in. OK closes.
    /// </summary>
    public partial class MessageDataViewPlugInMissMatch : UserControl
    {
        public MessageDataViewPlugInMissMatch()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // OK is the only action this panel raises, so a handler for this panel will only ever
            // see OK.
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
