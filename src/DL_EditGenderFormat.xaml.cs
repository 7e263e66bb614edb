/*
 * A gender-format panel whose one action is Cancel. Cancel raises NGMessageRoutedEvent carrying
 * MessageActionType.Cancel from this control for an ancestor to handle. The control keeps no
 * fields, and nothing here reads or writes a format.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace NGDialogs
{
    public partial class DL_EditGenderFormat : UserControl
    {
        public DL_EditGenderFormat()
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
            // RaiseEvent rejects args whose RoutedEvent is unset, so this assignment must come
            // first.
            NGRoutedEvent.RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent;

            // Raise the routed event
            this.RaiseEvent(NGRoutedEvent);
        }
        #endregion

    }
}
