using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using NGScannerCommunication;
using NGSolutionGlobals;

namespace NGApplicationManager
{
    /// <summary>
    /// Scanner configurations: read from a scanner, from a plug-in version's defaults or from a configuration file
    /// (plain XML in the configurations folder), saved, and checked against plug-ins, scanners and firmware.
    /// </summary>
    public partial class ApplicationManager
    {
        #region Constants
        /// <summary>The configuration file format this program writes and reads.</summary>
        public const int ConfigurationFormat = 2;
        /// <summary>The parameter that holds the multicode data formatting rules.</summary>
        public const string MulticodeParameter = "834";
        #endregion

        #region Reading configurations
        /// <summary>
        /// The configuration on a connected scanner: its parameter values named by the plug-in version of its
        /// firmware. State ConfigInvalid when the scanner cannot be read, PluginNotFound without a usable version.
        /// </summary>
        public Scanner GetScanner(RSMScanner scanner)
        {
            Dictionary<string, string> values;
            if (RSMControl.GetScannerParameters(scanner, out values) != RSMStatus.ERR_NONE)
            {
                return new Scanner { State = GlobalEnumerations.ScannerObjectStates.ConfigInvalid };
            }
            if (scanner.PlugIn == null || !scanner.PlugIn.IsAvailable)
            {
                return new Scanner { State = GlobalEnumerations.ScannerObjectStates.PluginNotFound };
            }
            Scanner configuration = BuildScanner(scanner.PlugIn, values);
            configuration.ConfigName = String.IsNullOrEmpty(scanner.ConfigName) ? scanner.SerialNumber : scanner.ConfigName;
            return configuration;
        }

        /// <summary>
        /// The default configuration of a plug-in version.
        /// </summary>
        public Scanner GetScanner(ScannerPlugInVersion version)
        {
            if (version == null || !version.IsAvailable)
            {
                return new Scanner { State = GlobalEnumerations.ScannerObjectStates.PluginNotFound };
            }
            return BuildScanner(version, new Dictionary<string, string>());
        }

        /// <summary>
        /// A configuration file; null for an empty path. With validateFormat the file's format must be this
        /// program's; with resolvePlugIn its plug-in version is looked up (PluginNotFound when the plug-in is not
        /// installed, OutdatedPlugin when the file is newer than every installed version, PluginOutdated when its
        /// version is gone and the newest one stands in).
        /// </summary>
        public Scanner GetScanner(string fileName, bool validateFormat, bool resolvePlugIn)
        {
            if (String.IsNullOrEmpty(fileName))
            {
                return null;
            }
            XElement root;
            try
            {
                root = XDocument.Load(fileName).Root;
            }
            catch (Exception)
            {
                return new Scanner { State = GlobalEnumerations.ScannerObjectStates.ConfigInvalid, ConfigFileName = fileName };
            }
            Scanner configuration = new Scanner { ConfigFileName = fileName };
            int format = (int?)root.Attribute("format") ?? 0;
            if (root.Name != "configuration")
            {
                configuration.State = GlobalEnumerations.ScannerObjectStates.ConfigFileNotSupported;
                return configuration;
            }
            if (validateFormat && format != ConfigurationFormat)
            {
                configuration.State = format == 1 ? GlobalEnumerations.ScannerObjectStates.Version1NotSupported
                    : GlobalEnumerations.ScannerObjectStates.VersionNotSupported;
                return configuration;
            }
            ScannerPlugInVersion version = null;
            GlobalEnumerations.PluginStates plugInState = GlobalEnumerations.PluginStates.PluginCurrent;
            if (resolvePlugIn)
            {
                string firmware = (string)root.Attribute("firmware");
                ScannerPlugIn plugIn = ReadPlugIns().FirstOrDefault(p => p.Family == (string)root.Attribute("family") && p.FullName == (string)root.Attribute("plugin"));
                if (plugIn == null)
                {
                    configuration.State = GlobalEnumerations.ScannerObjectStates.PluginNotFound;
                    return configuration;
                }
                version = plugIn.Versions.FirstOrDefault(v => v.Firmware == firmware);
                if (version == null)
                {
                    if (CompareFirmware(firmware, plugIn.LatestPlugIn.Firmware) == GlobalEnumerations.FirmwareCompareReturnCodes.SuccessNewer)
                    {
                        configuration.State = GlobalEnumerations.ScannerObjectStates.OutdatedPlugin;
                        return configuration;
                    }
                    version = plugIn.LatestPlugIn;
                    plugInState = GlobalEnumerations.PluginStates.PluginOutdated;
                }
            }
            configuration = BuildScanner(version, root.Elements("parameter").ToDictionary(p => (string)p.Attribute("id"), p => (string)p.Attribute("value")));
            configuration.Family = (string)root.Attribute("family");
            configuration.ConfigName = (string)root.Attribute("name") ?? String.Empty;
            configuration.ConfigFileName = fileName;
            configuration.PluginState = plugInState;
            configuration.MDFParameterCat.GlobalData.ConfigVersion = (string)root.Attribute("mdf-firmware") ?? (string)root.Attribute("firmware");
            return configuration;
        }

