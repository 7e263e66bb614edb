using System.Xml.Linq;

namespace NGCheckForUpdates
{
    /// <summary>
    /// One plug-in version that the update catalog offers and that is newer than the installed ones.
    /// </summary>
    public class PluginUpdate
    {
        #region Properties
        public string PluginName { get; set; }
        public string FirmwareDisplayName { get; set; }
        /// <summary>The newest installed firmware of the plug-in.</summary>
        public string InstalledFirmware { get; set; }
        public string ReleaseNotes { get; set; }
        /// <summary>The program must restart before it can use the installed version.</summary>
        public bool RestartRequired { get; set; }
        /// <summary>Chosen by the user for installing.</summary>
        public bool IsSelected { get; set; } = true;
        /// <summary>The plug-in's folder, under the catalog and under the plug-ins folder alike.</summary>
        internal string Folder { get; set; }
        /// <summary>The catalog's version element, written as it is into the plug-in's plugin.xml.</summary>
        internal XElement Version { get; set; }
        #endregion
    }
}
