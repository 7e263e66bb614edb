namespace NGSolutionGlobals
{
    /// <summary>
    /// What the find-scanner flow loads: a configuration, its file and the caller's context.
    /// </summary>
    public class FindScannerFlow
    {
        #region Properties
        public Scanner ScannerObject { get; set; }
        public string ConfigurationFile { get; set; }
        /// <summary>The caller's object that the chosen scanner goes back to.</summary>
        public object Conntext { get; set; }
        #endregion
    }
}
