using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: the action value is not valid. OK closes.
    /// </summary>
    public partial class MessageInvalidActionValueError : UserControl
    {
        public MessageInvalidActionValueError()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the kind of value the action takes.
        /// </summary>
        public void SetDataType(string dataType)
        {
            runDataType.Text = dataType;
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
