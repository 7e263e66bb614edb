/*
 * Shows a print preview for one of many report types and lets the user print it, save it or
 * cancel. Each constructor stores the report type and its source: a scanner, configuration data,
 * statistics data or a barcode string. CreateBinder then builds an NGPrint binder and shows the
 * settings tabs that type uses, and InitPrint has ApplicationManager fill the binder.
 * RefreshReport shows a wait page, sets GeneratingReport and starts a one-shot timer. The timer's
 * callback rebuilds the document on the UI thread and places it in docViewer, and both the
 * binder's RefreshReport event and the report generator's completion event feed this path.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.IO;
using System.IO.Packaging;
using System.Windows.Xps.Packaging;
using System.Windows.Xps;
using NGSolutionGlobals;
using NGReporter;
using System.Windows.Media.Animation;
using System.Threading;
using System.Windows.Threading;
using NGApplicationManager;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Windows.Controls.Primitives;

namespace NGDialogs
{
    /// <summary>
    /// Interaction logic for BarCodePrintoutContent.xaml
    /// </summary>
    public partial class BarCodePrintoutContent : UserControl
    {
        private const int TAB_MENU_CLOSE_HEIGHT = 18;
        private const int TAB_MENU_OPEN_HEIGHT = 170;
        public delegate void CloseDialogDelegate();
        public event CloseDialogDelegate CloseDialog;
        public delegate void LoadDialogTitleValueDelegate(string TitleValue);
        public event LoadDialogTitleValueDelegate LoadDialogTitleValue;

        /// <summary>
        /// Copied into PrintBINDER.CableBasicReport only when the report type is BarcodeReport; no
        /// other case in this class reads it. It must hold its value before CreateBinder runs,
        /// because that is where the copy happens.
        /// </summary>
        private bool basicCableReport = false;
        /// <summary>
        /// Copied into the binder for BarcodeReport. When true, CreateBinder also turns off
        /// BarcodeLayoutResetToDefaults and hides the erase-all-rules check box.
        /// </summary>
        private bool imageSettingsReport = false;

        /// <summary>
        /// Title passed out through LoadDialogTitleValue when the control loads. PrintDialog_Loaded
        /// replaces it for DL and UDI parsing reports, and every other type keeps this value.
        /// </summary>
        private string DialogTitle = Properties.NGDialogsRes.PrintSingle;
        /// <summary>
        /// Default caption of the save button. CreateBinder swaps in SaveCSVButtonCaption for the
        /// types that save as CSV: staging, the three inventory variants and statistics.
        /// </summary>
        private string SaveWordButtonCaption = Properties.NGDialogsRes.SaveAsMsWord202;
        private string SaveCSVButtonCaption = Properties.NGDialogsRes.SaveToCsv162;
        /// <summary>
        /// Suggested file name for the single-barcode family of saves. Unlike the other save cases,
        /// it carries no family, configuration name or time stamp.
        /// </summary>
        private string SaveReportTitle = Properties.NGDialogsRes.Report64;
        /// <summary>
        /// Extension and filter handed to the save dialog for every Word-format save. The trigger
        /// cases also append this extension to the suggested name itself.
        /// </summary>
        private string MSWordExtension = Properties.NGDialogsRes.Rtf25;
        private string MSWordFilter = Properties.NGDialogsRes.RichTextFormatRtf_Message561;
        /// <summary>
        /// Extension and filter for the CSV saves: staging, the three inventory variants and
        /// statistics.
        /// </summary>
        private string CSVExtension = Properties.NGDialogsRes.Csv24;
        private string CSVFilter = Properties.NGDialogsRes.CsvCommaDelimited_Message881;
        /// <summary>
        /// Set by SaveReport just before it refreshes a BarcodeReport for saving. While it is set,
        /// RefreshReportAsync skips its two warning dialogs. The next BarcodeReport refresh clears
        /// it again, so only that one refresh runs without warnings.
        /// </summary>
        private bool isSaveBarcodeReport = false;
        /// <summary>
        /// Binder shared by all report types. ApplicationManager fills it by reference in the
        /// initialize, refresh, print and save calls, and gdPrint binds to it. Its RefreshReport
        /// event starts a regeneration once CreateBinder attaches the handler.
        /// </summary>
        private NGSolutionGlobals.NGPrint PrintBINDER;
        private const string DEFAULT_PAIRING_VALUE = "000000000000";
        /// <summary>
        /// Barcode text given to every single-barcode report type except the trigger ones. It
        /// starts at DEFAULT_PAIRING_VALUE, the string constructor overrides it for non-trigger
        /// types, and the pairing button replaces it with the text box content.
        /// </summary>
        private string _DefaultPairingBarcode = DEFAULT_PAIRING_VALUE;
        /// <summary>
        /// Barcode text used only by TriggerBarcoderReport and TriggerParamsReport, which also
        /// build their saved file names from it. It stays empty for every other type.
        /// </summary>
        private string _SingleBarcode = string.Empty;

        /// <summary>
        /// Set only by the first three constructors and null for the configuration-data, statistics
        /// and barcode-string ones. InitPrint checks it for null before the scanner-based
        /// initialize calls.
        /// </summary>
        private NGSolutionGlobals.Scanner _Scanner;
        private NGSolutionGlobals.StatScanner _StatScanner;
        /// <summary>
        /// Source data for the staging, inventory and validation refreshes and for the validation
        /// report's file name. Only the ReportConfigData constructor sets it.
        /// </summary>
        private NGSolutionGlobals.ReportConfigData _ScannerConfigData;
        /// <summary>
        /// Passed to the statistics initialize and refresh calls. The statistics constructor copies
        /// its StatScanner and HideCSVSave into their own fields.
        /// </summary>
        private NGSolutionGlobals.StatisticsReportData _StatisticsData;
        /// <summary>
        /// When true, CreateBinder collapses the save button for StatisticalReport. No other type
        /// reads it.
        /// </summary>
        private bool _HideCSVOption = false;
        /// <summary>
        /// Filled only by GenerateTestReport.
        /// </summary>
        private FixedDocument doc = new FixedDocument();
        /// <summary>
        /// Placed into PrintBINDER.Document by UpdateReportUI. Nothing else in the class writes to
        /// it.
        /// </summary>
        private FixedDocument ReportDoc = new FixedDocument();
        private object dialogWindowObject;
        /// <summary>
        /// Drives every switch in the class: the tab layout in CreateBinder, initialization in
        /// InitPrint, regeneration in RefreshReportAsync, and the print and save actions. A type
        /// with no case in a switch falls to a default branch that does nothing.
        /// </summary>
        private NGSolutionGlobals.GlobalEnumerations.ReportTypes _BarcodeReportType;

        /// <summary>
        /// Used here only to build the wait-message document, once in each constructor that calls
        /// GenerateWaitMessageReport.
        /// </summary>
        private NGReporter.Report rptObj = new NGReporter.Report();
        private delegate void UpdateUI(System.IO.MemoryStream doc);
        private delegate void GenerateDocument(FixedDocument doc);

        /// <summary>
        /// Backing values of the four tab properties. Their setters also push the value onto the
        /// tab menu's controls, so assign through the properties rather than these fields.
        /// </summary>
        private Visibility _ConfigSummaryTab = Visibility.Collapsed;
        private Visibility _BarcodeSettingsTab = Visibility.Collapsed;
        private Visibility _PageSettingsTab = Visibility.Collapsed;
        private Visibility _PairingTab = Visibility.Collapsed;

        /// <summary>
        /// Page shown in docViewer while a refresh is pending. Four constructors create it. For the
        /// configuration-data and barcode-string constructors it stays null, so RefreshReport then
        /// empties the viewer instead.
        /// </summary>
        private FixedDocument waitMsgDoc;
        /// <summary>
        /// One-shot timer that starts RefreshReportAsync. Each time RefreshReport starts a
        /// generation, a new timer replaces this reference, and the field keeps the pending timer
        /// referenced until it fires.
        /// </summary>
        private System.Threading.Timer rptTimer;
        /// <summary>
        /// True from the moment RefreshReport queues a generation until RefreshReportAsync or
        /// OnReportUpdate finishes on the UI thread. While it is true, further RefreshReport calls
        /// only show the wait page and queue nothing.
        /// </summary>
        private bool GeneratingReport = false;

        /// <summary>
        /// Preview for a scanner-based report; basicCableRpt matters only for BarcodeReport. The
        /// wait cursor set first is turned back to an arrow when a generation finishes on the UI
        /// thread.
        /// </summary>
        public BarCodePrintoutContent(NGSolutionGlobals.Scanner ScannerObj, NGSolutionGlobals.GlobalEnumerations.ReportTypes ReportType, bool basicCableRpt)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            _Scanner = ScannerObj;
            _BarcodeReportType = ReportType;
            // Must run before GenerateEventHandlers and CreateBinder, because both use named XAML
            // elements such as ucPrintButtonBar and NGReportTabMenu.
            InitializeComponent();
            GenerateEventHandlers();
            // An empty subscriber keeps the event from being null, so PrintDialog_Loaded can raise
            // it even when no owner has subscribed.
            LoadDialogTitleValue += delegate(string TitleValue) { };
            basicCableReport = basicCableRpt;
            // basicCableReport must already hold the argument here, because CreateBinder copies it
            // into the binder and then runs InitPrint and the first refresh.
            CreateBinder();
            // Created after CreateBinder, so the refresh that CreateBinder queues assigns a null
            // document and empties the viewer instead of showing the wait page. Later refreshes
            // show this page.
            waitMsgDoc = rptObj.GenerateWaitMessageReport();
            // Switches off the viewer's context menu. Only the two constructors that take
            // basicCableRpt do this.
            docViewer.ContextMenu.IsEnabled = false;
        }
        /// <summary>
        /// Same as the previous constructor, but it also carries imageSettingsReport, which changes
        /// the BarcodeReport layout options.
        /// </summary>
        public BarCodePrintoutContent(NGSolutionGlobals.Scanner ScannerObj, NGSolutionGlobals.GlobalEnumerations.ReportTypes ReportType, bool basicCableRpt,
             bool imageSettingsReport)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            _Scanner = ScannerObj;
            _BarcodeReportType = ReportType;
            InitializeComponent();
            GenerateEventHandlers();
            LoadDialogTitleValue += delegate(string TitleValue) { };
            basicCableReport = basicCableRpt;
            // The field and the parameter share a name, so the this qualifier is needed here. The
            // value must be set before CreateBinder reads it.
            this.imageSettingsReport = imageSettingsReport;
            CreateBinder();
            waitMsgDoc = rptObj.GenerateWaitMessageReport();
            docViewer.ContextMenu.IsEnabled = false;
        }

        /// <summary>
        /// Scanner-based preview without the cable and image-settings options, which keep their
        /// false defaults.
        /// </summary>
        public BarCodePrintoutContent(NGSolutionGlobals.Scanner ScannerObj, NGSolutionGlobals.GlobalEnumerations.ReportTypes ReportType)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            _Scanner = ScannerObj;
            _BarcodeReportType = ReportType;
            InitializeComponent();
            // Here the wait page exists before CreateBinder, so the very first refresh already
            // displays it.
            waitMsgDoc = rptObj.GenerateWaitMessageReport();
            GenerateEventHandlers();
            LoadDialogTitleValue += delegate(string TitleValue) { };
            CreateBinder();
        }

        /// <summary>
        /// Used for the staging, inventory and validation reports. No scanner is stored and
        /// waitMsgDoc is never created, so pending refreshes show an empty viewer.
        /// </summary>
        public BarCodePrintoutContent(NGSolutionGlobals.ReportConfigData scannerConfigData, NGSolutionGlobals.GlobalEnumerations.ReportTypes ReportType)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            _ScannerConfigData = scannerConfigData;
            _BarcodeReportType = ReportType;
            InitializeComponent();
            GenerateEventHandlers();
            LoadDialogTitleValue += delegate(string TitleValue) { };
            CreateBinder();
        }

        /// <summary>
        /// Statistics preview. The StatScanner is kept for the CSV export and its suggested file
        /// name.
        /// </summary>
        public BarCodePrintoutContent(NGSolutionGlobals.StatisticsReportData statData, NGSolutionGlobals.GlobalEnumerations.ReportTypes ReportType)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            _StatisticsData = statData;
            _BarcodeReportType = ReportType;
            // Both values must be copied before CreateBinder, which reads _HideCSVOption to decide
            // whether the save button shows.
            _StatScanner = statData.StatScanner;
            _HideCSVOption = statData.HideCSVSave;
            InitializeComponent();
            GenerateEventHandlers();
            LoadDialogTitleValue += delegate(string TitleValue) { };            
            waitMsgDoc = rptObj.GenerateWaitMessageReport();
            CreateBinder();
        }

        /// <summary>
        /// Preview built from one barcode string. No scanner or configuration data is stored, and
        /// waitMsgDoc is never created, so refreshes show an empty viewer while pending.
        /// </summary>
        public BarCodePrintoutContent(string Barcode, NGSolutionGlobals.GlobalEnumerations.ReportTypes ReportType)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            // Trigger barcode reports store the text as the trigger barcode. Any other type uses the
            // pairing field, which also feeds the shared single-barcode reports.
            if (ReportType == GlobalEnumerations.ReportTypes.TriggerBarcoderReport || ReportType == GlobalEnumerations.ReportTypes.TriggerParamsReport)
            {
                _SingleBarcode = Barcode;
            }
            else
            {
                _DefaultPairingBarcode = Barcode;
            }
            
            _BarcodeReportType = ReportType;
            InitializeComponent();
            GenerateEventHandlers();
            LoadDialogTitleValue += delegate(string TitleValue) { };
            CreateBinder();
        }

        /// <summary>
        /// Called once from every constructor, so each of these handlers is attached exactly once
        /// per instance. OnReportUpdate is attached separately in InitPrint.
        /// </summary>
        private void GenerateEventHandlers()
        {
            this.Loaded += new RoutedEventHandler(PrintDialog_Loaded);
            this.Unloaded += new RoutedEventHandler(PrintDialog_Unloaded);
            ucPrintButtonBar.PrintReport += PrintReport;
            ucPrintButtonBar.SaveReport += SaveReport;
            ucPrintButtonBar.CancelPrint += CancelPrint;
        }
        //----------------------------------------------------------
        void ucNavigation_MoveLast()
        {
        }
        //----------------------------------------------------------

        void ucNavigation_MoveNext()
        {
        }
        //----------------------------------------------------------

        void ucNavigation_MovePrevious()
        {
        }
        //----------------------------------------------------------

        void ucNavigation_MoveFirst()
        {
        }

        //----------------------------------------------------------
        #region *** Print ***
        private void PrintReport()
        {
            // Sends the current preview to the printer according to the report type. Most types
            // ask ApplicationManager to print from the binder. The document-sequence types and the
            // statistics report print the viewer content here, and types with no case print
            // nothing.
            ApplicationManager Mngr = ApplicationManager.GetManager();
            switch (_BarcodeReportType)
            {
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.BarcodeReport:
                    {
                        // The view chosen in the tab menu decides which variant of the barcode
                        // report ApplicationManager prints.
                        int SelectedIndex = NGReportTabMenu.GetSelectedViewType();
                        Mngr.PrintBarcodeReport(_Scanner, SelectedIndex, ref PrintBINDER);
                    }
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.SummaryReport:
                    Mngr.PrintSummaryBarcodeReport(ref PrintBINDER);
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.StagingReport:
                    Mngr.PrintStagingReport(ref PrintBINDER);
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.InventoryReport:
                    Mngr.PrintStagingScannerListReport(ref PrintBINDER);
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.InventoryReportOnline:
                    Mngr.PrintOnlineStagingScannerListReport(ref PrintBINDER);
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.InventoryReportOffline:
                    Mngr.PrintOfflineStagingScannerListReport(ref PrintBINDER);
                    break;

                // All of these single-barcode types share one print call. The binder already holds
                // the type and barcode set during CreateBinder and InitPrint.
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.harcodeCorpBullseye:
                    Mngr.PrintSingleBarcodeReport(ref PrintBINDER);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.PairingBarcode:
                    Mngr.PrintSingleBarcodeReport(ref PrintBINDER);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.ParameterFile:
                    Mngr.PrintSingleBarcodeReport(ref PrintBINDER);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.barcodeAMCodeTables:
                    Mngr.PrintSingleBarcodeReport(ref PrintBINDER);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.barcodePostnetCodeTables:
                    Mngr.PrintSingleBarcodeReport(ref PrintBINDER);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.TriggerBarcoderReport:
                    Mngr.PrintSingleBarcodeReport(ref PrintBINDER);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.TriggerParamsReport:
                    Mngr.PrintSingleBarcodeReport(ref PrintBINDER);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.TestProfile:
                    Mngr.PrintSingleBarcodeReport(ref PrintBINDER);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.FunctionCodes:
                    Mngr.PrintSingleBarcodeReport(ref PrintBINDER);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.CharacterSet:
                    Mngr.PrintSingleBarcodeReport(ref PrintBINDER);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.ValidationReport:
                    Mngr.PrintDataViewReport(ref PrintBINDER);
                    break;
                // These types show a DocumentSequence in the viewer, so they print through
                // DocumentViewer.Print, which opens the standard print dialog for the viewer
                // content.
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.PackingList:
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.BatchReport:
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.AllParamsReport:
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.EnabledParamsReport:
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.ChangedParamsReport:
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.PartialParams:
                    docViewer.Print();
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.SMSParametersReport:
                    Mngr.PrintSMSBarcodeReport(ref PrintBINDER);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.DLParsingReport:
                    Mngr.PrintDLParsingReport(ref PrintBINDER);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.UDIParsingReport:
                    Mngr.PrintUDIParsingReport(ref PrintBINDER);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.BiOpticReport:
                    Mngr.PrintBiOpticReport(ref PrintBINDER);
                    break;
                // Prints the on-screen FixedDocument through a PrintDialog preset from the default
                // queue and the binder's orientation. If anything in this path throws, the
                // viewer's own print is used instead.
                case GlobalEnumerations.ReportTypes.StatisticalReport:
                    try
                    {
                        PrintDialog pDialog = new PrintDialog();
                        // Starts from the default queue's default ticket and then applies
                        // PrintBINDER.Landscape, so the dialog opens with the preview's
                        // orientation.
                        pDialog.PrintQueue = System.Printing.LocalPrintServer.GetDefaultPrintQueue();
                        pDialog.PrintTicket = pDialog.PrintQueue.DefaultPrintTicket;
                        pDialog.PrintTicket.PageOrientation = PrintBINDER.Landscape ? System.Printing.PageOrientation.Landscape : System.Printing.PageOrientation.Portrait;
                        // Lets the user pick a page range. Without it, PageRangeSelection could
                        // not come back as UserPages.
                        pDialog.UserPageRangeEnabled = true;                        
                        if (pDialog.ShowDialog() == true)
                        {
                            // The as cast yields null if the viewer holds anything other than a
                            // FixedDocument. The property access then throws into the catch, which
                            // prints through the viewer instead.
                            System.Windows.Documents.DocumentPaginator paginator = (docViewer.Document as System.Windows.Documents.FixedDocument).DocumentPaginator;
                            // When the user chose specific pages, the paginator is replaced by a
                            // PageRangeDocumentPaginator built from the chosen PageRange.
                            // Otherwise the whole document's paginator is printed.
                            if (pDialog.PageRangeSelection == System.Windows.Controls.PageRangeSelection.UserPages)
                            {                                
                                paginator = new NGSolutionGlobals.PageRangeDocumentPaginator(((FixedDocument)docViewer.Document).DocumentPaginator, pDialog.PageRange);
                            }
                                                        
                            pDialog.PrintDocument(paginator, "");
                        }
                    }
                    catch (Exception)
                    {                        
                        // Fallback that opens the viewer's own print dialog, for example when the
                        // cast above produced null.
                        docViewer.Print();
                    }

                    break;                
                // Report types with no case here print nothing.
                default:
                    break;
            }                
        }
        //-------------------------------------------------------------------
        private void SaveReport()
        {
            // Asks for a target file with the common save dialog and, unless the user cancels, has
            // ApplicationManager write the report. Each case builds its own suggested name,
            // default folder and format.
            String fileName = null;
            ApplicationManager Mngr = ApplicationManager.GetManager();
            switch (_BarcodeReportType)
            {
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.BarcodeReport:
                    {
                        String reportName = Properties.NGDialogsRes.ProgrammingBarcode408 + _Scanner.Family + "_" + _Scanner.ConfigName;
                        // A null name means the dialog was cancelled. The break leaves the whole
                        // switch, so nothing is refreshed or written.
                        fileName = NGCommonDialogs.SaveReport(Paths.ReportPath, reportName, MSWordExtension, MSWordFilter);
                        if (fileName == null)
                            break;
                        int SelectedIndex = NGReportTabMenu.GetSelectedViewType();
                        // Set before the refresh call so the next preview regeneration of this
                        // barcode report skips the warning dialogs. RefreshReportAsync clears it.
                        isSaveBarcodeReport = true;                        
                        // Refreshes the binder from the scanner right before the file is written,
                        // using the view index read above.
                        Mngr.RefreshPrintDialog(_Scanner, ref PrintBINDER, false); 
                        Mngr.SaveBarcodeReport(fileName, SelectedIndex);
                    }
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.SummaryReport:
                    {
                        String reportName = Properties.NGDialogsRes.ParameterSettings + _Scanner.Family + "_" + _Scanner.ConfigName;
                        fileName = NGCommonDialogs.SaveReport(Paths.ReportPath, reportName, MSWordExtension, MSWordFilter);
                        if (fileName == null)
                            break;
                        Mngr.RefreshSummaryReportPrintDialog(_Scanner, ref PrintBINDER);
                        Mngr.SaveSummaryReport(fileName);
                    }
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.StagingReport:
                    {
                        // The hh format is the 12-hour clock, so times of 14:05:09 and 02:05:09
                        // both produce "02-05-09" in the name.
                        String reportName = Properties.NGDialogsRes.ActivityReport298 + DateTime.Now.ToString("yyyy.MM.dd") + "_" + DateTime.Now.ToString("hh-mm-ss");
                        // The activity and inventory CSV saves default to
                        // Paths.ActivityReportPath, not the general report folder.
                        fileName = NGCommonDialogs.SaveReport(Paths.ActivityReportPath, reportName, CSVExtension, CSVFilter);
                        if (fileName == null)
                            break;
                        Mngr.SaveStagingReport(fileName);
                    }
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.InventoryReport:
                    {
                        String reportName = Properties.NGDialogsRes.InventoryReport331 + DateTime.Now.ToString("yyyy.MM.dd") + "_" + DateTime.Now.ToString("hh-mm-ss");
                        fileName = NGCommonDialogs.SaveReport(Paths.ActivityReportPath, reportName, CSVExtension, CSVFilter);
                        if (fileName == null)
                            break;
                        Mngr.SaveStagingScannerListReport(fileName);
                    }
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.InventoryReportOnline:
                    {
                        String reportName = Properties.NGDialogsRes.InventoryReportOnli_Message645 + DateTime.Now.ToString("yyyy.MM.dd") + "_" + DateTime.Now.ToString("hh-mm-ss");
                        fileName = NGCommonDialogs.SaveReport(Paths.ActivityReportPath, reportName, CSVExtension, CSVFilter);
                        if (fileName == null)
                            break;
                        Mngr.SaveOnlineStagingScannerListReport(fileName);
                    }
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.InventoryReportOffline:
                    {
                        String reportName = Properties.NGDialogsRes.InventoryReportOffl_Message660 + DateTime.Now.ToString("yyyy.MM.dd") + "_" + DateTime.Now.ToString("hh-mm-ss");
                        fileName = NGCommonDialogs.SaveReport(Paths.ActivityReportPath, reportName, CSVExtension, CSVFilter);
                        if (fileName == null)
                            break;
                        Mngr.SaveOfflineStagingScannerListReport(fileName);
                    }
                    break;
                // The single-barcode family suggests the fixed SaveReportTitle in the report
                // folder and saves through one shared call. The binder already carries the type
                // and barcode.
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.PairingBarcode:
                    {
                        fileName = NGCommonDialogs.SaveReport(Paths.ReportPath, SaveReportTitle, MSWordExtension, MSWordFilter);
                        if (fileName == null)
                            break;
                        Mngr.SaveSingleBarcodeReport(fileName);
                    }
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.harcodeCorpBullseye:
                    {
                        fileName = NGCommonDialogs.SaveReport(Paths.ReportPath, SaveReportTitle, MSWordExtension, MSWordFilter);
                        if (fileName == null)
                            break;
                        Mngr.SaveSingleBarcodeReport(fileName);
                    }
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.ParameterFile:
                    {
                        fileName = NGCommonDialogs.SaveReport(Paths.ReportPath, SaveReportTitle, MSWordExtension, MSWordFilter);
                        if (fileName == null)
                            break;
                        Mngr.SaveSingleBarcodeReport(fileName);
                    }
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.barcodeAMCodeTables:
                    {
                        fileName = NGCommonDialogs.SaveReport(Paths.ReportPath, SaveReportTitle, MSWordExtension, MSWordFilter);
                        if (fileName == null)
                            break;
                        Mngr.SaveSingleBarcodeReport(fileName);
                    }
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.barcodePostnetCodeTables:
                    {
                        fileName = NGCommonDialogs.SaveReport(Paths.ReportPath, SaveReportTitle, MSWordExtension, MSWordFilter);
                        if (fileName == null)
                            break;
                        Mngr.SaveSingleBarcodeReport(fileName);
                    }
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.BatchReport:
                    {
                        fileName = NGCommonDialogs.SaveReport(Paths.ReportPath, SaveReportTitle, MSWordExtension, MSWordFilter);
                        if (fileName == null)
                            break;
                        Mngr.SaveSingleBarcodeReport(fileName);
                    }
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.TestProfile:
                    {
                        fileName = NGCommonDialogs.SaveReport(Paths.ReportPath, SaveReportTitle, MSWordExtension, MSWordFilter);
                        if (fileName == null)
                            break;
                        Mngr.SaveSingleBarcodeReport(fileName);
                    }
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.FunctionCodes:
                    {
                        fileName = NGCommonDialogs.SaveReport(Paths.ReportPath, SaveReportTitle, MSWordExtension, MSWordFilter);
                        if (fileName == null)
                            break;
                        Mngr.SaveSingleBarcodeReport(fileName);
                    }
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.CharacterSet:
                    {
                        fileName = NGCommonDialogs.SaveReport(Paths.ReportPath, SaveReportTitle, MSWordExtension, MSWordFilter);
                        if (fileName == null)
                            break;
                        Mngr.SaveSingleBarcodeReport(fileName);
                    }
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.ValidationReport:
                    {
                        // The name joins the family, the configuration file name and a time stamp
                        // taken from _ScannerConfigData. This case therefore needs the
                        // configuration-data constructor, the only one that sets that field.
                        String reportName = Properties.NGDialogsRes.ValidationReport357 + _ScannerConfigData.DataViewScannerObj.Family + "_" + _ScannerConfigData.DataViewScannerObj.ConfigFileName + "_" + DateTime.Now.ToString("yyyy.MM.dd") + "_" + DateTime.Now.ToString("hh-mm-ss");
                        fileName = NGCommonDialogs.SaveReport(Paths.DataViewReportPath, reportName, MSWordExtension, MSWordFilter);
                        if (fileName == null)
                            break;
                        Mngr.SaveDataViewReport(fileName);
                    }
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.SMSParametersReport:
                    {
                        String reportName = Properties.NGDialogsRes.SmsReport163 + _Scanner.ConfigName + "_" + DateTime.Now.ToString("yyyy.MM.dd") + "_" + DateTime.Now.ToString("hh-mm-ss");
                        fileName = NGCommonDialogs.SaveReport(Paths.ReportPath, reportName, MSWordExtension, MSWordFilter);
                        if (fileName == null)
                            break;
                        Mngr.SaveSMSReport(fileName);
                    }
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.DLParsingReport:
                    {
                        String reportName = Properties.NGDialogsRes.DlParsingReport328 + _Scanner.Family + "_" + _Scanner.ConfigName;
                        fileName = NGCommonDialogs.SaveReport(Paths.ReportPath, reportName, MSWordExtension, MSWordFilter);
                        if (fileName == null)
                            break;
                        Mngr.SaveDLParsingReport(fileName);
                    }
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.UDIParsingReport:
                    {
                        String reportName = Properties.NGDialogsRes.UDI_ReportTitle + "_" + _Scanner.Family + "_" + _Scanner.ConfigName;
                        fileName = NGCommonDialogs.SaveReport(Paths.ReportPath, reportName, MSWordExtension, MSWordFilter);
                        if (fileName == null)
                            break;
                        Mngr.SaveUDIParsingReport(fileName);
                    }
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.BiOpticReport:
                    {
                        String reportName = Properties.NGDialogsRes.FlashDriveReport355 + _Scanner.ConfigName + "_" + DateTime.Now.ToString("yyyy.MM.dd") + "_" + DateTime.Now.ToString("hh-mm-ss");
                        fileName = NGCommonDialogs.SaveReport(Paths.ReportPath, reportName, MSWordExtension, MSWordFilter);
                        if (fileName == null)
                            break;
                        Mngr.SaveBiOpticReport(fileName);
                    }
                    break;
                case GlobalEnumerations.ReportTypes.StatisticalReport:
                    {
                        // The name uses the statistics snapshot's own TimeStamp, not the current
                        // time. It then appends an extension read from the application settings
                        // node shown below.
                        String reportName = Properties.NGDialogsRes.StatisticsCsv264 + _StatScanner.Model + "_" + _StatScanner.SerialNumber + "_" + _StatScanner.TimeStamp.ToString("yyyy.MM.dd") + "_" + _StatScanner.TimeStamp.ToString("hh-mm-ss") + 
                        ApplicationManager.GetManager().Resources.GetSettingNode("/appconfig/settings/file/statistics-CSV/extension");
                        fileName = NGCommonDialogs.SaveReport(Paths.StatisticsPath, reportName, CSVExtension, CSVFilter);
                        if (fileName == null)
                            break;
                        // Exports the statistics scanner's data as CSV to the chosen file. The
                        // preview document is not what gets written here.
                        Mngr.ExportStatisticsToCSV(_StatScanner, fileName);
                    }
                    break;

                case GlobalEnumerations.ReportTypes.TriggerBarcoderReport:
                    {
                        // Builds a suggested name from the barcode text. The text is used as it is
                        // when it holds no invalid file-name characters; otherwise each invalid
                        // file-name or path character becomes "-".
                        String reportName = "";
                        if (_SingleBarcode.IndexOfAny(Path.GetInvalidFileNameChars()) == -1)
                        {
                            reportName = Properties.NGDialogsRes.K123Scan2TriggerBar_Message523 + _SingleBarcode + MSWordExtension;
                        }
                        else
                        {
                            string tempReportName = _SingleBarcode;
                            // Both character sets are joined and replaced one character at a time,
                            // so "A/B:1" becomes "A-B-1". An empty barcode passes the first check
                            // and gives just the prefix plus the extension.
                            String filterChar = (new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars()));
                            for (int intRowIndex = 0; intRowIndex < filterChar.Length; intRowIndex++)
                            {
                                char fltRow = filterChar[intRowIndex];
                                tempReportName = tempReportName.Replace(fltRow.ToString(), "-");
                            }
                            reportName = Properties.NGDialogsRes.K123Scan2TriggerBar_Message523 + tempReportName + MSWordExtension;
                        }
                            
                            
                        // The extension is already part of the suggested name, and it is also
                        // passed to the dialog together with the Word filter.
                        fileName = NGCommonDialogs.SaveReport(Paths.ReportPath, reportName, MSWordExtension, MSWordFilter);
                        if (fileName == null)
                            break;
                        Mngr.SaveSingleBarcodeReport(fileName);
                    }                       
                    break;
                case GlobalEnumerations.ReportTypes.TriggerParamsReport:
                    {
                        // TriggerParamsReport builds its file name exactly like
                        // TriggerBarcoderReport, with the same resource prefix.
                        String reportName = "";
                        if (_SingleBarcode.IndexOfAny(Path.GetInvalidFileNameChars()) == -1)
                        {
                            reportName = Properties.NGDialogsRes.K123Scan2TriggerBar_Message523 + _SingleBarcode + MSWordExtension;
                        }
                        else
                        {
                            string tempReportName = _SingleBarcode;
                            String filterChar = (new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars()));
                            for (int intRowIndex = 0; intRowIndex < filterChar.Length; intRowIndex++)
                            {
                                char fltRow = filterChar[intRowIndex];
                                tempReportName = tempReportName.Replace(fltRow.ToString(), "-");
                            }
                            reportName = Properties.NGDialogsRes.K123Scan2TriggerBar_Message523 + tempReportName + MSWordExtension;
                        }

                        fileName = NGCommonDialogs.SaveReport(Paths.ReportPath, reportName, MSWordExtension, MSWordFilter);
                        if (fileName == null)
                            break;
                        Mngr.SaveSingleBarcodeReport(fileName);
                        break;
                    }
                
                default:
                    break;
            }                

        }
        //-------------------------------------------------------------------
        private void CancelPrint()
        {
            // Before closing, a BarcodeReport has its barcode type selection put back on the last
            // entry of BarcodeTypeList. With three entries, for example, the index becomes 2.
            if (_BarcodeReportType == NGSolutionGlobals.GlobalEnumerations.ReportTypes.BarcodeReport)
            {
                PrintBINDER.BarcodeTypeListIndex = (byte)(PrintBINDER.BarcodeTypeList.Count - 1);
            }
            // The owner closes the dialog. With no subscriber, the control just stays open.
            if (this.CloseDialog != null)
            {
                CloseDialog();
            }
        }

        #endregion
        //-----------------------------------------------
        public void SetIndexValue()
        {
            // Same reset as CancelPrint but without closing. The selection moves to the last
            // barcode type entry, and only for BarcodeReport.
            if (_BarcodeReportType == NGSolutionGlobals.GlobalEnumerations.ReportTypes.BarcodeReport)
            {
                PrintBINDER.BarcodeTypeListIndex = (byte)(PrintBINDER.BarcodeTypeList.Count - 1);
            }
        }

        /// <summary>
        /// Opens the barcode report on the barcode type at this place of the list offered (Code 128 first,
        /// then PDF417); the preview being built reads it.
        /// </summary>
        public void SetIndexValue(int index)
        {
            PrintBINDER.BarcodeTypeListIndex = index;
        }
        //-----------------------------------------------
        private void CreateBinder()
        {
            // Configures the panel for the report type. The Word caption is set first so the cases
            // that keep it need not set it again. A new binder then gets the type, header fields
            // and tab visibility before InitPrint fills it and change notification is switched on.
            ucPrintButtonBar.btnSaveReport.Content = SaveWordButtonCaption;
            PrintBINDER = new NGPrint();
            PrintBINDER.BarcodeReportType = _BarcodeReportType;
            switch (_BarcodeReportType)
            {
                // The full barcode report shows the barcode and page settings and the
                // erase-all-rules option, with the scanner plugin's name and picture in the
                // header.
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.BarcodeReport:
                    PrintBINDER.ConfigName = _Scanner.Plugin.FullName;
                    PrintBINDER.HeaderImage = _Scanner.Plugin.Picture;
                    PrintBINDER.CableBasicReport = basicCableReport;
                    PrintBINDER.ImageSettingsReport = imageSettingsReport;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Visible;
                    PageSettingsTab = Visibility.Visible;
                    PairingTab = Visibility.Collapsed;
                    ucPrintButtonBar.btnSaveReport.Content = SaveWordButtonCaption;                   
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Visible;
                    // An image-settings report forces BarcodeLayoutResetToDefaults off and hides
                    // the erase option again.
                    if (imageSettingsReport)
                    {
                        PrintBINDER.BarcodeLayoutResetToDefaults = false;
                        NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    }
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.SummaryReport:
                    PrintBINDER.ConfigName = _Scanner.Plugin.FullName;
                    PrintBINDER.HeaderImage = _Scanner.Plugin.Picture;
                    ConfigSummaryTab = Visibility.Visible;
                    BarcodeSettingsTab = Visibility.Collapsed;
                    PageSettingsTab = Visibility.Visible;
                    PairingTab = Visibility.Collapsed;
                    ucPrintButtonBar.btnSaveReport.Content = SaveWordButtonCaption;                 
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    break;

                // Staging and the three inventory variants save as CSV, carry no header image, and
                // hide the orientation controls of the page layout.
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.StagingReport:
                    PrintBINDER.ConfigName = "N/A";
                    PrintBINDER.HeaderImage = null;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Collapsed;
                    PageSettingsTab = Visibility.Visible;
                    PairingTab = Visibility.Collapsed;
                    ucPrintButtonBar.btnSaveReport.Content = SaveCSVButtonCaption;                 
                    NGReportTabMenu.ucPageLayout2.tbkPrintoutsPageLayoutOrientationLabel.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucPageLayout2.rbPrintoutsPageLayoutOrientationValueLandscape.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucPageLayout2.rbPrintoutsPageLayoutOrientationValuePortrait.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.InventoryReport:
                    PrintBINDER.ConfigName = "N/A";
                    PrintBINDER.HeaderImage = null;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Collapsed;
                    PageSettingsTab = Visibility.Visible;
                    PairingTab = Visibility.Collapsed;
                    ucPrintButtonBar.btnSaveReport.Content = SaveCSVButtonCaption;                    
                    NGReportTabMenu.ucPageLayout2.tbkPrintoutsPageLayoutOrientationLabel.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucPageLayout2.rbPrintoutsPageLayoutOrientationValueLandscape.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucPageLayout2.rbPrintoutsPageLayoutOrientationValuePortrait.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.InventoryReportOnline:
                    PrintBINDER.ConfigName = "N/A";
                    PrintBINDER.HeaderImage = null;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Collapsed;
                    PageSettingsTab = Visibility.Visible;
                    PairingTab = Visibility.Collapsed;
                    ucPrintButtonBar.btnSaveReport.Content = SaveCSVButtonCaption;
                    NGReportTabMenu.ucPageLayout2.tbkPrintoutsPageLayoutOrientationLabel.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucPageLayout2.rbPrintoutsPageLayoutOrientationValueLandscape.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucPageLayout2.rbPrintoutsPageLayoutOrientationValuePortrait.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.InventoryReportOffline:
                    PrintBINDER.ConfigName = "N/A";
                    PrintBINDER.HeaderImage = null;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Collapsed;
                    PageSettingsTab = Visibility.Visible;
                    PairingTab = Visibility.Collapsed;
                    ucPrintButtonBar.btnSaveReport.Content = SaveCSVButtonCaption;
                    NGReportTabMenu.ucPageLayout2.tbkPrintoutsPageLayoutOrientationLabel.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucPageLayout2.rbPrintoutsPageLayoutOrientationValueLandscape.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucPageLayout2.rbPrintoutsPageLayoutOrientationValuePortrait.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    break;
                // The single-barcode family shows the barcode format and page settings but hides
                // the layout, parameter-scan and type options. The format options are given a
                // 20-unit margin on three sides.
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.PairingBarcode:
                    PrintBINDER.ConfigName = "";
                    PrintBINDER.HeaderImage = null;
                    PrintBINDER.PairingBarcode = _DefaultPairingBarcode;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Visible;
                    PageSettingsTab = Visibility.Visible;
                    // Only PairingBarcode, harcodeCorpBullseye and ParameterFile show the pairing
                    // panel, where the barcode text can be edited.
                    PairingTab = Visibility.Visible;
                    NGReportTabMenu.ucOptionLayout.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.gdParamScan.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucOptionType.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucOptionFormat.Margin = new Thickness(20, 20, 0, 20);
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.harcodeCorpBullseye:
                    PrintBINDER.ConfigName = "";
                    PrintBINDER.HeaderImage = null;
                    PrintBINDER.PairingBarcode = _DefaultPairingBarcode;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Visible;
                    PageSettingsTab = Visibility.Visible;
                    PairingTab = Visibility.Visible;
                    NGReportTabMenu.ucOptionLayout.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.gdParamScan.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucOptionType.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucOptionFormat.Margin = new Thickness(20, 20, 0, 20);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.ParameterFile:
                    PrintBINDER.ConfigName = "";
                    PrintBINDER.HeaderImage = null;
                    PrintBINDER.PairingBarcode = _DefaultPairingBarcode;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Visible;
                    PageSettingsTab = Visibility.Visible;
                    PairingTab = Visibility.Visible;
                    NGReportTabMenu.ucOptionLayout.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.gdParamScan.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucOptionType.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucOptionFormat.Margin = new Thickness(20, 20, 0, 20);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.barcodeAMCodeTables:
                    PrintBINDER.ConfigName = "";
                    PrintBINDER.HeaderImage = null;
                    PrintBINDER.PairingBarcode = _DefaultPairingBarcode;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Visible;
                    PageSettingsTab = Visibility.Visible;
                    PairingTab = Visibility.Collapsed;
                    NGReportTabMenu.ucOptionLayout.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.gdParamScan.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucOptionType.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucOptionFormat.Margin = new Thickness(20, 20, 0, 20);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.barcodePostnetCodeTables:
                    PrintBINDER.ConfigName = "";
                    PrintBINDER.HeaderImage = null;
                    PrintBINDER.PairingBarcode = _DefaultPairingBarcode;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Visible;
                    PageSettingsTab = Visibility.Visible;
                    PairingTab = Visibility.Collapsed;
                    NGReportTabMenu.ucOptionLayout.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.gdParamScan.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucOptionType.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucOptionFormat.Margin = new Thickness(20, 20, 0, 20);
                    break;
                // The document-sequence types hide every settings tab and the save button.
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.BatchReport:
                    PrintBINDER.ConfigName = "";
                    PrintBINDER.HeaderImage = null;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Collapsed;
                    PageSettingsTab = Visibility.Collapsed;
                    PairingTab = Visibility.Collapsed;
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    // Hidden keeps the button's layout slot, so the button bar keeps its
                    // arrangement. Only the statistics report collapses the button instead.
                    ucPrintButtonBar.btnSaveReport.Visibility = Visibility.Hidden;
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.TestProfile:
                    PrintBINDER.ConfigName = "";
                    PrintBINDER.HeaderImage = null;
                    PrintBINDER.PairingBarcode = _DefaultPairingBarcode;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Visible;
                    PageSettingsTab = Visibility.Visible;
                    PairingTab = Visibility.Collapsed;
                    NGReportTabMenu.ucOptionLayout.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.gdParamScan.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucOptionType.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucOptionFormat.Margin = new Thickness(20, 20, 0, 20);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.FunctionCodes:
                    PrintBINDER.ConfigName = "";
                    PrintBINDER.HeaderImage = null;
                    PrintBINDER.PairingBarcode = _DefaultPairingBarcode;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Visible;
                    PageSettingsTab = Visibility.Visible;
                    PairingTab = Visibility.Collapsed;
                    NGReportTabMenu.ucOptionLayout.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.gdParamScan.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucOptionType.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucOptionFormat.Margin = new Thickness(20, 20, 0, 20);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.CharacterSet:
                    PrintBINDER.ConfigName = "";
                    PrintBINDER.HeaderImage = null;
                    PrintBINDER.PairingBarcode = _DefaultPairingBarcode;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Visible;
                    PageSettingsTab = Visibility.Visible;
                    PairingTab = Visibility.Collapsed;
                    NGReportTabMenu.ucOptionLayout.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.gdParamScan.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucOptionType.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucOptionFormat.Margin = new Thickness(20, 20, 0, 20);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.ChangedParamsReport:
                    PrintBINDER.ConfigName = "";
                    PrintBINDER.HeaderImage = null;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Collapsed;
                    PageSettingsTab = Visibility.Collapsed;
                    PairingTab = Visibility.Collapsed;
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    ucPrintButtonBar.btnSaveReport.Visibility = Visibility.Hidden;
                    break;
                // Validation shows the page settings with the orientation controls hidden, like
                // the staging group, but it saves in Word format.
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.ValidationReport:
                    PrintBINDER.ConfigName = "N/A";
                    PrintBINDER.HeaderImage = null;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Collapsed;
                    PageSettingsTab = Visibility.Visible;
                    PairingTab = Visibility.Collapsed;
                    ucPrintButtonBar.btnSaveReport.Content = SaveWordButtonCaption;
                    NGReportTabMenu.ucPageLayout2.tbkPrintoutsPageLayoutOrientationLabel.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucPageLayout2.rbPrintoutsPageLayoutOrientationValueLandscape.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.ucPageLayout2.rbPrintoutsPageLayoutOrientationValuePortrait.Visibility = Visibility.Collapsed;
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.AllParamsReport:
                    PrintBINDER.ConfigName = "";
                    PrintBINDER.HeaderImage = null;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Collapsed;
                    PageSettingsTab = Visibility.Collapsed;
                    PairingTab = Visibility.Collapsed;
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    ucPrintButtonBar.btnSaveReport.Visibility = Visibility.Hidden;
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.EnabledParamsReport:
                    PrintBINDER.ConfigName = "";
                    PrintBINDER.HeaderImage = null;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Collapsed;
                    PageSettingsTab = Visibility.Collapsed;
                    PairingTab = Visibility.Collapsed;
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    ucPrintButtonBar.btnSaveReport.Visibility = Visibility.Hidden;
                    break;
                // The SMS report carries the plugin name but no header picture.
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.SMSParametersReport:
                    PrintBINDER.ConfigName = _Scanner.Plugin.FullName;
                    PrintBINDER.HeaderImage = null;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Collapsed;
                    PageSettingsTab = Visibility.Visible;
                    PairingTab = Visibility.Collapsed;
                    ucPrintButtonBar.btnSaveReport.Content = SaveWordButtonCaption;                 
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.PartialParams:
                    PrintBINDER.ConfigName = "";
                    PrintBINDER.HeaderImage = null;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Collapsed;
                    PageSettingsTab = Visibility.Collapsed;
                    PairingTab = Visibility.Collapsed;
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    ucPrintButtonBar.btnSaveReport.Visibility = Visibility.Hidden;                   
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.DLParsingReport:
                    //DLParsingReport
                    PrintBINDER.ConfigName = _Scanner.Plugin.FullName;
                    PrintBINDER.HeaderImage = _Scanner.Plugin.Picture;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Collapsed;
                    PageSettingsTab = Visibility.Visible;
                    PairingTab = Visibility.Collapsed;
                    ucPrintButtonBar.btnSaveReport.Content = SaveWordButtonCaption;                    
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.UDIParsingReport:
                    //UDIParsingReport
                    PrintBINDER.ConfigName = _Scanner.Plugin.FullName;
                    PrintBINDER.HeaderImage = _Scanner.Plugin.Picture;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Collapsed;
                    PageSettingsTab = Visibility.Visible;
                    PairingTab = Visibility.Collapsed;
                    ucPrintButtonBar.btnSaveReport.Content = SaveWordButtonCaption;                   
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.BiOpticReport:
                    PrintBINDER.ConfigName = _Scanner.Plugin.FullName;
                    PrintBINDER.HeaderImage = _Scanner.Plugin.Picture;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Collapsed;
                    PageSettingsTab = Visibility.Visible;
                    PairingTab = Visibility.Collapsed;
                    ucPrintButtonBar.btnSaveReport.Content = SaveWordButtonCaption;
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.PackingList:
                    PrintBINDER.ConfigName = "";
                    PrintBINDER.HeaderImage = null;
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Collapsed;
                    PageSettingsTab = Visibility.Collapsed;
                    PairingTab = Visibility.Collapsed;
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    ucPrintButtonBar.btnSaveReport.Visibility = Visibility.Hidden;
                    break;
                // Statistics sets no ConfigName or HeaderImage, so the binder keeps whatever a new
                // NGPrint holds for them.
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.StatisticalReport:
                    ConfigSummaryTab = Visibility.Collapsed;
                    BarcodeSettingsTab = Visibility.Collapsed;
                    PageSettingsTab = Visibility.Visible;
                    PairingTab = Visibility.Collapsed;
                    ucPrintButtonBar.btnSaveReport.Content = SaveCSVButtonCaption;
                    // The statistics data decides whether the CSV export is offered at all.
                    if (_HideCSVOption)
                    {
                        ucPrintButtonBar.btnSaveReport.Visibility = Visibility.Collapsed;                        
                    }
                    else
                    {
                        ucPrintButtonBar.btnSaveReport.Visibility = Visibility.Visible;
                    }  
                    NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                    break;
                // Trigger types put _SingleBarcode into the binder instead of the pairing text,
                // and they keep the pairing panel hidden.
                case GlobalEnumerations.ReportTypes.TriggerBarcoderReport:
                    {
                        PrintBINDER.ConfigName = "";
                        PrintBINDER.HeaderImage = null;
                        PrintBINDER.PairingBarcode = _SingleBarcode;
                        ConfigSummaryTab = Visibility.Collapsed;
                        BarcodeSettingsTab = Visibility.Visible;
                        PageSettingsTab = Visibility.Visible;
                        PairingTab = Visibility.Collapsed;
                        NGReportTabMenu.ucOptionLayout.Visibility = Visibility.Collapsed;
                        NGReportTabMenu.gdParamScan.Visibility = Visibility.Collapsed;
                        NGReportTabMenu.ucOptionType.Visibility = Visibility.Collapsed;
                        NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                        NGReportTabMenu.ucOptionFormat.Margin = new Thickness(20, 20, 0, 20);
                    }
                    break;         
                case GlobalEnumerations.ReportTypes.TriggerParamsReport:
                    {
                        PrintBINDER.ConfigName = "";
                        PrintBINDER.HeaderImage = null;
                        PrintBINDER.PairingBarcode = _SingleBarcode;
                        ConfigSummaryTab = Visibility.Collapsed;
                        BarcodeSettingsTab = Visibility.Visible;
                        PageSettingsTab = Visibility.Visible;
                        PairingTab = Visibility.Collapsed;
                        NGReportTabMenu.ucOptionLayout.Visibility = Visibility.Collapsed;
                        NGReportTabMenu.gdParamScan.Visibility = Visibility.Collapsed;
                        NGReportTabMenu.ucOptionType.Visibility = Visibility.Collapsed;
                        NGReportTabMenu.chkEraseAllRules.Visibility = Visibility.Collapsed;
                        NGReportTabMenu.ucOptionFormat.Margin = new Thickness(20, 20, 0, 20);

                        break;
                    }
                    
                default:
                    break;
            }
            // Moves the page-setup group right when a tab to its left is showing: 150 units when
            // the barcode format tab is visible, otherwise 160 when the configuration-summary tab
            // is shown. For StagingReport neither holds, so the margin stays as the XAML defines
            // it.
            if (NGReportTabMenu.expBarcodeFmt.Visibility == Visibility.Visible)
            {
                NGReportTabMenu.gdPageSetup.Margin = new Thickness(150, 0, 0, 0);
            }
            else if (NGReportTabMenu.expConfigRpt.Visibility == Visibility.Visible)
            {
                // A collapsed summary tab is shrunk to width 1 rather than given a new Visibility,
                // so Visibility alone cannot tell whether it was shown. The width test makes that
                // distinction.
                if (NGReportTabMenu.expConfigRpt.Width > 1)
                    NGReportTabMenu.gdPageSetup.Margin = new Thickness(160, 0, 0, 0);
            }
            // For trigger types the text box still shows the pairing value, because their barcode
            // went to _SingleBarcode.
            txtPairingBarcode.Text = _DefaultPairingBarcode;
            // Runs only after the binder fields above are set, because it passes the binder to
            // ApplicationManager and then queues the first refresh.
            InitPrint();
            // Binds the controls inside gdPrint to this binder.
            gdPrint.DataContext = PrintBINDER;
            // Auto-refresh and the handler are switched on only after InitPrint, so filling the
            // binder during setup does not reach PrintBINDER_RefreshReport. The first preview
            // comes from InitPrint's own RefreshReport call.
            PrintBINDER.AutoRefresh = true;
            PrintBINDER.RefreshReport += new NGSolutionGlobals.NGPrint.RefreshReportDelegate(PrintBINDER_RefreshReport);
        }

        /// <summary>
        /// Relays the binder's change notification into the shared refresh path, including its wait
        /// page and its guard against overlapping generations.
        /// </summary>
        void PrintBINDER_RefreshReport()
        {
            RefreshReport();
        }

        //----------------------------------------------
        private void InitPrint()
        {
            // Subscribes to the report generator and marks Bluetooth scanners. It then asks
            // ApplicationManager to initialize the binder for the report type and queues the first
            // preview.
            ApplicationManager Mngr = ApplicationManager.GetManager();
            // Attaches OnReportUpdate, which puts the generator's finished fixedDoc into the
            // viewer whenever a generation completes.
            Mngr.BarcodeReportObj.ReportGenCompleteEvent += OnReportUpdate;            
            if (_Scanner != null)
            {
                PrintBINDER.IsBluetoothScanner = false;                
                // The first PARAMETER_GROUP whose name contains "BLUETOOTH" marks the scanner as
                // Bluetooth and ends the scan. Contains is case-sensitive, so a group named
                // "BLUETOOTH_SETTINGS" matches while one named "Bluetooth" does not; items that
                // are not groups are skipped.
                foreach (ParameterItem param in _Scanner.ScannerParameters)
                {
                    if (param.ItemType == GlobalEnumerations.NGItemTypes.PARAMETER_GROUP)
                    {
                        if (((ParameterGroup)param.Item).Name.Contains("BLUETOOTH"))
                        {
                            PrintBINDER.IsBluetoothScanner = true;
                            break;
                        }
                    }
                }
                
            }
            // Scanner-based types are initialized only when a scanner exists. The staging,
            // inventory and validation types need no argument besides the binder, and the
            // single-barcode and document-sequence types pass the pairing barcode. The trigger and
            // statistics types pass their own data.
            switch (_BarcodeReportType)
            {
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.BarcodeReport:
                    if (_Scanner != null)
                    {
                        Mngr.InitializePrintDialog(_Scanner, ref PrintBINDER, false);
                    }
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.SummaryReport:
                    if (_Scanner != null)
                    {
                        Mngr.InitializeSummaryReportPrintDialog(_Scanner, ref PrintBINDER, false);
                    }
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.StagingReport:
                    Mngr.InitializeStagingReportPrintDialog(ref PrintBINDER);
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.InventoryReport:
                    Mngr.InitializeStagingScannerListReportPrintDialog(ref PrintBINDER);
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.InventoryReportOnline:
                    Mngr.InitializeOnlineStagingScannerListReportPrintDialog(ref PrintBINDER);
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.InventoryReportOffline:
                    Mngr.InitializeOfflineStagingScannerListReportPrintDialog(ref PrintBINDER);
                    break;
                
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.ValidationReport:
                    Mngr.InitializeDataViewReportPrintDialog(ref PrintBINDER);
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.PairingBarcode:
                    Mngr.InitializeSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.PairingBarcode, _DefaultPairingBarcode, ref PrintBINDER);
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.harcodeCorpBullseye:
                    Mngr.InitializeSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.harcodeCorpBullseye, _DefaultPairingBarcode, ref PrintBINDER);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.ParameterFile:
                    Mngr.InitializeSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.ParameterFile, _DefaultPairingBarcode, ref PrintBINDER);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.barcodeAMCodeTables:
                    Mngr.InitializeSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.barcodeAMCodeTables, _DefaultPairingBarcode, ref PrintBINDER);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.barcodePostnetCodeTables:
                    Mngr.InitializeSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.barcodePostnetCodeTables, _DefaultPairingBarcode, ref PrintBINDER);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.TestProfile:
                    Mngr.InitializeSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.TestProfile, _DefaultPairingBarcode, ref PrintBINDER);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.FunctionCodes:
                    Mngr.InitializeSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.FunctionCodes, _DefaultPairingBarcode, ref PrintBINDER);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.CharacterSet:
                    Mngr.InitializeSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.CharacterSet, _DefaultPairingBarcode, ref PrintBINDER);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.PackingList:
                    Mngr.InitializeSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.PackingList, _DefaultPairingBarcode, ref PrintBINDER);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.BatchReport:
                    Mngr.InitializeSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.BatchReport, _DefaultPairingBarcode, ref PrintBINDER);
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.PartialParams:
                    Mngr.InitializeSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.PartialParams, _DefaultPairingBarcode, ref PrintBINDER);
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.AllParamsReport:
                    Mngr.InitializeSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.AllParamsReport, _DefaultPairingBarcode, ref PrintBINDER);
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.EnabledParamsReport:
                    Mngr.InitializeSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.EnabledParamsReport, _DefaultPairingBarcode, ref PrintBINDER);
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.SMSParametersReport:
                    if (_Scanner != null)
                    {
                        Mngr.InitializeSMSReportPrintDialog(_Scanner, ref PrintBINDER);
                    }
                    break;

                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.DLParsingReport:
                    if (_Scanner != null)
                    {
                        Mngr.InitializeDLParsingReportPrintDialog(_Scanner, ref PrintBINDER);
                    }
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.UDIParsingReport:
                    if (_Scanner != null)
                    {
                        Mngr.InitializeUDIParsingReportPrintDialog(_Scanner, ref PrintBINDER);
                    }
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.BiOpticReport:
                    if (_Scanner != null)
                    {
                        Mngr.InitializeBiOpticReportPrintDialog(_Scanner, ref PrintBINDER);
                    }
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.ChangedParamsReport:
                    Mngr.InitializeSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.ChangedParamsReport, _DefaultPairingBarcode, ref PrintBINDER);
                    break;
                case NGSolutionGlobals.GlobalEnumerations.ReportTypes.StatisticalReport:
                    Mngr.InitializeStatisticsReportPrintDialog(_StatisticsData, ref PrintBINDER);
                    break;
                case GlobalEnumerations.ReportTypes.TriggerBarcoderReport:
                    // The flag is true for TriggerBarcoderReport and false for
                    // TriggerParamsReport, the only difference between the two initialize calls.
                    Mngr.InitializeTriggerBarcodePrintDialog(_SingleBarcode, ref PrintBINDER,true);
                    break;
                case GlobalEnumerations.ReportTypes.TriggerParamsReport:
                    Mngr.InitializeTriggerBarcodePrintDialog(_SingleBarcode, ref PrintBINDER, false);
                    break;

                default:
                    break;
            }                
            // Runs for every type, including those with no case above, so each instance queues one
            // generation pass at setup.
            RefreshReport();
        }

        //----------------------------------------------
        public void respondToPropertyChange(object sender, EventArgs e)
        {
            MessageBox.Show("Propr");
        }

        //----------------------------------------------
        #region***Dialog Action Events***



        private void PrintDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the DL and UDI parsing reports change the title. All other types keep the
            // single-print title.
            if (_BarcodeReportType == GlobalEnumerations.ReportTypes.DLParsingReport)
                DialogTitle = Properties.NGDialogsRes.DlParsingPreview327;
            else if (_BarcodeReportType == GlobalEnumerations.ReportTypes.UDIParsingReport)
                DialogTitle = Properties.NGDialogsRes.UDI_ReportTitle;

            if (this.LoadDialogTitleValue != null)
            {
                LoadDialogTitleValue(DialogTitle);
            }
        }

        /// <summary>
        /// The report generator is shared, so the preview stops listening to it once its window
        /// closes.
        /// </summary>
        private void PrintDialog_Unloaded(object sender, RoutedEventArgs e)
        {
            ApplicationManager.GetManager().BarcodeReportObj.ReportGenCompleteEvent -= OnReportUpdate;
        }
        #endregion
        /// <summary>
        /// Plain holder for a window object set by the owner. The class itself never reads it.
        /// </summary>
        public object DialogWindowObject
        {
            get { return dialogWindowObject; }
            set { dialogWindowObject = value; }
        }

        /// <summary>
        /// Changing the type after construction does not rerun CreateBinder. The tabs and binder
        /// keep their first setup, while print, save and refresh follow the new value.
        /// </summary>
        public GlobalEnumerations.ReportTypes BarcodeReportType
        {
            get { return _BarcodeReportType; }
            set { _BarcodeReportType = value; }
        }

        //-------------------------------------
        private void GenerateTestReport()
        {
            // Builds a single page with a heading into the doc field. The paginator's page size
            // matches the FixedPage's own width and height.
            doc.DocumentPaginator.PageSize = new Size(816, 1056);
            PageContent pageContent = new PageContent();
            FixedPage fixedPage = new FixedPage();
            fixedPage.Background = Brushes.White;
            fixedPage.Width = 816;
            fixedPage.Height = 1056;
            ((System.Windows.Markup.IAddChild)pageContent).AddChild(fixedPage);

            //add some random text
            TextBlock text = new TextBlock();
            text.Text = "NG123 Report Testing (Data Bound View)";
            text.FontSize = 24;
            text.FontFamily = new FontFamily("Arial");
            FixedPage.SetLeft(text, 72);
            FixedPage.SetTop(text, 72);
            fixedPage.Children.Add(text);
            doc.Pages.Add(pageContent);  
        }

        //----------------------------------------------
        private void GenerateReportAsync()
        {
            // Posts UpdateReportUI to the dispatcher and returns without waiting for it to run.
            MemoryStream memStream = new MemoryStream();
            this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new UpdateUI(UpdateReportUI), memStream);
        }

        //----------------------------------------------
        private void UpdateReportUI(MemoryStream doc)
        {
            PrintBINDER.Document = ReportDoc;
        }

        //----------------------------------------------
        private void RefreshReportAsync(object sender)
        {
            // Timer callback, running on a thread-pool thread; Dispatcher.Invoke blocks it until
            // the whole regeneration below has run on the UI thread. Each case refreshes the
            // binder through ApplicationManager and puts the result into docViewer. The cursor and
            // GeneratingReport are then reset.
            this.Dispatcher.Invoke(DispatcherPriority.Normal, new DispatcherOperationCallback(arg =>
            {
                Mouse.OverrideCursor = Cursors.Wait;
                ApplicationManager Mngr = ApplicationManager.GetManager();
                switch (_BarcodeReportType)
                {
                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.BarcodeReport:
                        {
                            //-- Refresh barcode types
                            int SelectedIndex = PrintBINDER.BarcodeTypes.IndexOf(PrintBINDER.BarcodeTypeList[PrintBINDER.BarcodeTypeListIndex]);
                            // SelectedIndex is the position of the chosen list entry within the
                            // full BarcodeTypes catalog, so 0 and 1 refer to the catalog's first
                            // two entries. An entry missing from the catalog gives -1 and no
                            // warning. With DL parsing enabled, those two positions show a modal
                            // warning unless the refresh follows a save.
                            if (_Scanner.DLParsingParameterCat.IsEnabled)
                            {
                                if (SelectedIndex == 0 || SelectedIndex == 1)
                                {
                                    if (!isSaveBarcodeReport)
                                    {
                                        MessageDialog msgBox = new MessageDialog();
                                        msgBox.SetMessageDialogType(GlobalEnumerations.MessageDialogType.MessageBarcodePrintingWarning, null);
                                        msgBox.Owner = ApplicationManager.GetManager().MainWindowObject as Window;
                                        msgBox.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                                        msgBox.ShowDialog();
                                    }
                                }
                            }
                            // A separate second warning for the same two positions. It shows when
                            // the MDF category differs from its default or has a changed setting,
                            // or when the UDI category differs from its default, so both dialogs
                            // can appear one after the other.
                            if (!isSaveBarcodeReport)
                            {
                                if (SelectedIndex == 0 || SelectedIndex == 1)
                                {
                                    if ((_Scanner.MDFParameterCat != null && (!_Scanner.MDFParameterCat.IsDefault || _Scanner.MDFParameterCat.IsPSSettingChanged())) ||
                                        (_Scanner.UdiParameterCat != null && !_Scanner.UdiParameterCat.IsDefault))
                                    {
                                        MessageDialog msgBox = new MessageDialog();
                                        msgBox.SetMessageDialogType(GlobalEnumerations.MessageDialogType.Message_MDF_Barcode_Report_Warning, null);
                                        msgBox.Owner = ApplicationManager.GetManager().MainWindowObject as Window;
                                        msgBox.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                                        msgBox.ShowDialog();
                                    }
                                }
                            }
                            // The binder is refreshed from the scanner, then the UI thread pauses
                            // 300 ms before the binder's Document goes into the viewer. Several
                            // other cases use the same pause.
                            Mngr.RefreshPrintDialog(_Scanner, ref PrintBINDER, false);
                            Thread.Sleep(300);
                            docViewer.Document = PrintBINDER.Document;
                            // Clearing the save flag here means only the first refresh after a
                            // save skips the warnings.
                            if (isSaveBarcodeReport)
                            {
                                isSaveBarcodeReport = false;
                            }
                        }
                        break;

                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.SummaryReport:
                        Mngr.RefreshSummaryReportPrintDialog(_Scanner, ref PrintBINDER);
                        Thread.Sleep(300);
                        docViewer.Document = PrintBINDER.Document;
                        break;

                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.StagingReport:
                        Mngr.RefreshStagingReportPrintDialog(_ScannerConfigData, ref PrintBINDER);
                        Thread.Sleep(300);
                        docViewer.Document = PrintBINDER.Document;
                        break;
                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.InventoryReport:
                        Mngr.RefreshStagingScannerListReportPrintDialog(_ScannerConfigData, ref PrintBINDER);
                        Thread.Sleep(300);
                        docViewer.Document = PrintBINDER.Document;
                        break;

                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.InventoryReportOnline:
                        Mngr.RefreshOnlineStagingScannerListReportPrintDialog(_ScannerConfigData, ref PrintBINDER);
                        Thread.Sleep(300);
                        docViewer.Document = PrintBINDER.Document;
                        break;

                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.InventoryReportOffline:
                        Mngr.RefreshOfflineStagingScannerListReportPrintDialog(_ScannerConfigData, ref PrintBINDER);
                        Thread.Sleep(300);
                        docViewer.Document = PrintBINDER.Document;
                        break;

                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.ValidationReport:
                        Mngr.RefreshDataViewReportPrintDialog(_ScannerConfigData, ref PrintBINDER);
                        Thread.Sleep(300);
                        docViewer.Document = PrintBINDER.Document;
                        break;

                    // Single-barcode types pass _DefaultPairingBarcode, so text entered through
                    // the pairing button appears in the next preview.
                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.PairingBarcode:
                        Mngr.RefreshSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.PairingBarcode, _DefaultPairingBarcode, ref PrintBINDER);
                        docViewer.Document = PrintBINDER.Document;
                        break;

                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.harcodeCorpBullseye:
                        Mngr.RefreshSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.harcodeCorpBullseye, _DefaultPairingBarcode, ref PrintBINDER);
                        docViewer.Document = PrintBINDER.Document;
                        break;
                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.ParameterFile:
                        Mngr.RefreshSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.ParameterFile, _DefaultPairingBarcode, ref PrintBINDER);
                        docViewer.Document = PrintBINDER.Document;
                        break;
                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.barcodeAMCodeTables:
                        Mngr.RefreshSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.barcodeAMCodeTables, _DefaultPairingBarcode, ref PrintBINDER);
                        docViewer.Document = PrintBINDER.Document;
                        break;
                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.barcodePostnetCodeTables:
                        Mngr.RefreshSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.barcodePostnetCodeTables, _DefaultPairingBarcode, ref PrintBINDER);
                        docViewer.Document = PrintBINDER.Document;
                        break;
                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.TestProfile:
                        Mngr.RefreshSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.TestProfile, _DefaultPairingBarcode, ref PrintBINDER);
                        docViewer.Document = PrintBINDER.Document;
                        break;
                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.FunctionCodes:
                        Mngr.RefreshSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.FunctionCodes, _DefaultPairingBarcode, ref PrintBINDER);
                        docViewer.Document = PrintBINDER.Document;
                        break;
                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.CharacterSet:
                        Mngr.RefreshSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.CharacterSet, _DefaultPairingBarcode, ref PrintBINDER);
                        docViewer.Document = PrintBINDER.Document;
                        break;
                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.PackingList:
                        Mngr.RefreshSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.PackingList, _DefaultPairingBarcode, ref PrintBINDER);
                        // The document-sequence types show DocumentSequence rather than Document,
                        // which is why PrintReport prints them through the viewer.
                        docViewer.Document = PrintBINDER.DocumentSequence;
                        break;
                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.BatchReport:
                        Mngr.RefreshSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.BatchReport, _DefaultPairingBarcode, ref PrintBINDER);
                        docViewer.Document = PrintBINDER.DocumentSequence;
                        break;

                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.PartialParams:
                        Mngr.RefreshSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.PartialParams, _DefaultPairingBarcode, ref PrintBINDER);
                        docViewer.Document = PrintBINDER.DocumentSequence;
                        break;

                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.AllParamsReport:
                        Mngr.RefreshSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.AllParamsReport, _DefaultPairingBarcode, ref PrintBINDER);
                        docViewer.Document = PrintBINDER.DocumentSequence;
                        break;

                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.EnabledParamsReport:
                        Mngr.RefreshSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.EnabledParamsReport, _DefaultPairingBarcode, ref PrintBINDER);
                        docViewer.Document = PrintBINDER.DocumentSequence;
                        break;

                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.SMSParametersReport:                       
                        Mngr.RefreshSMSReportPrintDialog(_Scanner, ref PrintBINDER);
                        Thread.Sleep(300);
                        docViewer.Document = PrintBINDER.Document;
                        break;

                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.DLParsingReport:
                        Mngr.RefreshDLParsingReportPrintDialog(_Scanner, ref PrintBINDER);
                        Thread.Sleep(300);
                        docViewer.Document = PrintBINDER.Document;
                        break;
                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.UDIParsingReport:
                        Mngr.RefreshUDIParsingReportPrintDialog(_Scanner, ref PrintBINDER);
                        Thread.Sleep(300);
                        docViewer.Document = PrintBINDER.Document;
                        break;
                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.BiOpticReport:
                        Mngr.RefreshBiOpticReportPrintDialog(_Scanner, ref PrintBINDER);
                        Thread.Sleep(300);
                        docViewer.Document = PrintBINDER.Document;
                        break;
                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.ChangedParamsReport:
                        Mngr.RefreshSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.ChangedParamsReport, _DefaultPairingBarcode, ref PrintBINDER);
                        docViewer.Document = PrintBINDER.DocumentSequence;
                        break;
                    case NGSolutionGlobals.GlobalEnumerations.ReportTypes.StatisticalReport:                        
                        Mngr.RefreshStatisticsReportPrintDialog(_StatisticsData, ref PrintBINDER);
                        Thread.Sleep(300);
                        docViewer.Document = PrintBINDER.Document;
                        break;
                    // Trigger types pass _SingleBarcode instead of the pairing text.
                    case GlobalEnumerations.ReportTypes.TriggerBarcoderReport:
                        Mngr.RefreshSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.TriggerBarcoderReport, _SingleBarcode, ref PrintBINDER);
                        docViewer.Document = PrintBINDER.Document;
                        break;
                    case GlobalEnumerations.ReportTypes.TriggerParamsReport:
                        Mngr.RefreshSingleBarcodeReport(NGSolutionGlobals.GlobalEnumerations.ReportTypes.TriggerParamsReport, _SingleBarcode, ref PrintBINDER);
                        docViewer.Document = PrintBINDER.Document;
                        break;

                    // A type with no case leaves the viewer on the wait page, but the flag below
                    // is still cleared.
                    default:
                        break;
                }                
                // Runs after every case, so GeneratingReport is cleared and the next RefreshReport
                // can queue a new generation.
                Mouse.OverrideCursor = Cursors.Arrow;
                EnableCtrls();
                GeneratingReport = false;
                return null;
            }), null);            
        }
        //----------------------------------------------
        private void RefreshReport()
        {
            // Entry point for every preview rebuild. It shows the wait page at once and, unless a
            // generation is already pending, queues one through a one-shot timer.
            Mouse.OverrideCursor = Cursors.Wait;
            // For the two constructors that never create waitMsgDoc, this assigns null and the
            // viewer goes blank.
            docViewer.Document = waitMsgDoc;
            System.Threading.Thread.Sleep(10);
            // A request that arrives while a generation is pending queues nothing. The pending
            // callback reads the binder only when it runs on the UI thread, so changes made before
            // then still reach the preview.
            if (!GeneratingReport)
            {
                GeneratingReport = true;
                DisableCtrls();
                // The due time is 100 ms and the period -1 (Timeout.Infinite), so the callback
                // fires once. RefreshReportAsync then runs off the UI thread and marshals its work
                // back.
                rptTimer = new Timer(new TimerCallback(RefreshReportAsync), null, 100, -1);
            }
        }

        //--------------------------------------
        private void DisableCtrls()
        {
        }

        //-----------------------------------------------
        private void EnableCtrls()
        {
        }

        //-----------------------------------------
        /// <summary>
        /// Function will recive the Message from Report Gen
        /// </summary>
        /// <param name="sender">Refrence to Object</param>
        /// <param name="e">Message returned from Report Gen</param>
        public void OnReportUpdate(object sender, NGReporter.ReportEventArgs e)
        {
            // Called from the report generator's completion event. Dispatcher.Invoke makes the
            // raising thread wait until the viewer shows the generator's fixedDoc, the cursor is
            // restored and GeneratingReport is cleared.
            this.Dispatcher.Invoke(DispatcherPriority.Normal, new DispatcherOperationCallback(arg =>
            {

                ApplicationManager Mngr = ApplicationManager.GetManager();
                docViewer.Document = Mngr.BarcodeReportObj.fixedDoc;
                Mouse.OverrideCursor = Cursors.Arrow;
                GeneratingReport = false;
                return null;
            }), null);
        }

        //-----------------------------------------
        public void OnCheckForUpdatesError(object sender, EventArgs e)
        {
        }
        //-----------------------------------------
        public void DisplayWaitMsg()
        {
            // Clears the viewer, then builds and shows a fresh one-page document holding the
            // localized wait text.
            docViewer.Document = null;
            // This local hides the waitMsgDoc field, so the field, and with it RefreshReport's
            // wait page, stays unchanged.
            FixedDocument waitMsgDoc = new FixedDocument();
            waitMsgDoc.DocumentPaginator.PageSize = new Size(816, 1056);
            PageContent waitpageContent = new PageContent();
            FixedPage waitfixedPage = new FixedPage();
            waitfixedPage.Background = Brushes.White;
            waitfixedPage.Width = 816;
            waitfixedPage.Height = 1056;
            ((System.Windows.Markup.IAddChild)waitpageContent).AddChild(waitfixedPage);

            TextBlock waittext = new TextBlock();
            waittext.Text = Properties.NGDialogsRes.GeneratingReportPlea_Message597;
            waittext.FontSize = 24;
            waittext.FontFamily = new FontFamily("Arial");
            FixedPage.SetLeft(waittext, 72);
            FixedPage.SetTop(waittext, 72);
            waitfixedPage.Children.Add(waittext);
            waitMsgDoc.Pages.Add(waitpageContent);

            docViewer.Document = waitMsgDoc;
        }

        /// <summary>
        /// Setting Visible or Hidden gives the configuration expander that Visibility. Setting
        /// Collapsed shrinks it to width 1 instead and leaves its Visibility as it was, which
        /// CreateBinder's margin test relies on.
        /// </summary>
        public Visibility ConfigSummaryTab
        {
            get { return _ConfigSummaryTab; }
            set
            {
                _ConfigSummaryTab = value;
                if (_ConfigSummaryTab != Visibility.Collapsed)
                {
                    NGReportTabMenu.expConfigRpt.Visibility = value;
                }
                else
                {
                    NGReportTabMenu.expConfigRpt.Width = 1;
                }
            }
        }

        /// <summary>
        /// Mirrors the value onto the barcode-format expander and opens the expander whenever it
        /// becomes visible.
        /// </summary>
        public Visibility BarcodeSettingsTab
        {
            get { return _BarcodeSettingsTab; }
            set
            {
                _BarcodeSettingsTab = value;
                NGReportTabMenu.expBarcodeFmt.Visibility = value;
                if (NGReportTabMenu.expBarcodeFmt.Visibility == Visibility.Visible)
                {                    
                    NGReportTabMenu.expBarcodeFmt.IsExpanded = true;
                }
            }
        }

        /// <summary>
        /// Mirrors the value onto the page-setup expander.
        /// </summary>
        public Visibility PageSettingsTab
        {
            get { return _PageSettingsTab; }
            set
            {
                _PageSettingsTab = value;
                NGReportTabMenu.expPageSetup.Visibility = value;
            }
        }

        /// <summary>
        /// Mirrors the value onto the pairing panel.
        /// </summary>
        public Visibility PairingTab
        {
            get { return _PairingTab; }
            set
            {
                _PairingTab = value;
                pnlTabPairing.Visibility = value;
            }
        }

        private void grdTabMenu_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void grdTabMenu_Loaded(object sender, RoutedEventArgs e)
        {

        }        

        private void btnGenPairingBarcode_Click(object sender, RoutedEventArgs e)
        {
            // Takes the edited barcode and regenerates. The new text reaches the report through
            // the refresh's barcode argument, while PrintBINDER.PairingBarcode keeps the value set
            // in CreateBinder. Trigger types are unaffected, because their refresh uses
            // _SingleBarcode.
            _DefaultPairingBarcode = txtPairingBarcode.Text;
            RefreshReport();
        }

        private void PrintButton_Click(object sender, RoutedEventArgs e)
        {
            // Same action as the button bar's PrintReport event.
            PrintReport();
        }        
    }
}
