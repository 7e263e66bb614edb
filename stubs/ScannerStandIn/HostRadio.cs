// Stand-in for the host's Bluetooth radio: its address is read from the stand-in data file, and the Direct
// Bluetooth scanners of that file pair with it when it accepts pairings.
namespace ScannerStandIn
{
    /// <summary>
    /// The Bluetooth radio of the host that the cordless and Direct Bluetooth scanners pair with.
    /// </summary>
    public static class HostRadio
    {
        /// <summary>
        /// The radio's address, as written in the host-radio node of StandInScanners.xml.
        /// </summary>
        public static string Address
        {
            get { return StandInDeviceSet.Current.RadioAddress; }
        }

        /// <summary>
        /// Makes the radio accept the scanners that scan its pairing barcode.
        /// </summary>
        public static void AcceptPairing()
        {
            StandInDeviceSet.Current.AcceptPairing();
        }
    }
}
