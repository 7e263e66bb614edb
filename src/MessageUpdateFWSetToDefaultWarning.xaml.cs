/*
 * Warns that a firmware update resets the scanner to its defaults and reports the choice through
 * the shared message routed event. Continue is sent as Third rather than Yes or OK.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Warning: the firmware update resets the scanner to its defaults; Continue answers Third, Cancel answers Cancel.
    /// </summary>
    public partial class MessageUpdateFWSetToDefaultWarning : UserControl
    {
        public MessageUpdateFWSetToDefaultWarning()
        {
            InitializeComponent();
        }

        private void btnContinue_Click(object sender, RoutedEventArgs e)
        {
            // A caller waiting on this warning must test for Third to go ahead, because a test for
            // Yes or OK never matches here.
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Third);
        }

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
