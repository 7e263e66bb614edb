using NGSolutionGlobals;

namespace NGApplicationManager
{
    /// <summary>
    /// The program's settings: the nodes of NGSettings.xml, shipped beside the assemblies.
    /// </summary>
    public class ApplicationResources
    {
        /// <summary>
        /// The text of the settings node at the XPath (for example "/appconfig/settings/file/statistics-CSV/extension"),
        /// or null when there is no such node.
        /// </summary>
        public string GetSettingNode(string xpath)
        {
            return Paths.GetSetting(xpath);
        }
    }
}