        /// <summary>
        /// The firmware of the plug-in that the multicode rules of a configuration file were written with, when
        /// the file records it.
        /// </summary>
        public Dictionary<GlobalEnumerations.IncompatibleMDFInfo, string> GetIncompatibleMDFData(string fileName)
        {
            Dictionary<GlobalEnumerations.IncompatibleMDFInfo, string> info = new Dictionary<GlobalEnumerations.IncompatibleMDFInfo, string>();
            if (File.Exists(fileName))
            {
                XAttribute firmware = XDocument.Load(fileName).Root.Attribute("mdf-firmware");
                if (firmware != null)
                {
                    info[GlobalEnumerations.IncompatibleMDFInfo.OriginalPluginFirmware] = firmware.Value;
                }
            }
            return info;
        }

        /// <summary>
        /// A configuration of the version's parameters (from its defaults file, in its groups) holding the given
        /// values; values for parameters the version does not define are kept in a group of their own.
        /// </summary>
        private Scanner BuildScanner(ScannerPlugInVersion version, Dictionary<string, string> values)
        {
            Scanner configuration = new Scanner { Plugin = version, Family = version == null ? null : version.Family };
            string defaultsFile;
            XElement defaults = version != null && version.FilePaths.TryGetValue(GlobalEnumerations.ScannerPluginFileTypes.Defaults, out defaultsFile)
                ? XDocument.Load(defaultsFile).Root : new XElement("defaults");
            List<XElement> groups = defaults.Elements("group").ToList();
            XElement others = new XElement("group", new XAttribute("name", "Other"),
                values.Keys.Where(id => !defaults.Descendants("parameter").Any(p => (string)p.Attribute("id") == id))
                    .Select(id => new XElement("parameter", new XAttribute("id", id), new XAttribute("name", id), new XAttribute("value", values[id]))));
            groups.Add(others);
            foreach (XElement g in groups.Where(g => g.HasElements))
            {
                ParameterGroup group = new ParameterGroup { Name = (string)g.Attribute("name") };
                foreach (XElement p in g.Elements("parameter"))
                {
                    Parameter parameter = new Parameter
                    {
                        Number = (string)p.Attribute("id"),
                        Name = (string)p.Attribute("name"),
                        Values = p.Elements("option").Select(o => new ParameterValue((string)o.Attribute("value"), (string)o.Attribute("name"))).ToList()
                    };
                    parameter.DefaultValue = ValueOf(parameter, (string)p.Attribute("value"));
                    parameter.CurrentValue = values.ContainsKey(parameter.Number) ? ValueOf(parameter, values[parameter.Number]) : ValueOf(parameter, parameter.DefaultValue.Value);
                    configuration.RawParameterDictionary[parameter.Number] = parameter;
                    group.Items.Add(new ParameterItem(GlobalEnumerations.NGItemTypes.PARAMETER, parameter));
                }
                configuration.ScannerParameters.Add(new ParameterItem(GlobalEnumerations.NGItemTypes.PARAMETER_GROUP, group));
            }
            configuration.IsMDFSupported = configuration.RawParameterDictionary.ContainsKey(MulticodeParameter);
            configuration.MDFParameterCat = new MDFParaCat { IsValid = configuration.IsMDFSupported, MemoryLimit = (int?)defaults.Attribute("mdf-memory") ?? 0, GlobalData = ReadMDF(defaults) };
            configuration.UdiParameterCat = ReadUDI(defaults);
            configuration.DLParsingParameterCat.GlobalData = ReadDL(defaults);
            // DL parsing is on while the parameter that the defaults' <dl parameter="…"> names is set to 1.
            Parameter dlParsing;
            configuration.DLParsingParameterCat.IsEnabled = configuration.RawParameterDictionary.TryGetValue(
                (string)defaults.Elements("dl").Attributes("parameter").FirstOrDefault() ?? String.Empty, out dlParsing) && dlParsing.CurrentValue.Value == "1";
            configuration.MDFParameterCat.GlobalData.PluginVersion = configuration.MDFParameterCat.GlobalData.ConfigVersion = version == null ? null : version.Firmware;
            configuration.State = GlobalEnumerations.ScannerObjectStates.Valid;
            return configuration;
        }

