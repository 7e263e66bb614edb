/*
 * A warning panel whose only behavior is its Cancel button. The button raises NGMessageRoutedEvent
 * with MessageActionType.Cancel so that a hosting ancestor can close the panel. The control keeps
 * no state, and the event is raised from this control itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace NGDialogs
{
    public partial class DL_AddDisabledFieldWarning : UserControl
    {
        public DL_AddDisabledFieldWarning()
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
            // The args must carry RoutedEvent before RaiseEvent, or raising them fails with an
            // exception.
            NGRoutedEvent.RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent;

            // Raise the routed event
            this.RaiseEvent(NGRoutedEvent);
        }
        #endregion

    }
}
