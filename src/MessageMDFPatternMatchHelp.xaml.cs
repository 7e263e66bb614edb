/*
 * Shows fixed help on a rule's pattern match options and forwards the OK click as an
 * NGMessageRoutedEvent with Action OK.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Help on the pattern match options of a rule. OK closes.
    /// </summary>
    public partial class MessageMDFPatternMatchHelp : UserControl
    {
        public MessageMDFPatternMatchHelp()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Reports OK; the rule being edited is left unchanged by this control.
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.OK);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            // New args each call, with RoutedEvent set as RaiseEvent needs.
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
