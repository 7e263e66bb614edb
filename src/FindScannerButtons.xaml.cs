using System.Windows;
using System.Windows.Controls;

namespace NGDialogs
{
    /// <summary>
    /// The button bar under the firmware update panel. It binds to the panel's ScannerUpdateData:
    /// Cancel shows while an update can be abandoned, Print Report once it has ended.
    /// </summary>
    public partial class FindScannerButtons : UserControl
    {
        #region Delegates and events
        public delegate void CancelDelegate();
        public delegate void ShowDSLDelegate();
        public delegate void UpdateAnotherDelegate();
        public delegate void PrintActivityReportDelegate();

        public event CancelDelegate Cancel;
        public event ShowDSLDelegate ShowDSL;
        public event UpdateAnotherDelegate UpdateAnother;
        public event PrintActivityReportDelegate PrintActivityReport;
        #endregion

        public FindScannerButtons()
        {
            InitializeComponent();
        }

        #region Public methods
        /// <summary>Offers to update another scanner once an update has ended.</summary>
        public void ShowUpdateAnother()
        {
            Dispatcher.Invoke(() => btnUpdateAnother.Visibility = Visibility.Visible);
        }

        /// <summary>While an update runs, neither another scanner nor the multiple-scanner mode can be chosen.</summary>
        public void SwitchUIToLoadingMode()
        {
            btnUpdateAnother.Visibility = Visibility.Collapsed;
            btnShowDSL.IsEnabled = false;
        }

        /// <summary>A Direct Bluetooth scanner cannot be loaded with others.</summary>
        public void DisableDSLButton()
        {
            btnShowDSL.IsEnabled = false;
        }
        #endregion

        #region Button handlers
        private void btnCancel_Click(object sender, RoutedEventArgs e) { Cancel?.Invoke(); }
        private void btnShowDSL_Click(object sender, RoutedEventArgs e) { ShowDSL?.Invoke(); }
        private void btnUpdateAnother_Click(object sender, RoutedEventArgs e) { UpdateAnother?.Invoke(); }
        private void btnPrintActivityReport_Click(object sender, RoutedEventArgs e) { PrintActivityReport?.Invoke(); }
        #endregion
    }
}
