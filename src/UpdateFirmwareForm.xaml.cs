using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// The form of the firmware update panel: the scanner and firmware from the panel's
    /// ScannerUpdateData, the configuration to load after the update (keep current, defaults or a
    /// file), and the buttons that ask the host to select firmware, check for updates, update or cancel.
    /// </summary>
    public partial class UpdateFirmwareForm : UserControl
    {
        #region Delegates and events
        public delegate void UpdateFirmwareDelegate();
        public delegate void CancelFirmwareUpdateDelegate();
        public delegate void SelectFirmwareDelegate();
        public delegate void CheckForUpdatesDelegate();
        public delegate void SetConfigurationTypeDelegate(GlobalEnumerations.ConfigurationTypes ConfigType);

        public event UpdateFirmwareDelegate UpdateFirmware;
        public event CancelFirmwareUpdateDelegate CancelFirmwareUpdate;
        public event SelectFirmwareDelegate SelectFirmware;
        public event CheckForUpdatesDelegate CheckForUpdates;
        /// <summary>The user chose a configuration; for a file, ConfigurationFile names it.</summary>
        public event SetConfigurationTypeDelegate SetConfigurationType;
        #endregion

        private string _ConfigurationFile = String.Empty;

        public UpdateFirmwareForm()
        {
            InitializeComponent();
        }

        /// <summary>The configuration file chosen with the "from file" option.</summary>
        public string ConfigurationFile
        {
            get { return _ConfigurationFile; }
            private set
            {
                _ConfigurationFile = value ?? String.Empty;
                tbkConfigurationFile.Text = Path.GetFileName(_ConfigurationFile);
            }
        }

        #region Public methods
        /// <summary>Makes the form ready for the next scanner: every option back, keep-current chosen.</summary>
        public void ResetFirmwareForm()
        {
            spConfiguration.IsEnabled = spFirmwareButtons.IsEnabled = btnUpdate.IsEnabled = true;
            rbUpFirmScanSetKeep.IsEnabled = true;
            rbUpFirmScanSetKeep.Visibility = Visibility.Visible;
            UndoSelection(GlobalEnumerations.ConfigurationTypes.BackupAndCurrentConfiguration, String.Empty);
        }

        /// <summary>
        /// The current settings cannot be kept: the option is hidden (for several scanners, hide
        /// true) or disabled, and defaults are chosen unless a file is.
        /// </summary>
        public void DisableCurrentSettingsOption(bool hide)
        {
            rbUpFirmScanSetKeep.IsEnabled = false;
            rbUpFirmScanSetKeep.Visibility = hide ? Visibility.Collapsed : Visibility.Visible;
            if (rbUpFirmScanSetFile.IsChecked != true)
            {
                rbUpFirmScanSetDefault.IsChecked = true;
            }
        }

        /// <summary>The scanner's plug-in is available again: keeping the current settings is offered and chosen.</summary>
        public void EnableDefaultConfigOption()
        {
            rbUpFirmScanSetKeep.IsEnabled = true;
            rbUpFirmScanSetKeep.Visibility = Visibility.Visible;
            UndoSelection(GlobalEnumerations.ConfigurationTypes.BackupAndCurrentConfiguration, String.Empty);
        }

        /// <summary>The update starts: the choices are locked until ResetFirmwareForm.</summary>
        public void SetFirmwareFormForUpdate()
        {
            spConfiguration.IsEnabled = spFirmwareButtons.IsEnabled = btnUpdate.IsEnabled = false;
        }

        /// <summary>Shows a configuration choice again (after a refused one) without raising SetConfigurationType.</summary>
        public void UndoSelection(GlobalEnumerations.ConfigurationTypes ConfigType, string ConfigFile)
        {
            ConfigurationFile = ConfigType == GlobalEnumerations.ConfigurationTypes.LoadConfigurationFromFile ? ConfigFile : String.Empty;
            rbUpFirmScanSetKeep.IsChecked = ConfigType == GlobalEnumerations.ConfigurationTypes.BackupAndCurrentConfiguration;
            rbUpFirmScanSetDefault.IsChecked = ConfigType == GlobalEnumerations.ConfigurationTypes.DefaultConfiguration;
            rbUpFirmScanSetFile.IsChecked = ConfigType == GlobalEnumerations.ConfigurationTypes.LoadConfigurationFromFile;
        }
        #endregion

        #region Handlers
        /// <summary>
        /// Click comes only from the user. For a file the file is chosen first; when the user
        /// chooses none, the previous choice (kept in the bound ScannerUpdateData) is shown again.
        /// </summary>
        private void rbConfiguration_Click(object sender, RoutedEventArgs e)
        {
            if (sender == rbUpFirmScanSetKeep)
            {
                ConfigurationFile = String.Empty;
                SetConfigurationType?.Invoke(GlobalEnumerations.ConfigurationTypes.BackupAndCurrentConfiguration);
            }
            else if (sender == rbUpFirmScanSetDefault)
            {
                ConfigurationFile = String.Empty;
                SetConfigurationType?.Invoke(GlobalEnumerations.ConfigurationTypes.DefaultConfiguration);
            }
            else
            {
                OpenFileDialog dialog = new OpenFileDialog
                {
                    InitialDirectory = Paths.ConfigurationPath,
                    Filter = "Configuration files|*" + Paths.GetSetting("/appconfig/settings/file/configuration/extension")
                };
                if (dialog.ShowDialog() == true)
                {
                    ConfigurationFile = dialog.FileName;
                    SetConfigurationType?.Invoke(GlobalEnumerations.ConfigurationTypes.LoadConfigurationFromFile);
                }
                else if (DataContext is ScannerUpdateData data)
                {
                    UndoSelection(data.ConfigurationType, data.NewConfigurationUri);
                }
            }
        }

        private void btnUpdate_Click(object sender, RoutedEventArgs e) { UpdateFirmware?.Invoke(); }
        private void btnCancel_Click(object sender, RoutedEventArgs e) { CancelFirmwareUpdate?.Invoke(); }
        private void btnSelectFirmware_Click(object sender, RoutedEventArgs e) { SelectFirmware?.Invoke(); }
        private void btnCheckForUpdates_Click(object sender, RoutedEventArgs e) { CheckForUpdates?.Invoke(); }
        #endregion
    }
}
