/*
 * A warning about the scanner selection that keeps no state and offers only Cancel. Cancel raises
 * NGMessageRoutedEvent with MessageActionType.Cancel from this control, and an ancestor listening
 * for it decides how the warning is closed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace NGDialogs
{
    public partial class DSL_DissimilarScannerSelectedWarning : UserControl
    {
        public DSL_DissimilarScannerSelectedWarning()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Send Cancel to parent UserControl
            RaiseNGMessageDialogRoutedEvent(NGSolutionGlobals.GlobalEnumerations.MessageActionType.Cancel);
        }


        #region Method: RaiseNGMessageDialogRoutedEvent
        // Use this method to raise the NGMessageRoutedEvent
        private void RaiseNGMessageDialogRoutedEvent(NGSolutionGlobals.GlobalEnumerations.MessageActionType action)
        {
            // Create the routed event
            NGMessageRoutedEventArgs NGRoutedEvent = new NGMessageRoutedEventArgs();
            NGRoutedEvent.Action = action;
            // RaiseEvent needs this RoutedEvent on the args; leaving it unset makes the raise
            // throw.
            NGRoutedEvent.RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent;

            // Raise the routed event
            this.RaiseEvent(NGRoutedEvent);
        }
        #endregion
    }
}
