namespace NGSolutionGlobals.Main
{
    /// <summary>
    /// What the incompatible configuration messages tell: the plug-in and firmware a
    /// configuration was made for against the scanner's.
    /// </summary>
    public class IncompatiblePluginDialogData
    {
        #region Properties
        public string ConfigPluginName { get; set; }
        public string ConfigFirmware { get; set; }
        public string ScannerPluginName { get; set; }
        public string ScannerFirmware { get; set; }
        #endregion
    }
}
