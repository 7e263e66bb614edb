using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NGApplicationManager;
using NGBluetoothHelper;
using NGScannerCommunication;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Shows the pairing barcode built from this computer's Bluetooth address, then waits for a scanner to
    /// connect over Bluetooth. GetAction, GetBTScanner and GetBTPlugin report what happened.
    /// </summary>
    public partial class MessagePairOverBluetooth : UserControl
    {
        #region private members
        private GlobalEnumerations.BTScannerSearch _Action = GlobalEnumerations.BTScannerSearch.CANCEL;
        private RSMScanner _BTScanner;
        private ScannerPlugIn _BTPlugin;
        private bool _Listening;
        private List<string> _AttachedSerialNumbers = new List<string>();
        #endregion

        public MessagePairOverBluetooth()
        {
            InitializeComponent();
            this.Unloaded += (s, e) => StopListening();
        }

        /// <summary>
        /// Shows the pairing barcode and starts listening for the scanner that scans it.
        /// </summary>
        public void GenerateBarcode()
        {
            if (!_Listening)
            {
                _AttachedSerialNumbers = ApplicationManager.GetManager().RSMControl.GetLocalScanners().Select(s => s.SerialNumber).ToList();
                ApplicationManager.GetManager().RSMControl.ScannersFound += ScannersFound;
                _Listening = true;
            }
            imgBarcode.Source = BluetoothHelper.GetPairingBarcode();
        }

        /// <summary>
        /// SCANNER_CONNECTED once a scanner has paired, CANCEL otherwise.
        /// </summary>
        public GlobalEnumerations.BTScannerSearch GetAction()
        {
            return _Action;
        }

        /// <summary>
        /// The scanner that paired, or null.
        /// </summary>
        public RSMScanner GetBTScanner()
        {
            return _BTScanner;
        }

        /// <summary>
        /// The plug-in that supports the paired scanner, or null.
        /// </summary>
        public ScannerPlugIn GetBTPlugin()
        {
            return _BTPlugin;
        }

        private void StopListening()
        {
            if (_Listening)
            {
                ApplicationManager.GetManager().RSMControl.ScannersFound -= ScannersFound;
                _Listening = false;
            }
        }

        /// <summary>
        /// Discovery may report from another thread; the first Direct Bluetooth scanner that connects by itself
        /// (not a search's answer) and was not attached when listening began closes the panel.
        /// </summary>
        private void ScannersFound(object sender, RSMScannerDiscoveryArgs e)
        {
            if (e.UserState != null)
                return;
            RSMScanner scanner = e.Scanners.FirstOrDefault(s => s.BluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPDirect
                && !_AttachedSerialNumbers.Contains(s.SerialNumber));
            if (scanner == null)
                return;
            Dispatcher.BeginInvoke(new Action(() =>
            {
                if (!_Listening)
                    return;
                StopListening();
                _BTScanner = scanner;
                _BTPlugin = ApplicationManager.GetManager().GetSupportedPlugin(scanner);
                _Action = GlobalEnumerations.BTScannerSearch.SCANNER_CONNECTED;
                RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.OK);
            }));
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            StopListening();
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
