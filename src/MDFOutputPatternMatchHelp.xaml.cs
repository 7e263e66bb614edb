using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Help on the output options of a rule. OK closes.
    /// </summary>
    public partial class MDFOutputPatternMatchHelp : UserControl
    {
        /// <summary>
        /// isOutputIfMatch picks the help of the "output if match" (true) or "output if no match" (false)
        /// option; isAdvancedMode adds the advanced-settings note.
        /// </summary>
        public MDFOutputPatternMatchHelp(bool isOutputIfMatch, bool isAdvancedMode)
        {
            InitializeComponent();
            tbkUserMessage.Visibility = isOutputIfMatch ? Visibility.Visible : Visibility.Collapsed;
            tbkNoMatchMessage.Visibility = isOutputIfMatch ? Visibility.Collapsed : Visibility.Visible;
            tbkAdvancedMessage.Visibility = isAdvancedMode ? Visibility.Visible : Visibility.Collapsed;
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
