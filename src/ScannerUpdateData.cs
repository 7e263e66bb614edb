using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;
using NGApplicationManager;
using NGDialogs.Properties;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// The data a firmware update panel binds to: the scanner, the firmware and configuration chosen
    /// for it, the progress of the update, and the timers that fail a step the scanner does not
    /// finish in time. Each timer counts down once a second, shows the seconds left in
    /// TimeoutMessage and raises its event when it runs out.
    /// </summary>
    public class ScannerUpdateData : INotifyPropertyChanged
    {
        #region Delegates and events
        public delegate void ScanerRebootTimeoutDelegate(string SerialNumber, string Model);
        public delegate void ScanerResetTimeoutDelegate(string SerialNumber, string Model);
        public delegate void ScanerAutoConfigTimeoutDelegate(string SerialNumber);
        public delegate void BTWaitTimeoutDelegate(string SerialNumber, string Model);
        public delegate void ScanerDirectBTTimeoutDelegate(string SerialNumber, string Model);

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>The rebooted scanner was not found again in time.</summary>
        public event ScanerRebootTimeoutDelegate ScanerRebootTimeout;
        /// <summary>The scanner reset to defaults was not found again in time.</summary>
        public event ScanerResetTimeoutDelegate ScannerResetTimeout;
        /// <summary>The scanner has settled; its configuration can be loaded.</summary>
        public event ScanerAutoConfigTimeoutDelegate ScanerAutoConfigTimeout;
        /// <summary>The cordless scanners of a base did not reconnect in time.</summary>
        public event BTWaitTimeoutDelegate BTWaitTimeout;
        /// <summary>The Direct Bluetooth scanner was not paired again in time.</summary>
        public event ScanerDirectBTTimeoutDelegate DirectBTTimeout;
        #endregion

        #region Timers
        private const string SETTINGS = "/appconfig/settings/firmware-update/timers/";
        private readonly DispatcherTimer rebootTimer, resetTimer, autoConfigTimer, btWaitTimer, directBTTimer;

        public ScannerUpdateData()
        {
            rebootTimer = CreateTimer("Waiting for the scanner to restart: {0} s", () => ScanerRebootTimeout?.Invoke(SerialNumber, ScannerModel));
            resetTimer = CreateTimer("Waiting for the scanner to reset: {0} s", () => ScannerResetTimeout?.Invoke(SerialNumber, ScannerModel));
            autoConfigTimer = CreateTimer(null, () => ScanerAutoConfigTimeout?.Invoke(SerialNumber));
            btWaitTimer = CreateTimer("Waiting for the cordless scanners: {0} s", () => BTWaitTimeout?.Invoke(SerialNumber, ScannerModel));
            directBTTimer = CreateTimer("Scan the pairing barcode within {0} s", () => DirectBTTimeout?.Invoke(SerialNumber, ScannerModel));
        }

        /// <summary>
        /// Makes a one-second timer whose Tag holds the seconds left. At each tick it shows the
        /// seconds left with waitMessage (when given); at zero it stops and calls expired.
        /// </summary>
        private DispatcherTimer CreateTimer(string waitMessage, Action expired)
        {
            DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
            timer.Tick += delegate
            {
                int left = (int)timer.Tag - 1;
                timer.Tag = left;
                if (left > 0)
                {
                    if (waitMessage != null)
                    {
                        TimeoutMessage = String.Format(waitMessage, left);
                    }
                    return;
                }
                timer.Stop();
                TimeoutMessage = String.Empty;
                expired();
            };
            return timer;
        }

        /// <summary>
        /// (Re)starts a timer with the number of seconds that the settings give under settingName.
        /// </summary>
        private void StartTimer(DispatcherTimer timer, string settingName)
        {
            timer.Stop();
            timer.Tag = Int32.Parse(ApplicationManager.GetManager().Resources.GetSettingNode(SETTINGS + settingName));
            timer.Start();
        }

        private void StopTimer(DispatcherTimer timer)
        {
            timer.Stop();
            TimeoutMessage = String.Empty;
        }

        public void StartRebootTimer() { StartTimer(rebootTimer, "reboot"); }
        public void StopRebootTimer() { StopTimer(rebootTimer); }
        public void StartResetTimer() { StartTimer(resetTimer, "reset"); }
        public void StopResetTimer() { StopTimer(resetTimer); }
        public void StartAutoConfigTimer() { StartTimer(autoConfigTimer, "auto-config"); }
        public void StopAutoConfigTimer() { StopTimer(autoConfigTimer); }
        public void StartBTScannerWaitTimer() { StartTimer(btWaitTimer, "bluetooth-wait"); }
        public void StopBTScannerWaitTimer() { StopTimer(btWaitTimer); }
        public void StartDirectBTPairingTimer() { StartTimer(directBTTimer, "directbt-pairing"); }
        public void StopDirectBTPairingTimer() { StopTimer(directBTTimer); }
        #endregion

        #region Scanner and firmware
        private string _HeaderImage, _ScannerFamily, _ScannerModel, _SerialNumber, _PlugInName;
        private ScannerPlugInVersion _PlugInVersion;
        private string _ExistingFirmware, _NewFirmware, _NewFirmwareUri, _NewConfigurationUri;
        private GlobalEnumerations.ConfigurationTypes _ConfigurationType = GlobalEnumerations.ConfigurationTypes.BackupAndCurrentConfiguration;

        /// <summary>Path or pack URI of the picture of the scanner's plug-in.</summary>
        public string HeaderImage { get { return _HeaderImage; } set { Set(ref _HeaderImage, value); } }
        public string ScannerFamily { get { return _ScannerFamily; } set { Set(ref _ScannerFamily, value); } }
        public string ScannerModel { get { return _ScannerModel; } set { Set(ref _ScannerModel, value); } }
        public string SerialNumber { get { return _SerialNumber; } set { Set(ref _SerialNumber, value); } }
        public string PlugInName { get { return _PlugInName; } set { Set(ref _PlugInName, value); } }
        /// <summary>The plug-in version whose firmware is loaded.</summary>
        public ScannerPlugInVersion PlugInVersion { get { return _PlugInVersion; } set { Set(ref _PlugInVersion, value); } }
        public string ExistingFirmware { get { return _ExistingFirmware; } set { Set(ref _ExistingFirmware, value); } }
        public string NewFirmware { get { return _NewFirmware; } set { Set(ref _NewFirmware, value); } }
        public string NewFirmwareUri { get { return _NewFirmwareUri; } set { Set(ref _NewFirmwareUri, value); } }
        /// <summary>The configuration file loaded after the update (backup, defaults or the user's file).</summary>
        public string NewConfigurationUri { get { return _NewConfigurationUri; } set { Set(ref _NewConfigurationUri, value); } }
        public GlobalEnumerations.ConfigurationTypes ConfigurationType { get { return _ConfigurationType; } set { Set(ref _ConfigurationType, value); } }
        #endregion

        #region Progress
        private string _UpdateProgressMessage, _BarberPoleState, _RetryMessage, _TimeoutMessage;
        private int _UpdateProgressPercentage;
        private Visibility _ShowCancelButton = Visibility.Visible, _ShowConnectionError = Visibility.Collapsed,
            _ShowDetails = Visibility.Hidden, _ShowProgressButtons = Visibility.Collapsed, _ShowRetryMessage = Visibility.Collapsed;

        public string UpdateProgressMessage { get { return _UpdateProgressMessage; } set { Set(ref _UpdateProgressMessage, value); } }
        public int UpdateProgressPercentage { get { return _UpdateProgressPercentage; } set { Set(ref _UpdateProgressPercentage, value); } }
        public string RetryMessage { get { return _RetryMessage; } set { Set(ref _RetryMessage, value); } }
        public string TimeoutMessage { get { return _TimeoutMessage; } set { Set(ref _TimeoutMessage, value); } }

        /// <summary>The busy animation runs until this is set to "Stop" (NGDialogsRes.Stop26).</summary>
        public string BarberPoleState
        {
            get { return _BarberPoleState; }
            set { Set(ref _BarberPoleState, value); OnPropertyChanged(nameof(ShowBarberPole)); }
        }

        /// <summary>The busy animation shows while the update runs: not stopped and no end buttons shown.</summary>
        public Visibility ShowBarberPole
        {
            get { return _BarberPoleState == NGDialogsRes.Stop26 || _ShowProgressButtons == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible; }
        }

        public Visibility ShowCancelButton { get { return _ShowCancelButton; } set { Set(ref _ShowCancelButton, value); } }
        public Visibility ShowConnectionError { get { return _ShowConnectionError; } set { Set(ref _ShowConnectionError, value); } }
        /// <summary>Shows the note that the current settings cannot be kept with this firmware.</summary>
        public Visibility ShowDetails { get { return _ShowDetails; } set { Set(ref _ShowDetails, value); } }
        public Visibility ShowProgressButtons
        {
            get { return _ShowProgressButtons; }
            set { Set(ref _ShowProgressButtons, value); OnPropertyChanged(nameof(ShowBarberPole)); }
        }
        public Visibility ShowRetryMessage { get { return _ShowRetryMessage; } set { Set(ref _ShowRetryMessage, value); } }
        #endregion

        #region INotifyPropertyChanged
        private void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            field = value;
            OnPropertyChanged(name);
        }

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
        #endregion
    }
}
