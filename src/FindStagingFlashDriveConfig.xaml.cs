using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace NGDialogs
{
    /// <summary>
    /// Lists the scanner folders of a staging flash drive and hands back the one the user opens.
    /// </summary>
    public partial class FindStagingFlashDriveConfig : UserControl
    {
        #region #### DELEGATES AND EVENTS ####
        public delegate void LoadDialogTitleValueDelegate(string TitleValue);
        public delegate void CloseDialogDelegate();
        public delegate void OpenStagingFlashDriveDelegate(string SelectedScannerPath);
        public delegate void BackStagingFlashDriveDelegate();

        public event LoadDialogTitleValueDelegate LoadDialogTitleValue;
        public event CloseDialogDelegate CloseDialog;
        /// <summary>
        /// Raised with the full path of the chosen scanner folder.
        /// </summary>
        public event OpenStagingFlashDriveDelegate OpenStagingFlashDrive;
        /// <summary>
        /// Raised when the user goes back to choose another drive.
        /// </summary>
        public event BackStagingFlashDriveDelegate BackStagingFlashDrive;
        #endregion

        private readonly string _DrivePath;

        #region #### METHODS ####
        /// <param name="DrivePath">the staging folder of the flash drive</param>
        public FindStagingFlashDriveConfig(string DrivePath)
        {
            InitializeComponent();
            _DrivePath = DrivePath;
            tbkDrivePath.Text = DrivePath;
            Loaded += (s, e) => LoadDialogTitleValue?.Invoke(tbkTitle.Text);
        }

        /// <summary>
        /// Lists the scanner folders of the drive; with SelectFirst the first one starts selected.
        /// </summary>
        public void SetScanner(bool SelectFirst)
        {
            lstScanners.ItemsSource = Directory.Exists(_DrivePath)
                ? new DirectoryInfo(_DrivePath).GetDirectories().OrderBy(d => d.Name).ToList()
                : null;
            tbkNoScanners.Visibility = lstScanners.Items.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
            lstScanners.SelectedIndex = SelectFirst && lstScanners.Items.Count > 0 ? 0 : -1;
        }

        private void lstScanners_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            btnOpen.IsEnabled = lstScanners.SelectedItem != null;
        }

        private void btnOpen_Click(object sender, RoutedEventArgs e)
        {
            OpenStagingFlashDrive?.Invoke(((DirectoryInfo)lstScanners.SelectedItem).FullName);
            CloseDialog?.Invoke();
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            BackStagingFlashDrive?.Invoke();
            CloseDialog?.Invoke();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            CloseDialog?.Invoke();
        }
        #endregion
    }
}
