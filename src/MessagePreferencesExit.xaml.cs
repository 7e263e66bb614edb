/*
 * Three-way prompt for unsaved preference changes: Save, Undo and Cancel each raise
 * NGMessageRoutedEvent with a matching action. Saving, discarding or returning to editing is done
 * by the event's handler.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Asks what to do with changed preferences: Save, Undo (discard) or Cancel (keep editing).
    /// </summary>
    public partial class MessagePreferencesExit : UserControl
    {
        public MessagePreferencesExit()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Save);
        }

        /// <summary>
        /// Undo carries MessageActionType.Undo, meaning the changes are discarded rather than
        /// saved.
        /// </summary>
        private void btnUndo_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Undo);
        }

        /// <summary>
        /// Cancel carries MessageActionType.Cancel, which is distinct from Undo, so the handler can
        /// keep the edits and leave the preferences open.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Cancel);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
