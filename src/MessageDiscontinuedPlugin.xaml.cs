/*
 * Announces that a named plug-in is discontinued and reports OK through the shared message routed
 * event once the user acknowledges it.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Information: the plug-in is discontinued. OK closes.
    /// </summary>
    public partial class MessageDiscontinuedPlugin : UserControl
    {
        /// <summary>
        /// pluginName is the discontinued plug-in.
        /// </summary>
        public MessageDiscontinuedPlugin(string pluginName)
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates runPlugin; the name is shown exactly
            // as passed, with no check for empty text, and it is set only here, so it cannot
            // change after construction.
            runPlugin.Text = pluginName;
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
