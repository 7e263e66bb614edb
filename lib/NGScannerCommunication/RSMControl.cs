using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using NGSolutionGlobals;
using ScannerStandIn;

namespace NGScannerCommunication
{
    /// <summary>
    /// Talks to the attached scanners through the scanner driver (here the stand-in device set): discovery,
    /// firmware transfer, configuration, defaults, reboot and unpairing. Events are raised on the thread of the
    /// caller that started the operation, or, for a caller without a synchronization context and for
    /// discovery, on the thread that created this control.
    /// </summary>
    public class RSMControl
    {
        #region Fields
        private readonly StandInDeviceSet _Devices;
        private readonly SynchronizationContext _Context;
        /// <summary>The running operations by user state; true once CancelAsync was called for it.</summary>
        private readonly Dictionary<object, bool> _Pending = new Dictionary<object, bool>();
        #endregion

        #region Events
        public event RSMScannerDiscoveryEventHandler ScannersFound;
        public event RSMScannerDiscoveryEventHandler ScannersLost;
        public event UpdateFirmwareProgressChangedEventHandler UpdateFirmwareProgressChanged;
        public event RSMAsyncCompletedEventHandler UpdateFirmwareCompleted;
        public event ConfigureScannersProgressChangedEventHandler ConfigureScannersProgressChanged;
        public event RSMAsyncCompletedEventHandler ConfigureScannersCompleted;
        #endregion

        #region Constructor
        public RSMControl()
        {
            _Context = SynchronizationContext.Current ?? new SynchronizationContext();
            _Devices = StandInDeviceSet.Current;
            _Devices.Arrived += devices => RaiseDiscovery(ScannersFound, devices);
            _Devices.Removed += devices => RaiseDiscovery(ScannersLost, devices);
        }

        /// <summary>
        /// Fills in the plug-in versions of each scanner this control reports; set by the application manager.
        /// </summary>
        public Action<RSMScanner> ScannerPlugInResolver { get; set; }
        #endregion

        #region Discovery
        public RSMStatus GetLocalScanners(out List<RSMScanner> scanners)
        {
            scanners = GetLocalScanners();
            return RSMStatus.NoError;
        }

        /// <summary>
        /// The scanners connected now, new objects on every call.
        /// </summary>
        public List<RSMScanner> GetLocalScanners()
        {
            StandInDevice[] connected = _Devices.Connected();
            return connected.Select(d => ToRSMScanner(d, connected)).ToList();
        }

        /// <summary>
        /// Lists the connected scanners on a worker thread and reports them through ScannersFound, unless
        /// CancelAsync was called with the user state meanwhile.
        /// </summary>
        public void GetLocalScannersAsync(object userState)
        {
            RSMScanner[] found = null;
            Run(userState, SynchronizationContext.Current ?? _Context, cancelled =>
                {
                    found = GetLocalScanners().ToArray();
                    return cancelled() ? DeviceResult.Cancelled : DeviceResult.Ok;
                },
                status =>
                {
                    if (status == RSMStatus.ERR_NONE)
                    {
                        ScannersFound?.Invoke(this, new RSMScannerDiscoveryArgs(found, userState));
                    }
                });
        }
        #endregion

        #region Asynchronous operations
        /// <summary>
        /// Sends a firmware file to the scanner, reporting the progress; the scanner keeps the image until
        /// ActivateNewFirmware reboots it.
        /// </summary>
        public void UpdateScannerFirmwareAsync(object userState, RSMScanner scanner, string firmwareFile)
        {
            SynchronizationContext context = SynchronizationContext.Current ?? _Context;
            Run(userState, context, cancelled => _Devices.TransferFirmware(scanner.Id, firmwareFile,
                    percent => context.Post(o => UpdateFirmwareProgressChanged?.Invoke(this, new UpdateFirmwareProgressChangedEventArgs(percent, userState)), null),
                    cancelled),
                status => UpdateFirmwareCompleted?.Invoke(this, new RSMAsyncCompletedEventArgs(status, userState)));
        }

        /// <summary>
        /// Sends the parameter values and the name of a configuration file to the scanner, reporting the progress.
        /// </summary>
        public void ConfigureScannersAsync(object userState, RSMScanner scanner, string configurationFile)
        {
            SynchronizationContext context = SynchronizationContext.Current ?? _Context;
            Run(userState, context, cancelled => _Devices.ApplyConfiguration(scanner.Id, configurationFile,
                    percent => context.Post(o => ConfigureScannersProgressChanged?.Invoke(this,
                        new ConfigureScannersProgressChangedEventArgs(percent, RSMStatus.ERR_NONE, userState)), null),
                    cancelled),
                status => ConfigureScannersCompleted?.Invoke(this, new RSMAsyncCompletedEventArgs(status, userState)));
        }

