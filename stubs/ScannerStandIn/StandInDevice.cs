// Stand-in for one scanner attached to the host (a USB, RS232 or Bluetooth device behind the scanner driver).
using System.Collections.Generic;
using System.Linq;

namespace ScannerStandIn
{
    /// <summary>
    /// One scanner of the stand-in data file: identity, firmware, link, configuration and parameter values.
    /// </summary>
    public class StandInDevice
    {
        #region Properties
        public int Id { get; internal set; }
        /// <summary>The Id of the cradle this cordless scanner is connected through, 0 when none.</summary>
        public int ParentId { get; internal set; }
        public string Model { get; internal set; }
        public string SerialNumber { get; internal set; }
        public string Firmware { get; internal set; }
        /// <summary>USB, RS232 or Bluetooth.</summary>
        public string Connection { get; internal set; }
        /// <summary>None, Bluetooth, DBPWeb or DBPDirect.</summary>
        public string BluetoothMode { get; internal set; }
        /// <summary>True when the scanner answers the remote-management version 2 commands (configuration name read-back).</summary>
        public bool IsRSM2 { get; internal set; }
        public string ConfigName { get; internal set; }
        /// <summary>The LED state last set by the host.</summary>
        public string State { get; internal set; }
        public Dictionary<string, string> Parameters { get; internal set; }
        public Dictionary<string, string> Defaults { get; internal set; }
        /// <summary>True while the scanner takes a firmware image or a configuration.</summary>
        public bool Busy { get; internal set; }
        #endregion

        #region Internal state
        internal bool Connected;
        internal int RebootMs;
        /// <summary>The firmware taken by the last transfer, activated by the next reboot.</summary>
        internal string StagedFirmware;
        #endregion

        /// <summary>
        /// A snapshot that callers may keep while the device changes.
        /// </summary>
        internal StandInDevice Copy()
        {
            StandInDevice copy = (StandInDevice)MemberwiseClone();
            copy.Parameters = Parameters.ToDictionary(p => p.Key, p => p.Value);
            copy.Defaults = Defaults.ToDictionary(p => p.Key, p => p.Value);
            return copy;
        }
    }
}
