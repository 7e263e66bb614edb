/*
 * A date-format panel that holds no state and offers only Cancel. Cancel sends
 * NGMessageRoutedEvent with MessageActionType.Cancel up from this control, and the host decides
 * what closing means. Nothing here saves or reads a format.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using NGSolutionGlobals;

namespace NGDialogs
{
    public partial class DL_EditDateFormat : UserControl
    {
        public DL_EditDateFormat()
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
            // Without RoutedEvent assigned on the args, the RaiseEvent call below throws instead
            // of raising anything.
            NGRoutedEvent.RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent;

            // Raise the routed event
            this.RaiseEvent(NGRoutedEvent);
        }
        #endregion

    }
}
