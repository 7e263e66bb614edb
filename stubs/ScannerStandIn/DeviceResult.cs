// Stand-in for the scanner driver's result codes: what an attached scanner answers to a command.
namespace ScannerStandIn
{
    /// <summary>
    /// The answer of a stand-in scanner to a command.
    /// </summary>
    public enum DeviceResult
    {
        Ok,
        NotFound,
        Busy,
        FileInvalid,
        FirmwareResident,
        NotSupported,
        Cancelled
    }
}
