namespace NGSolutionGlobals
{
    /// <summary>
    /// One firmware the user can choose for an update.
    /// </summary>
    public class SelectFirmwareItem
    {
        #region Properties
        public string Firmware { get; set; }
        public string FirmwareUri { get; set; }
        public ScannerPlugInVersion PlugInVersion { get; set; }
        #endregion

        #region Methods
        public override string ToString()
        {
            return Firmware;
        }
        #endregion
    }
}
