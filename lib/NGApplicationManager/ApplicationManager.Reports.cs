/*
 * Builds, prints and saves the program's reports, most kinds through Initialize, Refresh, Print
 * and Save methods that work on an NGPrint binder kept by the dialog. Initialize sets options on
 * the binder. Refresh turns a ReportContent from ReportContents into a FixedDocument through Build
 * and stores it in binder.Document. Print sends that document to a print dialog. The Save methods
 * take no binder: they write BarcodeReportObj.Content, which LastTitle also reads, so both depend
 * on the single shared report generator that every Build goes through.
 */
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using NGReportGen;
using NGReportGen.Templates.ReportComponents.Page;
using NGSolutionGlobals;

namespace NGApplicationManager
{
    /// <summary>
    /// The report entry points: fill the print binder, build the report through the report
    /// engine, print it and save it.
    /// </summary>
    public partial class ApplicationManager
    {
        #region Report fields
        private const string CODE128 = "Code 128";
        private const string PDF417 = "PDF417";
        private const string PDF417_CONFIG = "PDF417 (whole configuration)";
        /// <summary>
        /// The order matters because TypeName and RefreshPrintDialog read a barcode type as its
        /// position here: 0 is Code 128, 1 is PDF417 and 2 is PDF417 of the whole configuration.
        /// </summary>
        private static readonly string[] BarcodeTypeNames = { CODE128, PDF417, PDF417_CONFIG };

        private NGReporter.Report _BarcodeReport;

        /// <summary>The report generator every report preview listens to, made when a report first needs it.</summary>
        public NGReporter.Report BarcodeReportObj
        {
            // Created on first read and reused afterwards, so every report built here shares one
            // generator.
            get { return _BarcodeReport ?? (_BarcodeReport = new NGReporter.Report()); }
        }
        #endregion

        #region Programming barcodes
        /// <summary>
        /// Offers the barcode types the report can use: Code 128 only for a basic cable, PDF417
        /// only for image settings; the last one is chosen.
        /// </summary>
        public void InitializePrintDialog(Scanner scanner, ref NGPrint binder, bool allParameters)
        {
            SetBarcodeTypes(binder, BarcodeTypeNames);
            binder.BarcodeTypeList.Clear();
            foreach (string type in binder.BarcodeTypes)
            {
                // A basic cable report keeps only Code 128, and an image settings report drops
                // Code 128. With neither flag set all three types stay; with both set none does.
                if ((!binder.CableBasicReport || type == CODE128) && (!binder.ImageSettingsReport || type != CODE128))
                    binder.BarcodeTypeList.Add(type);
            }
            // The last offered type is preselected. All three offered gives index 2, the
            // whole-configuration PDF417. An image settings report offers two types and also lands
            // on that one at index 1. A basic cable report gives index 0, Code 128. An empty list
            // leaves -1.
            binder.BarcodeTypeListIndex = binder.BarcodeTypeList.Count - 1;
            binder.ShowAllParameters = allParameters;
        }

        /// <summary>
        /// Builds the programming barcodes of the scanner's changed parameters (all of them when
        /// allParameters or when the binder asks for all) in the chosen barcode type.
        /// </summary>
        public void RefreshPrintDialog(Scanner scanner, ref NGPrint binder, bool allParameters)
        {
            // The selected name is looked up in the full BarcodeTypes, not the filtered list, so
            // the result is its position in BarcodeTypeNames. This holds only after
            // InitializePrintDialog, because InitializeSingleBarcodeReport replaces BarcodeTypes
            // with two names. Example: an image settings list with index 0 selects PDF417, which
            // gives 1.
            int type = binder.BarcodeTypes.IndexOf(binder.BarcodeTypeList[binder.BarcodeTypeListIndex]);
            // type > 0 asks for PDF417 of either kind, and type == 2 asks for the whole
            // configuration. The argument and the binder's own all-parameters flag are combined by
            // OR.
            Build(ReportContents.ProgrammingBarcodes(scanner, type > 0, type == 2, allParameters || binder.ShowAllParameters,
                binder.BarcodeLayoutResetToDefaults, binder.ShowParameterNames), binder);
        }

        /// <summary>
        /// barcodeType is a position in BarcodeTypeNames, 0 to 2, or negative for no name. The
        /// print job is named from the scanner's configuration name, a dash and that type name.
        /// </summary>
        public void PrintBarcodeReport(Scanner scanner, int barcodeType, ref NGPrint binder)
        {
            Print(binder.Document, binder.Landscape, scanner.ConfigName + " - " + TypeName(barcodeType));
        }

