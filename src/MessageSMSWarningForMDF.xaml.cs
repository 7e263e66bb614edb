/*
 * Warns that the package's formatting rules need certain plug-in and firmware items. It lists each
 * item as a readable label with its value and reports Yes or No through the shared message routed
 * event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Warning: the package's data formatting rules need the plug-in and firmware listed; asks whether to
    /// continue (Yes or No).
    /// </summary>
    public partial class MessageSMSWarningForMDF : UserControl
    {
        public MessageSMSWarningForMDF(Dictionary<GlobalEnumerations.IncompatibleMDFInfo, String> entries)
        {
            InitializeComponent();
            // Turns each enum key into spaced words for display, keeping the values. The pattern
            // puts a space before every capital that does not start a word, so a name like
            // PlugInVersion becomes Plug In Version. A null dictionary throws here.
            icEntries.ItemsSource = entries.ToDictionary(d => Regex.Replace(d.Key.ToString(), "\\B([A-Z])", " $1"), d => d.Value);
        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Yes);
        }

        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.No);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
