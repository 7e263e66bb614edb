namespace NGSolutionGlobals
{
    /// <summary>
    /// A firmware update to run: the firmware, the configuration to load after it and the
    /// plug-in version they come from.
    /// </summary>
    public class FirmwareUpdateItem
    {
        #region Properties
        public string FirmwareFileUri { get; set; }
        public string ConfigurationFileUri { get; set; }
        public ScannerPlugInVersion PlugInVersionObject { get; set; }
        public GlobalEnumerations.ConfigurationTypes ConfigurationType { get; set; }
        /// <summary>
        /// The scanner the user chose for it from a list of scanners found.
        /// </summary>
        public RSMScanner Scanner { get; set; }
        #endregion
    }
}