        public void SaveBarcodeReport(string fileName, int barcodeType)
        {
            // Writes whatever report the shared generator holds, meaning the last one built by any
            // Refresh, with a heading that names the barcode type.
            ReportWriter.WriteRtf(BarcodeReportObj.Content, fileName, "Barcode type: " + TypeName(barcodeType));
        }
        #endregion

        #region Configuration summary
        public void InitializeSummaryReportPrintDialog(Scanner scanner, ref NGPrint binder, bool allParameters)
        {
            // Only stores the flag; RefreshSummaryReportPrintDialog reads it back when it asks for
            // the summary contents.
            binder.ShowAllParameters = allParameters;
        }

        public void RefreshSummaryReportPrintDialog(Scanner scanner, ref NGPrint binder)
        {
            Build(ReportContents.Summary(scanner, binder.ShowAllParameters), binder);
        }

        public void PrintSummaryBarcodeReport(ref NGPrint binder)
        {
            Print(binder.Document, binder.Landscape, LastTitle);
        }

        public void SaveSummaryReport(string fileName)
        {
            ReportWriter.WriteRtf(BarcodeReportObj.Content, fileName, null);
        }
        #endregion

        #region Staging session and inventory lists
        public void InitializeStagingReportPrintDialog(ref NGPrint binder)
        {
            // Generated in portrait; PrintStagingReport also passes false, so this report prints
            // in portrait whatever the binder holds later.
            binder.Landscape = false;
        }

        public void RefreshStagingReportPrintDialog(ReportConfigData data, ref NGPrint binder)
        {
            Build(ReportContents.Session(data), binder);
        }

        public void PrintStagingReport(ref NGPrint binder)
        {
            Print(binder.Document, false, LastTitle);
        }

        public void SaveStagingReport(string fileName)
        {
            // Staging and inventory lists are saved as CSV rather than RTF, taken from the last
            // report built.
            ReportWriter.WriteCsv(BarcodeReportObj.Content, fileName);
        }

        public void InitializeStagingScannerListReportPrintDialog(ref NGPrint binder)
        {
            binder.Landscape = false;
        }

        /// <summary>Lists every scanner of the session.</summary>
        public void RefreshStagingScannerListReportPrintDialog(ReportConfigData data, ref NGPrint binder)
        {
            // A predicate that keeps each scanner, so the list covers the whole session.
            Build(ReportContents.Inventory(data, "Inventory Report", s => true), binder);
        }

        public void PrintStagingScannerListReport(ref NGPrint binder)
        {
            Print(binder.Document, false, LastTitle);
        }

        public void SaveStagingScannerListReport(string fileName)
        {
            ReportWriter.WriteCsv(BarcodeReportObj.Content, fileName);
        }

        public void InitializeOnlineStagingScannerListReportPrintDialog(ref NGPrint binder)
        {
            binder.Landscape = false;
        }

        /// <summary>Lists the scanners of the session that are still attached.</summary>
        public void RefreshOnlineStagingScannerListReportPrintDialog(ReportConfigData data, ref NGPrint binder)
        {
            // Each scanner is checked against the scanners connected at this moment, with a fresh
            // query of the local scanners for every scanner tested.
            Build(ReportContents.Inventory(data, "Inventory Report (Online)", s => IsScannerAlive(s)), binder);
        }

        public void PrintOnlineStagingScannerListReport(ref NGPrint binder)
        {
            Print(binder.Document, false, LastTitle);
        }

        public void SaveOnlineStagingScannerListReport(string fileName)
        {
            ReportWriter.WriteCsv(BarcodeReportObj.Content, fileName);
        }

        public void InitializeOfflineStagingScannerListReportPrintDialog(ref NGPrint binder)
        {
            binder.Landscape = false;
        }

        /// <summary>Lists the scanners of the session that are no longer attached.</summary>
        public void RefreshOfflineStagingScannerListReportPrintDialog(ReportConfigData data, ref NGPrint binder)
        {
            // The exact negation of the online filter, evaluated when this report is built.
            Build(ReportContents.Inventory(data, "Inventory Report (Offline)", s => !IsScannerAlive(s)), binder);
        }

        public void PrintOfflineStagingScannerListReport(ref NGPrint binder)
        {
            Print(binder.Document, false, LastTitle);
        }

        public void SaveOfflineStagingScannerListReport(string fileName)
        {
            ReportWriter.WriteCsv(BarcodeReportObj.Content, fileName);
        }
        #endregion

