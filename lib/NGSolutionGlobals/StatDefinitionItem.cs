namespace NGSolutionGlobals
{
    /// <summary>
    /// One statistic a scanner keeps: its definition and, when read, its value.
    /// </summary>
    public class StatDefinitionItem
    {
        #region Properties
        public string CategoryName { get; set; }
        public int ItemID { get; set; }
        public string Header { get; set; }
        public string Description { get; set; }
        public string ItemUnit { get; set; }
        public string Value { get; set; }
        #endregion
    }
}
