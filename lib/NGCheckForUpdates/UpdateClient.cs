using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using NGApplicationManager;
using NGSolutionGlobals;

namespace NGCheckForUpdates
{
    /// <summary>
    /// Reads the update catalog from the URL in the settings (http or file, a relative URL taken from
    /// the program folder), lists the plug-in versions newer than the installed ones, and installs
    /// the chosen ones by downloading their files into the plug-ins folder.
    /// </summary>
    public class UpdateClient
    {
        #region Fields and constructor
        private const string CATALOG_URL_SETTING = "/appconfig/settings/check-for-updates/catalog-url";
        private readonly CheckForUpdatesInfo _Info;
        private Uri _CatalogUri;
        private volatile bool _Cancelled;

        /// <param name="info">Limits the check to the plug-ins of info.Model; null checks every plug-in.</param>
        public UpdateClient(CheckForUpdatesInfo info)
        {
            _Info = info;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// The catalog's plug-in versions that support the model (when one is given) and whose
        /// firmware is neither installed nor older than the newest installed version of the plug-in.
        /// Throws WebException when the catalog cannot be read.
        /// </summary>
        public List<PluginUpdate> GetUpdates()
        {
            ApplicationManager manager = ApplicationManager.GetManager();
            _CatalogUri = new Uri(new Uri(Paths.AssemblyFolder + "/"), manager.Resources.GetSettingNode(CATALOG_URL_SETTING));
            XDocument catalog;
            using (WebClient client = new WebClient())
            {
                catalog = XDocument.Parse(client.DownloadString(_CatalogUri));
            }

            List<PluginUpdate> updates = new List<PluginUpdate>();
            foreach (XElement entry in catalog.Root.Elements("plugin"))
            {
                PluginUpdate update = new PluginUpdate
                {
                    PluginName = (string)entry.Attribute("name"),
                    Firmware = (string)entry.Attribute("firmware"),
                    FirmwareDisplayName = (string)entry.Attribute("display"),
                    RestartRequired = (bool?)entry.Attribute("restart") ?? false,
                    ReleaseNotes = ((string)entry.Element("notes") ?? String.Empty).Trim()
                };
                update.Models.AddRange(entry.Elements("model").Select(m => m.Value));
                update.Files.AddRange(entry.Elements("file").Select(f => (string)f.Attribute("path")));
                if (_Info != null && !String.IsNullOrEmpty(_Info.Model) && !update.Models.Contains(_Info.Model))
                {
                    continue;
                }

                List<ScannerPlugInVersion> installed = manager.PlugIns
                    .SelectMany(p => p.Versions)
                    .Where(v => v.PluginName == update.PluginName).ToList();
                if (installed.Any(v => v.Firmware == update.Firmware))
                {
                    continue;
                }
                ScannerPlugInVersion newest = installed.FirstOrDefault(v => installed.All(o => o == v
                    || manager.CompareFirmware(v.Firmware, o.Firmware) != GlobalEnumerations.FirmwareCompareReturnCodes.SuccessOlder));
                if (newest != null && manager.CompareFirmware(update.Firmware, newest.Firmware) == GlobalEnumerations.FirmwareCompareReturnCodes.SuccessOlder)
                {
                    continue;
                }
                update.InstalledFirmware = newest == null ? String.Empty : newest.FirmwareDisplayName;
                updates.Add(update);
            }
            return updates;
        }

        /// <summary>
        /// Downloads the update's files from beside the catalog into the plug-ins folder. The files
        /// go to a temporary folder first and are moved in only once all have arrived, so a failed
        /// or cancelled install leaves the plug-ins folder as it was. Returns false when cancelled.
        /// </summary>
        public bool Install(PluginUpdate update)
        {
            string staging = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            try
            {
                using (WebClient client = new WebClient())
                {
                    foreach (string file in update.Files)
                    {
                        if (_Cancelled)
                        {
                            return false;
                        }
                        string target = Path.Combine(staging, file);
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        client.DownloadFile(new Uri(_CatalogUri, file), target);
                    }
                }
                foreach (string file in update.Files)
                {
                    string target = Path.Combine(Paths.PlugInPath, file);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(Path.Combine(staging, file), target, true);
                }
                return true;
            }
            finally
            {
                if (Directory.Exists(staging))
                {
                    Directory.Delete(staging, true);
                }
            }
        }

        /// <summary>Stops an install before its next file.</summary>
        public void Cancel()
        {
            _Cancelled = true;
        }
        #endregion
    }
}
