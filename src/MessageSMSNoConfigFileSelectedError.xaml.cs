using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: no configuration file, or no folder, is selected. OK closes.
    /// </summary>
    public partial class MessageSMSNoConfigFileSelectedError : UserControl
    {
        public MessageSMSNoConfigFileSelectedError()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True shows the configuration file texts, false the folder texts.
        /// </summary>
        public void setText(bool configFile)
        {
            if (!configFile)
            {
                tbkMessageTitle.Text = (string)tbkMessageTitle.Tag;
                tbkUserMessage.Text = (string)tbkUserMessage.Tag;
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
