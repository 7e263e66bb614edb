using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace NGSolutionGlobals
{
    /// <summary>
    /// The multicode data formatting category of a configuration: its rules, the preferred
    /// symbol and the scanner memory they take.
    /// </summary>
    public class MDFParaCat : NotifyPropertyChangedBase
    {
        #region Properties
        /// <summary>True when the plug-in's multicode data was read without error.</summary>
        public bool IsValid { get; set; }
        public MDFGlobalData GlobalData { get; set; } = new MDFGlobalData();
        public ObservableCollection<MDFRule> Rules { get; set; } = new ObservableCollection<MDFRule>();
        public PreferredSymbolData PreferredSymbol { get; set; } = new PreferredSymbolData();
        /// <summary>True while the configuration holds no rule.</summary>
        public bool IsDefault
        {
            get { return Rules.Count == 0; }
        }
        /// <summary>Bytes of scanner memory the category may use.</summary>
        public int MemoryLimit { get; set; }
        /// <summary>Bytes the rules and a non-default preferred symbol take.</summary>
        public int Memory
        {
            get { return Rules.Sum(r => r.MemorySize) + (PreferredSymbol.IsDefault ? 0 : PreferredSymbol.CriteriaMemorySize); }
        }
        public int MemoryRemaining
        {
            get { return Math.Max(0, MemoryLimit - Memory); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Tells the memory display that the rules changed; MemoryExceeded when the memory they
        /// take is over the limit.
        /// </summary>
        public GlobalEnumerations.MDFReturnCodes RefreshMemory()
        {
            OnPropertyChanged("Memory", "MemoryRemaining");
            return Memory > MemoryLimit ? GlobalEnumerations.MDFReturnCodes.MemoryExceeded : GlobalEnumerations.MDFReturnCodes.Success;
        }

        /// <summary>
        /// Sets the preferred symbol criteria (restores them when an edit is cancelled).
        /// </summary>
        public void UpdatePSCriteria(List<int> barcodeLength, int codeLengthSelection, List<string> stringToMatch, int stringToMatchPosition, int stringToMatchSelection)
        {
            PreferredSymbol.UpdateCriteria(barcodeLength, codeLengthSelection, stringToMatch, stringToMatchPosition, stringToMatchSelection);
            RefreshMemory();
        }

        /// <summary>
        /// True when the preferred symbol criteria differ from the defaults.
        /// </summary>
        public bool IsPSSettingChanged()
        {
            return !PreferredSymbol.IsDefault;
        }

        #endregion
    }
}
