namespace NGSolutionGlobals
{
    /// <summary>
    /// One value of a parameter: the raw value sent to the scanner and its display name.
    /// </summary>
    public class ParameterValue
    {
        #region Constructor
        public ParameterValue(string value, string name)
        {
            Value = value;
            Name = name;
        }
        #endregion

        #region Properties
        public string Value { get; set; }
        public string Name { get; set; }
        #endregion

        #region Methods
        public override string ToString()
        {
            return Name;
        }
        #endregion
    }
}
