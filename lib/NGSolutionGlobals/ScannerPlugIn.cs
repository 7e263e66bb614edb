using System.Collections.Generic;

namespace NGSolutionGlobals
{
    /// <summary>
    /// A scanner family's plug-in with all its installed versions.
    /// </summary>
    public class ScannerPlugIn
    {
        #region Constructor
        public ScannerPlugIn(string family, string fullName)
        {
            Family = family;
            FullName = fullName;
        }
        #endregion

        #region Properties
        public string Family { get; set; }
        public string FullName { get; set; }
        public string Picture { get; set; }
        public List<ScannerPlugInVersion> Versions { get; set; } = new List<ScannerPlugInVersion>();
        /// <summary>The newest version, the one a firmware update installs.</summary>
        public ScannerPlugInVersion LatestPlugIn { get; set; }
        public bool IsAvailable { get; set; }
        public GlobalEnumerations.ScannerPluginStatuses Status { get; set; }
        #endregion

        #region Methods
        public override string ToString()
        {
            return FullName;
        }
        #endregion
    }
}