        /// <summary>
        /// The multicode option lists of a defaults file (its &lt;mdf&gt;), by index.
        /// </summary>
        private static MDFGlobalData ReadMDF(XElement defaults)
        {
            IEnumerable<XElement> mdf = defaults.Elements("mdf");
            Func<string, SortedDictionary<int, MDFOption>> options = name => new SortedDictionary<int, MDFOption>(mdf.Elements(name)
                .ToDictionary(o => (int)o.Attribute("index"), o => new MDFOption((int)o.Attribute("index"), (string)o.Attribute("name"))));
            return new MDFGlobalData
            {
                CodeLengthConditions = options("code-length"),
                PatternMatchConditions = options("pattern-match"),
                StringAtPositionOptions = options("string-position"),
                MaxBarcodeLength = (int?)mdf.Attributes("max-length").FirstOrDefault() ?? 0
            };
        }

        /// <summary>
        /// The UDI parsing category of a defaults file (its &lt;udi&gt;): the common formats, the other settings'
        /// options with their texts, and those options set to their defaults.
        /// </summary>
        private static UDIParsingParaCat ReadUDI(XElement defaults)
        {
            IEnumerable<XElement> udi = defaults.Elements("udi");
            Func<string, ObservableCollection<UDIParsingField>> formats = name => new ObservableCollection<UDIParsingField>(udi.Elements(name)
                .Select((f, i) => new UDIParsingField((string)f.Attribute("name"), i.ToString(), (string)f.Attribute("type") ?? String.Empty, String.Empty,
                    GlobalEnumerations.UDIFieldCategories.Constant, "0", null, null, null, String.Empty, String.Empty, String.Empty)));
            Func<string, string, ObservableCollection<UDIOtherSettingsOption>> options = (name, group) => new ObservableCollection<UDIOtherSettingsOption>(
                udi.Elements(name).Elements("option").Select(o => new UDIOtherSettingsOption(group, (int)o.Attribute("value"), (string)o.Attribute("name"))));
            Func<string, string, string> text = (name, attribute) => (string)udi.Elements(name).Attributes(attribute).FirstOrDefault() ?? String.Empty;
            Func<string, int> defaultOf = name => (int?)udi.Elements(name).Attributes("default").FirstOrDefault() ?? 0;

            UDIParsingParaCat category = new UDIParsingParaCat
            {
                DecimalPointContentOptions = options("decimal-point", "DECIMAL_POINT"),
                DiscardBarcodesOptions = options("discard-barcode", "DISCARD_BARCODE"),
                MemoryLimit = (int?)udi.Attributes("memory").FirstOrDefault() ?? 0
            };
            category.GlobalData.CommonFormats = new UDICommonFormats
            {
                DateFormats = formats("date-format"),
                DateSeperators = formats("date-separator"),
                GRAIFormats = formats("grai-format")
            };
            UDIGlobalSettings settings = category.GlobalData.GlobalSettings;
            settings.DiscardBarcodes = new UDIDiscardBarcodesSetting
            {
                DiscardBarcodesContentHeading = text("discard-barcode", "heading"),
                DiscardBarcodesContentDescription = text("discard-barcode", "description"),
                DiscardBarcodesDefaultValue = defaultOf("discard-barcode")
            };
            settings.FieldFormat = new UDIFieldFormatSetting
            {
                AIFieldNumberContentHeading = text("ai-number", "heading"),
                AIFieldNumberContentDescription = text("ai-number", "description"),
                AIParenthesisContentHeading = text("ai-parenthesis", "heading"),
                AIParenthesisContentDescription = text("ai-parenthesis", "description"),
                DecimalPointContentHeading = text("decimal-point", "heading"),
                DecimalPointContentDescription = text("decimal-point", "description"),
                DecimalPointDefaultValue = defaultOf("decimal-point")
            };
            settings.PrioritizationTime = new UDITimeSetting { ContentHeading = text("prioritization-time", "heading"), ContentDescription = text("prioritization-time", "description") };
            settings.SessionTimeOut = new UDITimeSetting { ContentHeading = text("session-timeout", "heading"), ContentDescription = text("session-timeout", "description") };
            category.ReplaceDecimalPointsValue = settings.FieldFormat.DecimalPointDefaultValue;
            category.DiscardBarcodesNotMatchingWithUdiRuleValue = settings.DiscardBarcodes.DiscardBarcodesDefaultValue;
            return category;
        }

