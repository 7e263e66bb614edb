/*
 * One acknowledgement button: its click raises NGMessageRoutedEvent with Action OK, leaving the
 * closing of the message to the handler of that event.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Information: parsing settings are left out of the barcode report. OK closes.
    /// </summary>
    public partial class DL_BarcodePrintingWarning : UserControl
    {
        public DL_BarcodePrintingWarning()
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
            // RaiseEvent needs RoutedEvent set on the args or it throws, so both properties go in
            // the initializer.
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
