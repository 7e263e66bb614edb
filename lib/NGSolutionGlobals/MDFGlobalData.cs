using System.Collections.Generic;

namespace NGSolutionGlobals
{
    /// <summary>
    /// What a plug-in defines for multicode formatting: the option lists, limits and versions.
    /// </summary>
    public class MDFGlobalData
    {
        #region Properties
        public SortedDictionary<int, MDFOption> CodeLengthConditions { get; set; } = new SortedDictionary<int, MDFOption>();
        public SortedDictionary<int, MDFOption> PatternMatchConditions { get; set; } = new SortedDictionary<int, MDFOption>();
        public SortedDictionary<int, MDFOption> StringAtPositionOptions { get; set; } = new SortedDictionary<int, MDFOption>();
        public int MaxBarcodeLength { get; set; }
        /// <summary>True when the advanced settings (pattern match, outputs) are shown.</summary>
        public bool IsAdvSettings { get; set; }
        /// <summary>Multicode version of the plug-in, and the one the configuration was made with.</summary>
        public string PluginVersion { get; set; }
        public string ConfigVersion { get; set; }
        #endregion
    }
}
