namespace NGSolutionGlobals
{
    /// <summary>
    /// The multicode advanced settings that the advanced options message edits.
    /// </summary>
    public class MDFAdvSettingsData
    {
        #region Properties
        public bool IsAdvSettings { get; set; }
        #endregion
    }
}
