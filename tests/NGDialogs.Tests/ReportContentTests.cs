/*
 * Builds programming-barcode reports from an HH-100 configuration with one changed parameter and
 * saves one of them as RTF and CSV files in the temp folder. The two flag patterns passed to
 * ProgrammingBarcodes give a short report and a report with a row for every raw parameter.
 */
using System.IO;
using System.Linq;
using NGApplicationManager;
using NGReportGen;
using NGSolutionGlobals;
using Xunit;

namespace NGDialogs.Tests
{
    /// <summary>
    /// What a report holds and how it is saved: the programming barcodes of a configuration, written as RTF and CSV.
    /// </summary>
    public class ReportContentTests
    {
        [Fact]
        public void ProgrammingBarcodesCarryTheChangedParametersAndAreSavedAsRtfAndCsv()
        {
            ApplicationManager manager = ApplicationManager.GetManager();
            Scanner configuration = manager.GetScanner(manager.GetScannerPluginVersion("HH-100", "HHA00-001-R02"));
            configuration.ConfigName = "Dock {A}";
            configuration.RawParameterDictionary["140"].CurrentValue.Value = "5";

            ReportContent changed = ReportContents.ProgrammingBarcodes(configuration, false, false, false, true, true);
            // Two rows, the second holding the changed parameter as barcode data 140=5; the first
            // row's content is not checked.
            Assert.Equal(2, changed.Rows.Count);
            Assert.Equal("140=5", changed.Rows[1][changed.BarcodeColumn]);
            ReportContent all = ReportContents.ProgrammingBarcodes(configuration, true, false, true, false, true);
            Assert.Equal(configuration.RawParameterDictionary.Count, all.Rows.Count);

            string rtf = Path.GetTempFileName(), csv = Path.GetTempFileName();
            ReportWriter.WriteRtf(changed, rtf, null);
            ReportWriter.WriteCsv(changed, csv);
            // The braces in the configuration name must come out escaped with backslashes, as RTF
            // requires for literal braces.
            Assert.Contains(@"Dock \{A\}", File.ReadAllText(rtf));
            Assert.Equal(new[] { "Parameter,Value,Barcode data" }, File.ReadAllLines(csv).Take(1));
            // The last CSV line ends with the barcode data column of the changed row.
            Assert.EndsWith(",140=5", File.ReadAllLines(csv).Last());
        }
    }
}
