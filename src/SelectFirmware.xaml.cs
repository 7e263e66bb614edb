using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Lists the installed firmware versions of the scanner's plug-in that support its model and
    /// hands the chosen one to the host as a SelectFirmwareItem.
    /// </summary>
    public partial class SelectFirmware : UserControl
    {
        #region Delegates and events
        public delegate void LoadDialogTitleValueDelegate(string TitleValue);
        public delegate void SelectFirmwareVersionDelegate(SelectFirmwareItem FirmwareItem);
        public delegate void CloseDialogDelegate();

        public event LoadDialogTitleValueDelegate LoadDialogTitleValue;
        public event SelectFirmwareVersionDelegate SelectFirmwareVersion;
        public event CloseDialogDelegate CloseDialog;
        #endregion

        private readonly RSMScanner _Scanner;
        private readonly ScannerPlugIn _ScannerPlugIn;

        public SelectFirmware(RSMScanner scanner, ScannerPlugIn plugin)
        {
            InitializeComponent();
            _Scanner = scanner;
            _ScannerPlugIn = plugin;
        }

        /// <summary>
        /// Sets the title and lists the available versions for the scanner's model, the one the
        /// update would load (the latest) chosen first.
        /// </summary>
        public void LoadData()
        {
            LoadDialogTitleValue?.Invoke("Select Firmware");
            lstFirmware.ItemsSource = _ScannerPlugIn.Versions
                .Where(v => v.IsAvailable && v.Models.Contains(_Scanner.Model)).ToList();
            lstFirmware.SelectedItem = _ScannerPlugIn.LatestPlugIn;
            if (lstFirmware.SelectedItem == null && lstFirmware.Items.Count > 0)
            {
                lstFirmware.SelectedIndex = 0;
            }
        }

        #region Handlers
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            ScannerPlugInVersion version = lstFirmware.SelectedItem as ScannerPlugInVersion;
            if (version == null)
            {
                return;
            }
            SelectFirmwareVersion?.Invoke(new SelectFirmwareItem
            {
                Firmware = version.FirmwareDisplayName,
                FirmwareUri = version.FilePaths[GlobalEnumerations.ScannerPluginFileTypes.Firmware],
                PlugInVersion = version
            });
            CloseDialog?.Invoke();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            CloseDialog?.Invoke();
        }
        #endregion
    }
}
