/*
 * Shows a fixed error that the folder already exists, gives its heading text to the host, and
 * reports the OK click as an NGMessageRoutedEvent with Action OK.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: the folder already exists. OK closes.
    /// </summary>
    public partial class MessageFolderExistsError : UserControl
    {
        public MessageFolderExistsError()
        {
            // Creates tbkMessageTitle and the other named elements, so GetMessageTitle works only
            // after this has run.
            InitializeComponent();
        }

        /// <summary>
        /// The title for the host window.
        /// </summary>
        public string GetMessageTitle()
        {
            // Reads the heading straight from the markup, so the window title always matches the
            // heading shown.
            return tbkMessageTitle.Text;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Reports OK through the routed event; closing is left to its handler.
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.OK);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            // RaiseEvent needs RoutedEvent set, so it is filled in with the action.
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
