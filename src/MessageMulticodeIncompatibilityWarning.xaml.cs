using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Warning: the multicode settings were made for another plug-in; lists the details it is given and asks whether to continue (Yes or No).
    /// </summary>
    public partial class MessageMulticodeIncompatibilityWarning : UserControl
    {
        /// <summary>
        /// details are listed as "name: value"; isLoadConfig picks the wording for loading a configuration.
        /// </summary>
        public MessageMulticodeIncompatibilityWarning(Dictionary<GlobalEnumerations.IncompatibleMDFInfo, string> details, bool isLoadConfig)
        {
            InitializeComponent();
            if (details != null)
            {
                lstDetails.ItemsSource = details.Select(d => Regex.Replace(d.Key.ToString(), "\\B([A-Z])", " $1") + ": " + d.Value).ToList();
            }
            if (isLoadConfig)
            {
                tbkUserMessage.Visibility = Visibility.Collapsed;
                tbkLoadConfigMessage.Visibility = Visibility.Visible;
            }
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
