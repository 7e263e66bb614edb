using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace NGSolutionGlobals
{
    /// <summary>
    /// One multicode rule: the criteria a barcode must meet, the pattern match and the actions
    /// that format its output.
    /// </summary>
    public class MDFRule : MDFCriteria
    {
        #region Attributes
        private bool _PatternMatch;
        private int _OutputIfMatch;
        private int _OutputIfNotMatch;
        #endregion

        #region Properties
        public string Name { get; set; }
        public bool PatternMatch
        {
            get { return _PatternMatch; }
            set { _PatternMatch = value; OnPropertyChanged("PatternMatch"); }
        }
        /// <summary>Index into GlobalData.PatternMatchConditions.</summary>
        public int OutputIfMatch
        {
            get { return _OutputIfMatch; }
            set { _OutputIfMatch = value; OnPropertyChanged("OutputIfMatch"); }
        }
        public int OutputIfNotMatch
        {
            get { return _OutputIfNotMatch; }
            set { _OutputIfNotMatch = value; OnPropertyChanged("OutputIfNotMatch"); }
        }
        public ObservableCollection<MDFAction> Actions { get; set; } = new ObservableCollection<MDFAction>();

        /// <summary>
        /// Bytes the rule takes: header and name, criteria, the three pattern bytes and actions.
        /// </summary>
        public int MemorySize
        {
            get { return 2 + (Name ?? "").Length + CriteriaMemorySize + 3 + Actions.Sum(a => a.MemorySize); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Sets every criterion of the rule, as when restoring it after an edit is cancelled.
        /// </summary>
        public void UpdateCriteria(List<int> barcodeLength, int codeLengthSelection, List<string> stringToMatch, int stringToMatchPosition,
            int stringToMatchSelection, bool patternMatch, int outputIfMatch, int outputIfNotMatch)
        {
            SetCriteria(barcodeLength, codeLengthSelection, stringToMatch, stringToMatchPosition, stringToMatchSelection);
            PatternMatch = patternMatch;
            OutputIfMatch = outputIfMatch;
            OutputIfNotMatch = outputIfNotMatch;
        }

        public override string ToString()
        {
            return Name;
        }
        #endregion
    }
}
