using System;
using System.Collections.Generic;

namespace NGSolutionGlobals
{
    /// <summary>
    /// One scanner configuration: its plug-in, parameters and the MDF, UDI and DL categories.
    /// </summary>
    public class Scanner
    {
        #region Properties
        public string ConfigName { get; set; } = String.Empty;
        /// <summary>File the configuration was read from or saved to.</summary>
        public string ConfigFileName { get; set; } = String.Empty;
        public string Family { get; set; }
        public ScannerPlugInVersion Plugin { get; set; }
        public GlobalEnumerations.PluginStates PluginState { get; set; }
        public GlobalEnumerations.ScannerObjectStates State { get; set; }
        public bool IsMDFSupported { get; set; }
        /// <summary>The parameter tree: groups and parameters in plug-in order.</summary>
        public List<ParameterItem> ScannerParameters { get; set; } = new List<ParameterItem>();
        /// <summary>Every parameter by its number.</summary>
        public Dictionary<string, Parameter> RawParameterDictionary { get; set; } = new Dictionary<string, Parameter>();
        public UDIParsingParaCat UdiParameterCat { get; set; }
        public MDFParaCat MDFParameterCat { get; set; }
        public DLParsingParaCat DLParsingParameterCat { get; set; } = new DLParsingParaCat();
        #endregion
    }
}
