using System;
using System.Net;

namespace NGSolutionGlobals
{
    /// <summary>
    /// One attached scanner as the scanner driver reports it.
    /// </summary>
    public class RSMScanner
    {
        #region Constructor
        /// <param name="model">Model name</param>
        /// <param name="serialNumber">Serial number</param>
        /// <param name="address">Address of the host the scanner is attached to</param>
        public RSMScanner(string model, string serialNumber, IPAddress address)
        {
            Model = model;
            SerialNumber = serialNumber;
            Address = address;
            ConfigName = String.Empty;
            Firmware = String.Empty;
        }
        #endregion

        #region Properties
        /// <summary>Driver id; a child scanner names its cradle or hub in ParentScannerID (0 = none).</summary>
        public int Id { get; set; }
        public int ParentScannerID { get; set; }
        public string Model { get; set; }
        public string SerialNumber { get; set; }
        public string Firmware { get; set; }
        public IPAddress Address { get; set; }
        /// <summary>Name of the configuration on the scanner.</summary>
        public string ConfigName { get; set; }
        /// <summary>A ScannerBluetoothModes value as int, -1 when the scanner is not Bluetooth.</summary>
        public int BluetoothState { get; set; } = -1;
        public GlobalEnumerations.ScannerCommunicationMode ScannerType { get; set; }
        public bool IsRSM2 { get; set; }
        /// <summary>Plug-in version that matches the scanner's firmware.</summary>
        public ScannerPlugInVersion PlugIn { get; set; }
        /// <summary>Newest plug-in version installed for the scanner's model.</summary>
        public ScannerPlugInVersion LatestPlugIn { get; set; }
        /// <summary>The scanner in the cradle, or the cradle of a cordless scanner.</summary>
        public RSMScanner SecondaryScanner { get; set; }
        public string SecondaryModel { get; set; }
        public string SecondaryFirmware { get; set; }
        public GlobalEnumerations.RSMScannerStates State { get; set; }
        /// <summary>Activity report fields: what happened and when.</summary>
        public string Activity { get; set; }
        public string TimeStamp { get; set; }
        public DateTime DateTimeStamp { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// A copy that later changes to this scanner do not reach.
        /// </summary>
        public RSMScanner Clone()
        {
            return (RSMScanner)MemberwiseClone();
        }

        public override string ToString()
        {
            return Model + " " + SerialNumber;
        }
        #endregion
    }
}
