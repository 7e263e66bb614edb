using System.Windows.Media.Imaging;
using ScannerStandIn;
using ZXing;
using ZXing.Common;

namespace NGBluetoothHelper
{
    /// <summary>
    /// This computer's Bluetooth radio as a scanner pairs with it: the pairing barcode holds the radio's address.
    /// </summary>
    public static class BluetoothHelper
    {
        /// <summary>
        /// The radio's address as the twelve hex digits of a pairing barcode (separators dropped).
        /// </summary>
        private static string GetPairingValue()
        {
            return HostRadio.Address.Replace(":", "").Replace("-", "").ToUpperInvariant();
        }

        /// <summary>
        /// Draws the pairing value as a Code 128 barcode, with the radio ready to accept the scanners that scan it.
        /// </summary>
        public static WriteableBitmap GetPairingBarcode()
        {
            HostRadio.AcceptPairing();
            ZXing.Presentation.BarcodeWriter writer = new ZXing.Presentation.BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Width = 300, Height = 80, Margin = 10, PureBarcode = true }
            };
            WriteableBitmap bitmap = writer.Write(GetPairingValue());
            bitmap.Freeze();
            return bitmap;
        }
    }
}
