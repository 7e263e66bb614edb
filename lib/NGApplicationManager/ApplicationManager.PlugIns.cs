using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using NGSolutionGlobals;

namespace NGApplicationManager
{
    /// <summary>
    /// The plug-in catalogue: one sub-folder of the plug-ins folder per plug-in, described by its plugin.xml
    /// (family, name, picture, and per version its firmware, models, download capability, notes and files).
    /// </summary>
    public partial class ApplicationManager
    {
        #region Constants
        public const string PlugInFileName = "plugin.xml";
        #endregion

        #region Catalogue
        /// <summary>
        /// The plug-in that supports the scanner's model, with its newest version. A scanner busy with a transfer
        /// makes it Busy and not available.
        /// </summary>
        public ScannerPlugIn GetSupportedPlugin(RSMScanner scanner)
        {
            ScannerPlugIn plugIn = ReadPlugIns().FirstOrDefault(p => p.Versions.Any(v => v.Models.Contains(scanner.Model)));
            if (plugIn != null && scanner.State == GlobalEnumerations.RSMScannerStates.Downloading)
            {
                plugIn.Status = GlobalEnumerations.ScannerPluginStatuses.Busy;
                plugIn.IsAvailable = false;
            }
            return plugIn;
        }

        /// <summary>
        /// The installed version for the model that carries this firmware, or null.
        /// </summary>
        public ScannerPlugInVersion GetScannerPluginVersion(string model, string firmware)
        {
            return ReadPlugIns().SelectMany(p => p.Versions).FirstOrDefault(v => v.Models.Contains(model) && v.Firmware == firmware);
        }

        /// <summary>
        /// The version for a Direct Bluetooth scanner: the one carrying its firmware or, when none does, the one
        /// carrying the firmware it reported over the Bluetooth link.
        /// </summary>
        public ScannerPlugInVersion GetScannerPluginVersionForDirectBTScanner(string model, string firmware, string linkFirmware)
        {
            return GetScannerPluginVersion(model, firmware) ?? GetScannerPluginVersion(model, linkFirmware);
        }

        /// <summary>
        /// The version for a cradle and cordless scanner pair: it names both models and carries the cradle's firmware
        /// (the scanner's own when it is the cradle, BluetoothState DBPWeb, else its secondary firmware).
        /// </summary>
        public ScannerPlugInVersion GetCombinedScannerPluginVersion(string secondaryModel, string secondaryFirmware, string firmware,
            string model, string modelFirmware, int bluetoothState)
        {
            string cradleFirmware = bluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPWeb ? firmware : secondaryFirmware;
            List<ScannerPlugInVersion> pairs = ReadPlugIns().SelectMany(p => p.Versions)
                .Where(v => v.Models.Contains(model) && v.Models.Contains(secondaryModel)).ToList();
            return pairs.FirstOrDefault(v => v.Firmware == cradleFirmware) ?? pairs.FirstOrDefault(v => v.Firmware == modelFirmware);
        }

        /// <summary>
        /// Gives a scanner reported by RSMControl the version of its firmware (a version that is not available,
        /// named after the firmware, when none is installed) and the newest version of its plug-in.
        /// </summary>
        private void ResolvePlugIns(RSMScanner scanner)
        {
            ScannerPlugInVersion version = String.IsNullOrEmpty(scanner.SecondaryModel)
                ? GetScannerPluginVersion(scanner.Model, scanner.Firmware)
                : GetCombinedScannerPluginVersion(scanner.SecondaryModel, scanner.SecondaryFirmware, scanner.Firmware, scanner.Model, scanner.Firmware, scanner.BluetoothState);
            ScannerPlugIn plugIn = GetSupportedPlugin(scanner);
            scanner.PlugIn = version ?? new ScannerPlugInVersion
            {
                Firmware = scanner.Firmware,
                FirmwareDisplayName = scanner.Firmware,
                Models = new List<string> { scanner.Model },
                Family = plugIn == null ? null : plugIn.Family
            };
            scanner.LatestPlugIn = plugIn == null ? scanner.PlugIn : plugIn.LatestPlugIn;
        }

        /// <summary>
        /// The installed plug-ins, read anew from the plug-ins folder.
        /// </summary>
        public List<ScannerPlugIn> PlugIns
        {
            get { return ReadPlugIns(); }
        }

        /// <summary>
        /// Reads every plug-in of the plug-ins folder named in the settings. A version is available when all its
        /// files are there; the newest version by firmware is the plug-in's latest.
        /// </summary>
        private List<ScannerPlugIn> ReadPlugIns()
        {
            List<ScannerPlugIn> plugIns = new List<ScannerPlugIn>();
            foreach (string folder in Directory.GetDirectories(Paths.PlugInPath).Where(f => File.Exists(Path.Combine(f, PlugInFileName))))
            {
                XElement root = XDocument.Load(Path.Combine(folder, PlugInFileName)).Root;
                ScannerPlugIn plugIn = new ScannerPlugIn((string)root.Attribute("family"), (string)root.Attribute("name"))
                {
                    Picture = Path.Combine(folder, (string)root.Attribute("picture"))
                };
                foreach (XElement v in root.Elements("version"))
                {
                    ScannerPlugInVersion version = new ScannerPlugInVersion
                    {
                        PluginName = (string)v.Attribute("name"),
                        FullName = plugIn.FullName,
                        Family = plugIn.Family,
                        Picture = plugIn.Picture,
                        Models = v.Elements("model").Select(m => (string)m).ToList(),
                        Firmware = (string)v.Attribute("firmware"),
                        FirmwareDisplayName = (string)v.Attribute("display"),
                        ReleaseNotes = (string)v.Element("notes"),
                        FirmwareDownloadCapability = (GlobalEnumerations.FirmwareDownloadCapabilities)Enum.Parse(
                            typeof(GlobalEnumerations.FirmwareDownloadCapabilities), (string)v.Attribute("download"))
                    };
                    foreach (XElement file in v.Elements("file"))
                    {
                        version.FilePaths[(GlobalEnumerations.ScannerPluginFileTypes)Enum.Parse(typeof(GlobalEnumerations.ScannerPluginFileTypes),
                            (string)file.Attribute("type"))] = Path.Combine(folder, (string)file);
                    }
                    version.IsAvailable = version.FilePaths.ContainsKey(GlobalEnumerations.ScannerPluginFileTypes.Firmware)
                        && version.FilePaths.Values.All(File.Exists);
                    plugIn.Versions.Add(version);
                }
                if (plugIn.Versions.Count == 0)
                {
                    continue;
                }
                plugIn.LatestPlugIn = plugIn.Versions.Aggregate((a, b) =>
                    CompareFirmware(a.Firmware, b.Firmware) == GlobalEnumerations.FirmwareCompareReturnCodes.SuccessOlder ? b : a);
                plugIn.IsAvailable = plugIn.LatestPlugIn.IsAvailable;
                plugIns.Add(plugIn);
            }
            return plugIns;
        }
        #endregion
    }
}
