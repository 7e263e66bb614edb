using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Information: updates were found for scanners that are not connected; lists them. OK closes.
    /// </summary>
    public partial class MessageCheckForUpdatesScannerNotFoundInfo : UserControl
    {
        /// <summary>
        /// Lists each entry: the scanner it is keyed by and its plug-in.
        /// </summary>
        public MessageCheckForUpdatesScannerNotFoundInfo(SortedDictionary<String, ScannerPlugInVersion> updates)
        {
            InitializeComponent();
            icScanners.ItemsSource = updates;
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
