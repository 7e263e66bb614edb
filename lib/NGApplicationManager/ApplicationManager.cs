using System;
using System.Linq;
using System.Threading;
using NGReportGen;
using NGScannerCommunication;
using NGSolutionGlobals;

namespace NGApplicationManager
{
    /// <summary>
    /// The one entry point through which the dialogs reach the rest of the program: settings, scanner
    /// communication, the plug-in catalogue, scanner configurations and reports.
    /// </summary>
    public partial class ApplicationManager
    {
        #region Fields
        private static readonly object _Lock = new object();
        private static ApplicationManager _Manager;
        #endregion

        #region Constructor
        private ApplicationManager()
        {
            Resources = new ApplicationResources();
            RSMControl = new RSMControl();
            RSMControl.ScannerPlugInResolver = ResolvePlugIns;
        }

        /// <summary>
        /// The one instance, made on the first call (from the UI thread, whose context RSMControl events use).
        /// </summary>
        public static ApplicationManager GetManager()
        {
            lock (_Lock)
            {
                return _Manager ?? (_Manager = new ApplicationManager());
            }
        }
        #endregion

        #region Properties
        /// <summary>The main window of the hosting program, owner of the dialogs; the host sets it.</summary>
        public object MainWindowObject { get; set; }

        public ApplicationResources Resources { get; private set; }

        public RSMControl RSMControl { get; private set; }

        /// <summary>True while the Check for Updates panel is open; the panel sets it.</summary>
        public bool IsC4URunning { get; set; }
        #endregion

        #region Scanner state
        /// <summary>
        /// Sets the scanner's LED state on a worker thread, after giving the scanner delay milliseconds to end
        /// its current command.
        /// </summary>
        public void SetRSMScannerStateAsync(RSMScanner scanner, GlobalEnumerations.RSMScannerStates state, int delay)
        {
            ThreadPool.QueueUserWorkItem(o => SetRSMScannerStateSync(scanner, state, delay));
        }

        /// <summary>
        /// Sets the scanner's LED state after giving the scanner delay milliseconds to end its current command.
        /// </summary>
        public RSMStatus SetRSMScannerStateSync(RSMScanner scanner, GlobalEnumerations.RSMScannerStates state, int delay)
        {
            Thread.Sleep(delay);
            RSMStatus status = RSMControl.SetScannerState(scanner, state);
            if (status == RSMStatus.ERR_NONE)
            {
                scanner.State = state;
            }
            return status;
        }

        /// <summary>
        /// True when the scanner (same model and serial number) is connected now.
        /// </summary>
        public bool IsScannerAlive(RSMScanner scanner)
        {
            return FindLive(scanner) != null;
        }

        /// <summary>
        /// Reads the configuration name back from the scanner. ERR_NOT_SUPPORTED when the scanner cannot tell it.
        /// </summary>
        public RSMStatus RefreshConfigName(ref RSMScanner scanner)
        {
            RSMScanner live = FindLive(scanner);
            if (live == null)
            {
                return RSMStatus.ERR_SCANNER_NOT_FOUND;
            }
            if (!live.IsRSM2)
            {
                return RSMStatus.ERR_NOT_SUPPORTED;
            }
            scanner.ConfigName = live.ConfigName;
            scanner.IsRSM2 = live.IsRSM2;
            return RSMStatus.ERR_NONE;
        }

        /// <summary>
        /// How often a failed firmware transfer is tried again, from the settings.
        /// </summary>
        public int GetMaximumFirmwareUpdateRetryAttempts()
        {
            return Int32.Parse(Resources.GetSettingNode("/appconfig/settings/firmware-update/max-retry-attempts"));
        }

        private RSMScanner FindLive(RSMScanner scanner)
        {
            return RSMControl.GetLocalScanners().FirstOrDefault(s => s.SerialNumber == scanner.SerialNumber && s.Model == scanner.Model);
        }
        #endregion

        #region Statistics
        /// <summary>
        /// Writes the statistics read from a scanner to a CSV file: the scanner's identity, then one line per statistic.
        /// </summary>
        public void ExportStatisticsToCSV(StatScanner statistics, string fileName)
        {
            ReportContent csv = new ReportContent { Columns = new[] { "Model", "Serial number", "Firmware", "Read at" } };
            csv.AddRow(statistics.Model, statistics.SerialNumber, statistics.Firmware, statistics.TimeStamp.ToString("yyyy-MM-dd HH:mm:ss"));
            csv.AddRow("Category", "Item", "Statistic", "Value", "Unit");
            foreach (StatDefinitionItem item in statistics.Statistics)
            {
                csv.AddRow(item.CategoryName, item.ItemID.ToString(), item.Header, item.Value, item.ItemUnit);
            }
            ReportWriter.WriteCsv(csv, fileName);
        }
        #endregion
    }
}
