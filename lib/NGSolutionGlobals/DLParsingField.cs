namespace NGSolutionGlobals
{
    /// <summary>
    /// One driver's licence parsing field, or one of the formats (gender, date) its modifier
    /// points to.
    /// </summary>
    public class DLParsingField
    {
        #region Properties
        public string Name { get; set; }
        /// <summary>The format applied to the field.</summary>
        public DLParsingField Modifier { get; set; }
        #endregion

        #region Methods
        public override string ToString()
        {
            return Name;
        }
        #endregion
    }
}
