/*
 * Shows a help text and lets the user dismiss it. The text comes from the write-only Message
 * property. The OK button raises NGMessageRoutedEvent with the Cancel action, so a handler sees a
 * dismissal rather than a confirmation.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using NGSolutionGlobals;

namespace NGDialogs
{
    public partial class UDIHelpDialog : UserControl
    {
        public string Message
        {
            set
            {
                // A null value leaves the text already in dialogContent as it was, while an empty
                // string clears it.
                if (value != null)
                {
                    dialogContent.Text = value;
                }
            }
        }

        public UDIHelpDialog()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            this.RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Cancel);
        }

        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            NGMessageRoutedEventArgs routedEventArgs = new NGMessageRoutedEventArgs();
            routedEventArgs.Action = action;
            routedEventArgs.RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent;
            this.RaiseEvent(routedEventArgs);
        }
    }
}
