namespace NGSolutionGlobals
{
    /// <summary>
    /// What Check for Updates looks for: all plug-ins, or the one of a scanner model.
    /// </summary>
    public class CheckForUpdatesInfo
    {
        #region Properties
        public GlobalEnumerations.CheckForUpdatesType UpdateType { get; set; }
        public ScannerPlugInVersion PluginVersion { get; set; }
        public string Model { get; set; }
        #endregion
    }
}
