/*
 * Tells the user the configuration read cannot go ahead; its one OK button raises
 * NGMessageRoutedEvent with Action OK, and no read is retried here.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Warning: the configuration cannot be read without a paired scanner. OK closes.
    /// </summary>
    public partial class DSL_OpenConfigNoScannerPaired : UserControl
    {
        public DSL_OpenConfigNoScannerPaired()
        {
            // Builds the XAML content; btnOK_Click is reached only through a handler attached
            // there.
            InitializeComponent();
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
