namespace NGSolutionGlobals
{
    /// <summary>
    /// A UDI timing setting (prioritization time, session time-out) with its help texts.
    /// </summary>
    public class UDITimeSetting
    {
        #region Properties
        public string ContentHeading { get; set; }
        public string ContentDescription { get; set; }
        #endregion
    }
}
