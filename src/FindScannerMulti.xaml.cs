using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Lists the scanners found (or none) and hands back the chosen one for its configuration to
    /// be loaded; with none found it offers another search or the test barcode.
    /// </summary>
    public partial class FindScannerMulti : UserControl
    {
        private List<RSMScanner> _Scanners = new List<RSMScanner>();
        private GlobalEnumerations.FindScannerMode _Mode;
        private ScannerListener _Listener;

        /// <summary>
        /// The configuration file to load on the chosen scanner, if any.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// True when the list comes from a search on the serial port.
        /// </summary>
        public bool IsRS232 { get; set; }

        public FindScannerMulti()
        {
            InitializeComponent();
            Unloaded += (s, e) => { if (_Listener != null) _Listener.StopListners(); };
        }

        public void SetScannerList(List<RSMScanner> Scanners)
        {
            _Scanners = Scanners ?? new List<RSMScanner>();
        }

        /// <summary>
        /// Binds the scanner list to the view.
        /// </summary>
        public void CreateBinder()
        {
            lvScanners.ItemsSource = _Scanners;
            tbkFileName.Text = FileName;
        }

        public void SetScannerAction(GlobalEnumerations.FindScannerMode Mode)
        {
            _Mode = Mode;
        }

        /// <summary>
        /// Shows what the search was started for, as the caller describes it.
        /// </summary>
        public void SetScannerContext(object Context)
        {
            tbkContext.Text = Context as string ?? string.Empty;
        }

        /// <summary>
        /// Shows the list or the no-scanner message, and the buttons that fit the mode.
        /// </summary>
        public void SetListView()
        {
            bool none = _Scanners.Count == 0;
            tbkNoScanner.Visibility = none ? Visibility.Visible : Visibility.Collapsed;
            tbkUserMessage.Visibility = lvScanners.Visibility = none ? Visibility.Collapsed : Visibility.Visible;
            btnTestBarcode.Visibility = none && _Mode == GlobalEnumerations.FindScannerMode.PreferenceFindScanner
                ? Visibility.Visible : Visibility.Collapsed;
            btnSelect.Visibility = none ? Visibility.Collapsed : Visibility.Visible;
            if (_Scanners.Count == 1)
                lvScanners.SelectedIndex = 0;
        }

        private void lvScanners_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            btnSelect.IsEnabled = lvScanners.SelectedItem != null;
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            btnSearch.IsEnabled = false;
            // A list from a serial search is searched again on the serial port.
            _Listener = new ScannerListener(IsRS232, Dispatcher);
            _Listener.SearchCompleted += found =>
            {
                btnSearch.IsEnabled = true;
                SetScannerList(found);
                CreateBinder();
                SetListView();
            };
            _Listener.StartSearch();
        }

        private void btnSelect_Click(object sender, RoutedEventArgs e)
        {
            RSMScanner scanner = (RSMScanner)lvScanners.SelectedItem;
            FirmwareUpdateItem item = new FirmwareUpdateItem();
            item.Scanner = scanner;
            item.PlugInVersionObject = scanner.PlugIn;
            item.ConfigurationType = string.IsNullOrEmpty(FileName)
                ? GlobalEnumerations.ConfigurationTypes.BackupAndCurrentConfiguration
                : GlobalEnumerations.ConfigurationTypes.LoadConfigurationFromFile;
            item.ConfigurationFileUri = FileName;
            RaiseNGFindScannerRoutedEvent(GlobalEnumerations.FindScannerAction.UpdateThisScanner, new List<RSMScanner> { scanner }, item);
        }

        private void btnTestBarcode_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGFindScannerRoutedEvent(GlobalEnumerations.FindScannerAction.NoScannerFoundTroubleShootBarCode, null, null);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGFindScannerRoutedEvent(GlobalEnumerations.FindScannerAction.Cancel, null, null);
        }

        private void RaiseNGFindScannerRoutedEvent(GlobalEnumerations.FindScannerAction ScannerAction, List<RSMScanner> ScannerList, FirmwareUpdateItem UpdateData)
        {
            if (_Listener != null)
                _Listener.StopListners();
            NGFindScannerRoutedEventArgs args = new NGFindScannerRoutedEventArgs();
            args.FindScannerAction = ScannerAction;
            args.RoutedEvent = NGFindScannerRoutedEvents.NGFindScannerRoutedEvent;
            args.RSMScanners = ScannerList;
            args.FirmwareUpdateData = UpdateData;
            RaiseEvent(args);
        }
    }
}
