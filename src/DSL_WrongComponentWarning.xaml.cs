/*
 * An OK-only warning: the click raises NGMessageRoutedEvent with Action OK, and this control
 * changes neither the device nor the action.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Warning: the selected device cannot take the action. OK closes.
    /// </summary>
    public partial class DSL_WrongComponentWarning : UserControl
    {
        public DSL_WrongComponentWarning()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // The handler on the event's route chooses what happens after the warning is
            // acknowledged.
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
