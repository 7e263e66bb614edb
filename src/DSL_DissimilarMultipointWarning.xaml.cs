/*
 * A multipoint warning panel with no state of its own. Its Cancel button raises
 * NGMessageRoutedEvent carrying MessageActionType.Cancel from this control, leaving any closing or
 * follow-up work to whichever ancestor handles that event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace NGDialogs
{
    public partial class DSL_DissimilarMultipointWarning : UserControl
    {
        public DSL_DissimilarMultipointWarning()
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
            // Setting RoutedEvent is required; RaiseEvent throws on args that lack one.
            NGRoutedEvent.RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent;

            // Raise the routed event
            this.RaiseEvent(NGRoutedEvent);
        }
        #endregion
    }
}
