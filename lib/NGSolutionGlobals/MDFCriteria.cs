using System.Collections.Generic;
using System.Linq;

namespace NGSolutionGlobals
{
    /// <summary>
    /// The match criteria shared by a multicode rule and the preferred symbol: a code length
    /// condition with up to three lengths, and up to three strings to match at a position.
    /// </summary>
    public abstract class MDFCriteria : NotifyPropertyChangedBase
    {
        #region Attributes
        private int _CodeLengthSelection;
        private List<int> _BarcodeLength = new List<int> { 0, 0, 0 };
        private List<string> _StringToMatch = new List<string> { "", "", "" };
        private int _StringToMatchSelection;
        private int _StringToMatchPosition;
        #endregion

        #region Properties
        /// <summary>Index into GlobalData.CodeLengthConditions (0 = any length).</summary>
        public int CodeLengthSelection
        {
            get { return _CodeLengthSelection; }
            set { _CodeLengthSelection = value; OnPropertyChanged("CodeLengthSelection"); }
        }
        /// <summary>Always three lengths, as the condition needs them.</summary>
        public List<int> BarcodeLength
        {
            get { return _BarcodeLength; }
            set { _BarcodeLength = value; OnPropertyChanged("BarcodeLength"); }
        }
        /// <summary>Always three strings; empty ones are not matched.</summary>
        public List<string> StringToMatch
        {
            get { return _StringToMatch; }
            set { _StringToMatch = value; OnPropertyChanged("StringToMatch"); }
        }
        public int StringToMatchSelection
        {
            get { return _StringToMatchSelection; }
            set { _StringToMatchSelection = value; OnPropertyChanged("StringToMatchSelection"); }
        }
        /// <summary>Index into GlobalData.StringAtPositionOptions.</summary>
        public int StringToMatchPosition
        {
            get { return _StringToMatchPosition; }
            set { _StringToMatchPosition = value; OnPropertyChanged("StringToMatchPosition"); }
        }
        public MDFGlobalData GlobalData { get; set; }

        /// <summary>
        /// The code types the criteria apply to.
        /// </summary>
        public List<BarcodeType> CodeTypes { get; set; } = new List<BarcodeType>();

        /// <summary>
        /// Bytes the criteria take in the scanner: selection, three lengths, string selection and
        /// position, then each string to match with its length byte.
        /// </summary>
        public int CriteriaMemorySize
        {
            get { return 6 + StringToMatch.Where(s => !string.IsNullOrEmpty(s)).Sum(s => s.Length + 1); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Sets all criteria at once (new lists, so the bound views refresh).
        /// </summary>
        protected void SetCriteria(List<int> barcodeLength, int codeLengthSelection, List<string> stringToMatch, int stringToMatchPosition, int stringToMatchSelection)
        {
            BarcodeLength = barcodeLength.ToList();
            CodeLengthSelection = codeLengthSelection;
            StringToMatch = stringToMatch.ToList();
            StringToMatchPosition = stringToMatchPosition;
            StringToMatchSelection = stringToMatchSelection;
        }
        #endregion
    }
}
