/*
 * A single OK button raises NGMessageRoutedEvent carrying Action OK; the drop itself is neither
 * undone nor checked here.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: a field was dropped outside the output list. OK closes.
    /// </summary>
    public partial class DL_PopupDropError : UserControl
    {
        public DL_PopupDropError()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Sends OK every time; the handler of the event decides what follows.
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
