using System;
using System.IO;
using System.Xml;

namespace NGSolutionGlobals
{
    /// <summary>
    /// The settings file shipped with the program (NGSettings.xml beside its assemblies) and the folders it names.
    /// Every folder is relative to the assembly folder and is created when first asked for.
    /// </summary>
    public static class Paths
    {
        #region Fields
        public const string SettingsFileName = "NGSettings.xml";
        private static readonly Lazy<XmlDocument> _Settings = new Lazy<XmlDocument>(() =>
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(AssemblyFolder, SettingsFileName));
            return doc;
        });
        #endregion

        #region Settings
        /// <summary>
        /// The folder of the program's assemblies.
        /// </summary>
        public static string AssemblyFolder
        {
            get { return Path.GetDirectoryName(typeof(Paths).Assembly.Location); }
        }

        /// <summary>
        /// The trimmed text of the settings node at the XPath, or null when there is no such node.
        /// </summary>
        public static string GetSetting(string xpath)
        {
            XmlNode node = _Settings.Value.SelectSingleNode(xpath);
            return node == null ? null : node.InnerText.Trim();
        }

        /// <summary>
        /// The full path of the folder named by the settings node at the XPath, created if missing.
        /// </summary>
        public static string GetFolder(string xpath)
        {
            string folder = Path.GetFullPath(Path.Combine(AssemblyFolder, GetSetting(xpath)));
            Directory.CreateDirectory(folder);
            return folder;
        }
        #endregion

        #region Folders
        public static string PlugInPath
        {
            get { return GetFolder("/appconfig/settings/folders/plugins"); }
        }

        public static string ConfigurationPath
        {
            get { return GetFolder("/appconfig/settings/folders/configurations"); }
        }

        public static string ReportPath
        {
            get { return GetFolder("/appconfig/settings/folders/reports"); }
        }

        public static string ActivityReportPath
        {
            get { return GetFolder("/appconfig/settings/folders/activity-reports"); }
        }

        public static string DataViewReportPath
        {
            get { return GetFolder("/appconfig/settings/folders/dataview-reports"); }
        }

        public static string StatisticsPath
        {
            get { return GetFolder("/appconfig/settings/folders/statistics"); }
        }
        #endregion
    }
}