        #region Data view validation
        public void InitializeDataViewReportPrintDialog(ref NGPrint binder)
        {
            binder.Landscape = false;
        }

        public void RefreshDataViewReportPrintDialog(ReportConfigData data, ref NGPrint binder)
        {
            Build(ReportContents.Validation(data), binder);
        }

        public void PrintDataViewReport(ref NGPrint binder)
        {
            Print(binder.Document, false, LastTitle);
        }

        public void SaveDataViewReport(string fileName)
        {
            ReportWriter.WriteRtf(BarcodeReportObj.Content, fileName, null);
        }
        #endregion

        #region Single barcodes
        /// <summary>A single barcode is drawn in Code 128 unless PDF417 is chosen.</summary>
        public void InitializeSingleBarcodeReport(GlobalEnumerations.ReportTypes reportType, string barcode, ref NGPrint binder)
        {
            // Replaces the three types with two, so the positions here are 0 for Code 128 and 1
            // for PDF417.
            SetBarcodeTypes(binder, CODE128, PDF417);
            binder.BarcodeTypeList.Clear();
            binder.BarcodeTypes.ForEach(binder.BarcodeTypeList.Add);
            // Code 128 is preselected.
            binder.BarcodeTypeListIndex = 0;
            // Stored on the binder before any Refresh; RefreshSingleBarcodeReport stores the value
            // it is given again.
            binder.PairingBarcode = barcode;
        }

        /// <summary>A trigger barcode starts in Code 128 when code128 is set, otherwise in PDF417.</summary>
        public void InitializeTriggerBarcodePrintDialog(string barcode, ref NGPrint binder, bool code128)
        {
            InitializeSingleBarcodeReport(GlobalEnumerations.ReportTypes.TriggerBarcoderReport, barcode, ref binder);
            // Index 1 is PDF417 in the two-name list set just above.
            binder.BarcodeTypeListIndex = code128 ? 0 : 1;
        }

        /// <summary>
        /// Builds the page of one barcode, as Document and as a one-document DocumentSequence.
        /// </summary>
        public void RefreshSingleBarcodeReport(GlobalEnumerations.ReportTypes reportType, string barcode, ref NGPrint binder)
        {
            binder.PairingBarcode = barcode;
            // PDF417 is used only when the selected name is exactly PDF417; any other selection
            // draws Code 128.
            ReportContent content = ReportContents.SingleBarcode(reportType, barcode, binder.BarcodeTypeList[binder.BarcodeTypeListIndex] == PDF417);
            Build(content, binder);
            DocumentReference reference = new DocumentReference();
            // The same content is laid out a second time by PageBuilder into its own document,
            // apart from the binder.Document made by Build.
            reference.SetDocument(PageBuilder.Build(content, binder.Landscape));
            FixedDocumentSequence sequence = new FixedDocumentSequence();
            ((IAddChild)sequence).AddChild(reference);
            binder.DocumentSequence = sequence;
        }

        public void PrintSingleBarcodeReport(ref NGPrint binder)
        {
            // Prints binder.Document, not the sequence.
            Print(binder.Document, binder.Landscape, LastTitle);
        }

        public void SaveSingleBarcodeReport(string fileName)
        {
            ReportWriter.WriteRtf(BarcodeReportObj.Content, fileName, null);
        }
        #endregion

        #region Scanner reports: SMS, DL parsing, UDI parsing, bi-optic
        public void InitializeSMSReportPrintDialog(Scanner scanner, ref NGPrint binder)
        {
            // Portrait to start with. Unlike the staging reports, PrintSMSBarcodeReport passes
            // binder.Landscape, so a change made after this call is honoured.
            binder.Landscape = false;
        }

        public void RefreshSMSReportPrintDialog(Scanner scanner, ref NGPrint binder)
        {
            Build(ReportContents.Sms(scanner), binder);
        }

        public void PrintSMSBarcodeReport(ref NGPrint binder)
        {
            Print(binder.Document, binder.Landscape, LastTitle);
        }

        public void SaveSMSReport(string fileName)
        {
            ReportWriter.WriteRtf(BarcodeReportObj.Content, fileName, null);
        }

        public void InitializeDLParsingReportPrintDialog(Scanner scanner, ref NGPrint binder)
        {
            binder.Landscape = false;
        }

        public void RefreshDLParsingReportPrintDialog(Scanner scanner, ref NGPrint binder)
        {
            Build(ReportContents.DLParsing(scanner), binder);
        }

        public void PrintDLParsingReport(ref NGPrint binder)
        {
            Print(binder.Document, binder.Landscape, LastTitle);
        }