        /// <summary>
        /// The driver's licence format choices of a defaults file (its &lt;dl&gt;).
        /// </summary>
        private static DLGlobalData ReadDL(XElement defaults)
        {
            Func<string, ObservableCollection<DLParsingField>> options = name => new ObservableCollection<DLParsingField>(
                defaults.Elements("dl").Elements(name).Select(o => new DLParsingField { Name = (string)o.Attribute("name") }));
            return new DLGlobalData { GenderOptions = options("gender"), DateOptions = options("date") };
        }

        /// <summary>
        /// The value with its option name, or named by itself when the parameter has no such option.
        /// </summary>
        private static ParameterValue ValueOf(Parameter parameter, string value)
        {
            ParameterValue option = parameter.Values.FirstOrDefault(o => o.Value == value);
            return new ParameterValue(value, option == null ? value : option.Name);
        }
        #endregion

        #region Saving configurations
        /// <summary>
        /// Writes the configuration to a new file of the configurations folder, named after the configuration and
        /// the time, and returns its path.
        /// </summary>
        public string SaveScannerConfiguration(Scanner configuration)
        {
            string name = String.IsNullOrWhiteSpace(configuration.ConfigName) ? "Configuration" : configuration.ConfigName.Trim();
            string fileName = Path.Combine(Paths.ConfigurationPath,
                new string(name.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray())
                + DateTime.Now.ToString("_yyyyMMdd_HHmmss") + Resources.GetSettingNode("/appconfig/settings/file/configuration/extension"));
            XElement root = new XElement("configuration",
                new XAttribute("format", ConfigurationFormat),
                new XAttribute("name", configuration.ConfigName ?? String.Empty),
                new XAttribute("family", configuration.Family ?? String.Empty),
                new XAttribute("plugin", configuration.Plugin == null ? String.Empty : configuration.Plugin.FullName),
                new XAttribute("firmware", configuration.Plugin == null ? String.Empty : configuration.Plugin.Firmware),
                configuration.RawParameterDictionary.Values.Select(p => new XElement("parameter",
                    new XAttribute("id", p.Number), new XAttribute("value", p.CurrentValue.Value))));
            if (configuration.IsMDFSupported)
            {
                string firmware;
                root.Add(new XAttribute("mdf-firmware", GetIncompatibleMDFData(configuration.ConfigFileName)
                    .TryGetValue(GlobalEnumerations.IncompatibleMDFInfo.OriginalPluginFirmware, out firmware) ? firmware : root.Attribute("firmware").Value));
            }
            root.Save(fileName);
            configuration.ConfigFileName = fileName;
            return fileName;
        }
        #endregion

