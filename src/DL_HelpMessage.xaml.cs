/*
 * The OK button raises NGMessageRoutedEvent with Action OK, and the element handling that event
 * acts on it.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Information: what data formatting does. OK closes.
    /// </summary>
    public partial class DL_HelpMessage : UserControl
    {
        public DL_HelpMessage()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // OK is the only action this control ever raises; there is no Cancel path.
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
