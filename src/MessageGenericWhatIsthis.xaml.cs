using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using System.Windows.Navigation;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// "What is this?" help: shows the title and text it is given, with an optional link. OK closes.
    /// </summary>
    public partial class MessageGenericWhatIsthis : UserControl
    {
        /// <summary>
        /// title is the heading (and window title), message the help text.
        /// </summary>
        public MessageGenericWhatIsthis(string title, string message)
        {
            InitializeComponent();
            tbkMessageTitle.Text = title;
            tbkUserMessage.Text = message;
        }

        /// <summary>
        /// Shows a link under the text; clicking it opens uri.
        /// </summary>
        public void SetHyperlink(string linkText, string uri)
        {
            runLinkText.Text = linkText;
            lnkMore.NavigateUri = new System.Uri(uri, System.UriKind.RelativeOrAbsolute);
            tbkLink.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Widens the text for longer help texts.
        /// </summary>
        public void IncreaseTextWidth()
        {
            tbkUserMessage.MaxWidth = 560;
        }

        private void lnkMore_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.OriginalString) { UseShellExecute = true });
            e.Handled = true;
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
