/*
 * A confirmation panel for clearing statistics. Checking or unchecking its checkbox turns the OK
 * button on or off. OK and Cancel each report back by raising the shared NG message routed event,
 * with Save or Cancel as the action, so an element further up the tree decides what happens next.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using NGSolutionGlobals;

namespace NGDialogs
{
    public partial class StatisticsResetCategory : UserControl
    {
        public StatisticsResetCategory()
        {
            // Required to initialize variables
            InitializeComponent();
         }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            ClearOkButton.IsEnabled = true;
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            ClearOkButton.IsEnabled = false;
        }

        private void ClearOkButton_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Save);
        }

        private void ClearCancelButton_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Cancel);
        }

        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            // RoutedEvent has to be set before RaiseEvent, because WPF will not raise event args
            // that name no routed event; the Action tells the listener which button was pressed.
            NGMessageRoutedEventArgs newEventArgs = new NGMessageRoutedEventArgs();
            newEventArgs.Action = action;

            newEventArgs.RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent;
            RaiseEvent(newEventArgs);
        }


    }
}
