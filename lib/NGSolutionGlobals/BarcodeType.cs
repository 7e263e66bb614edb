namespace NGSolutionGlobals
{
    /// <summary>
    /// A symbology (code type) that a rule can be limited to.
    /// </summary>
    public class BarcodeType
    {
        #region Properties
        public int Code { get; set; }
        public string Name { get; set; }
        public bool IsSelected { get; set; }
        #endregion

        #region Methods
        public override string ToString()
        {
            return Name;
        }
        #endregion
    }
}