        #region Checks
        /// <summary>
        /// Compares two firmware names of the form FAMILY-NNN-RNN part by part: SuccessOlder when the first is
        /// older, Error when they are of different families or cannot be read.
        /// </summary>
        public GlobalEnumerations.FirmwareCompareReturnCodes CompareFirmware(string firmware, string otherFirmware)
        {
            string[] a = (firmware ?? String.Empty).Split('-'), b = (otherFirmware ?? String.Empty).Split('-');
            if (a.Length < 2 || a.Length != b.Length || a[0] != b[0])
            {
                return GlobalEnumerations.FirmwareCompareReturnCodes.Error;
            }
            for (int i = 1; i < a.Length; i++)
            {
                int x, y;
                if (!Int32.TryParse(new string(a[i].Where(Char.IsDigit).ToArray()), out x) || !Int32.TryParse(new string(b[i].Where(Char.IsDigit).ToArray()), out y))
                {
                    return GlobalEnumerations.FirmwareCompareReturnCodes.Error;
                }
                if (x != y)
                {
                    return x < y ? GlobalEnumerations.FirmwareCompareReturnCodes.SuccessOlder : GlobalEnumerations.FirmwareCompareReturnCodes.SuccessNewer;
                }
            }
            return GlobalEnumerations.FirmwareCompareReturnCodes.SuccessSame;
        }

        /// <summary>
        /// How far a configuration fits a plug-in version: Compatable when it is of that version or every one of its
        /// parameters is among the version's, PartiallyCompatable when only some are, else NotCompatable.
        /// </summary>
        public GlobalEnumerations.ConfigurationCompatibilities PluginScannerCompatibility(ScannerPlugInVersion version, Scanner configuration)
        {
            if (version == null || configuration == null || configuration.Family != version.Family)
            {
                return GlobalEnumerations.ConfigurationCompatibilities.NotCompatable;
            }
            if (configuration.Plugin != null && configuration.Plugin.Firmware == version.Firmware)
            {
                return GlobalEnumerations.ConfigurationCompatibilities.Compatable;
            }
            Scanner defaults = GetScanner(version);
            int known = configuration.RawParameterDictionary.Keys.Count(defaults.RawParameterDictionary.ContainsKey);
            return defaults.State == GlobalEnumerations.ScannerObjectStates.Valid && known == configuration.RawParameterDictionary.Count
                    ? GlobalEnumerations.ConfigurationCompatibilities.Compatable
                : known > 0 ? GlobalEnumerations.ConfigurationCompatibilities.PartiallyCompatable
                : GlobalEnumerations.ConfigurationCompatibilities.NotCompatable;
        }

        /// <summary>
        /// As PluginScannerCompatibility, but a Direct Bluetooth scanner is unpaired once updated, so a configuration
        /// it would take only in part is not compatible.
        /// </summary>
        public GlobalEnumerations.ConfigurationCompatibilities PluginScannerCompatibilityDirectBTScanner(ScannerPlugInVersion version, Scanner configuration)
        {
            GlobalEnumerations.ConfigurationCompatibilities compatibility = PluginScannerCompatibility(version, configuration);
            return compatibility == GlobalEnumerations.ConfigurationCompatibilities.PartiallyCompatable
                ? GlobalEnumerations.ConfigurationCompatibilities.NotCompatable : compatibility;
        }

        /// <summary>
        /// How far a configuration fits a connected scanner: its plug-in must support the scanner's model; then it
        /// is checked against the version of the scanner's firmware, or, without one, by firmware name.
        /// </summary>
        public GlobalEnumerations.ConfigurationCompatibilities RSMScannerCompatibility(RSMScanner scanner, Scanner configuration)
        {
            if (configuration == null || configuration.Plugin == null || !configuration.Plugin.Models.Contains(scanner.Model))
            {
                return GlobalEnumerations.ConfigurationCompatibilities.NotCompatable;
            }
            if (scanner.PlugIn != null && scanner.PlugIn.IsAvailable)
            {
                return PluginScannerCompatibility(scanner.PlugIn, configuration);
            }
            return configuration.Plugin.Firmware == scanner.Firmware ? GlobalEnumerations.ConfigurationCompatibilities.Compatable
                : GlobalEnumerations.ConfigurationCompatibilities.PartiallyCompatable;
        }
        #endregion
    }
}
