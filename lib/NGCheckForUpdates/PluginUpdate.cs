using System.Collections.Generic;

namespace NGCheckForUpdates
{
    /// <summary>
    /// One plug-in version that the update catalog offers and that is newer than the installed one.
    /// </summary>
    public class PluginUpdate
    {
        #region Properties
        public string PluginName { get; set; }
        public string Firmware { get; set; }
        public string FirmwareDisplayName { get; set; }
        /// <summary>Firmware of the newest installed version of the plug-in, empty when none is installed.</summary>
        public string InstalledFirmware { get; set; }
        public string ReleaseNotes { get; set; }
        public List<string> Models { get; } = new List<string>();
        /// <summary>The plug-in's files, relative to the catalog and to the plug-ins folder alike.</summary>
        public List<string> Files { get; } = new List<string>();
        /// <summary>The program must restart before it can use the installed version.</summary>
        public bool RestartRequired { get; set; }
        /// <summary>Chosen by the user for installing.</summary>
        public bool IsSelected { get; set; } = true;
        #endregion
    }
}
