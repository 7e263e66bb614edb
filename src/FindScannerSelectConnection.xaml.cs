using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using NGApplicationManager;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Asks how the scanner is connected, searches the attached scanners of that kind and raises
    /// the find scanner action that the result calls for.
    /// </summary>
    public partial class FindScannerSelectConnection : UserControl
    {
        #region #### DELEGATES AND EVENTS ####
        public delegate void LoadDialogTitleValueDelegate(string TitleValue);

        public event LoadDialogTitleValueDelegate LoadDialogTitleValue;
        #endregion

        /// <summary>
        /// What the found scanners are for; it decides the action raised when none is found.
        /// </summary>
        public enum ConnectionFlowType
        {
            CONFIGURATION_LOAD_FLOW,
            PREFERENCE_FIND_FLOW
        }

        #region #### PROPERTIES ####
        public ConnectionFlowType FlowType { get; set; }

        /// <summary>
        /// The search for scanners on USB or Bluetooth, once started.
        /// </summary>
        public ScannerListener ScannerList { get; private set; }

        /// <summary>
        /// The search for a scanner on the serial port, once started.
        /// </summary>
        public ScannerListener RS232Scanner { get; private set; }

        /// <summary>
        /// True while a search is running.
        /// </summary>
        public bool IsLoading
        {
            get { return (ScannerList != null && ScannerList.IsSearching) || (RS232Scanner != null && RS232Scanner.IsSearching); }
        }
        #endregion

        #region #### METHODS ####
        public FindScannerSelectConnection()
        {
            InitializeComponent();
            Loaded += (s, e) => LoadDialogTitleValue?.Invoke(tbkTitle.Text);
        }

        /// <summary>
        /// Names the configuration that the found scanner is for.
        /// </summary>
        public void SetScanner(Scanner ScannerObject)
        {
            tbkConfigName.Text = ScannerObject == null ? string.Empty : ScannerObject.ConfigName;
        }

        /// <summary>
        /// The serial port flow: the scanner is searched on RS232 at once.
        /// </summary>
        public void GotoSPCIFlow()
        {
            rbRS232.IsChecked = true;
            StartSearch();
        }

        /// <summary>
        /// Stops a running search.
        /// </summary>
        public void CancelScannerConnection()
        {
            if (ScannerList != null)
                ScannerList.StopListners();
            if (RS232Scanner != null)
                RS232Scanner.StopListners();
            ShowSearching(false);
        }

        /// <summary>
        /// Gives the serial port scanners found back to the idle state.
        /// </summary>
        public void ReleaseScanner()
        {
            foreach (RSMScanner scanner in RS232Scanner.Scanners)
            {
                ApplicationManager.GetManager().SetRSMScannerStateAsync(scanner, GlobalEnumerations.RSMScannerStates.Idle, 500);
            }
        }

        private void StartSearch()
        {
            bool rs232 = rbRS232.IsChecked == true;
            ScannerListener listener = new ScannerListener(rs232, Dispatcher);
            if (rs232)
                RS232Scanner = listener;
            else
                ScannerList = listener;
            listener.SearchCompleted += Listener_SearchCompleted;
            ShowSearching(true);
            listener.StartSearch();
        }

        private void ShowSearching(bool searching)
        {
            tbkSearching.Visibility = searching ? Visibility.Visible : Visibility.Collapsed;
            btnFind.IsEnabled = rbUSB.IsEnabled = rbRS232.IsEnabled = !searching;
        }

        private void Listener_SearchCompleted(List<RSMScanner> Scanners)
        {
            ShowSearching(false);
            GlobalEnumerations.FindScannerAction action = GlobalEnumerations.FindScannerAction.MultipleScannerFound;
            if (Scanners.Count == 0)
            {
                action = FlowType == ConnectionFlowType.CONFIGURATION_LOAD_FLOW
                    ? GlobalEnumerations.FindScannerAction.NoScannerFoundTool
                    : GlobalEnumerations.FindScannerAction.NoScannerFoundPreferenceTool;
            }
            RaiseNGFindScannerRoutedEvent(action, Scanners);
        }

        private void btnFind_Click(object sender, RoutedEventArgs e)
        {
            StartSearch();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            CancelScannerConnection();
            RaiseNGFindScannerRoutedEvent(GlobalEnumerations.FindScannerAction.Cancel, null);
        }

        private void RaiseNGFindScannerRoutedEvent(GlobalEnumerations.FindScannerAction ScannerAction, List<RSMScanner> ScannerList)
        {
            NGFindScannerRoutedEventArgs args = new NGFindScannerRoutedEventArgs();
            args.FindScannerAction = ScannerAction;
            args.RoutedEvent = NGFindScannerRoutedEvents.NGFindScannerRoutedEvent;
            args.RSMScanners = ScannerList;
            RaiseEvent(args);
        }
        #endregion
    }
}
