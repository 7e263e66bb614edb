using System;
using System.Collections.Generic;

namespace NGSolutionGlobals
{
    /// <summary>
    /// One release of a scanner family's plug-in: its firmware, files and supported models.
    /// </summary>
    public class ScannerPlugInVersion
    {
        #region Properties
        public string PluginName { get; set; }
        public string FullName { get; set; }
        public string Family { get; set; }
        /// <summary>Path or pack URI of the scanner picture.</summary>
        public string Picture { get; set; }
        public List<string> Models { get; set; } = new List<string>();
        /// <summary>Firmware name as the scanner reports it.</summary>
        public string Firmware { get; set; }
        public string FirmwareDisplayName { get; set; }
        public string ReleaseNotes { get; set; }
        public Dictionary<GlobalEnumerations.ScannerPluginFileTypes, string> FilePaths { get; set; } = new Dictionary<GlobalEnumerations.ScannerPluginFileTypes, string>();
        public GlobalEnumerations.FirmwareDownloadCapabilities FirmwareDownloadCapability { get; set; }
        /// <summary>True when the plug-in's files are installed and usable.</summary>
        public bool IsAvailable { get; set; }
        #endregion

        #region Methods
        public override string ToString()
        {
            return String.IsNullOrEmpty(FirmwareDisplayName) ? PluginName : FirmwareDisplayName;
        }
        #endregion
    }
}
