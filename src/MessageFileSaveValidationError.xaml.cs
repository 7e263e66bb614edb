using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: the file failed validation on saving. The title and message name the file category. OK closes.
    /// </summary>
    public partial class MessageFileSaveValidationError : UserControl
    {
        /// <summary>
        /// category names the kind of file (configuration, report, ...) in the title and the message.
        /// </summary>
        public MessageFileSaveValidationError(GlobalEnumerations.IOCategory category)
        {
            InitializeComponent();
            string kind = category == GlobalEnumerations.IOCategory.PlugIn ? "Plug-in" : category.ToString();
            runCategory.Text = kind;
            runFileKind.Text = kind.ToLower();
        }

        /// <summary>
        /// The title for the host window, built from the file category.
        /// </summary>
        public string GetMessageTitle()
        {
            return tbkMessageTitle.Text;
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
