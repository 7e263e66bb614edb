/*
 * Builds a configuration from the defaults of HH-100 plug-in version HHA00-001-R02 and checks what
 * it carries. The first test pins the option lists, limits and enabled flags that come with it.
 * The second changes the preferred-symbol criteria and checks that the memory they use is counted
 * and compared against MemoryLimit.
 */
using System.Collections.Generic;
using System.Linq;
using NGApplicationManager;
using NGSolutionGlobals;
using Xunit;

namespace NGDialogs.Tests
{
    /// <summary>
    /// A configuration from a plug-in version's defaults carries the plug-in's MDF, UDI and DL option lists.
    /// </summary>
    public class PlugInDefaultsTests
    {
        [Fact]
        public void DefaultsCarryTheMdfUdiAndDlOptionLists()
        {
            ApplicationManager manager = ApplicationManager.GetManager();
            Scanner scanner = manager.GetScanner(manager.GetScannerPluginVersion("HH-100", "HHA00-001-R02"));
            MDFGlobalData mdf = scanner.MDFParameterCat.GlobalData;
            Assert.Equal("Range", mdf.CodeLengthConditions[5].Name);
            // The three condition-list counts and the maximum barcode length are compared as one
            // array, so a failure shows all four values at once.
            Assert.Equal(new[] { 7, 4, 3, 100 }, new[] { mdf.CodeLengthConditions.Count, mdf.PatternMatchConditions.Count, mdf.StringAtPositionOptions.Count, mdf.MaxBarcodeLength });

            UDIParsingParaCat udi = scanner.UdiParameterCat;
            Assert.Equal(new[] { 9, 5, 3 }, new[] { udi.GlobalData.CommonFormats.DateFormats.Count, udi.GlobalData.CommonFormats.DateSeperators.Count, udi.GlobalData.CommonFormats.GRAIFormats.Count });
            Assert.Equal("No Seperator", udi.GlobalData.CommonFormats.DateSeperators[0].FieldName);
            // Single fails unless exactly one discard option is both selected and of value 1.
            Assert.Equal("DISCARD_BARCODE", udi.DiscardBarcodesOptions.Single(o => o.IsSelected && o.Value == 1).GroupName);
            Assert.Equal("Session time-out", udi.GlobalData.GlobalSettings.SessionTimeOut.ContentHeading);
            // A configuration built straight from the version's defaults must report IsDefault.
            Assert.True(udi.IsDefault);

            Assert.Equal(new[] { "M/F", "1/2", "Male/Female" }, scanner.DLParsingParameterCat.GlobalData.GenderOptions.Select(o => o.Name));
            Assert.Equal(4, scanner.DLParsingParameterCat.GlobalData.DateOptions.Count);
            Assert.Equal(new[] { 1024, 512 }, new[] { scanner.MDFParameterCat.MemoryLimit, udi.MemoryLimit });
            // DL parsing starts disabled here; ScannerJobTests sees it enabled after parameter
            // 1500 is set to 1.
            Assert.False(scanner.DLParsingParameterCat.IsEnabled);
            Assert.Equal("HHA00-001-R02", mdf.PluginVersion);
        }

        [Fact]
        public void PreferredSymbolCriteriaTakeMdfMemoryAgainstTheLimit()
        {
            ApplicationManager manager = ApplicationManager.GetManager();
            MDFParaCat mdf = manager.GetScanner(manager.GetScannerPluginVersion("HH-100", "HHA00-001-R02")).MDFParameterCat;
            // A fresh configuration has no preferred-symbol change and uses no memory.
            Assert.False(mdf.IsPSSettingChanged());
            Assert.Equal(0, mdf.Memory);

            mdf.UpdatePSCriteria(new List<int> { 4, 12, 0 }, 5, new List<string> { "AB", "", "" }, 1, 1);
            Assert.True(mdf.IsPSSettingChanged());
            Assert.True(mdf.Memory > 0);
            Assert.Equal(GlobalEnumerations.MDFReturnCodes.Success, mdf.RefreshMemory());
            // A limit one below the current use must make RefreshMemory report MemoryExceeded and
            // leave no memory remaining; for example, a use of 40 gives a limit of 39.
            mdf.MemoryLimit = mdf.Memory - 1;
            Assert.Equal(GlobalEnumerations.MDFReturnCodes.MemoryExceeded, mdf.RefreshMemory());
            Assert.Equal(0, mdf.MemoryRemaining);
        }
    }
}
