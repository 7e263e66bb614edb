/*
 * A warning acknowledged with OK alone: the click raises NGMessageRoutedEvent with Action OK, and
 * this control neither attempts nor checks pairing.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Warning: no scanner is paired with the cradle. OK closes.
    /// </summary>
    public partial class DSL_NoScannerPairedWarning : UserControl
    {
        public DSL_NoScannerPairedWarning()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.OK);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            // The new args carry both the action and the routed event identity, which RaiseEvent
            // needs to route them.
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
