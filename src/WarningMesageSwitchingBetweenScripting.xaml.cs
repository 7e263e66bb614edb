/*
 * Shows a warning message set through SetMessage and asks for a yes or no answer. OK raises
 * NGMessageRoutedEvent with Yes and Cancel raises it with No. The confirmation check box enables
 * OK when checked and disables it when unchecked.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using NGSolutionGlobals;
using NGDialogs.Properties;

namespace NGDialogs
{
    public partial class WarningMesageSwitchingBetweenScripting : UserControl
    {
        public WarningMesageSwitchingBetweenScripting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the given message
        /// </summary>
        /// <param name="message">message</param>
        public void SetMessage(string message)
        {
            // Replaces the whole text, so calling it again overwrites the earlier message.
            txtMessage.Text = message;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            this.RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Yes);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.No);
        }

        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            NGMessageRoutedEventArgs routedEventArgs = new NGMessageRoutedEventArgs();
            routedEventArgs.Action = action;
            routedEventArgs.RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent;
            this.RaiseEvent(routedEventArgs);
        }

        private void ChkConfirm_Checked(object sender, RoutedEventArgs e)
        {
            // OK stays usable only while the box is checked. Its enabled state before the first
            // check or uncheck is not set in this code.
            this.btnOk.IsEnabled = true;
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            this.btnOk.IsEnabled = false;
        }
    }
}
