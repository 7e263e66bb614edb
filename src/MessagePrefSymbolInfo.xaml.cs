using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Information about the preferred symbol settings of the selected scanner; the host's text replaces the default one. OK closes.
    /// </summary>
    public partial class MessagePrefSymbolInfo : UserControl
    {
        public MessagePrefSymbolInfo(string message)
        {
            InitializeComponent();
            if (!string.IsNullOrEmpty(message))
            {
                tbkUserMessage.Text = message;
            }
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
