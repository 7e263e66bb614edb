/*
 * Runs a firmware update for one scanner, or a group shown as multiple, from firmware and
 * configuration choice through upload, reboot, rediscovery and configuration load, and keeps an
 * activity report for the session. On the first Loaded it subscribes to the application manager's
 * RSMControl events, starts a session and builds a ScannerUpdateData binder that the view binds
 * to. An update starts a worker thread that calls UpdateScannerFirmwareAsync; its completion
 * reboots the scanner, and ScannerFound, matching serial number and model, calls LoadConfiguration
 * to reset or push the configuration. State is shared through UserState, isDone, _ScannerObject,
 * the binder's progress message and a static AutoResetEvent.
 */
using NGApplicationManager;
using NGCompositeControls;
using NGScannerCommunication;
using NGSolutionGlobals;
using NGCheckForUpdates;
using NGDialogs.Properties;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ApplicationManager = NGApplicationManager;


namespace NGDialogs
{
    /// <summary>
    /// Interaction logic for FindScannerFirmwareSingleFound.xaml
    /// </summary>
    public partial class FindScannerFirmwareSingleFound : UserControl
    {
        /// <summary>
        /// Signature of LoadDialogTitleValue, which the first Loaded raises once with DialogTitle
        /// for whatever subscribes.
        /// </summary>
        public delegate void LoadDialogTitleValueDelegate(string TitleValue);

        /// <summary>
        /// Signature of the public UpdateAnother event, raised with no arguments when the user asks
        /// to update another scanner.
        /// </summary>
        public delegate void UpdateAnotherDelegate();

        public event LoadDialogTitleValueDelegate LoadDialogTitleValue;
        /// <summary>
        /// Completion texts chosen per scanner: UPLOAD_COMPLETE_BTSCANNER when BluetoothState is
        /// DBPDirect, UPLOAD_COMPLETE otherwise, used both for the activity entry and for the
        /// progress message.
        /// </summary>
        private string 






            UPLOAD_COMPLETE = NGDialogsRes.UploadComplete266,
            UPLOAD_COMPLETE_BTSCANNER = NGDialogsRes.UploadCompleteAndSca_Message646;

        #region variabledeclaration
        /// <summary>
        /// Token of the current asynchronous operation, a freshly boxed Guid per start. Firmware
        /// completions are accepted only when e.UserState is this same object reference, and
        /// CancelFirmwareUpdate passes it to CancelAsync; while it is null no cancel request is
        /// sent.
        /// </summary>
        private object UserState = null;
        /// <summary>
        /// True when no update is in flight. ScannerFound ignores matching scanners while it is
        /// true, and LoadConfiguration does no work unless it is false, so the failure, cancel and
        /// success paths set it back to true to keep later discovery events from restarting work.
        /// </summary>
        private bool isDone = true;
        private int currentStep = 0;// current step in the overall process - e.g.: step 1, step 2, etc.
        /// <summary>
        /// Static, so every instance of this control shares one event. It starts signalled;
        /// ScannerFound and ScannerLost wait on it before touching state and set it when done,
        /// while the configuration progress and completion handlers, LoadConfiguration and
        /// UpdateAfterResettoDefault reset it on entry and set it again when they finish.
        /// </summary>
        private static System.Threading.AutoResetEvent autoEvent = new System.Threading.AutoResetEvent(true);
        #endregion

        #region Public and Private member variables

        /// <summary>
        /// Title text handed to LoadDialogTitleValue on the first load.
        /// </summary>
        private string DialogTitle = NGDialogsRes.UpdateFirmware259;
        private bool _IsInitialized = false;
        /// <summary>
        /// Set by SwitchToDSLMode; when true the Update button builds a FirmwareUpdateItem and
        /// raises a StartDSL routed event instead of updating the scanner from this control.
        /// </summary>
        private bool _IsDSL = false;
        /// <summary>
        /// Set by CancelUpdate; when the firmware completion reports ERR_CANCEL it makes the
        /// handler raise a further Cancel routed event.
        /// </summary>
        private bool _CloseAfterCancel = false;

        /// <summary>
        /// Set by SwtichToMultipleMode; CreateBinder then shows the multiple-selection texts
        /// instead of the scanner's firmware and serial number and preselects the default
        /// configuration.
        /// </summary>
        private bool _IsMultiple = false;

        /// <summary>
        /// Set only by the two-argument constructor for DBPDirect scanners. When true, a reboot,
        /// reset or Bluetooth wait timeout starts the pairing timer and shows the pairing panel
        /// instead of failing, and rediscovery stops that timer again.
        /// </summary>
        private bool _IsDirectBTScanner = false;

        /// <summary>
        /// Session report: ScannerTotal, UpdateSuccessTotal and UpdateFailTotal plus the
        /// ReportScanItem list that RecordActivity appends to, printed by PrintActivityReport.
        /// </summary>
        private ReportConfigData _ActivityData;

        /// <summary>
        /// Parsed configuration to load after the firmware: filled by LoadDOM from a file, by
        /// BackUpCurrentSettigns from the connected scanner or by GetDefaultConfiguration from the
        /// plugin version. LoadConfiguration does nothing while it is null, and choosing the
        /// default type in the form clears it.
        /// </summary>
        private Scanner _ScannerObject = null;

        private RSMScanner _Scanner;

        private ScannerPlugIn _ScannerPlugIn;

        /// <summary>
        /// Binding source set as DataContext of the content grid. Its progress message doubles as
        /// the step state read by IsBusy, ScannerFound, ScannerLost and LoadConfiguration, and its
        /// timers raise the timeout events handled below.
        /// </summary>
        private ScannerUpdateData UpdateScannerDataBINDER;

        private string _FirmwareFileName = String.Empty;

        private string _ConfigurationFileName = String.Empty;

        /// <summary>
        /// When a DBPWeb cradle with children is configured, TargetScannerList holds the children
        /// followed by the cradle and TargetScannerCount its starting size; the configuration
        /// completion removes each finished device, and after the last one the list is empty and
        /// the count zero.
        /// </summary>
        private int TargetScannerCount = 0;

        private List<RSMScanner> TargetScannerList = new List<RSMScanner>();

        /// <summary>
        /// Overall percentage across all targets, computed in the configuration progress handler
        /// and reused by LoadConfiguration as the starting percentage of the next device.
        /// </summary>
        private int progressComponent = 0;

        /// <summary>
        /// Retries of the current firmware upload; set to zero when UpdateSingleScannerFirmware
        /// starts an update and when IsReAttemptFirmwareUpdate gives up.
        /// </summary>
        private int firmwareRetryAttempts;
        #endregion

        #region Constructor and Init Calls
        /// <summary>
        /// Leaves _Scanner and _ScannerPlugIn unset and _IsDirectBTScanner false; CreateBinder
        /// skips all work while Scanner is null, so the Scanner property has to be set before
        /// Loaded for anything to be shown.
        /// </summary>
        public FindScannerFirmwareSingleFound()
        {
            InitializeComponent();
            GenerateEventHandlers();
            this.LoadDialogTitleValue += delegate(string TitleValue)
            {
                // dummy delegate to avoid null ref
            };
        }


        /// <summary>
        /// The scanner and plugin are taken up front; _IsDirectBTScanner is decided once here from
        /// BluetoothState and is not re-evaluated when UpdateAnotherScanner swaps the scanner.
        /// </summary>
        public FindScannerFirmwareSingleFound(RSMScanner scanner, ScannerPlugIn plugin)
        {
            InitializeComponent();
            GenerateEventHandlers();
            this.LoadDialogTitleValue += delegate(string TitleValue)
            {
                // dummy delegate to avoid null ref
            };
            _Scanner = scanner;
            _ScannerPlugIn = plugin;

            if(_Scanner.BluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPDirect)
            {
                _IsDirectBTScanner = true;
            }
        }

        public event UpdateAnotherDelegate UpdateAnother;
        /// <summary>
        /// Only sets the flag; it takes effect in the binder built by the next CreateBinder call,
        /// so it has to come before Loaded or UpdateAnotherScanner.
        /// </summary>
        public void SwtichToMultipleMode()
        {
            _IsMultiple = true;
        }

        /// <summary>
        /// This reuses the panel for the next scanner. CreateBinder detaches the old binder's handlers
        /// before it builds the new binder.
        /// </summary>
        public void UpdateAnotherScanner(RSMScanner scanner, ScannerPlugIn plugin)
        {
            // The progress panel is collapsed and the form reset before the new scanner is
            // assigned, so the rebuilt binder starts from the selection view.
            ucFindScannerSingleUpdateFirmwareProgress.Visibility = Visibility.Collapsed;
            ucFirmwareForm.ResetFirmwareForm();
            _Scanner = scanner;
            _ScannerPlugIn = plugin;
            CreateBinder();
        }

        /// <summary>
        /// Wires the form and button-strip events to the handlers below once per instance; both
        /// constructors call it right after InitializeComponent, which creates those named child
        /// controls.
        /// </summary>
        private void GenerateEventHandlers()
        {
            ucFirmwareForm.UpdateFirmware += new UpdateFirmwareForm.UpdateFirmwareDelegate(ucFirmwareForm_UpdateFirmware);
            ucFirmwareForm.CancelFirmwareUpdate += new UpdateFirmwareForm.CancelFirmwareUpdateDelegate(ucFirmwareForm_CancelFirmwareUpdate);
            ucFirmwareForm.SelectFirmware += new UpdateFirmwareForm.SelectFirmwareDelegate(ucFirmwareForm_SelectFirmware);
            ucFirmwareForm.CheckForUpdates += new UpdateFirmwareForm.CheckForUpdatesDelegate(ucFirmwareForm_CheckForUpdates);
            ucFirmwareForm.SetConfigurationType += new UpdateFirmwareForm.SetConfigurationTypeDelegate(ucFirmwareForm_SetConfigurationType);
            Loaded += new RoutedEventHandler(FindScannerFirmwareSingleFound_Loaded);
            ucFindScannerButtons.Cancel += new FindScannerButtons.CancelDelegate(ucFindScannerButtons_Cancel);
            ucFindScannerButtons.ShowDSL += new FindScannerButtons.ShowDSLDelegate(ucFindScannerButtons_ShowDSL);
            ucFindScannerButtons.UpdateAnother += new FindScannerButtons.UpdateAnotherDelegate(ucFindScannerButtons_UpdateAnother);
            ucFindScannerButtons.PrintActivityReport += new FindScannerButtons.PrintActivityReportDelegate(PrintActivityReport);
        }

