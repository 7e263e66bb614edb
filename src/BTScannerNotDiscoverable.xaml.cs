using System.Windows;
using System.Windows.Controls;
using NGBluetoothHelper;

namespace NGDialogs
{
    /// <summary>
    /// Shown when a Direct Bluetooth scanner is not found again after its restart: the pairing
    /// barcode of this computer to scan, and the seconds left (the panel's ScannerUpdateData
    /// TimeoutMessage) before the update fails.
    /// </summary>
    public partial class BTScannerNotDiscoverable : UserControl
    {
        public BTScannerNotDiscoverable()
        {
            InitializeComponent();
            IsVisibleChanged += BTScannerNotDiscoverable_IsVisibleChanged;
        }

        /// <summary>The barcode is drawn when the panel is shown.</summary>
        private void BTScannerNotDiscoverable_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
            {
                imgPairingBarcode.Source = BluetoothHelper.GetPairingBarcode();
            }
        }
    }
}
