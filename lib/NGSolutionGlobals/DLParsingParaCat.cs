namespace NGSolutionGlobals
{
    /// <summary>
    /// The driver's licence parsing category of a configuration.
    /// </summary>
    public class DLParsingParaCat
    {
        #region Properties
        /// <summary>True when parsing is switched on in the configuration.</summary>
        public bool IsEnabled { get; set; }
        public DLGlobalData GlobalData { get; set; } = new DLGlobalData();
        #endregion
    }
}
