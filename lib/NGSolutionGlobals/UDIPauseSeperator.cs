namespace NGSolutionGlobals
{
    /// <summary>
    /// A pause inserted after a field, in tenths of a second.
    /// </summary>
    public class UDIPauseSeperator : NotifyPropertyChangedBase
    {
        #region Attributes
        private int _CurrentValue;
        #endregion

        #region Properties
        public int CurrentValue
        {
            get { return _CurrentValue; }
            set { _CurrentValue = value; OnPropertyChanged("CurrentValue"); }
        }
        public int MinValue { get; set; }
        public int MaxValue { get; set; } = 99;
        #endregion
    }
}
