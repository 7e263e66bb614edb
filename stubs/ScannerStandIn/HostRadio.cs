// Stand-in for the host's Bluetooth radio: its address is read from the stand-in data file.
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
    }
}
