/*
 * A stateless warning about a cradle selection, with a single Cancel button. Pressing it raises
 * NGMessageRoutedEvent with MessageActionType.Cancel on this control, so the containing control
 * can dismiss the warning.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace NGDialogs
{
    public partial class DSL_CradleSelectedWarning : UserControl
    {
        public DSL_CradleSelectedWarning()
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
            // This assignment must happen before RaiseEvent, which throws when the args carry no
            // RoutedEvent.
            NGRoutedEvent.RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent;

            // Raise the routed event
            this.RaiseEvent(NGRoutedEvent);
        }
        #endregion
    }
}
