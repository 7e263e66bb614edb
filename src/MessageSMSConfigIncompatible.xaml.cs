/*
 * OK-only error naming a configuration and the scanner model it does not fit. Both texts come in
 * through the constructor, and the OK click raises NGMessageRoutedEvent.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: the configuration is not compatible with the scanner model. OK closes.
    /// </summary>
    public partial class MessageSMSConfigIncompatible : UserControl
    {
        public MessageSMSConfigIncompatible(string configName, string model)
        {
            // Must run first: it creates runConfigName and runModel, which are null before it.
            InitializeComponent();
            // Both strings are shown unchanged, so the caller must format them.
            runConfigName.Text = configName;
            runModel.Text = model;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.OK);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
