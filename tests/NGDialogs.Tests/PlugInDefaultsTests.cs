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
            Assert.Equal(new[] { 7, 4, 3, 100 }, new[] { mdf.CodeLengthConditions.Count, mdf.PatternMatchConditions.Count, mdf.StringAtPositionOptions.Count, mdf.MaxBarcodeLength });

            UDIParsingParaCat udi = scanner.UdiParameterCat;
            Assert.Equal(new[] { 9, 5, 3 }, new[] { udi.GlobalData.CommonFormats.DateFormats.Count, udi.GlobalData.CommonFormats.DateSeperators.Count, udi.GlobalData.CommonFormats.GRAIFormats.Count });
            Assert.Equal("No Seperator", udi.GlobalData.CommonFormats.DateSeperators[0].FieldName);
            Assert.Equal("DISCARD_BARCODE", udi.DiscardBarcodesOptions.Single(o => o.IsSelected && o.Value == 1).GroupName);
            Assert.Equal("Session time-out", udi.GlobalData.GlobalSettings.SessionTimeOut.ContentHeading);
            Assert.True(udi.IsDefault);

            Assert.Equal(new[] { "M/F", "1/2", "Male/Female" }, scanner.DLParsingParameterCat.GlobalData.GenderOptions.Select(o => o.Name));
            Assert.Equal(4, scanner.DLParsingParameterCat.GlobalData.DateOptions.Count);
        }
    }
}
