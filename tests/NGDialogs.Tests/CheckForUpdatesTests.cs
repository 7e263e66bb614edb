/*
 * Runs Check for Updates for the HH-100 model end to end: exactly one newer plug-in version must
 * be offered, installing it must make it available with its firmware file, and afterwards nothing
 * is offered. The plug-in file is read first and written back in finally, and the installed files
 * are deleted, so later tests find the folder as it was.
 */
using System.IO;
using System.Linq;
using NGApplicationManager;
using NGCheckForUpdates;
using NGSolutionGlobals;
using Xunit;

namespace NGDialogs.Tests
{
    /// <summary>
    /// Check for Updates over the update-service stand-in: the catalog against the installed plug-ins, then an install.
    /// </summary>
    public class CheckForUpdatesTests
    {
        [Fact]
        public void NewerPlugInVersionIsOfferedInstalledAndThenNoLongerOffered()
        {
            ApplicationManager manager = ApplicationManager.GetManager();
            string folder = Path.Combine(Paths.PlugInPath, "HH-100");
            string plugInFile = Path.Combine(folder, ApplicationManager.PlugInFileName);
            string original = File.ReadAllText(plugInFile);
            try
            {
                UpdateClient client = new UpdateClient(new CheckForUpdatesInfo { Model = "HH-100" });
                // Single fails unless the catalog offers exactly one update.
                PluginUpdate update = client.GetUpdates().Single();
                Assert.Equal("HH-100 1.2", update.PluginName);
                // Before the install, the manager must have no record of the offered firmware
                // version.
                Assert.Null(manager.GetScannerPluginVersion("HH-100", "HHA00-001-R03"));

                Assert.True(client.Install(update));
                ScannerPlugInVersion installed = manager.GetScannerPluginVersion("HH-100", "HHA00-001-R03");
                Assert.True(installed.IsAvailable);
                Assert.True(File.Exists(installed.FilePaths[GlobalEnumerations.ScannerPluginFileTypes.Firmware]));
                Assert.Empty(client.GetUpdates());
                // A second model must also be offered nothing.
                Assert.Empty(new UpdateClient(new CheckForUpdatesInfo { Model = "DB-500" }).GetUpdates());
            }
            finally
            {
                File.WriteAllText(plugInFile, original);
                File.Delete(Path.Combine(folder, "HHA00-001-R03.fw"));
                File.Delete(Path.Combine(folder, "HHA00-001-R03.xml"));
            }
        }
    }
}
