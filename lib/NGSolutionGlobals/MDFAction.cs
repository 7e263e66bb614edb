namespace NGSolutionGlobals
{
    /// <summary>
    /// One action of a multicode rule: an action code and the data it takes (a code, a text).
    /// </summary>
    public class MDFAction
    {
        #region Properties
        public int ActionID { get; set; }
        public string Name { get; set; }
        public string Value { get; set; } = "";
        /// <summary>Action code and length byte, then the data.</summary>
        public int MemorySize
        {
            get { return 2 + (Value ?? "").Length; }
        }
        #endregion

        #region Methods
        public override string ToString()
        {
            return Name;
        }
        #endregion
    }
}
