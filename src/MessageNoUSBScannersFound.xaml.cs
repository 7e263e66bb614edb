using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// No scanner was found on USB: offers Try Again, Troubleshoot, Cancel and, when setMode allows it, printing a test barcode.
    /// </summary>
    public partial class MessageNoUSBScannersFound : UserControl
    {
        public MessageNoUSBScannersFound()
        {
            InitializeComponent();
        }

        /// <summary>
        /// showPrint offers the test barcode printout (the preference find flow) with its explanation.
        /// </summary>
        public void setMode(bool showPrint)
        {
            Visibility v = showPrint ? Visibility.Visible : Visibility.Collapsed;
            btnPrintTestBarCode.Visibility = v;
            tbkPrintMessage.Visibility = v;
        }

        private void btnPrintTestBarCode_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.PrintTestBarCode);
        }

        private void btnTroubleshoot_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Troubleshoot);
        }

        private void btnTryAgain_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.YesTryAgain);
        }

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
