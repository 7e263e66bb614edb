namespace NGSolutionGlobals
{
    /// <summary>
    /// One action of an advanced data formatting rule, with the value it takes.
    /// </summary>
    public class ADFAction
    {
        #region Properties
        public int ActionID { get; set; }
        public string Name { get; set; }
        public string Value { get; set; } = "";
        #endregion

        #region Methods
        public override string ToString()
        {
            return Name;
        }
        #endregion
    }
}