        /// <summary>
        /// Stops the operation started with this user state; it completes with ERR_CANCEL.
        /// </summary>
        public void CancelAsync(object userState)
        {
            lock (_Pending)
            {
                if (userState != null && _Pending.ContainsKey(userState))
                {
                    _Pending[userState] = true;
                }
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// Restores the scanner's default parameters; a hard reset also reboots it.
        /// </summary>
        public RSMStatus SetScannerDefaults(RSMScanner scanner, GlobalEnumerations.SetDefaultsTypes type)
        {
            return ToStatus(_Devices.SetDefaults(scanner.Id, type == GlobalEnumerations.SetDefaultsTypes.Hard));
        }

        /// <summary>
        /// Reboots the scanner into the firmware it took last; it is lost, then found again.
        /// </summary>
        public RSMStatus ActivateNewFirmware(RSMScanner scanner)
        {
            return ToStatus(_Devices.Reboot(scanner.Id));
        }

        public RSMStatus UnpairBTScanner(int scannerId)
        {
            return ToStatus(_Devices.Unpair(scannerId));
        }

        /// <summary>
        /// Sets the state that the scanner's LED shows.
        /// </summary>
        public RSMStatus SetScannerState(RSMScanner scanner, GlobalEnumerations.RSMScannerStates state)
        {
            return ToStatus(_Devices.SetState(scanner.Id, state.ToString()));
        }

        /// <summary>
        /// Reads the parameter values (by parameter number) of a connected scanner.
        /// </summary>
        public RSMStatus GetScannerParameters(RSMScanner scanner, out Dictionary<string, string> values)
        {
            StandInDevice device = _Devices.Connected().FirstOrDefault(d => d.Id == scanner.Id);
            values = device == null ? null : device.Parameters;
            return device == null ? RSMStatus.ERR_SCANNER_NOT_FOUND : RSMStatus.ERR_NONE;
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Runs a device operation on a worker thread under the user state, then posts its completion.
        /// </summary>
        private void Run(object userState, SynchronizationContext context, Func<Func<bool>, DeviceResult> operation, Action<RSMStatus> completed)
        {
            lock (_Pending)
            {
                _Pending[userState] = false;
            }
            ThreadPool.QueueUserWorkItem(state =>
            {
                RSMStatus status = ToStatus(operation(() => { lock (_Pending) { return _Pending[userState]; } }));
                lock (_Pending)
                {
                    _Pending.Remove(userState);
                }
                context.Post(o => completed(status), null);
            });
        }

        private void RaiseDiscovery(RSMScannerDiscoveryEventHandler handler, StandInDevice[] devices)
        {
            StandInDevice[] known = devices.Concat(_Devices.Connected()).ToArray();
            RSMScannerDiscoveryArgs args = new RSMScannerDiscoveryArgs(devices.Select(d => ToRSMScanner(d, known)).ToArray(), null);
            _Context.Post(o => handler?.Invoke(this, args), null);
        }

        /// <summary>
        /// The scanner as the dialogs see it. A cordless scanner's secondary model is its cradle's; a cradle's
        /// is the first cordless scanner behind it.
        /// </summary>
        private RSMScanner ToRSMScanner(StandInDevice device, StandInDevice[] known)
        {
            RSMScanner scanner = new RSMScanner(device.Model, device.SerialNumber, IPAddress.Loopback);
            scanner.Id = device.Id;
            scanner.ParentScannerID = device.ParentId;
            scanner.Firmware = device.Firmware;
            scanner.ConfigName = device.ConfigName;
            scanner.IsRSM2 = device.IsRSM2;
            scanner.ScannerType = (GlobalEnumerations.ScannerCommunicationMode)Enum.Parse(typeof(GlobalEnumerations.ScannerCommunicationMode), device.Connection);
            scanner.BluetoothState = device.BluetoothMode == "None" ? -1
                : (int)Enum.Parse(typeof(GlobalEnumerations.ScannerBluetoothModes), device.BluetoothMode);
            GlobalEnumerations.RSMScannerStates state;
            scanner.State = device.Busy ? GlobalEnumerations.RSMScannerStates.Downloading
                : Enum.TryParse(device.State, out state) ? state : GlobalEnumerations.RSMScannerStates.Unknown;
            StandInDevice secondary = known.FirstOrDefault(d => device.ParentId > 0 ? d.Id == device.ParentId : d.ParentId == device.Id);
            if (secondary != null)
            {
                scanner.SecondaryModel = secondary.Model;
                scanner.SecondaryFirmware = secondary.Firmware;
            }
            ScannerPlugInResolver?.Invoke(scanner);
            return scanner;
        }

        private static RSMStatus ToStatus(DeviceResult result)
        {
            switch (result)
            {
                case DeviceResult.Ok: return RSMStatus.ERR_NONE;
                case DeviceResult.Busy: return RSMStatus.ERR_SCANNER_BUSY;
                case DeviceResult.FileInvalid: return RSMStatus.ERR_FILE_INVALID;
                case DeviceResult.FirmwareResident: return RSMStatus.ERR_FIRMWARE_RESIDENT;
                case DeviceResult.NotSupported: return RSMStatus.ERR_NOT_SUPPORTED;
                case DeviceResult.Cancelled: return RSMStatus.ERR_CANCEL;
                default: return RSMStatus.ERR_SCANNER_NOT_FOUND;
            }
        }
        #endregion
    }
}
