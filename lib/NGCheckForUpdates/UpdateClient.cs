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
    /// Reads the update catalog from the URL in the settings (http or file; a relative URL is taken from
    /// the program folder), lists its plug-in versions that are newer than the installed ones, and
    /// installs a chosen one: its files into the plug-in's folder and its version into the plugin.xml there.
    /// </summary>
    public class UpdateClient
    {
        #region Fields and constructor
        private const string CATALOG_URL_SETTING = "/appconfig/settings/check-for-updates/catalog-url";
        private readonly CheckForUpdatesInfo _Info;
        private Uri _CatalogUri;
        private volatile bool _Cancelled;

        /// <param name="info">Limits the check to the plug-in of info.Model; null checks every installed plug-in.</param>
        public UpdateClient(CheckForUpdatesInfo info)
        {
            _Info = info;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// The catalog's versions for the model (when one is given) whose plug-in is installed and whose
        /// firmware is newer than the plug-in's latest. Throws when the catalog cannot be read.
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
            foreach (XElement version in catalog.Root.Elements("plugin").Elements("version"))
            {
                List<string> models = version.Elements("model").Select(m => m.Value).ToList();
                string model = _Info != null && !String.IsNullOrEmpty(_Info.Model) ? _Info.Model : models.FirstOrDefault();
                ScannerPlugIn installed = model == null || !models.Contains(model) ? null
                    : manager.GetSupportedPlugin(new RSMScanner(model, String.Empty, IPAddress.Loopback));
                if (installed == null || manager.CompareFirmware((string)version.Attribute("firmware"), installed.LatestPlugIn.Firmware)
                    != GlobalEnumerations.FirmwareCompareReturnCodes.SuccessNewer)
                {
                    continue;
                }
                updates.Add(new PluginUpdate
                {
                    PluginName = (string)version.Attribute("name"),
                    FirmwareDisplayName = (string)version.Attribute("display"),
                    InstalledFirmware = installed.LatestPlugIn.FirmwareDisplayName,
                    ReleaseNotes = (string)version.Element("notes"),
                    RestartRequired = (bool?)version.Attribute("restart") ?? false,
                    Folder = (string)version.Parent.Attribute("folder"),
                    Version = version
                });
            }
            return updates;
        }

        /// <summary>
        /// Downloads the version's files from the catalog's folder of the plug-in into a temporary
        /// folder, and only once all have arrived copies them into the plug-in's folder and adds the
        /// version to its plugin.xml (replacing one with the same firmware). Returns false when
        /// cancelled before that.
        /// </summary>
        public bool Install(PluginUpdate update)
        {
            string staging = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            List<string> files = update.Version.Elements("file").Select(f => f.Value).ToList();
            try
            {
                Directory.CreateDirectory(staging);
                using (WebClient client = new WebClient())
                {
                    foreach (string file in files)
                    {
                        if (_Cancelled)
                        {
                            return false;
                        }
                        client.DownloadFile(new Uri(_CatalogUri, update.Folder + "/" + file), Path.Combine(staging, file));
                    }
                }
                string folder = Path.Combine(Paths.PlugInPath, update.Folder);
                foreach (string file in files)
                {
                    File.Copy(Path.Combine(staging, file), Path.Combine(folder, file), true);
                }
                string plugInFile = Path.Combine(folder, ApplicationManager.PlugInFileName);
                XDocument plugIn = XDocument.Load(plugInFile);
                XElement version = new XElement(update.Version);
                version.SetAttributeValue("restart", null);
                plugIn.Root.Elements("version").Where(v => (string)v.Attribute("firmware") == (string)version.Attribute("firmware")).Remove();
                plugIn.Root.Add(version);
                plugIn.Save(plugInFile);
                return true;
            }
            finally
            {
                Directory.Delete(staging, true);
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
