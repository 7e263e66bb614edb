/*
 * A notice panel shown when there are no updates. Its single button closes it by raising the
 * shared NG message routed event with the Cancel action, which an element further up the tree
 * handles.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using NGSolutionGlobals;

namespace NGDialogs
{
    public partial class UpdateHistoryReport_NoUpdates : UserControl
    {

        public UpdateHistoryReport_NoUpdates()
        {
             // Required to initialize variables
            InitializeComponent();
       }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Cancel);
        }
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            NGMessageRoutedEventArgs newEventArgs = new NGMessageRoutedEventArgs();
            newEventArgs.Action = action;

            // RaiseEvent needs RoutedEvent set first; the listener reads Action.
            newEventArgs.RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent;
            RaiseEvent(newEventArgs);
        }
    }
}