        public void SaveDLParsingReport(string fileName)
        {
            ReportWriter.WriteRtf(BarcodeReportObj.Content, fileName, null);
        }

        public void InitializeUDIParsingReportPrintDialog(Scanner scanner, ref NGPrint binder)
        {
            binder.Landscape = false;
        }

        public void RefreshUDIParsingReportPrintDialog(Scanner scanner, ref NGPrint binder)
        {
            Build(ReportContents.UdiParsing(scanner), binder);
        }

        public void PrintUDIParsingReport(ref NGPrint binder)
        {
            Print(binder.Document, binder.Landscape, LastTitle);
        }

        public void SaveUDIParsingReport(string fileName)
        {
            ReportWriter.WriteRtf(BarcodeReportObj.Content, fileName, null);
        }

        public void InitializeBiOpticReportPrintDialog(Scanner scanner, ref NGPrint binder)
        {
            binder.Landscape = false;
        }

        public void RefreshBiOpticReportPrintDialog(Scanner scanner, ref NGPrint binder)
        {
            Build(ReportContents.BiOptic(scanner), binder);
        }

        public void PrintBiOpticReport(ref NGPrint binder)
        {
            Print(binder.Document, binder.Landscape, LastTitle);
        }

        public void SaveBiOpticReport(string fileName)
        {
            ReportWriter.WriteRtf(BarcodeReportObj.Content, fileName, null);
        }
        #endregion

        #region Statistics
        public void InitializeStatisticsReportPrintDialog(StatisticsReportData data, ref NGPrint binder)
        {
            // Becomes the report heading, because Build uses binder.ConfigName when the content
            // carries none.
            binder.ConfigName = data.StatScanner.Model + " " + data.StatScanner.SerialNumber;
        }

        public void RefreshStatisticsReportPrintDialog(StatisticsReportData data, ref NGPrint binder)
        {
            Build(ReportContents.Statistics(data.StatScanner), binder);
        }
        #endregion

        #region Report helpers
        private static void SetBarcodeTypes(NGPrint binder, params string[] types)
        {
            // Clearing first keeps repeated calls from duplicating names.
            binder.BarcodeTypes.Clear();
            binder.BarcodeTypes.AddRange(types);
        }

        /// <summary>Title of the last report built, named in the print queue.</summary>
        private string LastTitle
        {
            // Empty before any report is built, or when the last content has no title.
            get { return BarcodeReportObj.Content?.Title ?? string.Empty; }
        }

        private static string TypeName(int barcodeType)
        {
            // A negative value means no type and gives an empty name. Positions above 2 lie
            // outside the array and throw.
            return barcodeType < 0 ? string.Empty : BarcodeTypeNames[barcodeType];
        }

        /// <summary>Builds a report's document with the binder's heading and page orientation.</summary>
        private void Build(ReportContent content, NGPrint binder)
        {
            // A configuration name set by the content wins; the binder's name only fills an empty
            // one.
            content.ConfigName = string.IsNullOrEmpty(content.ConfigName) ? binder.ConfigName : content.ConfigName;
            // The binder's header image is always copied, replacing any image the content had.
            content.HeaderImage = binder.HeaderImage;
            // Generated in the binder's orientation; Print receives its orientation separately.
            binder.Document = BarcodeReportObj.Generate(content, binder.Landscape);
        }

        /// <summary>
        /// Prints a document through the print dialog, only the chosen pages when a range is given.
        /// </summary>
        private static void Print(FixedDocument document, bool landscape, string description)
        {
            // There is nothing to print before a Refresh has built a document.
            if (document == null)
                return;
            // Lets the user enter a page range in the dialog.
            PrintDialog dialog = new PrintDialog { UserPageRangeEnabled = true };
            // ShowDialog returns a nullable bool. Cancelling or closing gives a value other than
            // true, and then nothing is printed.
            if (dialog.ShowDialog() != true)
                return;
            // Set after the dialog closes, so it replaces any orientation chosen there with the
            // one passed in.
            dialog.PrintTicket.PageOrientation = landscape ? System.Printing.PageOrientation.Landscape : System.Printing.PageOrientation.Portrait;
            DocumentPaginator paginator = document.DocumentPaginator;
            // Only a user page range wraps the paginator, so just the chosen pages print;
            // otherwise every page goes.
            if (dialog.PageRangeSelection == PageRangeSelection.UserPages)
                paginator = new PageRangeDocumentPaginator(paginator, dialog.PageRange);
            // The description names the job in the print queue.
            dialog.PrintDocument(paginator, description);
        }
        #endregion
    }
}
