namespace NGSolutionGlobals
{
    /// <summary>
    /// One radio choice of the UDI other settings (decimal point, discard barcodes).
    /// </summary>
    public class UDIOtherSettingsOption
    {
        #region Constructor
        public UDIOtherSettingsOption(string groupName, int value, string name)
        {
            GroupName = groupName;
            Value = value;
            Name = name;
        }
        #endregion

        #region Properties
        /// <summary>Radio group the option belongs to.</summary>
        public string GroupName { get; set; }
        public int Value { get; set; }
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
