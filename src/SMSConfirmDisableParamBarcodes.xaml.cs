/*
 * A confirmation control for disabling parameter barcodes: the confirmation check handlers switch
 * the OK button on while it is checked and off when unchecked, and the Cancel and OK buttons each
 * raise a routed message event carrying their action, leaving the parent to act on it.
 */
using NGSolutionGlobals;
using System.Windows;
using System.Windows.Controls;

namespace NGDialogs
{
    /// <summary>
	/// Logic for the confirmation dialog to disable parameter barcodes.
	/// </summary>
	public partial class SMSConfirmDisableParamBarcodes : UserControl
    {

        public SMSConfirmDisableParamBarcodes()
        {
            InitializeComponent();
        }

        private void Confirmation_Checked(object sender, RoutedEventArgs e)
        {
            ClearOkButton.IsEnabled = true;
        }

        private void Confirmation_Unchecked(object sender, RoutedEventArgs e)
        {
            ClearOkButton.IsEnabled = false;
        }

        private void ClearCancelButton_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Cancel);
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Ok);
        }

        /// <summary>
        /// Builds the event arguments with the chosen action and bubbles them up the visual tree;
        /// the control itself does nothing further.
        /// </summary>
        private void RaiseNGMessageDialogRoutedEvent(NGSolutionGlobals.GlobalEnumerations.MessageActionType action)
        {
            NGMessageRoutedEventArgs newEventArgs = new NGMessageRoutedEventArgs();
            newEventArgs.Action = action;
            newEventArgs.RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent;
            RaiseEvent(newEventArgs);
        }

    }
}
