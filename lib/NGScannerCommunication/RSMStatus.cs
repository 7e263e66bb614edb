namespace NGScannerCommunication
{
    /// <summary>
    /// The result of a scanner command. NoError and ERR_NONE are the same value.
    /// </summary>
    public enum RSMStatus
    {
        ERR_NONE = 0,
        NoError = 0,
        ERR_CANCEL,
        ERR_FILE_INVALID,
        ERR_FIRMWARE_RESIDENT,
        ERR_SCANNER_NOT_FOUND,
        ERR_SCANNER_BUSY,
        ERR_NOT_SUPPORTED
    }
}
