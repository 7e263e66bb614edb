namespace NGSolutionGlobals
{
    /// <summary>
    /// What a plug-in defines for UDI parsing: the common formats and the global settings.
    /// </summary>
    public class UDIGlobalData
    {
        #region Properties
        public UDICommonFormats CommonFormats { get; set; } = new UDICommonFormats();
        public UDIGlobalSettings GlobalSettings { get; set; } = new UDIGlobalSettings();
        #endregion
    }
}
