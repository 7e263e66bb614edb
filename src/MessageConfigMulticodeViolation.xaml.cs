/*
 * Reports an error about multicode rules that the older firmware cannot take. Its only button, OK,
 * is raised as MessageActionType.OK through the NGMessageRoutedEvent.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: the configuration holds multicode rules that the older firmware cannot take. OK closes.
    /// </summary>
    public partial class MessageConfigMulticodeViolation : UserControl
    {
        public MessageConfigMulticodeViolation()
        {
            // Wires btnOK in the XAML to btnOK_Click.
            InitializeComponent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.OK);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            // Builds new args on every click, so a second click raises the event again.
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
