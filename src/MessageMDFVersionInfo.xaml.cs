using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Information: the multicode version of the plug-in and of the configuration. OK closes.
    /// </summary>
    public partial class MessageMDFVersionInfo : UserControl
    {
        public MessageMDFVersionInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the multicode versions of the plug-in and the configuration held by data.
        /// </summary>
        public void SetVersions(MDFGlobalData data)
        {
            runPluginVersion.Text = data.PluginVersion;
            runConfigVersion.Text = data.ConfigVersion;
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
