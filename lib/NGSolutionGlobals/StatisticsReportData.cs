namespace NGSolutionGlobals
{
    /// <summary>
    /// What the statistics report shows.
    /// </summary>
    public class StatisticsReportData
    {
        #region Properties
        public StatScanner StatScanner { get; set; }
        /// <summary>True to hide the save-as-CSV choice.</summary>
        public bool HideCSVSave { get; set; }
        #endregion
    }
}
