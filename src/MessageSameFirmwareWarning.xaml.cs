/*
 * Shows a Yes or No warning and hands the user's answer to the hosting dialog by raising the
 * NGMessage routed event with Yes or No. The constructor picks the wording for one or several
 * scanners.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Warning: the scanner (or some of the scanners) already has the selected firmware; asks whether to update anyway (Yes or No).
    /// </summary>
    public partial class MessageSameFirmwareWarning : UserControl
    {
        public MessageSameFirmwareWarning(bool multipleScanners)
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates tbkUserMessage. With several
            // scanners, the TextBlock's Tag holds the alternative text and replaces the
            // single-scanner message.
            if (multipleScanners)
            {
                tbkUserMessage.Text = (string)tbkUserMessage.Tag;
            }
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
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            // The host tells the answers apart only by Action.
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
