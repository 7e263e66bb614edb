namespace NGSolutionGlobals
{
    /// <summary>
    /// One named choice of a multicode list (code length condition, pattern match condition,
    /// string position); combo boxes show its name.
    /// </summary>
    public class MDFOption
    {
        #region Constructor
        public MDFOption(int value, string name)
        {
            Value = value;
            Name = name;
        }
        #endregion

        #region Properties
        public int Value { get; set; }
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