        /// <summary>
        /// WPF can raise Loaded more than once when the control re-enters the visual tree, so the
        /// flag limits setup to the first time. InitSession replaces _ActivityData before
        /// CreateBinder, so the Discovered entry and the first ScannerTotal count land in the new
        /// session.
        /// </summary>
        private void FindScannerFirmwareSingleFound_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_IsInitialized)
            {
                _IsInitialized = true;
                this.StartListner();
                InitSession();
                CreateBinder();
                DisableDSLButtonIfDirectBT();
                LoadDialogTitleValue(DialogTitle);
            }
        }

        /// <summary>
        /// Checks the current Scanner rather than _IsDirectBTScanner, so it also covers a scanner
        /// assigned through the property after the parameterless constructor.
        /// </summary>
        public void DisableDSLButtonIfDirectBT()
        { 
        if(this.Scanner != null && Scanner.BluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPDirect)
        {
            ucFindScannerButtons.DisableDSLButton();
        }
        }
        /// <summary>
        /// Shows the wait cursor and starts an asynchronous discovery of local scanners tagged with
        /// a fresh Guid.
        /// </summary>
        public void GetLocalScanner()
        {
            Mouse.OverrideCursor = Cursors.Wait;
            ApplicationManager.ApplicationManager.GetManager().RSMControl.GetLocalScannersAsync(Guid.NewGuid());
        }

        /// <summary>
        /// Switches to the DSL layout: the shared button strip is hidden and the form's own Cancel
        /// button shown in its place.
        /// </summary>
        public void SwitchToDSLMode()
        {
            _IsDSL = true;
            ucFindScannerButtons.Visibility = Visibility.Collapsed;
            ucFirmwareForm.btnCancel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Rebuilds the binder from _Scanner and _ScannerPlugIn and points the content grid at it;
        /// the new firmware URI comes from the latest plugin's FilePaths under the Firmware key,
        /// and the release notes go straight into the form. Every call, including those from
        /// UpdateAnotherScanner and after Check for Updates, adds a Discovered report entry,
        /// increments ScannerTotal and resets currentStep to zero.
        /// </summary>
        public void CreateBinder()
        {
            if (Scanner != null)
            {
                // Removing the handlers from the previous binder keeps a timer still running on it
                // from calling the timeout handlers, which act on whatever object
                // UpdateScannerDataBINDER holds.
                if (this.UpdateScannerDataBINDER != null)
                {
                    this.UpdateScannerDataBINDER.BTWaitTimeout -= new ScannerUpdateData.BTWaitTimeoutDelegate(this.UpdateScannerDataBINDER_ScanerRebootTimeout);
                    this.UpdateScannerDataBINDER.ScanerRebootTimeout -= new ScannerUpdateData.ScanerRebootTimeoutDelegate(this.UpdateScannerDataBINDER_ScanerRebootTimeout);
                    this.UpdateScannerDataBINDER.ScanerAutoConfigTimeout -= new ScannerUpdateData.ScanerAutoConfigTimeoutDelegate(this.UpdateScannerDataBINDER_ScanerAutoConfigTimeout);
                    this.UpdateScannerDataBINDER.ScannerResetTimeout -= new ScannerUpdateData.ScanerResetTimeoutDelegate(this.UpdateScannerDataBINDER_ScanerRebootTimeout);
                    this.UpdateScannerDataBINDER.DirectBTTimeout -= new ScannerUpdateData.ScanerDirectBTTimeoutDelegate(this.UpdateScannerDataBINDER_DirectBTTimeout);

                }
                UpdateScannerDataBINDER = new ScannerUpdateData();
                UpdateScannerDataBINDER.HeaderImage = _ScannerPlugIn.Picture;
                UpdateScannerDataBINDER.ScannerFamily = _ScannerPlugIn.Family;
                UpdateScannerDataBINDER.SerialNumber = _Scanner.SerialNumber;
                UpdateScannerDataBINDER.PlugInName = _ScannerPlugIn.FullName;
                UpdateScannerDataBINDER.ScannerModel = _Scanner.Model;
                UpdateScannerDataBINDER.ExistingFirmware = _Scanner.PlugIn.FirmwareDisplayName;
                UpdateScannerDataBINDER.NewFirmware = _ScannerPlugIn.LatestPlugIn.FirmwareDisplayName;
                UpdateScannerDataBINDER.PlugInVersion = _ScannerPlugIn.LatestPlugIn;
                UpdateScannerDataBINDER.NewFirmwareUri = _ScannerPlugIn.LatestPlugIn.FilePaths[GlobalEnumerations.ScannerPluginFileTypes.Firmware];
                UpdateScannerDataBINDER.NewConfigurationUri = String.Empty;
                ucFirmwareForm.txtNotes.Text = UpdateScannerDataBINDER.PlugInVersion.ReleaseNotes;  
                // Multiple mode
                if (_IsMultiple)
                {
                    // The DisableCurrentSettingsOption(true) call here survives only when the
                    // capability check below takes the Reboot branch, because the other two
                    // branches call it again with false.
                    UpdateScannerDataBINDER.ExistingFirmware = NGDialogsRes.MultipleScannersSele_Message506;
                    UpdateScannerDataBINDER.SerialNumber = NGDialogsRes.Multiple121;
                    ucFirmwareForm.DisableCurrentSettingsOption(true);
                    UpdateScannerDataBINDER.ConfigurationType = GlobalEnumerations.ConfigurationTypes.DefaultConfiguration;
                }

                // ShowDetails is hidden only when the scanner's plugin is available and its latest
                // plugin's download capability is Reboot or RebootFlowToTerminal; in the other
                // cases details are shown, the current-settings option is enabled and the default
                // configuration is preselected.
                if (_Scanner.PlugIn.IsAvailable)
                {
                    if (_Scanner.LatestPlugIn.FirmwareDownloadCapability == GlobalEnumerations.FirmwareDownloadCapabilities.Reboot
                        || _Scanner.LatestPlugIn.FirmwareDownloadCapability == GlobalEnumerations.FirmwareDownloadCapabilities.RebootFlowToTerminal)
                    {
                        UpdateScannerDataBINDER.ShowDetails = Visibility.Hidden;
                    }
                    else
                    {
                        UpdateScannerDataBINDER.ShowDetails = Visibility.Visible;
                        ucFirmwareForm.DisableCurrentSettingsOption(false);
                        UpdateScannerDataBINDER.ConfigurationType = GlobalEnumerations.ConfigurationTypes.DefaultConfiguration;
                    }
                }
                else
                {
                    UpdateScannerDataBINDER.ShowDetails = Visibility.Visible;
                    ucFirmwareForm.DisableCurrentSettingsOption(false);
                    UpdateScannerDataBINDER.ConfigurationType = GlobalEnumerations.ConfigurationTypes.DefaultConfiguration;
                }

                // BTWaitTimeout, ScanerRebootTimeout and ScannerResetTimeout share one handler, so
                // a Bluetooth wait, reboot or reset timeout ends the same way: failure, or pairing
                // for direct Bluetooth scanners.
                UpdateScannerDataBINDER.BTWaitTimeout += new ScannerUpdateData.BTWaitTimeoutDelegate(UpdateScannerDataBINDER_ScanerRebootTimeout);
                UpdateScannerDataBINDER.ScanerRebootTimeout += new ScannerUpdateData.ScanerRebootTimeoutDelegate(UpdateScannerDataBINDER_ScanerRebootTimeout);
                UpdateScannerDataBINDER.ScanerAutoConfigTimeout += new ScannerUpdateData.ScanerAutoConfigTimeoutDelegate(UpdateScannerDataBINDER_ScanerAutoConfigTimeout);
                UpdateScannerDataBINDER.ScannerResetTimeout += new ScannerUpdateData.ScanerResetTimeoutDelegate(UpdateScannerDataBINDER_ScanerRebootTimeout);
                UpdateScannerDataBINDER.DirectBTTimeout += new ScannerUpdateData.ScanerDirectBTTimeoutDelegate(UpdateScannerDataBINDER_DirectBTTimeout);
                this.gdContentFindScannerFirmwareSingleFound.DataContext = UpdateScannerDataBINDER;
                // CreateBinder is public and can run before Loaded; the null check lets
                // RecordActivity work then, and InitSession later replaces this object.
                if (_ActivityData == null)
                {
                    _ActivityData = new ReportConfigData();
                }
                this.RecordActivity(NGDialogsRes.Discovered161, this.Scanner.Clone());
                _ActivityData.ScannerTotal += 1;
                this.currentStep = 0;
            }
        }

 
    /// <summary>
    /// Ends a direct Bluetooth update whose pairing wait ran out: it counts a failure, switches the
    /// buttons to Update Another and sets isDone so rediscovery no longer resumes. The two
    /// synchronous Dispatcher calls first collapse the pairing panel and show progress, then swap
    /// progress for the not-discoverable text.
    /// </summary>
    private void UpdateScannerDataBINDER_DirectBTTimeout(string SerailNumber, string Model)
    {
            UpdateScannerDataBINDER.TimeoutMessage = "";
            UpdateScannerDataBINDER.BarberPoleState = NGDialogsRes.Stop26;
            this.RecordActivity(NGDialogsRes.UploadError184, this.Scanner.Clone());
            _ActivityData.UpdateFailTotal += 1;
            this.ucFindScannerButtons.ShowUpdateAnother();
            UpdateScannerDataBINDER.ShowProgressButtons = Visibility.Visible;
            UpdateScannerDataBINDER.ShowCancelButton = Visibility.Hidden;
            isDone = true;
            this.Dispatcher.Invoke(DispatcherPriority.SystemIdle, (OnDirectBTUpdateMessage)UpdateDirectBTMessage, false);
            this.Dispatcher.Invoke(DispatcherPriority.SystemIdle, (OnUpdateMessage)UpdateMessage);
                
    }
    /// <summary>
    /// A direct Bluetooth scanner is not failed here: isDone is set false so a later ScannerFound
    /// can still resume, the pairing timer starts and the pairing panel replaces the progress view.
    /// Other scanners are failed at once with the not-discoverable message and an UploadError
    /// entry.
    /// </summary>
    private void UpdateScannerDataBINDER_ScanerRebootTimeout(string SerailNumber, string Model)
    {
            if(this._IsDirectBTScanner)
            {
                this.isDone = false;
                UpdateScannerDataBINDER.StartDirectBTPairingTimer();
                this.Dispatcher.Invoke(DispatcherPriority.SystemIdle, (OnDirectBTUpdateMessage)UpdateDirectBTMessage, true);
                return;
            }
           
            UpdateScannerDataBINDER.TimeoutMessage = "";
            UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.ScannerNotDiscoverab_Message822;
            UpdateScannerDataBINDER.BarberPoleState = NGDialogsRes.Stop26;
            this.RecordActivity(NGDialogsRes.UploadError184, this.Scanner.Clone());
            _ActivityData.UpdateFailTotal += 1;
            this.ucFindScannerButtons.ShowUpdateAnother();
            UpdateScannerDataBINDER.ShowProgressButtons = Visibility.Visible;
            UpdateScannerDataBINDER.ShowCancelButton = Visibility.Hidden;
            this.isDone = true;
            this.Dispatcher.Invoke(DispatcherPriority.SystemIdle, (OnUpdateMessage)UpdateMessage);
    }

        /// <summary>
        /// With true, only the pairing panel stays visible; with false, the pairing panel is
        /// collapsed and the progress panel shown, leaving the not-discoverable text as it was.
        /// </summary>
        private void UpdateDirectBTMessage(bool showPairingBarcode)
        {
            if(showPairingBarcode)
            {
                this.ucDirectBTScannerNotFound.Visibility = Visibility.Visible;
                this.ucFindScannerSingleUpdateFirmwareProgress.Visibility = Visibility.Collapsed;
                this.tblScannerNotDiscoverable.Visibility = Visibility.Collapsed;
                return;
            }

            this.ucDirectBTScannerNotFound.Visibility = Visibility.Collapsed;
            this.ucFindScannerSingleUpdateFirmwareProgress.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Hidden rather than Collapsed keeps the progress panel's layout space while the
        /// not-discoverable text is shown.
        /// </summary>
        private void UpdateMessage()
        {
            this.ucFindScannerSingleUpdateFirmwareProgress.Visibility = Visibility.Hidden;
                this.tblScannerNotDiscoverable.Visibility = Visibility.Visible;

            
        }

        /// <summary>
        /// Reverse of UpdateMessage; the button handlers run it through the Dispatcher before
        /// raising their routed events, so the not-discoverable text is cleared first.
        /// </summary>
        private void ShowProgressBar()
        { 
        this.ucFindScannerSingleUpdateFirmwareProgress.Visibility = Visibility.Visible;
        this.tblScannerNotDiscoverable.Visibility = Visibility.Hidden;
        }
    private void UpdateScannerDataBINDER_ScanerAutoConfigTimeout(string SerailNumber)
    {
        // The auto-configuration timer is started by a resident-firmware completion for non-backup
        // configurations; it is stopped before LoadConfiguration runs.
        UpdateScannerDataBINDER.StopAutoConfigTimer();
        LoadConfiguration();
    }

        /// <summary>
        /// Intiaite the activity Session
        /// </summary>
        private void InitSession()
        {
            // Starts a fresh session with all counters at zero and both dates at now;
            // PrintActivityReport moves SessionEndDate to the print time.
            _ActivityData = new ReportConfigData();
            _ActivityData.ScannerTotal = 0;
            _ActivityData.UpdateFailTotal = 0;
            _ActivityData.UpdateSuccessTotal = 0;
            _ActivityData.SessionStartDate = DateTime.Now;
            _ActivityData.SessionEndDate = DateTime.Now;
        }
        #endregion

        #region Update another or Cancel Section

        #region Events
        private void ucFindScannerButtons_ShowDSL()
        {
            // The progress view is restored before the ShowDSL routed event is raised with no
            // scanner list.
            this.Dispatcher.Invoke(DispatcherPriority.SystemIdle, (OnShowProgressBar)ShowProgressBar);
            RaiseNGFindScannerRoutedEvent(GlobalEnumerations.FindScannerAction.ShowDSL, null);
        }

        private void ucFindScannerButtons_Cancel()
        {
            // Same sequence for Cancel: the view is restored and the Cancel action announced
            // through the routed event.
            this.Dispatcher.Invoke(DispatcherPriority.SystemIdle, (OnShowProgressBar)ShowProgressBar);
            RaiseNGFindScannerRoutedEvent(GlobalEnumerations.FindScannerAction.Cancel, null);
        }

        /// <summary>
        /// Raises on the caller's thread, unlike the one-argument overload further down, which
        /// marshals to the dispatcher first.
        /// </summary>
        private void RaiseNGFindScannerRoutedEvent(GlobalEnumerations.FindScannerAction ScannerAction, List<RSMScanner> ScannerList)
        {
            NGFindScannerRoutedEventArgs args = new NGFindScannerRoutedEventArgs();
            args.FindScannerAction = ScannerAction;
            args.RoutedEvent = NGFindScannerRoutedEvents.NGFindScannerRoutedEvent;
            args.RSMScanners = ScannerList;
            this.RaiseEvent(args);
        }

        /// <summary>
        /// Carries the FirmwareUpdateItem for StartDSL, so the receiver gets the firmware URI,
        /// configuration URI, plugin version and configuration type in one object.
        /// </summary>
        private void RaiseNGFindScannerRoutedEventDSL(GlobalEnumerations.FindScannerAction ScannerAction, FirmwareUpdateItem FirmwareUpdateData)
        {
            NGFindScannerRoutedEventArgs args = new NGFindScannerRoutedEventArgs();
            args.FindScannerAction = ScannerAction;
            args.RoutedEvent = NGFindScannerRoutedEvents.NGFindScannerRoutedEvent;
            args.FirmwareUpdateData = FirmwareUpdateData;
            this.RaiseEvent(args);
        }

        /// <summary>
        /// To abandon the current activiy
        /// </summary>
        public void CancelUpdate()
        {
            // The cancel message is written before CancelFirmwareUpdate runs; if no operation ever
            // set UserState, only the message and the close flag change.
            UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.CancellingFirmwareUp_Message559;
            _CloseAfterCancel = true;
            this.CancelFirmwareUpdate();
        }
        /// <summary>
        /// to verify the closure status
        /// </summary>
        /// <returns></returns>
        public Boolean IsBusy()
        {
            // Busy is derived from the bound progress message, not from isDone. The step 1 and
            // step 2 messages count only below 100 percent, so the step 2 message at 100 is idle;
            // rebooting and resetting count at any percentage, and loading is matched with
            // Contains because that message is built from Step, currentStep,
            // LoadingConfiguration416 and the configuration name.
            if (UpdateScannerDataBINDER.UpdateProgressMessage != null && ((UpdateScannerDataBINDER.UpdateProgressMessage.Equals(NGDialogsRes.Step1InitializingFi_Message683)
                    || UpdateScannerDataBINDER.UpdateProgressMessage.Equals(NGDialogsRes.Step2UpdatingFirmwa_Message465))
                    && UpdateScannerDataBINDER.UpdateProgressPercentage < 100))
            {
                return true;
            }

            if (UpdateScannerDataBINDER.UpdateProgressMessage != null && UpdateScannerDataBINDER.UpdateProgressMessage.Equals(NGDialogsRes.Step3RebootingScann_Message692))
            {
                return true;
            }

            if (UpdateScannerDataBINDER.UpdateProgressMessage != null && UpdateScannerDataBINDER.UpdateProgressMessage.Equals(NGDialogsRes.ResettingToDefaults409))
            {
                return true;
            }


            if (UpdateScannerDataBINDER.UpdateProgressMessage != null && UpdateScannerDataBINDER.UpdateProgressMessage.Contains(NGDialogsRes.LoadingConfiguration416))
            {
                return true;
            }


            return false;
        }


        public Boolean IsBusyDuringFWLoad()
        {
            // Narrower check for the firmware write itself: true only for the step 1 or step 2
            // message below 100 percent.
            if (UpdateScannerDataBINDER.UpdateProgressMessage != null && ((UpdateScannerDataBINDER.UpdateProgressMessage.Equals(NGDialogsRes.Step1InitializingFi_Message683)
                    || UpdateScannerDataBINDER.UpdateProgressMessage.Equals(NGDialogsRes.Step2UpdatingFirmwa_Message465))
                    && UpdateScannerDataBINDER.UpdateProgressPercentage < 100))
            {
                return true;
            }

            return false;
        }

        private void Close()
        {
            // Uses the one-argument overload, which marshals to the UI thread when needed.
            RaiseNGFindScannerRoutedEvent(GlobalEnumerations.FindScannerAction.Cancel);
        }

        private void RaiseNGFindScannerRoutedEvent(GlobalEnumerations.FindScannerAction ScannerAction)
        {
            // Completion handlers can call this off the UI thread; there it re-queues itself with
            // BeginInvoke at Send priority and returns at once, so the event is raised later on
            // the dispatcher thread rather than synchronously.
            if (!this.Dispatcher.CheckAccess())
            {
                this.Dispatcher.BeginInvoke(DispatcherPriority.Send, (RaiseNGFindScannerRoutedEventCallback)RaiseNGFindScannerRoutedEvent, ScannerAction);
            }
            else
            {
                NGFindScannerRoutedEventArgs args = new NGFindScannerRoutedEventArgs();
                args.FindScannerAction = ScannerAction;
                args.RoutedEvent = NGFindScannerRoutedEvents.NGFindScannerRoutedEvent;
                this.RaiseEvent(args);
            }
        }
        #endregion
        #endregion
        #region Config Section

        // New configuration 
        private void ucFirmwareForm_SetConfigurationType(GlobalEnumerations.ConfigurationTypes ConfigType)
        {
            // Reacts to the form's configuration choice. Default clears the parsed configuration
            // and its URI; from-file parses and checks the file against the selected plugin
            // version and undoes the form selection to the previous type and URI on rejection; any
            // other value becomes backup-and-current.
            if (ConfigType == GlobalEnumerations.ConfigurationTypes.DefaultConfiguration)
            {
                _ScannerObject = null;
                UpdateScannerDataBINDER.ConfigurationType = GlobalEnumerations.ConfigurationTypes.DefaultConfiguration;
                UpdateScannerDataBINDER.NewConfigurationUri = String.Empty;
            }
            else if (ConfigType == GlobalEnumerations.ConfigurationTypes.LoadConfigurationFromFile)
            {
                // LoadDOM replaces _ScannerObject with the parse of the chosen file, or null on
                // rejection; the compatibility check uses the Direct Bluetooth variant for
                // DBPDirect scanners.
                if (LoadDOM(ucFirmwareForm.ConfigurationFile))
                {
                    GlobalEnumerations.ConfigurationCompatibilities compatibilityStatus;

                    if (this._Scanner != null && this._Scanner.BluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPDirect)
                    {
                        compatibilityStatus = ApplicationManager.ApplicationManager.GetManager().PluginScannerCompatibilityDirectBTScanner(UpdateScannerDataBINDER.PlugInVersion, _ScannerObject);
                    }
                    else
                    {
                        compatibilityStatus = ApplicationManager.ApplicationManager.GetManager().PluginScannerCompatibility(UpdateScannerDataBINDER.PlugInVersion, _ScannerObject);
                    }
                    
                    // After an incompatible file the selection is rolled back and LoadDOM re-run
                    // on the previously accepted URI, so _ScannerObject again matches the
                    // configuration still in effect.
                    if (compatibilityStatus == GlobalEnumerations.ConfigurationCompatibilities.NotCompatable)
                    {

                        MessageDialog m = new MessageDialog();
                        m.SetMessageDialogType(GlobalEnumerations.MessageDialogType.MessageConfigFirmwareIncompatible, null);
                        m.Owner = ApplicationManager.ApplicationManager.GetManager().MainWindowObject as Window;
                        m.ShowDialog();
                        ucFirmwareForm.UndoSelection(UpdateScannerDataBINDER.ConfigurationType, UpdateScannerDataBINDER.NewConfigurationUri);
                        this.LoadDOM(UpdateScannerDataBINDER.NewConfigurationUri);

                    }
                    else
                    {
                        // An accepted file becomes the configuration that
                        // UpdateSingleScannerFirmware and LoadConfiguration use.
                        UpdateScannerDataBINDER.ConfigurationType = GlobalEnumerations.ConfigurationTypes.LoadConfigurationFromFile;
                        UpdateScannerDataBINDER.NewConfigurationUri = ucFirmwareForm.ConfigurationFile;
                    }
                }
                else
                {
                    ucFirmwareForm.UndoSelection(UpdateScannerDataBINDER.ConfigurationType, UpdateScannerDataBINDER.NewConfigurationUri);
                }
            }
            else
            {
                UpdateScannerDataBINDER.ConfigurationType = GlobalEnumerations.ConfigurationTypes.BackupAndCurrentConfiguration;
            }
        }
        //Print Report
        private void PrintActivityReport()
        {
            // SessionEndDate is stamped at print time, then the session data is shown in a modal
            // report dialog over the main window.
            ConfigPopupDialog PrintReport = new ConfigPopupDialog();
            _ActivityData.SessionEndDate = DateTime.Now;
            PrintReport.Owner = ApplicationManager.ApplicationManager.GetManager().MainWindowObject as Window;
            PrintReport.SetReportDialogDisplayType(GlobalEnumerations.LoadDialogType.ReportPrint, this._ActivityData);
            PrintReport.ShowDialog();
        }
        #endregion
        #region User Event Section
        /// <summary>
        /// Setting it does not rebuild the binder. ScannerFound and the multi-target configuration
        /// also reassign it, so later reads can see a rediscovered or child object instead of the
        /// one passed in.
        /// </summary>
        public NGSolutionGlobals.RSMScanner Scanner
        {
            get
            {
                return _Scanner;
            }
            set
            {
                _Scanner = value;
            }
        }
        public string FirmwareFileName
        {
            get
            {
                return _FirmwareFileName;
            }
            set
            {
                _FirmwareFileName = value;
            }
        }
        public string ConfigurationFileName
        {
            get
            {
                return _ConfigurationFileName;
            }
            set
            {
                _ConfigurationFileName = value;
            }
        }
        private void ucFindScannerButtons_UpdateAnother()
        {
            // Restores the progress view and marks the control idle so later rediscovery of the
            // previous scanner is ignored, then raises the public UpdateAnother event.
            this.Dispatcher.Invoke(DispatcherPriority.SystemIdle, (OnShowProgressBar)ShowProgressBar);
            isDone = true;
            this.UpdateAnother();
        }
        /// <summary>
        /// Change the firmware
        /// </summary>
        private void ucFirmwareForm_SelectFirmware()
        {
            // Opens the firmware picker; a null ReturnDataObject means nothing was chosen and
            // nothing changes. With a configuration file loaded, the chosen plugin version is
            // checked against it; on NotCompatable the Third action accepts the firmware anyway,
            // while any other action keeps the old firmware and switches the configuration option
            // to keep-current if that button is enabled, else to default.
            ConfigPopupDialog SelectFirmware = new ConfigPopupDialog();
            SelectFirmware.SetDialogDisplayType(GlobalEnumerations.LoadDialogType.SelectFirmware, _Scanner, _ScannerPlugIn);
            SelectFirmware.Owner = ApplicationManager.ApplicationManager.GetManager().MainWindowObject as Window;
            SelectFirmware.ShowDialog();

            if (SelectFirmware.ReturnDataObject != null)
            {
                if (UpdateScannerDataBINDER.ConfigurationType == GlobalEnumerations.ConfigurationTypes.LoadConfigurationFromFile)
                {
                    if (ApplicationManager.ApplicationManager.GetManager().PluginScannerCompatibility(((SelectFirmwareItem)SelectFirmware.ReturnDataObject).PlugInVersion, _ScannerObject) == GlobalEnumerations.ConfigurationCompatibilities.NotCompatable)
                    {
                        MessageDialog m = new MessageDialog();
                        m.SetMessageDialogType(GlobalEnumerations.MessageDialogType.MessageConfigFirmwareIncompatible, null);
                        m.Owner = ApplicationManager.ApplicationManager.GetManager().MainWindowObject as Window;
                        m.ShowDialog();

                        if (m.ActionType == GlobalEnumerations.MessageActionType.Third)
                        {
                            UpdateScannerDataBINDER.NewFirmware = ((SelectFirmwareItem)SelectFirmware.ReturnDataObject).Firmware;
                            UpdateScannerDataBINDER.NewFirmwareUri = ((SelectFirmwareItem)SelectFirmware.ReturnDataObject).FirmwareUri;
                            UpdateScannerDataBINDER.PlugInVersion = ((SelectFirmwareItem)SelectFirmware.ReturnDataObject).PlugInVersion;
                            ucFirmwareForm.txtNotes.Text = UpdateScannerDataBINDER.PlugInVersion.ReleaseNotes;
                        }
                        else
                        {
                            if (ucFirmwareForm.rbUpFirmScanSetKeep.IsEnabled == true)
                            {
                                ucFirmwareForm.UndoSelection(GlobalEnumerations.ConfigurationTypes.BackupAndCurrentConfiguration, String.Empty);
                            }
                            else
                            {
                                ucFirmwareForm.UndoSelection(GlobalEnumerations.ConfigurationTypes.DefaultConfiguration, String.Empty);
                            }
                        }
                    }
                    else
                    {
                        UpdateScannerDataBINDER.NewFirmware = ((SelectFirmwareItem)SelectFirmware.ReturnDataObject).Firmware;
                        UpdateScannerDataBINDER.NewFirmwareUri = ((SelectFirmwareItem)SelectFirmware.ReturnDataObject).FirmwareUri;
                        UpdateScannerDataBINDER.PlugInVersion = ((SelectFirmwareItem)SelectFirmware.ReturnDataObject).PlugInVersion;
                        ucFirmwareForm.txtNotes.Text = UpdateScannerDataBINDER.PlugInVersion.ReleaseNotes;
                    }
                }
                else
                {
                    UpdateScannerDataBINDER.NewFirmware = ((SelectFirmwareItem)SelectFirmware.ReturnDataObject).Firmware;
                    UpdateScannerDataBINDER.NewFirmwareUri = ((SelectFirmwareItem)SelectFirmware.ReturnDataObject).FirmwareUri;
                    UpdateScannerDataBINDER.PlugInVersion = ((SelectFirmwareItem)SelectFirmware.ReturnDataObject).PlugInVersion;
                    ucFirmwareForm.txtNotes.Text = UpdateScannerDataBINDER.PlugInVersion.ReleaseNotes;
                }

            }
            SelectFirmware = null;
        }

        private void ShowInvalidConfiguratinError(String filename)
        {
            // Shows only the last backslash-separated segment, so "C:\cfg\a.xml" displays "a.xml";
            // text without a backslash is shown whole.
            String[] configNameCollection;
            String FileDisplayName = String.Empty;
            configNameCollection = filename.Split('\\');
            if (configNameCollection.Length > 0)
            {
                FileDisplayName = configNameCollection[configNameCollection.Length - 1];
            }

            MessageDialog m = new MessageDialog();
            m.SetMessageDialogType(GlobalEnumerations.MessageDialogType.MessageConfigOpenValidationError, FileDisplayName);
            m.Owner = ApplicationManager.ApplicationManager.GetManager().MainWindowObject as Window;
            m.ShowDialog();

        }

        private void ShowConfigurationPluginNotFoundError(String filename)
        {
            // Same file-name trimming as above, with the plugin-not-found dialog.
            String[] configNameCollection;
            String FileDisplayName = String.Empty;
            configNameCollection = filename.Split('\\');
            if (configNameCollection.Length > 0)
            {
                FileDisplayName = configNameCollection[configNameCollection.Length - 1];
            }

            MessageDialog m = new MessageDialog();
            m.SetMessageDialogType(GlobalEnumerations.MessageDialogType.MessageConfigOpenPlugInNotFoundError, FileDisplayName);
            m.Owner = ApplicationManager.ApplicationManager.GetManager().MainWindowObject as Window;
            m.ShowDialog();

        }

        private void ShowOutdatedConfigError()
        {
            // Unlike the two dialogs above, this one resets the cursor to the arrow first.
            Mouse.OverrideCursor = Cursors.Arrow;
            MessageDialog m = new MessageDialog();
            m.SetMessageDialogType(GlobalEnumerations.MessageDialogType.MessageOutdatedConfigFile, null);
            m.Owner = ApplicationManager.ApplicationManager.GetManager().MainWindowObject as Window;
            m.ShowDialog();

        }

        private void RecordActivity(string activity, RSMScanner scanner)
        {
            // Stamps the passed object, which callers supply as Scanner.Clone() or a placeholder,
            // with the activity, a display time in dd/MMM/yyyy HH:mm form and the raw DateTime,
            // then appends it to the report; _ActivityData must already exist.
            scanner.TimeStamp = DateTime.Now.ToString("dd/MMM/yyyy HH:mm");
            scanner.DateTimeStamp = DateTime.Now;
            scanner.Activity = activity;
            //add activity data
            _ActivityData.ReportScanItem.Add(scanner);
        }
        /// <summary>
        /// Start watching for scanner events and scanner action completion 
        /// </summary>
        public void StartListner()
        {
            // All six handlers attach to the one RSMControl of the application manager, so they
            // receive events for every scanner and rely on their own checks of UserState, serial
            // number or progress state. Calling this twice without StopListner attaches each
            // handler twice.
            ApplicationManager.ApplicationManager.GetManager().RSMControl.ConfigureScannersProgressChanged += new ConfigureScannersProgressChangedEventHandler(rsmCtrl_ConfigureScannersProgressChanged);
            ApplicationManager.ApplicationManager.GetManager().RSMControl.ConfigureScannersCompleted += new RSMAsyncCompletedEventHandler(rsmCtrl_ConfigureScannersCompleted);
            ApplicationManager.ApplicationManager.GetManager().RSMControl.UpdateFirmwareProgressChanged += new UpdateFirmwareProgressChangedEventHandler(rsmCtrl_UpdateFirmwareProgressChanged);
            ApplicationManager.ApplicationManager.GetManager().RSMControl.UpdateFirmwareCompleted += new RSMAsyncCompletedEventHandler(rsmCtrl_UpdateFirmwareCompleted);
            ApplicationManager.ApplicationManager.GetManager().RSMControl.ScannersFound += new RSMScannerDiscoveryEventHandler(ScannerFound);
            ApplicationManager.ApplicationManager.GetManager().RSMControl.ScannersLost += new RSMScannerDiscoveryEventHandler(ScannerLost);
        }

        /// <summary>
        /// Stop watching for scanner events and scanner action completion 
        /// </summary>
        public void StopListner()
        {
            // Each -= builds a new delegate, which still removes the earlier one because delegates
            // compare equal by target and method.
            ApplicationManager.ApplicationManager.GetManager().RSMControl.ConfigureScannersProgressChanged -= new ConfigureScannersProgressChangedEventHandler(rsmCtrl_ConfigureScannersProgressChanged);
            ApplicationManager.ApplicationManager.GetManager().RSMControl.ConfigureScannersCompleted -= new RSMAsyncCompletedEventHandler(rsmCtrl_ConfigureScannersCompleted);
            ApplicationManager.ApplicationManager.GetManager().RSMControl.UpdateFirmwareProgressChanged -= new UpdateFirmwareProgressChangedEventHandler(rsmCtrl_UpdateFirmwareProgressChanged);
            ApplicationManager.ApplicationManager.GetManager().RSMControl.UpdateFirmwareCompleted -= new RSMAsyncCompletedEventHandler(rsmCtrl_UpdateFirmwareCompleted);
            ApplicationManager.ApplicationManager.GetManager().RSMControl.ScannersFound -= new RSMScannerDiscoveryEventHandler(ScannerFound);
            ApplicationManager.ApplicationManager.GetManager().RSMControl.ScannersLost -= new RSMScannerDiscoveryEventHandler(ScannerLost);
        }

        /// <summary>
        /// Stop watching for lost and discovery events in order to prevent updating on keep loop alive deviceModelNumber
        /// This method will be called before initiating DSL upload action.
        /// </summary>
        public void StopHotSwapListner()
        {
            ApplicationManager.ApplicationManager.GetManager().RSMControl.ScannersFound -= new RSMScannerDiscoveryEventHandler(ScannerFound);
            ApplicationManager.ApplicationManager.GetManager().RSMControl.ScannersLost -= new RSMScannerDiscoveryEventHandler(ScannerLost);
        }

        #endregion

        #region CheckForUpdates
        /// <summary>
        /// Check for updates
        /// </summary>
        private void ucFirmwareForm_CheckForUpdates()
        {
            // The dialog is modal, so plugin and scanner data are re-read only after it closes:
            // the supported plugin is fetched again, a plugin version is looked up and
            // CreateBinder rebuilds the view. If another check-for-updates run is active, only a
            // message is shown.
            ConfigPopupDialog Check = new ConfigPopupDialog();
            CheckForUpdatesInfo info = new CheckForUpdatesInfo();
            ApplicationManager.ApplicationManager appManager = ApplicationManager.ApplicationManager.GetManager();
            info.UpdateType = GlobalEnumerations.CheckForUpdatesType.IndividualScannerPlugin;
            info.PluginVersion = this._ScannerPlugIn.LatestPlugIn;
            info.Model = this.Scanner.Model;

            if (appManager.IsC4URunning)
            {
                MessageDialog m = new MessageDialog();
                m.SetMessageDialogType(GlobalEnumerations.MessageDialogType.MessageCheckForUpdatesInProgress, null);
                m.Owner = ApplicationManager.ApplicationManager.GetManager().MainWindowObject as Window;
                m.ShowDialog();
            }
            else
            {
                Check.SetDialogDisplayType(GlobalEnumerations.LoadDialogType.CheckForUpdates, info);
                Check.Owner = ApplicationManager.ApplicationManager.GetManager().MainWindowObject as Window;
                Check.ShowDialog();
                _ScannerPlugIn = appManager.GetSupportedPlugin(_Scanner);
                ScannerPlugInVersion pluginVersion = null;
                // Secondary model and firmware are used only when both are non-empty; otherwise
                // the lookup uses the primary model and firmware, with a Direct Bluetooth variant
                // for DBPDirect scanners.
                if (String.IsNullOrEmpty(_Scanner.SecondaryModel) || String.IsNullOrEmpty(_Scanner.SecondaryFirmware))
                {
                    if(this._Scanner.BluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPDirect)
                    {
                        pluginVersion = appManager.GetScannerPluginVersionForDirectBTScanner(_Scanner.Model, _Scanner.Firmware, this.Scanner.Firmware);
                    }
                    else
                    { 
                     pluginVersion = appManager.GetScannerPluginVersion(_Scanner.Model, _Scanner.Firmware);
                        }
                }
                else
                {
                    pluginVersion = appManager.GetCombinedScannerPluginVersion(_Scanner.SecondaryModel, _Scanner.SecondaryFirmware, _Scanner.Firmware, _Scanner.Model, _Scanner.Firmware, _Scanner.BluetoothState);
                }
                // A missing or unavailable version leaves _Scanner.PlugIn as it was; CreateBinder
                // runs either way and picks up the refreshed _ScannerPlugIn.
                if (pluginVersion != null && pluginVersion.IsAvailable == true)
                {
                    _Scanner.PlugIn = pluginVersion;
                    ucFirmwareForm.EnableDefaultConfigOption();
                }
                CreateBinder();
            }

            Check = null;
        }
        #endregion

        #region  Backup and Default Settings
        /// <summary>
        /// Back up current configuration
        /// </summary>
        /// <returns></returns>
        private Boolean BackUpCurrentSettigns()
        {
            // Reads the live configuration into _ScannerObject and saves it to disk. For a DBPWeb
            // cradle the first child is read instead, after linking the cradle as its
            // SecondaryScanner if it has none; a cradle without children leaves _ScannerObject as
            // it was. Returns true only when a non-empty save path was stored as
            // NewConfigurationUri, and the cursor is set back to the arrow on both outcomes.
            Mouse.OverrideCursor = Cursors.Wait;
            if(Scanner.BluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPWeb)
            {
                List<RSMScanner> childScanners = GetChildScanners(this.Scanner);
                if(childScanners != null && childScanners.Count > 0)
                {
                    RSMScanner childScanner = childScanners[0];
                    if(childScanner.SecondaryScanner == null)
                    {
                        childScanner.SecondaryScanner = Scanner;
                    }
                    _ScannerObject = ApplicationManager.ApplicationManager.GetManager().GetScanner(childScanner);
                }
            }
            else
            {
                    _ScannerObject = ApplicationManager.ApplicationManager.GetManager().GetScanner(Scanner);
            }


            if (_ScannerObject != null)
            {             
                // Each rejected state stops the barber pole, writes the backup error message, sets
                // isDone and shows its own dialog; a null object or an empty save path returns
                // false with no message.
                if (_ScannerObject.State == GlobalEnumerations.ScannerObjectStates.ConfigInvalid)
                {
                    this.isDone = true;
                    UpdateScannerDataBINDER.BarberPoleState = NGDialogsRes.Stop26;
                    UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.ErrorBackingUpSettin_Message464;
                    ShowInvalidConfiguratinError(NGDialogsRes.UsbConnectedScanner432 + Scanner.SerialNumber);
                }
                else if (_ScannerObject.State == GlobalEnumerations.ScannerObjectStates.PluginNotFound)
                {
                    this.isDone = true;
                    UpdateScannerDataBINDER.BarberPoleState = NGDialogsRes.Stop26;
                    UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.ErrorBackingUpSettin_Message464;
                    ShowConfigurationPluginNotFoundError(NGDialogsRes.UsbConnectedScanner432 + Scanner.SerialNumber);

                }
                else if (_ScannerObject.State == GlobalEnumerations.ScannerObjectStates.VersionNotSupported ||
                    _ScannerObject.State == GlobalEnumerations.ScannerObjectStates.Version1NotSupported)
                {
                    this.isDone = true;
                    UpdateScannerDataBINDER.BarberPoleState = NGDialogsRes.Stop26;
                    UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.ErrorBackingUpSettin_Message464;
                    ShowConfigurationReadError();

                }
                else
                {
                    String SavingConfigLocation = SaveCurrentSettingsToDisk(_ScannerObject);
                    if (SavingConfigLocation != null && SavingConfigLocation != "")
                    {
                        UpdateScannerDataBINDER.NewConfigurationUri = SavingConfigLocation;
                        Mouse.OverrideCursor = Cursors.Arrow;
                        return true;
                    }
                }
            }
            Mouse.OverrideCursor = Cursors.Arrow;
            return false;
        }

       
        /// <summary>
        /// Get the default configuration
        /// </summary>
        /// <returns></returns>
        private Boolean GetDefaultConfiguration()
        {
            // Builds the factory configuration from the selected plugin version rather than from
            // the scanner, labels it Default and saves it like a backup, so the default path also
            // ends with a file in NewConfigurationUri. Failures here leave isDone for the caller
            // to handle.
            Mouse.OverrideCursor = Cursors.Wait;
            _ScannerObject = ApplicationManager.ApplicationManager.GetManager().GetScanner(UpdateScannerDataBINDER.PlugInVersion);

            if (_ScannerObject != null)
            {
                _ScannerObject.ConfigName = NGDialogsRes.Default85;

                if (_ScannerObject.State == GlobalEnumerations.ScannerObjectStates.ConfigInvalid)
                {
                    UpdateScannerDataBINDER.BarberPoleState = NGDialogsRes.Stop26;
                    UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.ErrorGettingDefaultS_Message560;
                    ShowInvalidConfiguratinError(NGDialogsRes.UsbConnectedScanner432 + Scanner.SerialNumber);
                }
                else if (_ScannerObject.State == GlobalEnumerations.ScannerObjectStates.PluginNotFound)
                {
                    UpdateScannerDataBINDER.BarberPoleState = NGDialogsRes.Stop26;
                    UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.ErrorGettingDefaultS_Message560;
                    ShowConfigurationPluginNotFoundError(NGDialogsRes.UsbConnectedScanner432 + Scanner.SerialNumber);
                }
                else if (_ScannerObject.State == GlobalEnumerations.ScannerObjectStates.VersionNotSupported
                    || _ScannerObject.State == GlobalEnumerations.ScannerObjectStates.Version1NotSupported)
                {
                    UpdateScannerDataBINDER.BarberPoleState = NGDialogsRes.Stop26;
                    UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.ErrorGettingDefaultS_Message560;
                    ShowConfigurationReadError();
                }
                else
                {
                    String SavingConfigLocation = SaveCurrentSettingsToDisk(_ScannerObject);

                    if (SavingConfigLocation != null && SavingConfigLocation != "")
                    {
                        UpdateScannerDataBINDER.NewConfigurationUri = SavingConfigLocation;
                        Mouse.OverrideCursor = Cursors.Arrow;
                        return true;
                    }
                }
            }
            Mouse.OverrideCursor = Cursors.Arrow;
            return false;
        }

        /// <summary>
        /// Saves the current configuration of scanner to disk. Also make an entry in database
        /// </summary>
        /// <param name="DOMScannerObj"></param>
        /// <returns>saved configuration location</returns>
        private String SaveCurrentSettingsToDisk(Scanner DOMScannerObj)
        {
            // Returns the saved location; callers treat null or an empty string as failure.
            return ApplicationManager.ApplicationManager.GetManager().SaveScannerConfiguration(DOMScannerObj);
        }

        private void ShowConfigurationReadError()
        {
            MessageDialog m = new MessageDialog();
            m.SetMessageDialogType(GlobalEnumerations.MessageDialogType.MessageConfigOpenReadError, null);
            m.Owner = ApplicationManager.ApplicationManager.GetManager().MainWindowObject as Window;
            m.ShowDialog();
        }



        /// <summary>
        /// Update the configuration after a successful firmware update.
        /// </summary>
        private void UpdateAfterResettoDefault()
        {
            // Final step of the default-configuration path, reached from ScannerFound when the
            // scanner returns after the hard reset. It stops the reset timer, refreshes the
            // configuration name, records the new firmware and one success, returns the LED states
            // or unpairs a direct Bluetooth scanner, and shows 100 percent. It does nothing when
            // no configuration object exists.
            autoEvent.Reset();
            if (_ScannerObject != null)
            {
                isDone = false;
                UpdateScannerDataBINDER.StopResetTimer();

                RSMScanner temp = Scanner.Clone();
                if (ApplicationManager.ApplicationManager.GetManager().RefreshConfigName(ref temp) == RSMStatus.ERR_NONE)
                {
                    Scanner.ConfigName = temp.ConfigName;
                    Scanner.IsRSM2 = temp.IsRSM2;
                }
                else
                {
                    // When the name cannot be refreshed, " *" is appended once as a marker:
                    // "Office" becomes "Office *" and stays so on later calls, and blank names
                    // stay blank.
                    if (Scanner.ConfigName.Trim().Length > 0 && !Scanner.ConfigName.EndsWith(" *"))
                    {
                        Scanner.ConfigName += " *";
                    }
                }

                Scanner.Firmware = UpdateScannerDataBINDER.PlugInVersion.Firmware;

                RecordActivity((Scanner.BluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPDirect ? this.UPLOAD_COMPLETE_BTSCANNER : this.UPLOAD_COMPLETE),this.Scanner.Clone());

                _ActivityData.UpdateSuccessTotal += 1;

                // Direct Bluetooth scanners are unpaired instead of being set back to Scanning;
                // other scanners, and the children of a DBPWeb cradle, get the Scanning state.
                if(this.Scanner.BluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPDirect)
                {
                    UnpairBTScanner();

                }
                else
                { 
                ApplicationManager.ApplicationManager.GetManager().SetRSMScannerStateAsync(this.Scanner, GlobalEnumerations.RSMScannerStates.Scanning, 500);
                UpdateBTScannerLED();
                }

                ucFindScannerButtons.ShowUpdateAnother();
                UpdateScannerDataBINDER.ShowProgressButtons = Visibility.Visible;
                UpdateScannerDataBINDER.ShowCancelButton = Visibility.Hidden;
                UpdateScannerDataBINDER.UpdateProgressMessage = (Scanner.BluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPDirect ? this.UPLOAD_COMPLETE_BTSCANNER : this.UPLOAD_COMPLETE);
                UpdateScannerDataBINDER.UpdateProgressPercentage = 100;
                autoEvent.Set();
                isDone = true;
            }
        }

        private void UnpairBTScanner()
        {
            // Sends the DirectBT_FWUpdateComplete state, waits one second on the calling thread,
            // then unpairs by Id; any exception is ignored so the success reporting that follows
            // still runs.
            try
            {
                if (this.Scanner != null && this.Scanner.BluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPDirect)
                {
                    ApplicationManager.ApplicationManager.GetManager().SetRSMScannerStateAsync(this.Scanner, GlobalEnumerations.RSMScannerStates.DirectBT_FWUpdateComplete, 500);
                    System.Threading.Thread.Sleep(1000);
                    ApplicationManager.ApplicationManager.GetManager().RSMControl.UnpairBTScanner(this.Scanner.Id);

                }
            }
            catch (Exception)
            { 
            }

        }
        private void UpdateBTScannerLED()
        {
            // For a DBPWeb cradle every child other than the scanner itself is put into Scanning
            // state; other Bluetooth modes are left untouched.
            if (this.Scanner.BluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPWeb)
            {
                List<RSMScanner> childScanners = GetChildScanners(this.Scanner);
                if (childScanners != null && childScanners.Count > 0)
                {
                    foreach (RSMScanner currentScanner in childScanners)
                    {
                        if (currentScanner.Id != this.Scanner.Id)
                        {
                            ApplicationManager.ApplicationManager.GetManager().SetRSMScannerStateAsync(currentScanner, GlobalEnumerations.RSMScannerStates.Scanning, 500);
                        }
                    }
                }
            }
        }

        private void LoadConfiguration()
        {
            // Applies the prepared configuration after the firmware step, and works only while an
            // update is active and _ScannerObject is set. For the default type it soft-resets a
            // cradle's first child, waits for it, then hard-resets the scanner and starts the
            // reset timer. Other types push NewConfigurationUri with ConfigureScannersAsync, whose
            // completion handler finishes the step. Any exception fails the update.
            try
            {
                autoEvent.Reset();
                if (_ScannerObject != null && !isDone)
                {
                    isDone = false;
                    // currentStep counts from the zero set by CreateBinder: the start makes it 1,
                    // the first firmware progress event 2 and the reboot 3, so a normal file or
                    // backup load shows step 4 here.
                    currentStep++;
                    if (UpdateScannerDataBINDER.ConfigurationType == GlobalEnumerations.ConfigurationTypes.DefaultConfiguration)
                    {
                        UpdateScannerDataBINDER.TimeoutMessage = "";
                        UserState = Guid.NewGuid();
                        UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.ResettingToDefaults409;

                        if (Scanner.BluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPWeb)
                        {
                            List<RSMScanner> childScanners = GetChildScanners(this.Scanner);
                            if (childScanners != null && childScanners.Count > 0)
                            {
                                // Up to three soft-default attempts on the first child: a success
                                // waits 4 s and stops, a failure waits 2 s, so at worst about 6 s
                                // pass; the next loop then polls up to three times, 2 s apart,
                                // until the child answers. These sleeps block the calling thread.
                                for (int count = 0; count < 3; count++)
                                {
                                    if (ApplicationManager.ApplicationManager.GetManager().RSMControl.SetScannerDefaults(childScanners[0], GlobalEnumerations.SetDefaultsTypes.Soft) == RSMStatus.ERR_NONE)
                                    {
                                        System.Threading.Thread.Sleep(4000);
                                        break;
                                    }
                                    else
                                    {
                                        System.Threading.Thread.Sleep(2000);
                                    }
                                }
                                for (int count = 0; count < 3; count++)
                                {
                                    if (ApplicationManager.ApplicationManager.GetManager().IsScannerAlive(childScanners[0]) == true)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        System.Threading.Thread.Sleep(2000);
                                    }

                                }
                            }
                        }

                        // Hard defaults are sent only while the scanner answers and the progress
                        // message still contains the Resetting138 text, so a cancel message
                        // written meanwhile ends the attempts. Three failures cost about 6 s, and
                        // the step still goes on to start the reset timer.
                        for (int count = 0; count < 3; count++)
                        {
                            if (ApplicationManager.ApplicationManager.GetManager().IsScannerAlive(Scanner) == true 
                                && this.UpdateScannerDataBINDER.UpdateProgressMessage.Contains(NGDialogsRes.Resetting138)
                                && ApplicationManager.ApplicationManager.GetManager().RSMControl.SetScannerDefaults(Scanner, GlobalEnumerations.SetDefaultsTypes.Hard) == RSMStatus.ERR_NONE)
                            {
                                break;
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(2000);
                            }

                        }
                        // A reset timeout reaches the shared reboot-timeout handler;
                        // UpdateAfterResettoDefault stops this timer when ScannerFound sees the
                        // scanner again.
                        UpdateScannerDataBINDER.StartResetTimer();
                        RSMScanner temp = Scanner.Clone();
                        if (ApplicationManager.ApplicationManager.GetManager().RefreshConfigName(ref temp) == RSMStatus.ERR_NONE)
                        {
                            Scanner.ConfigName = temp.ConfigName;
                            Scanner.IsRSM2 = temp.IsRSM2;
                        }
                        else
                        {
                            if (Scanner.ConfigName.Trim().Length > 0 && !Scanner.ConfigName.EndsWith(" *"))
                            {
                                Scanner.ConfigName += " *";
                            }
                        }

                        Scanner.Firmware = UpdateScannerDataBINDER.PlugInVersion.Firmware;
                        RecordActivity(NGDialogsRes.ResettingToDefaults409, this.Scanner.Clone());
                        // The success is counted by UpdateAfterResettoDefault when the scanner returns.
                        autoEvent.Set();
                    }
                    else
                    {
                        // With several targets each device's bar starts at the overall share
                        // reached so far; a single target starts at 1.
                        if (TargetScannerCount > 0)
                        {
                            UpdateScannerDataBINDER.UpdateProgressPercentage = progressComponent;
                        }
                        else
                        {
                            UpdateScannerDataBINDER.UpdateProgressPercentage = 1;
                        }

                        UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.Step + " " + currentStep.ToString() + " - " + NGDialogsRes.LoadingConfiguration416 + ": " + _ScannerObject.ConfigName;
                        UpdateScannerDataBINDER.TimeoutMessage = "";
                        UserState = Guid.NewGuid();

                        // A DBPWeb cradle with children is configured one device at a time: the
                        // list becomes the children then the cradle, Scanner switches to the first
                        // child, and a one-shot 3 s timer sends the first ConfigureScannersAsync
                        // and disposes itself. Two children give [c1, c2, cradle] and a count of
                        // 3. The empty-list check skips this block when the completion handler
                        // calls back for the next device.
                        if (Scanner.BluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPWeb && TargetScannerList.Count == 0)
                        {
                            List<RSMScanner> childScanners = GetChildScanners(this.Scanner);
                            if (childScanners != null && childScanners.Count > 0)
                            {
                                TargetScannerList.AddRange(childScanners);
                                TargetScannerList.Add(Scanner);
                                Scanner = TargetScannerList[0];
                                TargetScannerCount = TargetScannerList.Count;
                                System.Threading.Timer timer = null;
                                timer = new System.Threading.Timer((obj) =>
                                {
                                    // Runs on a timer thread and reads Scanner, UserState and the
                                    // binder when it fires, not when it was scheduled.
                                    ApplicationManager.ApplicationManager.GetManager().RSMControl.ConfigureScannersAsync(UserState, Scanner, UpdateScannerDataBINDER.NewConfigurationUri);
                                    Scanner.Firmware = UpdateScannerDataBINDER.PlugInVersion.Firmware;
                                    RecordActivity(NGDialogsRes.LoadingConfiguration416, this.Scanner.Clone());
                                    timer.Dispose();
                                },
                                      null, 3000, System.Threading.Timeout.Infinite);
                                autoEvent.Set();
                                return;
                            }
                        }
                        // raise load configuration
                        ApplicationManager.ApplicationManager.GetManager().RSMControl.ConfigureScannersAsync(UserState, Scanner, UpdateScannerDataBINDER.NewConfigurationUri);
                        Scanner.Firmware = UpdateScannerDataBINDER.PlugInVersion.Firmware;
                        RecordActivity(NGDialogsRes.LoadingConfiguration416, this.Scanner.Clone());
                        autoEvent.Set();
                    }

                }
            }
            catch (Exception)
            {
                // Any exception during the step is counted as one failure, the buttons switch to
                // Update Another and the event is signalled again so discovery handlers are not
                // left waiting.
                isDone = true;
                UpdateScannerDataBINDER.BarberPoleState = NGDialogsRes.Stop26;
                UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.ErrorLoadingConfigur_Message522;
                RecordActivity(NGDialogsRes.UploadError184, this.Scanner.Clone());
                _ActivityData.UpdateFailTotal += 1;
                ucFindScannerButtons.ShowUpdateAnother();
                UpdateScannerDataBINDER.ShowProgressButtons = Visibility.Visible;
                UpdateScannerDataBINDER.ShowCancelButton = Visibility.Hidden;
                autoEvent.Set();
            }
        }

        void rsmCtrl_ConfigureScannersCompleted(object sender, RSMAsyncCompletedEventArgs e)
        {
            // An error sets the scanner's LED state to Error and counts a failure. On success the
            // configuration name is refreshed; if the finished device is in TargetScannerList it
            // is removed and LoadConfiguration runs for the next one, returning before any success
            // is counted, so a cradle and its children count as one success when the last device
            // completes.
            autoEvent.Reset();
            isDone = true;
            if (e.Error != null)
            {
                ApplicationManager.ApplicationManager.GetManager().SetRSMScannerStateAsync(this.Scanner, GlobalEnumerations.RSMScannerStates.Error, 500);
                UpdateScannerDataBINDER.BarberPoleState = NGDialogsRes.Stop26;
                UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.ErrorLoadingConfigur_Message522;
                RecordActivity(NGDialogsRes.UploadError184, this.Scanner.Clone());
                _ActivityData.UpdateFailTotal += 1;
            }
            else
            {
                // Direct Bluetooth scanners keep their state here because they are unpaired
                // further down.
                if (this.Scanner.BluetoothState != (int)GlobalEnumerations.ScannerBluetoothModes.DBPDirect)
                {
                    ApplicationManager.ApplicationManager.GetManager().SetRSMScannerStateAsync(this.Scanner, GlobalEnumerations.RSMScannerStates.Scanning, 500);
                    UpdateBTScannerLED();
                }
                RSMScanner temp = Scanner.Clone();
                if (ApplicationManager.ApplicationManager.GetManager().RefreshConfigName(ref temp) == RSMStatus.ERR_NONE)
                {
                    Scanner.ConfigName = temp.ConfigName;
                    Scanner.IsRSM2 = temp.IsRSM2;
                }
                else
                {
                    if (Scanner.ConfigName.Trim().Length > 0 && !Scanner.ConfigName.EndsWith(" *"))
                    {
                        Scanner.ConfigName += " *";
                    }
                }

                if (TargetScannerList != null && TargetScannerList.Count > 0 && TargetScannerList.Contains(Scanner))
                {
                    TargetScannerList.Remove(Scanner);
                    if (TargetScannerList.Count > 0)
                    {
                        Scanner = TargetScannerList[0];
                        // isDone was set true at the top of this handler and must be false again,
                        // since LoadConfiguration does no work while it is true.
                        isDone = false;
                        LoadConfiguration();
                        autoEvent.Set();
                        return;
                    }
                    else
                    {
                        // After the last device both values return to zero, so the progress
                        // handler goes back to single-device percentages and a later
                        // LoadConfiguration starts at 1 percent.
                        TargetScannerCount = 0;
                        progressComponent = 0;
                    }
                }


                Scanner.Firmware = UpdateScannerDataBINDER.PlugInVersion.Firmware;
                RecordActivity((Scanner.BluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPDirect ? this.UPLOAD_COMPLETE_BTSCANNER : this.UPLOAD_COMPLETE),this.Scanner.Clone());
                _ActivityData.UpdateSuccessTotal += 1;
                
                UpdateScannerDataBINDER.UpdateProgressMessage = (Scanner.BluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPDirect ? this.UPLOAD_COMPLETE_BTSCANNER : this.UPLOAD_COMPLETE);


                if(Scanner.BluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPDirect)
                {
                    this.UnpairBTScanner();
                }
                isDone = true;
            }
            ucFindScannerButtons.ShowUpdateAnother();
            UpdateScannerDataBINDER.ShowProgressButtons = Visibility.Visible;
            UpdateScannerDataBINDER.ShowCancelButton = Visibility.Hidden;
            autoEvent.Set();
        }

        /// <summary>
        /// With several targets each device contributes ProgressPercentage / count. The first
        /// device sets its share directly, and later devices add theirs to the shares of the
        /// finished ones. For example, with 3 targets, 90 percent on device 2 gives 63. Integer
        /// division drops remainders.
        /// </summary>
        void rsmCtrl_ConfigureScannersProgressChanged(object sender, ConfigureScannersProgressChangedEventArgs e)
        {
            autoEvent.Reset();
            if (e.Status != RSMStatus.ERR_NONE)
            {
                ApplicationManager.ApplicationManager.GetManager().SetRSMScannerStateAsync(this.Scanner, GlobalEnumerations.RSMScannerStates.Error, 500);
                UpdateScannerDataBINDER.BarberPoleState = NGDialogsRes.Stop26;
                UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.ErrorLoadingConfigur_Message522;
                RecordActivity(NGDialogsRes.UploadError184, this.Scanner.Clone());
                _ActivityData.UpdateFailTotal += 1;
                ucFindScannerButtons.ShowUpdateAnother();
                UpdateScannerDataBINDER.ShowProgressButtons = Visibility.Visible;
                UpdateScannerDataBINDER.ShowCancelButton = Visibility.Hidden;
            }
            else
            {
                if (TargetScannerCount > 0)
                {
                    if (TargetScannerCount == TargetScannerList.Count)
                    {
                        // For the first device the share is the raw percentage divided by the
                        // target count: 50 percent with 3 targets gives 16.
                        progressComponent = e.ProgressPercentage == 0 ? 0 : e.ProgressPercentage / TargetScannerCount;
                        UpdateScannerDataBINDER.UpdateProgressPercentage = progressComponent;
                    }
                    else
                    {
                        progressComponent = ((TargetScannerCount - TargetScannerList.Count) * 100 + e.ProgressPercentage) / TargetScannerCount;
                        UpdateScannerDataBINDER.UpdateProgressPercentage = progressComponent;
                    }
                }
                else
                {
                    UpdateScannerDataBINDER.UpdateProgressPercentage = e.ProgressPercentage;
                }
            }
            autoEvent.Set();
        }

        private bool LoadDOM(String strConfigLocation)
        {
            // Parses the configuration file into _ScannerObject. Known-bad states show their
            // dialog, clear _ScannerObject and return false; any other state is accepted unless
            // IsMDFLoadRestriction blocks it, in which case _ScannerObject keeps the parse. A null
            // parse returns false.
            _ScannerObject = ApplicationManager.ApplicationManager.GetManager().GetScanner(strConfigLocation, true, true);

            if (_ScannerObject != null)
            {
                switch (_ScannerObject.State)
                {
                    case GlobalEnumerations.ScannerObjectStates.ConfigInvalid:
                        ShowInvalidConfiguratinError(strConfigLocation);
                        _ScannerObject = null;
                        return false;
                    case GlobalEnumerations.ScannerObjectStates.PluginNotFound:
                        ShowConfigurationPluginNotFoundError(strConfigLocation);
                        _ScannerObject = null;
                        return false;
                    case GlobalEnumerations.ScannerObjectStates.OutdatedPlugin:
                        ShowOutdatedConfigError();
                        _ScannerObject = null;
                        return false;
                    case GlobalEnumerations.ScannerObjectStates.ConfigFileNotSupported:
                        MessageDialog m = new MessageDialog();
                        m.SetMessageDialogType(GlobalEnumerations.MessageDialogType.MessageConfigIncompatible, null);
                        m.Owner = ApplicationManager.ApplicationManager.GetManager().MainWindowObject as Window;
                        m.ShowDialog();
                        _ScannerObject = null;
                        return false;
                    default:
                        return !IsMDFLoadRestriction(strConfigLocation);
                }
            }
            return false;
        }


        private Boolean IsMulticodeSupported(Scanner scnObj)
        {
            // Null-safe read of IsMDFSupported; a null object counts as not supported.
            if (scnObj != null)
            {
                if (scnObj.IsMDFSupported == true)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }


        private Boolean IsMulticodeProgrammed(Scanner scnObj)
        {
            // True when raw parameter "834" exists and its current value does not start with "0x00
            // "; a missing parameter or a null object counts as not programmed.
            if (scnObj != null && scnObj.RawParameterDictionary.ContainsKey("834"))
            {
                if ((scnObj.RawParameterDictionary["834"].CurrentValue.Value).StartsWith("0x00 "))
                    return false;
                else
                    return true;
            }
            else
            {
                return false;
            }

        }

        private Boolean IsMDFLoadRestriction(string Filename)
        {
            try
            {
                // Blocks a configuration only when it is compatible or partially compatible with
                // the scanner, CompareFirmware(proposed, reference) returns SuccessOlder, and the
                // configuration both supports and has programmed multicode. The reference is the
                // file's OriginalPluginFirmware from the incompatible-MDF data when the
                // configuration's plugin is not outdated and that entry exists, otherwise the
                // configuration's own plugin firmware. Exceptions count as no restriction.
                if (_ScannerObject != null && Scanner != null)
                {
                    GlobalEnumerations.ConfigurationCompatibilities compatibility = ApplicationManager.ApplicationManager.GetManager().RSMScannerCompatibility(Scanner, _ScannerObject);
                    if (compatibility == GlobalEnumerations.ConfigurationCompatibilities.Compatable || compatibility == GlobalEnumerations.ConfigurationCompatibilities.PartiallyCompatable)
                    {
                        string proposedFw = GetProposedFirmware();

                        GlobalEnumerations.FirmwareCompareReturnCodes fwcompareresult;
                        if (_ScannerObject.PluginState != GlobalEnumerations.PluginStates.PluginOutdated)
                        {
                            Dictionary<GlobalEnumerations.IncompatibleMDFInfo, string> incmpInf = ApplicationManager.ApplicationManager.GetManager().GetIncompatibleMDFData(Filename);
                            if (incmpInf.ContainsKey(GlobalEnumerations.IncompatibleMDFInfo.OriginalPluginFirmware))
                            {
                                fwcompareresult = ApplicationManager.ApplicationManager.GetManager().CompareFirmware(proposedFw, incmpInf[GlobalEnumerations.IncompatibleMDFInfo.OriginalPluginFirmware]);
                            }
                            else
                            {
                                fwcompareresult = ApplicationManager.ApplicationManager.GetManager().CompareFirmware(proposedFw, _ScannerObject.Plugin.Firmware);
                            }
                        }
                        else
                        {
                            fwcompareresult = ApplicationManager.ApplicationManager.GetManager().CompareFirmware(proposedFw, _ScannerObject.Plugin.Firmware);
                        }

                        if (fwcompareresult == GlobalEnumerations.FirmwareCompareReturnCodes.SuccessOlder && IsMulticodeSupported(_ScannerObject) && IsMulticodeProgrammed(_ScannerObject))
                        {
                            ShowMulticodeLoadConfigError();
                            return true;
                        }//Multicode error
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Get the proposed firmware
        /// </summary>
        /// <returns></returns>
        private string GetProposedFirmware()
        {
            try
            {
                // Takes the text between the first "(" and the first ")" of NewFirmware: for "X
                // (R1)", start is 2, end is 5 − 2 = 3 and Substring(3, 2) gives "R1". Empty input,
                // or a Substring exception, yields "".
                if (!String.IsNullOrEmpty(UpdateScannerDataBINDER.NewFirmware))
                {
                    int start = UpdateScannerDataBINDER.NewFirmware.IndexOf('(');
                    int end = UpdateScannerDataBINDER.NewFirmware.IndexOf(')') - start;

                    return UpdateScannerDataBINDER.NewFirmware.Substring(start + 1, end - 1);
                }

                return "";


            }
            catch (Exception)
            {
                return "";
            }
        }

        private void ShowMulticodeLoadConfigError()
        {
            MessageDialog m = new MessageDialog();
            m.SetMessageDialogType(GlobalEnumerations.MessageDialogType.ConfigMulticodeViolation, null);
            m.Owner = ApplicationManager.ApplicationManager.GetManager().MainWindowObject as Window;
            m.ShowDialog();
        }

        /// <summary>
        /// These delegate types give the method groups passed to Dispatcher.Invoke and BeginInvoke
        /// a concrete type, since those overloads take a Delegate.
        /// </summary>
        delegate void OnDirectBTUpdateMessage(bool showBTPairing);
        delegate void OnUpdateMessage();
        delegate void OnShowProgressBar();
        delegate void OnRetryFirmwareUpdateAttempt();
        delegate void RaiseNGFindScannerRoutedEventCallback(GlobalEnumerations.FindScannerAction ScannerAction);
        #endregion
        #region UpdateFirmware
        /// <summary>
        /// Update the firmware to the new one
        /// </summary>
        private void ucFirmwareForm_UpdateFirmware()
        {
            // In DSL mode the configuration file is prepared here, by backup or, after
            // confirmation, by defaults, while a chosen file passes through as is; the result goes
            // out with the firmware in a StartDSL routed event, and a failed preparation returns
            // without raising it. Otherwise the update runs in this control.
            if (_IsDSL)
            {
                if (UpdateScannerDataBINDER.ConfigurationType == GlobalEnumerations.ConfigurationTypes.BackupAndCurrentConfiguration)
                {
                    if(!BackUpCurrentSettigns())
                    {
                        return;
                    }
                    FirmwareUpdateItem update = new FirmwareUpdateItem();
                    update.FirmwareFileUri = UpdateScannerDataBINDER.NewFirmwareUri;
                    update.ConfigurationFileUri = UpdateScannerDataBINDER.NewConfigurationUri;
                    update.PlugInVersionObject = UpdateScannerDataBINDER.PlugInVersion;
                    update.ConfigurationType = UpdateScannerDataBINDER.ConfigurationType;
                    RaiseNGFindScannerRoutedEventDSL(GlobalEnumerations.FindScannerAction.StartDSL, update);              
                   
                }
                else if (UpdateScannerDataBINDER.ConfigurationType == GlobalEnumerations.ConfigurationTypes.DefaultConfiguration)
                {

                    MessageDialog m = new MessageDialog();
                    m.SetMessageDialogType(GlobalEnumerations.MessageDialogType.MessageUpdatingFirmwareSetToDefaults, null);
                    m.Owner = ApplicationManager.ApplicationManager.GetManager().MainWindowObject as Window;
                    m.ShowDialog();
                    // Only the Third action of the confirmation dialog proceeds; any other answer
                    // does nothing.
                    if (m.ActionType == GlobalEnumerations.MessageActionType.Third)
                    {
                        ucFirmwareForm.SetFirmwareFormForUpdate();  
                        if (!GetDefaultConfiguration())
                        {
                            return;
                        }
                        FirmwareUpdateItem update = new FirmwareUpdateItem();
                        update.FirmwareFileUri = UpdateScannerDataBINDER.NewFirmwareUri;
                        update.ConfigurationFileUri = UpdateScannerDataBINDER.NewConfigurationUri;
                        update.PlugInVersionObject = UpdateScannerDataBINDER.PlugInVersion;
                        update.ConfigurationType = UpdateScannerDataBINDER.ConfigurationType;
                        RaiseNGFindScannerRoutedEventDSL(GlobalEnumerations.FindScannerAction.StartDSL, update);
                    }
                }
                else
                {
                    FirmwareUpdateItem update = new FirmwareUpdateItem();
                    update.FirmwareFileUri = UpdateScannerDataBINDER.NewFirmwareUri;
                    update.ConfigurationFileUri = UpdateScannerDataBINDER.NewConfigurationUri;
                    update.PlugInVersionObject = UpdateScannerDataBINDER.PlugInVersion;
                    update.ConfigurationType = UpdateScannerDataBINDER.ConfigurationType;
                    RaiseNGFindScannerRoutedEventDSL(GlobalEnumerations.FindScannerAction.StartDSL, update);
                }
            }
            else
            {
                UpdateSingleScannerFirmware();
            }
        }


        private void ReAttemptSingleScannerFirmwareUpdate()
        {
            // Restarts the upload after a failed attempt, running on the UI thread through the
            // Dispatcher. It repeats the start sequence of UpdateSingleScannerFirmware but keeps
            // the configuration file and firmwareRetryAttempts, and issues a new UserState so
            // completions from the failed attempt no longer match. Exceptions are swallowed.
            try
            {
                isDone = false;
                ucFindScannerButtons.SwitchUIToLoadingMode();
                ucFindScannerSingleUpdateFirmwareProgress.Visibility = Visibility.Visible;
                currentStep++;
                UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.Step1InitializingFi_Message683;
                UpdateScannerDataBINDER.UpdateProgressPercentage = 0;


                RecordActivity(NGDialogsRes.UpdateFirmware259, this.Scanner.Clone());
                UserState = Guid.NewGuid();
                // The upload targets the root of the scanner's parent chain; the root's children
                // are passed along so the worker can mark them Downloading first.
                List<RSMScanner> childScanners = GetChildScanners(this.GetRootScanner(this.Scanner));
                // A dedicated thread runs the synchronous per-child state calls off the UI thread;
                // it copies the UI thread's culture so culture-dependent work there matches.
                var updateThread = new System.Threading.Thread(updateFWAsync)
                {
                    Name = "UpdateFW_" + this.GetRootScanner(this.Scanner).Id.ToString()
                };
                List<Object> parameters = new List<object>();
                parameters.Add(UserState);
                parameters.Add(this.GetRootScanner(this.Scanner));
                parameters.Add(UpdateScannerDataBINDER.NewFirmwareUri);
                parameters.Add(childScanners);
                updateThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                updateThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                updateThread.Start(parameters);
            }
            catch (Exception)
            {

            }
        }

        private void UpdateSingleScannerFirmware()
        {
            // Starts a fresh update with the retry count at zero. Without a scanner it records a
            // failure against an Unknown placeholder. Backup saves the current settings first,
            // default asks for confirmation and then saves the defaults, and any other type uses
            // the file already chosen. Each path then shows step 1 at 0 percent, records the
            // attempt, issues a new UserState and starts updateFWAsync with [UserState, root
            // scanner, firmware URI, children].
            firmwareRetryAttempts = 0;
            if (Scanner == null)
            {

                this.isDone = true;
                this.RecordActivity(NGDialogsRes.UpdateError183, new RSMScanner(NGDialogsRes.Unknown86, NGDialogsRes.Unknown86, System.Net.IPAddress.Loopback));
                _ActivityData.UpdateFailTotal += 1;
                ucFindScannerButtons.ShowUpdateAnother();

            }
            else
            {
                if (UpdateScannerDataBINDER.ConfigurationType == GlobalEnumerations.ConfigurationTypes.BackupAndCurrentConfiguration)
                {

                    isDone = false;
                    ucFindScannerButtons.SwitchUIToLoadingMode();
                    ucFindScannerSingleUpdateFirmwareProgress.Visibility = Visibility.Visible;
                    UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.SavingCurrentSetting_Message507;

                    if (!BackUpCurrentSettigns())
                    {
                        this.RecordActivity(NGDialogsRes.UpdateError183, this.Scanner.Clone());
                        _ActivityData.UpdateFailTotal += 1;
                        // Raising 0 to 1 on failure also keeps the firmware progress handler from
                        // treating a later event as the start of step 2.
                        if (UpdateScannerDataBINDER.UpdateProgressPercentage == 0)
                        {
                            UpdateScannerDataBINDER.UpdateProgressPercentage = 1;
                        }
                        ucFindScannerButtons.ShowUpdateAnother();
                        UpdateScannerDataBINDER.ShowProgressButtons = Visibility.Visible;
                        UpdateScannerDataBINDER.ShowCancelButton = Visibility.Hidden;
                        return;
                    }


                    currentStep++;
                    UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.Step1InitializingFi_Message683;
                    UpdateScannerDataBINDER.UpdateProgressPercentage = 0;


                    this.RecordActivity(NGDialogsRes.UpdateFirmware259, this.Scanner.Clone());
                    UserState = Guid.NewGuid();
                    List<RSMScanner> childScanners = GetChildScanners(this.GetRootScanner(this.Scanner));
                    var updateThread = new System.Threading.Thread(updateFWAsync)
                    {
                        Name = "UpdateFW_" + this.GetRootScanner(this.Scanner).Id.ToString()
                    };
                    List<Object> parameters = new List<object>();
                    parameters.Add(UserState);
                    parameters.Add(this.GetRootScanner(this.Scanner));
                    parameters.Add(UpdateScannerDataBINDER.NewFirmwareUri);
                    parameters.Add(childScanners);
                    updateThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                    updateThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                    updateThread.Start(parameters);
                  
                }
                else if (UpdateScannerDataBINDER.ConfigurationType == GlobalEnumerations.ConfigurationTypes.DefaultConfiguration)
                {

                    MessageDialog m = new MessageDialog();
                    m.SetMessageDialogType(GlobalEnumerations.MessageDialogType.MessageUpdatingFirmwareSetToDefaults, null);
                    m.Owner = ApplicationManager.ApplicationManager.GetManager().MainWindowObject as Window;
                    m.ShowDialog();
                    if (m.ActionType == GlobalEnumerations.MessageActionType.Third)
                    {
                        ucFirmwareForm.SetFirmwareFormForUpdate();  
                        isDone = false;
                        ucFindScannerButtons.SwitchUIToLoadingMode();
                        ucFindScannerSingleUpdateFirmwareProgress.Visibility = Visibility.Visible;
                        if (!GetDefaultConfiguration())
                        {
                            this.RecordActivity(NGDialogsRes.UpdateError183, this.Scanner.Clone());
                            _ActivityData.UpdateFailTotal += 1;
                            if (UpdateScannerDataBINDER.UpdateProgressPercentage == 0)
                            {
                                UpdateScannerDataBINDER.UpdateProgressPercentage = 1;
                            }
                            ucFindScannerButtons.ShowUpdateAnother();
                            UpdateScannerDataBINDER.ShowProgressButtons = Visibility.Visible;
                            UpdateScannerDataBINDER.ShowCancelButton = Visibility.Hidden;
                            return;
                        }


                        currentStep++;
                        UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.Step1InitializingFi_Message683;
                        UpdateScannerDataBINDER.UpdateProgressPercentage = 0;


                        this.RecordActivity(NGDialogsRes.UpdateFirmware259, this.Scanner.Clone());
                        UserState = Guid.NewGuid();
                        List<RSMScanner> childScanners = GetChildScanners(this.GetRootScanner(this.Scanner));
                        var updateThread = new System.Threading.Thread(updateFWAsync)
                        {
                            Name = "UpdateFW_" + this.GetRootScanner(this.Scanner).Id.ToString()
                        };
                        List<Object> parameters = new List<object>();
                        parameters.Add(UserState);
                        parameters.Add(this.GetRootScanner(this.Scanner));
                        parameters.Add(UpdateScannerDataBINDER.NewFirmwareUri);
                        parameters.Add(childScanners);
                        updateThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                        updateThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                        updateThread.Start(parameters);
                      
                    }

                }
                else
                {
                    isDone = false;
                    ucFindScannerButtons.SwitchUIToLoadingMode();
                    ucFindScannerSingleUpdateFirmwareProgress.Visibility = Visibility.Visible;
                    currentStep++;
                    UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.Step1InitializingFi_Message683;
                    UpdateScannerDataBINDER.UpdateProgressPercentage = 0;


                    RecordActivity( NGDialogsRes.UpdateFirmware259, this.Scanner.Clone());
                    UserState = Guid.NewGuid();
                    List<RSMScanner> childScanners = GetChildScanners(this.GetRootScanner(this.Scanner));
                    var updateThread = new System.Threading.Thread(updateFWAsync)
                    {
                        Name = "UpdateFW_" + this.GetRootScanner(this.Scanner).Id.ToString()
                    };
                    List<Object> parameters = new List<object>();
                    parameters.Add(UserState);
                    parameters.Add(this.GetRootScanner(this.Scanner));
                    parameters.Add(UpdateScannerDataBINDER.NewFirmwareUri);
                    parameters.Add(childScanners);
                    updateThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                    updateThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                    updateThread.Start(parameters);
                }
            }
        }

        private void updateFWAsync(object data)
        {
            // Expects the list built by the callers: [0] user state, [1] root scanner, [2]
            // firmware URI, [3] children. Children other than the root are set to Downloading
            // synchronously one by one before the asynchronous upload starts; any other argument
            // type is ignored.
            if (data is List<object>)
            {
                List<object> parameters = data as List<object>;
                foreach(RSMScanner child in parameters[3] as List<RSMScanner>)
                {
                    if(child.Id != (parameters[1] as RSMScanner).Id)
                    {
                        ApplicationManager.ApplicationManager.GetManager().SetRSMScannerStateSync(child, GlobalEnumerations.RSMScannerStates.Downloading, 500);
                    }
                }
                ApplicationManager.ApplicationManager.GetManager().RSMControl.UpdateScannerFirmwareAsync(parameters[0], (RSMScanner)parameters[1], (string)parameters[2]);

            }
        }
        /// <summary>
        /// cancel the firmware update
        /// </summary>
        void ucFirmwareForm_CancelFirmwareUpdate()
        {
            // Marks the control idle before announcing Cancel, so ScannerFound stops reacting; no
            // cancel request is sent to the scanner from here.
            isDone = true;
            RaiseNGFindScannerRoutedEvent(GlobalEnumerations.FindScannerAction.Cancel, null);
        }

        void rsmCtrl_UpdateFirmwareCompleted(object sender, RSMAsyncCompletedEventArgs e)
        {
            // Object comparison with == is by reference, so only the boxed Guid handed to the most
            // recent upload matches; completions of earlier or retried attempts are dropped.
            if (e.UserState == UserState)
            {
                // A cancel sets the LED state to Idle, counts a failure and raises Cancel; with
                // _CloseAfterCancel set, Cancel is raised a second time.
                if (e.Status == RSMStatus.ERR_CANCEL)
                {
                    ApplicationManager.ApplicationManager.GetManager().SetRSMScannerStateAsync(this.Scanner, GlobalEnumerations.RSMScannerStates.Idle, 2000);
                    isDone = true;
                    RaiseNGFindScannerRoutedEvent(GlobalEnumerations.FindScannerAction.Cancel);
                    RecordActivity( NGDialogsRes.UpdateCanceled265, this.Scanner.Clone());
                    _ActivityData.UpdateFailTotal += 1;
                    if (_CloseAfterCancel)
                    {
                        RaiseNGFindScannerRoutedEvent(GlobalEnumerations.FindScannerAction.Cancel);
                    }
                }
                else if (e.Error != null)
                {
                    // Errors other than resident firmware are retried while
                    // IsReAttemptFirmwareUpdate allows it; the retry runs synchronously on the UI
                    // thread and the handler returns. Once retries run out, the error is shown and
                    // the failure branch below records it.
                    if (e.Status != RSMStatus.ERR_FIRMWARE_RESIDENT)
                    {
                        // check retry attempts
                        if (!IsReAttemptFirmwareUpdate())
                        {
                            ShowFirmwareUpdateError(e.Status);
                        }
                        else
                        {
                            RecordActivity(NGDialogsRes.RetryUpdateAttemptMessage + Convert.ToString(firmwareRetryAttempts), this.Scanner.Clone());
                            UpdateScannerDataBINDER.BarberPoleState = NGDialogsRes.Stop26;
                            this.Dispatcher.Invoke(DispatcherPriority.SystemIdle, (OnRetryFirmwareUpdateAttempt)ReAttemptSingleScannerFirmwareUpdate);
                            return;
                        }
                    }
                    if (e.Status == RSMStatus.ERR_FIRMWARE_RESIDENT)
                    {
                        // Resident firmware is treated as success. Models starting with the
                        // Ds980863 text still take the reboot path of a normal completion; others
                        // skip the reboot: non-backup configurations wait 2 s and start the
                        // auto-configuration timer, while backup-and-current finishes the update
                        // here without loading a configuration.
                        if (this.Scanner.Model.ToUpper().StartsWith(NGDialogsRes.Ds980863))
                        {

                            currentStep++;
                            UpdateScannerDataBINDER.UpdateProgressPercentage = 0;
                            UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.Step3RebootingScann_Message692;
                            Scanner.Firmware = UpdateScannerDataBINDER.PlugInVersion.Firmware;
                            RecordActivity( NGDialogsRes.Reboot55.ToLower(), this.Scanner.Clone());
                            UpdateScannerDataBINDER.StartRebootTimer();
                            RebootScanner(Scanner);
                        }
                        else
                        {
                            RecordActivity(NGDialogsRes.FirmwareResident329,this.Scanner.Clone());
                            if (UpdateScannerDataBINDER.ConfigurationType != GlobalEnumerations.ConfigurationTypes.BackupAndCurrentConfiguration)
                            {
                                System.Threading.Thread.Sleep(2000);
                                UpdateScannerDataBINDER.StartAutoConfigTimer();
                            }
                            else
                            {
                                if (this.Scanner.BluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPDirect)
                                {
                                    UnpairBTScanner();
                                }
                                else
                                {
                                ApplicationManager.ApplicationManager.GetManager().SetRSMScannerStateAsync(this.Scanner, GlobalEnumerations.RSMScannerStates.Scanning, 500);
                                UpdateBTScannerLED();
                                }
                                UpdateScannerDataBINDER.UpdateProgressMessage = (this.Scanner.BluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPDirect ? this.UPLOAD_COMPLETE_BTSCANNER : this.UPLOAD_COMPLETE);
                                _ActivityData.UpdateSuccessTotal += 1;
                                isDone = true;
                                ucFindScannerButtons.ShowUpdateAnother();
                                UpdateScannerDataBINDER.ShowProgressButtons = Visibility.Visible;
                                UpdateScannerDataBINDER.ShowCancelButton = Visibility.Hidden;
                            }
                        }
                    }
                    else
                    {
                        isDone = true;
                        RecordActivity(NGDialogsRes.UpdateError183, this.Scanner.Clone());
                        _ActivityData.UpdateFailTotal += 1;
                        if (UpdateScannerDataBINDER.UpdateProgressPercentage == 0)
                        {
                            UpdateScannerDataBINDER.UpdateProgressPercentage = 1;
                        }
                        ucFindScannerButtons.ShowUpdateAnother();
                        UpdateScannerDataBINDER.ShowProgressButtons = Visibility.Visible;
                        UpdateScannerDataBINDER.ShowCancelButton = Visibility.Hidden;
                    }


                }
                else
                {
                    currentStep++;
                    UpdateScannerDataBINDER.UpdateProgressPercentage = 0;
                    UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.Step3RebootingScann_Message692;
                    // The firmware field is updated before the reboot, so the reboot entry and
                    // later activity entries show the new version.
                    Scanner.Firmware = UpdateScannerDataBINDER.PlugInVersion.Firmware;
                    RecordActivity( NGDialogsRes.Reboot55.ToLower(), this.Scanner.Clone());

                    // The reboot timer fails the update if the scanner is not rediscovered in
                    // time. Rediscovery in ScannerFound stops it, and the success is counted once
                    // the configuration that follows completes.
                    UpdateScannerDataBINDER.StartRebootTimer();
                    RebootScanner(Scanner);
                }
            }
        }

        void rsmCtrl_UpdateFirmwareProgressChanged(object sender, UpdateFirmwareProgressChangedEventArgs e)
        {
            // The first progress event while the bar is at 0 advances the step and switches to the
            // step 2 message; every event then copies its percentage.
            if (UpdateScannerDataBINDER.UpdateProgressPercentage == 0)
            {
                // change the progress message
                currentStep++;
                UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.Step2UpdatingFirmwa_Message465;

            }
            UpdateScannerDataBINDER.UpdateProgressPercentage = e.ProgressPercentage;
        }
        #endregion


        #region Firmware helper functions
        /// <summary>
        /// Get the firmware name from the path
        /// </summary>
        /// <param name="file">Path to the firmware</param>
        /// <returns>Firmware name or empty text when not able to extract</returns>
        private string GetFirmwareName(string file)
        {
            // Takes the part after the last backslash minus its last four characters:
            // "C:\fw\abc.dat" gives "abc". A path without a backslash, or with its only backslash
            // at the start, returns "", as does a remainder shorter than four characters.
            int start = file.LastIndexOf("\\");
            String firmwareName;
            if (start > 0)
            {
                try
                {
                    firmwareName = file.Substring(start + 1, file.Length - (start + 1) - 4);
                }
                catch
                {
                    firmwareName = String.Empty;
                }
            }
            else
            {
                return String.Empty;
            }

            return firmwareName;
        }

        private List<RSMScanner> GetChildScanners(RSMScanner SelectedScanner)
        {
            // Returns direct children only, matched by ParentScannerID against the given Id from a
            // synchronous local-scanner query; the list is empty, not null, when there are none or
            // the query throws.
            List<RSMScanner> allScanners = new List<RSMScanner>();
            List<RSMScanner> childScanners = new List<RSMScanner>();
            try
            {
                allScanners = ApplicationManager.ApplicationManager.GetManager().RSMControl.GetLocalScanners();
                if (allScanners != null && allScanners.Count > 0)
                {
                    foreach (RSMScanner scanner in allScanners)
                    {
                        if (scanner.ParentScannerID == SelectedScanner.Id)
                        {
                            childScanners.Add(scanner);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return childScanners;
        }

        private RSMScanner GetRootScanner(RSMScanner SelectedScanner)
        {
            // Follows ParentScannerID upward recursively until it is zero or less: child 7 with
            // parent 3, whose ParentScannerID is 0, resolves to scanner 3. A parent missing from
            // the local list stops at the current scanner; a null or empty list, or an exception,
            // gives null.
            try
            {
                if (SelectedScanner.ParentScannerID <= 0)
                {
                    return SelectedScanner;
                }
                else
                {
                    List<RSMScanner> allScanners = new List<RSMScanner>();
                    allScanners = ApplicationManager.ApplicationManager.GetManager().RSMControl.GetLocalScanners();
                    if (allScanners != null && allScanners.Count > 0)
                    {
                        foreach (RSMScanner scanner in allScanners)
                        {
                            if (scanner.Id == SelectedScanner.ParentScannerID)
                            {
                                return GetRootScanner(scanner);
                            }
                        }
                        return SelectedScanner;
                    }
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void ShowFirmwareUpdateError(RSMStatus status)
        {
            // Only ERR_FILE_INVALID also shows the connection-error area; resident firmware shows
            // 100 percent without stopping the barber pole; every other status, including the
            // ERR_CANCEL passed by ScannerLost, gets the generic error.
            switch (status)
            {
                case RSMStatus.ERR_FILE_INVALID:
                    UpdateScannerDataBINDER.BarberPoleState = NGDialogsRes.Stop26;
                    UpdateScannerDataBINDER.ShowConnectionError = Visibility.Visible;
                    UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.ErrorUpdatingFirmware;
                    break;
                case RSMStatus.ERR_FIRMWARE_RESIDENT:
                    UpdateScannerDataBINDER.UpdateProgressPercentage = 100;
                    UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.FirmwareResident329;
                    break;
                default:
                    UpdateScannerDataBINDER.BarberPoleState = NGDialogsRes.Stop26;
                    UpdateScannerDataBINDER.UpdateProgressMessage = NGDialogsRes.ErrorUpdatingFirmware;
                    break;
            }
        }

        /// <summary>
        /// ActivateNewFirmware makes the scanner reboot into the new image; the caller records the
        /// reboot. The local UserState is only returned, so it does not replace the field used to
        /// filter completion events.
        /// </summary>
        private Object RebootScanner(RSMScanner scanner)
        {
            Object UserState = Guid.NewGuid();
            ApplicationManager.ApplicationManager.GetManager().RSMControl.ActivateNewFirmware(scanner);
            Scanner.Firmware = UpdateScannerDataBINDER.PlugInVersion.Firmware;
            return UserState;
        }

        private void CancelFirmwareUpdate()
        {
            // Cancels whatever operation UserState currently tags and sets the scanner's LED state
            // to Idle; nothing is sent before the first operation assigns UserState.
            if (UserState != null)
            {
                UpdateScannerDataBINDER.UpdateProgressMessage =  NGDialogsRes.CancellingFirmwareUp_Message559;
                ApplicationManager.ApplicationManager.GetManager().RSMControl.CancelAsync(UserState);
                ApplicationManager.ApplicationManager.GetManager().SetRSMScannerStateAsync(_Scanner, GlobalEnumerations.RSMScannerStates.Idle, 500);//Reset the LED
            }
        }

        private Boolean IsReAttemptFirmwareUpdate()
        {
            // Allows a retry while the count has not reached the manager's maximum and the scanner
            // still answers. With a maximum of 2, the first two failures raise the count to 1 and
            // 2 and retry; the third finds 2, resets it to 0 and gives up. Each allowed retry
            // shows the retry message for 5 s, blocking the calling thread.
            if(firmwareRetryAttempts == ApplicationManager.ApplicationManager.GetManager().GetMaximumFirmwareUpdateRetryAttempts() ||
                !ApplicationManager.ApplicationManager.GetManager().IsScannerAlive(Scanner))
            {
                firmwareRetryAttempts = 0;
                return false;
            }

            UpdateScannerDataBINDER.UpdateProgressMessage = String.Empty;
            firmwareRetryAttempts++;
            UpdateScannerDataBINDER.RetryMessage = NGDialogsRes.RetryUpdateAttemptMessage + Convert.ToString(firmwareRetryAttempts);
            UpdateScannerDataBINDER.ShowRetryMessage = Visibility.Visible;
            System.Threading.Thread.Sleep(5000);
            UpdateScannerDataBINDER.ShowRetryMessage = Visibility.Collapsed;
            return true;
        }

        #endregion
        #region ScanerResultHandling

        public void ScannerFound(object sender, RSMScannerDiscoveryArgs e)
        {
            // Waits until the shared event is signalled before acting. Only a non-rescue scanner
            // with the binder's serial number and model counts, and only while isDone is false.
            // File and backup configurations load on the first match. The default type is reached
            // twice: after the reboot it calls LoadConfiguration to reset, and after the reset,
            // recognised by the Resetting138 text in the message, it calls
            // UpdateAfterResettoDefault.
            RSMScanner[] scanners = e.Scanners;


            autoEvent.WaitOne();
            foreach (RSMScanner rscanner in scanners)
            {
                if (rscanner.ScannerType != GlobalEnumerations.ScannerCommunicationMode.RESCUE
                    && UpdateScannerDataBINDER.SerialNumber == rscanner.SerialNumber
                    && UpdateScannerDataBINDER.ScannerModel == rscanner.Model
                    && !isDone)
                {
                    if (UpdateScannerDataBINDER.ConfigurationType != GlobalEnumerations.ConfigurationTypes.DefaultConfiguration)
                    {
                        UpdateScannerDataBINDER.StopRebootTimer();
                        if (this._IsDirectBTScanner)
                        {
                            UpdateScannerDataBINDER.StopDirectBTPairingTimer();
                            this.Dispatcher.Invoke(DispatcherPriority.SystemIdle, (OnDirectBTUpdateMessage)UpdateDirectBTMessage, false);
                        }
                        // A rediscovered DBPWeb cradle replaces Scanner; until its children appear
                        // the wait timer runs and this match is skipped, so a later discovery that
                        // includes the children continues the update.
                        if (rscanner.BluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPWeb)
                        {
                            Scanner = rscanner; // scanner discovery generates new one

                            if (GetChildScanners(rscanner).Count == 0)
                            {
                                this.UpdateScannerDataBINDER.StartBTScannerWaitTimer();
                                continue;
                            }

                            UpdateScannerDataBINDER.StopBTScannerWaitTimer();
                        }

                        LoadConfiguration();
                    }
                    else
                    {
                        // With an empty NewConfigurationUri a match under the default type is
                        // ignored.
                        if (UpdateScannerDataBINDER.NewConfigurationUri.Trim() != "")
                        {
                            if (UpdateScannerDataBINDER.UpdateProgressMessage.Contains(NGDialogsRes.Resetting138))
                            {
                                if (rscanner.BluetoothState != (int)GlobalEnumerations.ScannerBluetoothModes.Bluetooth) // else it rebooted when the bluetooth cable was connected.
                                {
                                    UpdateAfterResettoDefault();
                                }
                            }
                            else
                            {
                                UpdateScannerDataBINDER.StopRebootTimer();
                                if (this._IsDirectBTScanner)
                                {
                                    UpdateScannerDataBINDER.StopDirectBTPairingTimer();
                                    this.Dispatcher.Invoke(DispatcherPriority.SystemIdle, (OnDirectBTUpdateMessage)UpdateDirectBTMessage, false);
                                }
                                if (rscanner.BluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPWeb)
                                {
                                    Scanner = rscanner; // scanner discovery generates new one

                                    if (GetChildScanners(rscanner).Count == 0)
                                    {
                                        this.UpdateScannerDataBINDER.StartBTScannerWaitTimer();
                                        continue;
                                    }

                                    UpdateScannerDataBINDER.StopBTScannerWaitTimer();

                                }
                                LoadConfiguration();
                            }
                        }
                    }
                }
            }
            System.Threading.Thread.Sleep(200); //Added to drain events triggered by scanner
            autoEvent.Set();
            return;


        }

        /// <summary>
        /// A Direct Bluetooth scanner that disappears during step 1 fails the update immediately.
        /// </summary>
        public void ScannerLost(object sender, RSMScannerDiscoveryArgs e)
        {
            RSMScanner[] scanners = e.Scanners;
            autoEvent.WaitOne();

            // Runs under the same shared event as ScannerFound; any exception is swallowed so the
            // event is set again at the end.
            try
            {
                if (_Scanner != null && _Scanner.BluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPDirect
                    && UpdateScannerDataBINDER != null &&  UpdateScannerDataBINDER.UpdateProgressMessage.Contains(NGDialogsRes.Step1InitializingFi_Message683) )
                {
                    this.ShowFirmwareUpdateError(RSMStatus.ERR_CANCEL);
                    this.isDone = true;
                    this.RecordActivity(NGDialogsRes.UpdateError183, this.Scanner.Clone());
                    _ActivityData.UpdateFailTotal += 1;
                    if (UpdateScannerDataBINDER.UpdateProgressPercentage == 0)
                    {
                        UpdateScannerDataBINDER.UpdateProgressPercentage = 1;
                    }
                    ucFindScannerButtons.ShowUpdateAnother();
                    UpdateScannerDataBINDER.ShowProgressButtons = Visibility.Visible;
                    UpdateScannerDataBINDER.ShowCancelButton = Visibility.Hidden;
                }
            }
            catch (Exception)
            { 
            }
            autoEvent.Set();
        }
        #endregion
    }
}
