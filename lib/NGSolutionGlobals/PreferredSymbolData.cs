using System.Collections.Generic;
using System.Linq;

namespace NGSolutionGlobals
{
    /// <summary>
    /// The preferred symbol: the criteria of the barcode that is sent before the others.
    /// </summary>
    public class PreferredSymbolData : MDFCriteria
    {
        #region Properties
        /// <summary>
        /// True while the criteria are the defaults: any length, no string to match.
        /// </summary>
        public bool IsDefault
        {
            get
            {
                return CodeLengthSelection == 0 && StringToMatchSelection == 0 && StringToMatchPosition == 0
                    && BarcodeLength.All(l => l == 0) && StringToMatch.All(string.IsNullOrEmpty);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Sets the criteria, as when restoring them after an edit is cancelled.
        /// </summary>
        public void UpdateCriteria(List<int> barcodeLength, int codeLengthSelection, List<string> stringToMatch, int stringToMatchPosition, int stringToMatchSelection)
        {
            SetCriteria(barcodeLength, codeLengthSelection, stringToMatch, stringToMatchPosition, stringToMatchSelection);
        }
        #endregion
    }
}
