using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Information about the multicode settings of the selected scanner; shows the text it is given. OK closes.
    /// </summary>
    public partial class MessageMDFInfo : UserControl
    {
        /// <summary>
        /// message is the text shown.
        /// </summary>
        public MessageMDFInfo(string message)
        {
            InitializeComponent();
            tbkUserMessage.Text = message;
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
