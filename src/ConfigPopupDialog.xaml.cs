/*
 * Hosts one user control at a time inside gdChildContainer and acts as a single modal shell for
 * configuration, firmware, statistics and report screens. A caller constructs the window, calls
 * one setup method (either SetDialogDisplayType overload, SetReportDialogDisplayType or
 * LoadPrefixSuffixDialog), shows it, and afterwards reads ReturnDataObject or DataObject. Each
 * setup method records the requested LoadDialogType in _DialogType, builds the matching control
 * and subscribes to its delegate events; most setups also swap the tab's help screen state and
 * keep the previous one in PrevScreenState. Hosted controls report back through those delegates or
 * through two routed events handled by OnDialogAction and OnScannerAction, which store a result,
 * re-raise one of the window's public events or replace the hosted control, and usually close the
 * window. Closing through the close button, Escape or Alt+F4 goes through CloseThisDialog, whose
 * per-type checks can keep the window open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Xps.Packaging;
using System.Windows.Xps;
using System.Windows.Input;

using NGSolutionGlobals;
using NGApplicationManager;
using NGScannerCommunication;
using System.Windows.Automation;
using System.Net.NetworkInformation;
using System.Windows.Documents;
using NGReportGen;
using System.IO;
using NGHelp;
using System.Threading;
using System.ComponentModel;
using System.Windows.Threading;
using System.Windows.Resources;
using NGBluetoothHelper;
using NGDialogs.Properties;
using System.Printing;
using System.Windows.Media.Animation;


namespace NGDialogs
{
    public partial class ConfigPopupDialog : Window
    {
        #region #### DELEGATES ####

        public delegate void AddBarcodeTypesDelegate(List<BarcodeType> BarcodeTypesToAdd);
        /// <summary>
        /// Calls the delegate to launch the library.
        /// </summary>
        public delegate void AddRuleFromLibaryDelegate(NGSolutionGlobals.ADFRule RuleToAdd);
        /// <summary>
        /// Calls the delegate to send the action from the library.
        /// </summary>
        public delegate void AddActionFromLibaryDelegate(NGSolutionGlobals.ADFAction ActionToAdd);
        /// <summary>
        /// calls the MDF dialog for action
        /// </summary>
        public delegate void AddMDFActionFromLibaryDelegate(NGSolutionGlobals.MDFAction ActionToAdd);
        /// <summary>
        /// Calls this delegatee to send the edited action
        /// </summary>
        /// <param name="ActionToAdd"></param>
        public delegate void EditActionFromLibaryDelegate(NGSolutionGlobals.ADFAction ActionToAdd);
        /// <summary>
        /// Calls the edit mdf action
        /// </summary>
        /// <param name="ActionToAdd"></param>
        public delegate void EditMDFActionFromLibaryDelegate(NGSolutionGlobals.MDFAction ActionToAdd);
        /// <summary>
        /// Call this delegate to start the trouble shoot dialog.
        /// </summary>
        public delegate void FindScannerTroublshootDelegate();


        /// <summary>
        /// Signature of OpenSelectedStatistics, which carries the list of file names that the
        /// statistics import control asked to open; OpenSelectedStatsFile passes the list through
        /// unchanged.
        /// </summary>
        public delegate void OpenSelectedStatisticsDelegate(List<string> FileName);
        /// <summary>
        /// Signature of OpenFolderBrowser, raised with no data when the statistics import control
        /// asks to return to the folder browser.
        /// </summary>
        public delegate void OpenFolderBrowserDelegate();
        /// <summary>
        /// Signature of EditDateTime; the string is the time stamp text exactly as the
        /// StatisticsEditTimeStamp control hands it over.
        /// </summary>
        public delegate void EditDateTimeDelegate(string DateTime);

        /// <summary>
        /// Signature of OpenSelectedFlashDr; the string is the path that
        /// FindStagingFlashDriveConfig reports for the chosen staging drive.
        /// </summary>
        public delegate void OpenSelectedFlashDrDelegate(string SelectedScannerPath);

        /// <summary>
        /// Signature of BackSelectedFlashDr, raised when the staging flash drive control asks to go
        /// back.
        /// </summary>
        public delegate void BackSelectedFlashDrDelegate();
        #endregion

        #region #### VARIABLES ####
        /// <summary>
        /// Kept as a field instead of a local so the Closing handler can reach the hosted
        /// check-for-updates control later; it is assigned only in the CheckForUpdates branches of
        /// the two SetDialogDisplayType overloads and stays null otherwise.
        /// </summary>
        CheckForUpdates ChkUpdatesDlg;

        private object _DataObject;
        /// <summary>
        /// Two-way slot shared with the caller. In the OpenConfig and OpenConfigSPCI setups it
        /// stores the FindScannerFlow passed in, which OnScannerAction later reads for the
        /// configuration file name and context; CheckForUpdatesExit overwrites it with
        /// CheckForUpdates.RestartRequired so the caller can read that after the dialog closes.
        /// </summary>
        public object DataObject
        {
            get
            {
                return _DataObject;
            }
            set
            {
                _DataObject = value;
            }
        }

        private object _ReturnDataObject;
        /// <summary>
        /// Result the caller reads after ShowDialog returns. Depending on the flow it holds a
        /// string marker ("DSL", "UPDATE_ANOTHER" or "UPDATE_ANOTHER_BT"), a selected scanner,
        /// firmware update data, a SelectFirmwareItem, a staging storage type, a
        /// CheckForUpdatesInfo, or the object returned through a dialog routed event.
        /// OnDialogAction sets it to null on cancel; when no path writes it, it keeps its default
        /// of null.
        /// </summary>
        public object ReturnDataObject
        {
            get
            {
                return _ReturnDataObject;
            }
            set
            {
                _ReturnDataObject = value;
            }
        }

        /// <summary>
        /// Help screen state of the current tab, taken at the start of each setup method except
        /// LoadPrefixSuffixDialog. Only btnDialogClose_Click puts it back, so closes through Exit,
        /// OnDialogAction or OnScannerAction leave the dialog's own help state on the tab.
        /// </summary>
        private NGHelp.HelpScreenState PrevScreenState;

        /// <summary>
        /// Dialog type passed to the most recent setup call; the Closing handler and
        /// CloseThisDialog branch on it. It is not changed when OnScannerAction or ShowSPCIPlugIns
        /// swap the hosted control, so it still names the type that was originally requested,
        /// except where SetReportDialogDisplayType is called again.
        /// </summary>
        GlobalEnumerations.LoadDialogType _DialogType;
        #endregion
        #region #### EVENTS ####

        /// <summary>
        /// To load the rule prameters from the library,this event is fired from modifydatarulelibrary
        /// </summary>
        public event AddRuleFromLibaryDelegate AddRuleFromLibary;
        /// <summary>
        /// To get the Action from the library to add to the current rule.This event is fired from modifydataactionlibrary.
        /// </summary>
        public event AddActionFromLibaryDelegate AddActionFromLibary;
        /// <summary>
        /// for new add action from library
        /// </summary>
        public event AddMDFActionFromLibaryDelegate AddMDFActionFromLibary;
        /// <summary>
        /// FIred when user wants to edit an action.'
        /// </summary>
        public event EditActionFromLibaryDelegate EditActionFromLibary;

        /// <summary>
        /// Raised from OnDialogAction for MDFConfigDataAction results whose action is Edit or Save,
        /// carrying the edited MDFAction.
        /// </summary>
        public event EditMDFActionFromLibaryDelegate EditMDFActionFromLibary;
        #endregion


        /// <summary>
        /// Re-raised from OpenSelectedStatsFile, which invokes it directly, so a caller using the
        /// OpenImportFiles setup subscribes before showing the window.
        /// </summary>
        public event OpenSelectedStatisticsDelegate OpenSelectedStatistics;
        public event OpenFolderBrowserDelegate OpenFolderBrowser;
        /// <summary>
        /// Re-raised from EditDateTimeStamp for the EditTimeStamp setup; like the other forwarded
        /// events it is invoked directly and needs a subscriber.
        /// </summary>
        public event EditDateTimeDelegate EditDateTime;

        /// <summary>
        /// Re-raised from OpenSelectedStagFlashDr with the selected path; BackSelectedFlashDr below
        /// is the matching back request from the same control.
        /// </summary>
        public event OpenSelectedFlashDrDelegate OpenSelectedFlashDr;
        public event BackSelectedFlashDrDelegate BackSelectedFlashDr;

        #region #### METHODS ####
        /// <summary>
        /// constructor, set the state
        /// </summary>
        public ConfigPopupDialog()
        {
            // Builds the XAML tree, including gdChildContainer and labDialogTitle, which every
            // setup method and handler in the class relies on.
            InitializeComponent();
            // Wiring happens in the constructor so routed events raised by any control added later
            // to the window already reach OnDialogAction and OnScannerAction.
            GenerateEventHandlers();
        }

        #region #### EVENT HANDLERS ####

        /// <summary>
        /// Runs on every close path, including plain Close calls from Exit and the routed event
        /// handlers. Only when the dialog was set up as CheckForUpdates and the control exists is
        /// it told through ClosingDialog; the close itself is never cancelled here.
        /// </summary>
        private void ConfigPopupDialog_Closing(object sender, CancelEventArgs e)
        {
            if (_DialogType == GlobalEnumerations.LoadDialogType.CheckForUpdates && ChkUpdatesDlg != null)
            {
                ChkUpdatesDlg.ClosingDialog();
            }
        }

        /// <summary>
        /// Besides Loaded and Closing, registers window-level handlers for the two routed events
        /// that hosted controls raise: dialog results go to OnDialogAction and find-scanner
        /// outcomes go to OnScannerAction.
        /// </summary>
        void GenerateEventHandlers()
        {
            this.Loaded += new RoutedEventHandler(ConfigPopupDialog_Loaded);
            Closing += new CancelEventHandler(ConfigPopupDialog_Closing);
            AddHandler(NGDialogsRoutedEvents.NGDialogsRoutedEvent, new RoutedEventHandler(OnDialogAction));
            AddHandler(NGSolutionGlobals.NGFindScannerRoutedEvents.NGFindScannerRoutedEvent, new RoutedEventHandler(OnScannerAction));
        }


        private void ConfigPopupDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // No Code Here
        }
        #endregion

        /// <summary>
        /// Escape and Alt+F4 are sent to btnDialogClose_Click, so they go through the same
        /// CloseThisDialog checks and help state restore as the close button. Handled is set to
        /// true first and released again for every other key, so ordinary typing still reaches the
        /// hosted controls.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs args)
        {
            base.OnPreviewKeyDown(args);
            args.Handled = true;
            KeyGesture kEscape = new KeyGesture(System.Windows.Input.Key.Escape);
            KeyGesture kAltF4 = new KeyGesture(System.Windows.Input.Key.F4, ModifierKeys.Alt);

            // Passing null as the target makes each KeyGesture compare only the key and modifier
            // keys of the event.
            if (kEscape.Matches(null, args) || kAltF4.Matches(null, args))
            {
                args.Handled = true;
                btnDialogClose_Click(null, null);               
            }
            else
            {                
                // Any key that is neither gesture is left unhandled so normal key processing
                // continues.
                args.Handled = false;
            }
        }

        /// <summary>
        /// Depending upon the dialog type,the selected UserControl is shown
        /// </summary>
        /// <param name="DialogToShow"></param>
        /// <param name="DataObject1"></param>
        /// <param name="DataObject2"></param>
        public void SetDialogDisplayType(GlobalEnumerations.LoadDialogType DialogToShow, object DataObject1, object DataObject2)
        {
            // Captured before any case changes the help state, so the close button can restore
            // what the tab showed before this dialog opened.
            PrevScreenState = NGHelpProvider.GetTabScreenState(NGHelpProvider.CurrentTab);
            
            // Stored before the switch so CloseThisDialog and the Closing handler see the
            // requested type even for cases that build nothing.
            _DialogType = DialogToShow;
            
            // Each case creates one control, subscribes to its events and adds it to
            // gdChildContainer; an unlisted type leaves the container empty. Several close helpers
            // read Children[0], so those paths expect one hosted control to be present.
            switch (DialogToShow)
            {
                // DataObject1 is the action and DataObject2 the rule; the rule is set before the
                // action and a null argument skips its setter. The as casts turn an object of
                // another type into null before it reaches SetRule or SetAction.
                case GlobalEnumerations.LoadDialogType.ConfigDataAction:
                    NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagActionConfig);

                    ModifyDataActionSelect Action = new ModifyDataActionSelect();
                    if (DataObject2 != null)
                    {
                        Action.SetRule(DataObject2 as ADFRule);
                    }
                    if (DataObject1 != null)
                    {
                        Action.SetAction(DataObject1 as ADFAction);
                    }
                    gdChildContainer.Children.Add(Action);
                    break;
                // DataObject1 is the scanner and DataObject2 its plug-in. Only this variant
                // subscribes UpdateAnother, so only here can FindSingleFound_UpdateAnother close
                // the window with an update-another marker.
                case GlobalEnumerations.LoadDialogType.FindScannerFirmwareSingleFound:
                    NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagFindSingleFound);

                    FindScannerFirmwareSingleFound FindSingleFound = new FindScannerFirmwareSingleFound(DataObject1 as RSMScanner, DataObject2 as ScannerPlugIn);
                    FindSingleFound.LoadDialogTitleValue += new FindScannerFirmwareSingleFound.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                    FindSingleFound.UpdateAnother += new FindScannerFirmwareSingleFound.UpdateAnotherDelegate(FindSingleFound_UpdateAnother);
                    gdChildContainer.Children.Add(FindSingleFound);
                    DataObject = DataObject;
                    break;
                // Same control as the single-found case, switched into DSL mode before it is
                // added; UpdateAnother is not subscribed here.
                case GlobalEnumerations.LoadDialogType.FindScannerFirmwareSingleFoundDSL:
                    NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagFindSingleFound);

                    FindScannerFirmwareSingleFound FindSingleFoundDSL = new FindScannerFirmwareSingleFound(DataObject1 as RSMScanner, DataObject2 as ScannerPlugIn);
                    FindSingleFoundDSL.LoadDialogTitleValue += new FindScannerFirmwareSingleFound.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                    FindSingleFoundDSL.SwitchToDSLMode();
                    gdChildContainer.Children.Add(FindSingleFoundDSL);
                    DataObject = DataObject;
                    break;
                // DSL mode is applied first and multiple mode second, both before the control is
                // added to the container.
                case GlobalEnumerations.LoadDialogType.FindScannerFirmwareSingleFoundDSLMultiple:
                    NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagFindSingleFound);

                    FindScannerFirmwareSingleFound FindSingleFoundDSLMultiple = new FindScannerFirmwareSingleFound(DataObject1 as RSMScanner, DataObject2 as ScannerPlugIn);
                    FindSingleFoundDSLMultiple.LoadDialogTitleValue += new FindScannerFirmwareSingleFound.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                    FindSingleFoundDSLMultiple.SwitchToDSLMode();
                    FindSingleFoundDSLMultiple.SwtichToMultipleMode();
                    gdChildContainer.Children.Add(FindSingleFoundDSLMultiple);
                    DataObject = DataObject;
                    break;
                //Added for Select firmware screen - JIRA-SC-148
                case GlobalEnumerations.LoadDialogType.SelectFirmware:
                    NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                       NGHelp.HelpScreenState.HelpScreenDiagFindSingleFound);

                    SelectFirmware slectFirmware = new SelectFirmware(DataObject1 as RSMScanner, DataObject2 as ScannerPlugIn);
                    slectFirmware.LoadDialogTitleValue += new SelectFirmware.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                    slectFirmware.CloseDialog += new SelectFirmware.CloseDialogDelegate(Exit);
                    slectFirmware.SelectFirmwareVersion += new SelectFirmware.SelectFirmwareVersionDelegate(SetFirmwareUpgradeToVersion);
                    slectFirmware.LoadData();
                    gdChildContainer.Children.Add(slectFirmware);
                    break;
                // DataObject2 is unboxed to bool, so this case needs a boxed bool: null throws
                // NullReferenceException and any other type throws InvalidCastException. Only this
                // overload subscribes ContinueBgProcess, which stores a CheckForUpdatesInfo in
                // ReturnDataObject.
                case GlobalEnumerations.LoadDialogType.CheckForUpdates:
                    NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagCheckUpdates);

                    ChkUpdatesDlg = new CheckForUpdates(DataObject1 as CheckForUpdatesInfo,(bool)DataObject2);
                    ChkUpdatesDlg.LoadDialogTitleValue += new CheckForUpdates.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                    ChkUpdatesDlg.ContinueBgProcess += new CheckForUpdates.ContinueBackgrounProcessDelegate(Dialog_BGProcess);
                    ChkUpdatesDlg.CloseDialog += new CheckForUpdates.CloseDialogDelegate(CheckForUpdatesExit);
                    gdChildContainer.Children.Add(ChkUpdatesDlg);
                    break;
                // MDF counterpart of ConfigDataAction, with the same argument order and the same
                // null checks; results come back through OnDialogAction under MDFConfigDataAction.
                case GlobalEnumerations.LoadDialogType.MDFConfigDataAction:
                    NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagActionConfig);

                    MDFActionSelect MDFAction = new MDFActionSelect();
                    if (DataObject2 != null)
                    {
                        MDFAction.SetRule(DataObject2 as MDFRule);
                    }
                    if (DataObject1 != null)
                    {
                        MDFAction.SetAction(DataObject1 as NGSolutionGlobals.MDFAction);
                    }
                    gdChildContainer.Children.Add(MDFAction);
                    break;
                case GlobalEnumerations.LoadDialogType.MDFAddCode:
                    // if user selected a scanner i.e DataObject2 will be null so this param is passed in the constructor
                    bool IsFromScanner = (DataObject2 == null);
                    MulticodeCriteriaSelect mCodeACtCodeRuleSelect = new MulticodeCriteriaSelect(IsFromScanner);
                    if (!IsFromScanner)
                    {
                        mCodeACtCodeRuleSelect.SetRule(DataObject2 as MDFRule);
                    }
                    mCodeACtCodeRuleSelect.SetScannerObj(DataObject1 as Scanner);
                    mCodeACtCodeRuleSelect.Margin = new Thickness(0, 16, 10, 0);
                    // The dialog title is copied from the control's own title text after
                    // construction, so it matches whatever that control shows.
                    this.SetDialogTitle(mCodeACtCodeRuleSelect.tbkMessageTitle.Text.ToString());
                    gdChildContainer.Children.Add(mCodeACtCodeRuleSelect);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Load different Prefix suffix dialogs based on list type
        /// </summary>
        public void LoadPrefixSuffixDialog(GlobalEnumerations.LoadDialogType DialogToShow, ADFGlobalData GlobalData, GlobalEnumerations.CodeListType ListType, string KeyCode)
        {
            // Unlike the other setup methods, this does not capture PrevScreenState or change the
            // help state. The global data, list mode and key code are all set before the title is
            // read from the control's tbkDialogTitle, and the control is added last.
            _DialogType = DialogToShow;
            ModifyDataPrefixSuffixCodes ModifyPrefitSuffix = new ModifyDataPrefixSuffixCodes();
            ModifyPrefitSuffix.SetGlobalData(GlobalData);
            ModifyPrefitSuffix.SetMode(ListType);
            ModifyPrefitSuffix.SetCurrentKeyCode(KeyCode);
            this.SetDialogTitle(ModifyPrefitSuffix.tbkDialogTitle.Text);
            gdChildContainer.Children.Add(ModifyPrefitSuffix);
        }

        /// <summary>
        /// Closes with a marker telling the caller to update another scanner. A DBPDirect BluetoothState
        /// selects the Bluetooth variant of the marker.
        /// </summary>
        private void FindSingleFound_UpdateAnother()
        {
            string retValue = "";            
            // This handler is subscribed only in the FindScannerFirmwareSingleFound case, so
            // Children[0] is expected to be that control; its scanner's BluetoothState chooses the
            // marker, for example a value equal to (int)DBPDirect gives "UPDATE_ANOTHER_BT".
            int deviceType = ((gdChildContainer.Children[0] as FindScannerFirmwareSingleFound).Scanner).BluetoothState;
            if (deviceType == (int)GlobalEnumerations.ScannerBluetoothModes.DBPDirect)
            {
                retValue = "UPDATE_ANOTHER_BT";
            }
            else
            {
                retValue = "UPDATE_ANOTHER";
            }
            // The result is stored first, then listeners are stopped and a Bluetooth scanner is
            // unpaired while the control is still in the container, and only then is the window
            // closed.
            ReturnDataObject = retValue;
            RemoveFindScannerHandlers();
            UnpairBTScanners();
            Close();
        }

        /// <summary>
        /// Asks RSMControl for locally attached scanners, with the wait cursor shown only for the
        /// duration of that call. An error status, a null list or an empty list shows the
        /// no-scanners message; exactly one scanner goes to its plug-in check; more than one closes
        /// the window with the "DSL" marker so the caller can show scanner selection.
        /// </summary>
        private void FindUSBScanners()
        {
            ApplicationManager AppManager = ApplicationManager.GetManager();
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
            List<RSMScanner> RSMScanners;
            RSMStatus err = AppManager.RSMControl.GetLocalScanners(out RSMScanners);
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Arrow;
            if (err == RSMStatus.NoError && RSMScanners != null)
            {
                if (RSMScanners.Count <= 0)
                {
                    // No Scanners found                   
                    ShowNoScannersFoundMessage(GlobalEnumerations.FindScannerMode.PreferenceFindScanner);
                    return;
                }

                // With one scanner the plug-in is looked up; an available plug-in starts the
                // update on the hosted control, a Busy plug-in shows the busy message, and any
                // other result, including a null plug-in, shows the plug-in-not-found message.
                // After either message the window stays open.
                if (RSMScanners.Count == 1)
                {
                    // Only one scanner found, check for upload
                    Mouse.OverrideCursor = Cursors.Wait;
                    ScannerPlugIn ScanPlugIn = AppManager.GetSupportedPlugin(RSMScanners[0]);
                    Mouse.OverrideCursor = Cursors.Arrow;
                    if (ScanPlugIn != null && ScanPlugIn.IsAvailable)
                    {
                        // This scanner has a plug in so we can go and update it
                        UpdateFirmware(RSMScanners[0], ScanPlugIn);
                        return;
                    }
                    else if (ScanPlugIn != null && (ScanPlugIn).Status == GlobalEnumerations.ScannerPluginStatuses.Busy)
                    {
                        MessageDialog SingleFoundBusyDlg = new MessageDialog();
                        SingleFoundBusyDlg.SetMessageDialogType(GlobalEnumerations.MessageDialogType.OneScannerBusy, RSMScanners[0]);
                        SingleFoundBusyDlg.Owner = AppManager.MainWindowObject as Window;
                        SingleFoundBusyDlg.ShowDialog();
                    }
                    else
                    {
                        // Even though there are scanners and this is the found one some checks are failing.
                        MessageDialog NoPlugInForScanner = new MessageDialog();
                        NoPlugInForScanner.SetMessageDialogType(GlobalEnumerations.MessageDialogType.MessageConfigGetScannerPlugInNotFoundError, RSMScanners[0]);
                        NoPlugInForScanner.Owner = AppManager.MainWindowObject as Window;
                        NoPlugInForScanner.ShowDialog();
                    }
                }
                else
                {
                    // More than one scanner so show scanner selection dialog. The user will then get the
                    // find scanner dialog, after selecting the scanner from the drop down. The subsequent
                    // action will take place.
                    string retValue = "DSL";
                    ReturnDataObject = retValue;
                    RemoveFindScannerHandlers();
                    UnpairBTScanners();
                    Close();
                }
            }
            else
            {
                // No Scanners found                
                ShowNoScannersFoundMessage(GlobalEnumerations.FindScannerMode.PreferenceFindScanner);
            }
        }

        /// <summary>
        /// The print-test-barcode option is offered only in PreferenceFindScanner mode. The button
        /// the user picks selects the follow-up: printing the custom barcode report, opening the
        /// main help, or YesTryAgain, which calls FindUSBScanners again; each retry nests another
        /// call of the pair, and any other choice just returns.
        /// </summary>
        private void ShowNoScannersFoundMessage(GlobalEnumerations.FindScannerMode mode)
        {
            bool showPrint = false;
            if (mode == GlobalEnumerations.FindScannerMode.PreferenceFindScanner)
            {
                showPrint = true;
            }
            // No Scanners Found message dialog, provide option to print test bar code.
            MessageDialog NoScannerConnectedMessage = new MessageDialog();
            NoScannerConnectedMessage.SetMessageDialogType(GlobalEnumerations.MessageDialogType.MessageNoUSBScannersFound, showPrint);
            NoScannerConnectedMessage.Owner = (ApplicationManager.GetManager().MainWindowObject as Window);
            NoScannerConnectedMessage.ShowDialog();
            if (NoScannerConnectedMessage.ActionType == GlobalEnumerations.MessageActionType.PrintTestBarCode)
            {
                PrintUSBOPOSBarcode();                
            }
            else if (NoScannerConnectedMessage.ActionType == GlobalEnumerations.MessageActionType.Troubleshoot)
            {               
                NGHelpProvider.ShowMainHelpAbout();                
            }
            else if (NoScannerConnectedMessage.ActionType == GlobalEnumerations.MessageActionType.YesTryAgain)
            {
                FindUSBScanners();
            }
            NoScannerConnectedMessage = null;
        }
        /// <summary>
        /// Opens a second instance of this window owned by the main window, set up for the custom
        /// barcode report. The empty string passed as data becomes null in the report case's as
        /// Scanner cast, so the report is built without a scanner.
        /// </summary>
        private void PrintUSBOPOSBarcode()
        {
            ConfigPopupDialog printdlg = new ConfigPopupDialog();
            printdlg.Owner = (ApplicationManager.GetManager().MainWindowObject as Window);
            printdlg.SetReportDialogDisplayType(GlobalEnumerations.LoadDialogType.ReportCustom, "");
            printdlg.ShowDialog();
        }
        /// <summary>
        /// Acts only when the hosted control's type name ends with FindScannerFirmwareSingleFound,
        /// handing the scanner and plug-in to that control; with any other control nothing happens.
        /// Children[0] is read without a guard, so the container must not be empty.
        /// </summary>
        public void UpdateFirmware(RSMScanner scanner, ScannerPlugIn plugin)
        {
            if (gdChildContainer.Children[0].GetType().ToString().EndsWith("FindScannerFirmwareSingleFound"))
            {
                (gdChildContainer.Children[0] as FindScannerFirmwareSingleFound).UpdateAnotherScanner(scanner, plugin);
            }
        }
        /// <summary>
        /// This Method is used to set different dialogs , which can be launched without any thing.
        /// This is for no Savetons call.
        /// </summary>
        /// <param name="DialogToShow"></param>
        /// <param name="DataObject"></param>
        public void SetDialogDisplayType(GlobalEnumerations.LoadDialogType DialogToShow, object DataObject)
        {
            // Same prologue as the three-argument overload: the tab's help state is saved first
            // and the requested type recorded before the switch.
            PrevScreenState = NGHelpProvider.GetTabScreenState(NGHelpProvider.CurrentTab);
            _DialogType = DialogToShow;
            switch (DialogToShow)
            {
                // Only an action is passed in this overload, so no rule is set on the action
                // selector.
                case GlobalEnumerations.LoadDialogType.ConfigDataAction:
                    NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagActionConfig);

                    ModifyDataActionSelect Action = new ModifyDataActionSelect();
                    if (DataObject != null)
                    {
                        Action.SetAction(DataObject as ADFAction);
                    }
                    gdChildContainer.Children.Add(Action);
                    break;
                // The caller supplies the fully built control; an object that is not a UserControl
                // becomes null here. Its result returns through OnDialogAction as
                // AddRuleFromLibary.
                case GlobalEnumerations.LoadDialogType.ConfigRuleLibrary:
                    NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagActionConfig);

                    gdChildContainer.Children.Add(DataObject as UserControl);
                    break;
                // The false argument builds the code selector for ADF rules; the MDF cases below
                // pass true.
                case GlobalEnumerations.LoadDialogType.ConfigDataRule:
                    NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagActionConfig);

                    ModifyDataCodeSelect Rule = new ModifyDataCodeSelect(false);
                    Rule.SetRule(DataObject as ADFRule);
                    gdChildContainer.Children.Add(Rule);
                    break;
                // Preferences content is loaded before the title handler is attached.
                // CloseThisDialog later casts Children[0] to Preferences to check for unsaved
                // changes, so this control must remain the hosted one.
                case GlobalEnumerations.LoadDialogType.Preferences:
                    // Preference
                    NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenGenericStatePreference);

                    Preferences Pref = new Preferences();
                    Pref.LoadPreferencesContent();
                    Pref.LoadDialogTitleValue += new Preferences.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                    gdChildContainer.Children.Add(Pref);
                    break;
                // Single-argument form of the update check: no background-process flag is passed
                // and ContinueBgProcess is not subscribed.
                case GlobalEnumerations.LoadDialogType.CheckForUpdates:
                    NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagCheckUpdates);

                    ChkUpdatesDlg = new CheckForUpdates(DataObject as CheckForUpdatesInfo);
                    ChkUpdatesDlg.LoadDialogTitleValue += new CheckForUpdates.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                    ChkUpdatesDlg.CloseDialog += new CheckForUpdates.CloseDialogDelegate(CheckForUpdatesExit);
                    gdChildContainer.Children.Add(ChkUpdatesDlg);
                    break;
                // The debug console does not change the help screen state, so the tab keeps the
                // state it had before.
                case GlobalEnumerations.LoadDialogType.DebugConsoleNG:
                    DebugConsole dbgConsole = new DebugConsole();
                    dbgConsole.LoadDialogTitleValue += new DebugConsole.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                    gdChildContainer.Children.Add(dbgConsole);
                    break;

                case GlobalEnumerations.LoadDialogType.OpenConfig:
                    NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagOpenConfig);

                    // The connection picker runs in the configuration-load flow. When DataObject
                    // is a FindScannerFlow its scanner is preselected, and the flow object is kept
                    // in this.DataObject because OnScannerAction later needs its configuration
                    // file and context; this.DataObject is needed because the parameter has the
                    // same name as the property.
                    FindScannerSelectConnection Disover = new FindScannerSelectConnection();
                    Disover.FlowType = FindScannerSelectConnection.ConnectionFlowType.CONFIGURATION_LOAD_FLOW;
                    Disover.LoadDialogTitleValue += new FindScannerSelectConnection.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                    FindScannerFlow discoverObject = DataObject as FindScannerFlow;
                    if (discoverObject != null)
                    {
                        Disover.SetScanner(discoverObject.ScannerObject);
                    }
                    gdChildContainer.Children.Add(Disover);
                    this.DataObject = DataObject;
                    break;
                case GlobalEnumerations.LoadDialogType.OpenConfigSPCI:
                    NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagConnectionType);

                    FindScannerSelectConnection DisoverSPCI = new FindScannerSelectConnection();
                    DisoverSPCI.FlowType = FindScannerSelectConnection.ConnectionFlowType.CONFIGURATION_LOAD_FLOW;
                    DisoverSPCI.LoadDialogTitleValue += new FindScannerSelectConnection.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                    FindScannerFlow discoverSPCIObject = DataObject as FindScannerFlow;
                    if (discoverSPCIObject != null)
                    {
                        DisoverSPCI.SetScanner(discoverSPCIObject.ScannerObject);
                    }
                    gdChildContainer.Children.Add(DisoverSPCI);
                    // Identical to OpenConfig except that, after the control is in the container,
                    // it is switched to the SPCI flow. Its dialog type is not handled in
                    // CloseThisDialog, so closing it takes the default branch.
                    DisoverSPCI.GotoSPCIFlow();
                    this.DataObject = DataObject;
                    break;
                case GlobalEnumerations.LoadDialogType.GetParametersSPCI:                    
                    NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab, NGHelp.HelpScreenState.HelpScreenDiagGetParametersSPCI);
                    // The title comes from the control's own title block. When the user asks for
                    // plug-ins, ShowSPCIPlugIns replaces this control in the same window.
                    GetParametersSPCI dlg = new GetParametersSPCI();
                    dlg.ShowSPCIPlugIns += new GetParametersSPCI.ShowSPCIPlugInsDelegate(ShowSPCIPlugIns);
                    this.SetDialogTitle(dlg.tbkTitle.Text);
                    gdChildContainer.Children.Add(dlg);
                    break;
                case GlobalEnumerations.LoadDialogType.AnalyzerData:
                    DataViewHexAnalyzer dvha = new DataViewHexAnalyzer();
                    // DataObject must be a ScanData: the as cast gives null for anything else, and
                    // GetRawData would then throw NullReferenceException.
                    dvha.SetData((DataObject as ScanData).GetRawData());
                    SetDialogTitle(dvha.tbkTitle.Text);
                    gdChildContainer.Children.Add(dvha);
                    break;
                case GlobalEnumerations.LoadDialogType.OpenStatsFile:
                    NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagOpenConfig);

                    // Choosing a drive only stores it in ReturnDataObject through SetStorageDrive;
                    // the window closes when the control raises CloseDialog.
                    StatisticsOpenFile OCStatistics = new StatisticsOpenFile();
                    OCStatistics.CloseDialog += new StatisticsOpenFile.CloseDialogDelegate(Exit);
                    OCStatistics.LoadDialogTitleValue += new StatisticsOpenFile.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                    OCStatistics.SelectedDrive += new StatisticsOpenFile.SelectedDriveDelegate(SetStorageDrive);
                    gdChildContainer.Children.Add(OCStatistics);
                    break;

                case GlobalEnumerations.LoadDialogType.OpenImportFiles:
                    NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagOpenConfig);

                    // DataObject is turned into the import path with ToString, so a null argument
                    // throws here. The open and back requests are forwarded to the window's
                    // OpenSelectedStatistics and OpenFolderBrowser events.
                    StatisticsImportFiles SDlgStatsImport = new StatisticsImportFiles(DataObject.ToString());
                    SDlgStatsImport.CloseDialog += new StatisticsImportFiles.CloseDialogDelegate(Exit);
                    SDlgStatsImport.LoadDialogTitleValue += new StatisticsImportFiles.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                    SDlgStatsImport.OpenStatsFile += new StatisticsImportFiles.OpenStatsFileDelegate(OpenSelectedStatsFile);
                    SDlgStatsImport.FolderBrowser += new StatisticsImportFiles.BacktoFolderBrowser(BackToFolderBrowser);
                    gdChildContainer.Children.Add(SDlgStatsImport);
                    break;
                
                case GlobalEnumerations.LoadDialogType.EditTimeStamp:
                    NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagOpenConfig);
                    // Expects a List<string>; the edited time stamp is forwarded to the caller
                    // through EditDateTime.
                    StatisticsEditTimeStamp SDlgStatEditTime = new StatisticsEditTimeStamp(DataObject as List<string>);
                    SDlgStatEditTime.CloseDialog += new StatisticsEditTimeStamp.CloseDialogDelegate(Exit);
                    SDlgStatEditTime.EditDateTime += new StatisticsEditTimeStamp.EditTimeStamp(EditDateTimeStamp);
                    SDlgStatEditTime.LoadDialogTitleValue += new StatisticsEditTimeStamp.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                    gdChildContainer.Children.Add(SDlgStatEditTime);
                    break;

                case GlobalEnumerations.LoadDialogType.FindStagingFlashDriveConfig:
                    NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagOpenConfig);
                    // DataObject is passed as a string, and SetScanner(false) runs before the open
                    // and back handlers are attached.
                    FindStagingFlashDriveConfig FindFlashDrConfig = new FindStagingFlashDriveConfig(DataObject as string);
                    FindFlashDrConfig.CloseDialog += new FindStagingFlashDriveConfig.CloseDialogDelegate(Exit);
                    FindFlashDrConfig.LoadDialogTitleValue += new FindStagingFlashDriveConfig.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                    FindFlashDrConfig.SetScanner(false);
                    FindFlashDrConfig.OpenStagingFlashDrive += new FindStagingFlashDriveConfig.OpenStagingFlashDriveDelegate(OpenSelectedStagFlashDr);
                    FindFlashDrConfig.BackStagingFlashDrive += new FindStagingFlashDriveConfig.BackStagingFlashDriveDelegate(BackSelectedStagFlashDr);
                    gdChildContainer.Children.Add(FindFlashDrConfig);
                    break;

                case GlobalEnumerations.LoadDialogType.AFUpdateSelectScanner:
                    // The true flag selects the firmware-update use of the scanner list; picking a
                    // scanner stores it through UpdateFWforSelectedScanner, and the window closes
                    // only on the control's CloseDialog.
                    GetCascadedScannerList GetScannerPage = new GetCascadedScannerList(DataObject as List<RSMScanner>,true);
                    GetScannerPage.SetDialogMessage(NGDialogsRes.SelectAScannerToUpda_Message615, NGDialogsRes.UpdateFirmware258);
                    GetScannerPage.UpdateFWforSelectedScanner += new GetCascadedScannerList.UpdateFirmwareforSelectedScannerDelegate(UpdateFWforSelectedScanner);
                    GetScannerPage.CloseDialog += new GetCascadedScannerList.CloseDialogDelegate(Exit);
                    GetScannerPage.LoadDialogTitleValue += new GetCascadedScannerList.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                    gdChildContainer.Children.Add(GetScannerPage);
                    break;
                case GlobalEnumerations.LoadDialogType.AFOpenConfigSelectScanner:
                    // Same list control with false, used to choose a scanner whose configuration
                    // is viewed; its selection is stored by OpenConfigforSelectedScanner.
                    GetCascadedScannerList GetScannerListPage = new GetCascadedScannerList(DataObject as List<RSMScanner>,false);
                    GetScannerListPage.OpenConfigforSelectedScanner += new GetCascadedScannerList.OpenConfigforSelectedScannerDelegate(OpenConfigforSelectedScanner);
                    GetScannerListPage.SetDialogMessage(NGDialogsRes.SelectAScannerToView_Message661, NGDialogsRes.ViewConfig);
                    GetScannerListPage.CloseDialog += new GetCascadedScannerList.CloseDialogDelegate(Exit);
                    GetScannerListPage.LoadDialogTitleValue += new GetCascadedScannerList.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                    gdChildContainer.Children.Add(GetScannerListPage);
                    break;
                case GlobalEnumerations.LoadDialogType.MDFPrefixSuffixSetting:
                    NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagActionConfig);

                    // MDF code selector bound to an MDFRule; MDFConfigRule below builds the same
                    // control with the same call, differing only in the LoadDialogType used to
                    // request it.
                    ModifyDataCodeSelect MXDCodeSelect = new ModifyDataCodeSelect(true);
                    MXDCodeSelect.SetMDFRule(DataObject as MDFRule);
                    gdChildContainer.Children.Add(MXDCodeSelect);
                    break;
                case GlobalEnumerations.LoadDialogType.MDFConfigPrefixSuffix:
                    NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                       NGHelp.HelpScreenState.HelpScreenDiagActionConfig);

                    // The two-flag constructor puts the selector into prefix/suffix mode, and it
                    // is given an MDFParaCat instead of a rule.
                    ModifyDataCodeSelect MDFPreSuffCodeSelect = new ModifyDataCodeSelect(true, true);
                    MDFPreSuffCodeSelect.SetPrefSymbolMeta(DataObject as MDFParaCat);
                    gdChildContainer.Children.Add(MDFPreSuffCodeSelect);
                    break;
                case GlobalEnumerations.LoadDialogType.MDFConfigRule:
                    NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagActionConfig);

                    ModifyDataCodeSelect MDFRuleCodeSelect = new ModifyDataCodeSelect(true);
                    MDFRuleCodeSelect.SetMDFRule(DataObject as MDFRule);
                    gdChildContainer.Children.Add(MDFRuleCodeSelect);
                    break; 
                
                 case GlobalEnumerations.LoadDialogType.MDFAddCodeType:            
                    // Builds the multiple code type picker from a DecodeImageConfig; this case
                    // does not change the help screen state.
                    ConfigMultipleCodeTypeSelect ConfigMulBarcodeTypeSelect = new ConfigMultipleCodeTypeSelect(true, DataObject as DecodeImageConfig);
                    gdChildContainer.Children.Add(ConfigMulBarcodeTypeSelect);
                    break;            

                default:
                    break;
            }
        }

        /// <summary>
        /// These five forwarders re-raise a hosted control's request on the window's public events
        /// with the same arguments; each invokes its event directly, so the matching event needs a
        /// subscriber before the request can occur.
        /// </summary>
        private void EditDateTimeStamp(string DateTime)
        {
            EditDateTime.Invoke(DateTime);
        }

        private void OpenSelectedStatsFile(List<string> FileName)
        {
            OpenSelectedStatistics.Invoke(FileName);
        }
        private void BackToFolderBrowser()
        {
            OpenFolderBrowser.Invoke();
        }

        private void BackSelectedStagFlashDr()
        {
            BackSelectedFlashDr.Invoke();
        }

        private void OpenSelectedStagFlashDr(string SelectedScannerPath)
        {
            OpenSelectedFlashDr.Invoke(SelectedScannerPath);
        }
        
        /// <summary>
        /// Builds and initializes the plug-in list before the container is cleared, then puts it in
        /// place of the GetParametersSPCI control. _DialogType keeps its original value while this
        /// screen is shown.
        /// </summary>
        private void ShowSPCIPlugIns(List<ScannerPlugIn> ScannerPlugInList, SPCIScanner scanner)
        {            
            GetParametersSPCIPlugIns plugins = new GetParametersSPCIPlugIns();
            plugins.ChangesScanner += new GetParametersSPCIPlugIns.ChangesScannerDelegate(SPCI_PlugIns_ChangesScanner);
            plugins.GetSPCIScannerConfiguration += new GetParametersSPCIPlugIns.GetSPCIScannerConfigurationDelegate(SPCI_PlugIns_GetSPCIScannerConfiguration);
            plugins.Initialize(ScannerPlugInList, scanner);
            gdChildContainer.Children.Clear();
            gdChildContainer.Children.Add(plugins);
        }

        private void SPCI_PlugIns_GetSPCIScannerConfiguration(SPCIScanner scanner)
        {
            // The chosen SPCI scanner becomes the dialog's result and the window closes straight
            // away, without CloseThisDialog.
            ReturnDataObject = scanner;
            this.Close();
        }

        private void SPCI_PlugIns_ChangesScanner()
        {
            // Goes back to a fresh GetParametersSPCI with ShowSPCIPlugIns attached again, so the
            // user can switch between the two screens any number of times. The title is not set
            // again here.
            GetParametersSPCI dlg = new GetParametersSPCI();
            dlg.ShowSPCIPlugIns += new GetParametersSPCI.ShowSPCIPlugInsDelegate(ShowSPCIPlugIns);
            gdChildContainer.Children.Clear();
            gdChildContainer.Children.Add(dlg);
        }

        /// <summary>
        /// Fits the window inside the owner: width is the owner's width minus 16 and height its
        /// height minus 90, placed 8 to the right of and 67 below the owner's corner. For example,
        /// an owner of 1280 by 800 at (100, 50) gives a 1264 by 710 window at (108, 117). Owner
        /// must be set first, since both branches read it.
        /// </summary>
        private void SetPrintDialogSize()
        {
            try
            {
                double Owner_Left = 0;
                double Owner_Top = 0;
                this.Width = Owner.ActualWidth - 16;
                this.Height = Owner.ActualHeight - 90;
                // Reads the private _actualLeft and _actualTop fields of Window by reflection for
                // a maximized owner. Any failure, such as a missing field, drops to the catch
                // block, which uses Left and Top instead.
                if (Owner.WindowState == WindowState.Maximized)
                {
                    Owner_Left = (double)typeof(Window).GetField("_actualLeft", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Owner);
                    Owner_Top = (double)typeof(Window).GetField("_actualTop", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Owner);
                }
                else
                {
                    Owner_Left = Owner.Left;
                    Owner_Top = Owner.Top;
                }
                Top = Owner_Top + 67;
                Left = Owner_Left + 8;
                // Manual sizing and manual startup location make WPF keep the width, height, Top
                // and Left set above instead of sizing to content or centring the window.
                SizeToContent = SizeToContent.Manual;
                WindowStartupLocation = WindowStartupLocation.Manual;
            }
            catch
            {
                this.Width = Owner.ActualWidth - 16;
                this.Height = Owner.ActualHeight - 90;
                Top = Owner.Top + 67;
                Left = Owner.Left + 8;
                SizeToContent = SizeToContent.Manual;
                WindowStartupLocation = WindowStartupLocation.Manual;
            }


        }
        /// <summary>
        /// This method is used to set diffrent Reports,when the event from printout dialog is come.
        /// </summary>
        /// <param name="DialogToShow"></param>
        /// <param name="DataObject"></param>
        public void SetReportDialogDisplayType(GlobalEnumerations.LoadDialogType DialogToShow, object DataObject)
        {
            // The window is resized first, then the type recorded and the help state saved, and
            // then set to the generic report state. Cases that set their own state override it;
            // the statistics audit, detail and history, templates, scanner config summary,
            // statistics data, print and Mdf1d cases keep the generic one.
            SetPrintDialogSize();
            _DialogType = DialogToShow;
            PrevScreenState = NGHelpProvider.GetTabScreenState(NGHelpProvider.CurrentTab);
            NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                NGHelp.HelpScreenState.HelpScreenDiagReport);

            try
            {
                // Every case builds a BarCodePrintoutContent for one report type, with Exit as its
                // close handler. Most cases expect a Scanner, the configuration cases a
                // ReportConfigData, statistics data a StatisticsReportData, and the file-based and
                // trigger reports a string; a mismatched type reaches the constructor as null.
                switch (DialogToShow)
                {                   
                    //
                    // Bar Code
                    //
                    case GlobalEnumerations.LoadDialogType.ReportBarCode1D:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                         NGHelp.HelpScreenState.HelpScreenDiagReportBarCode1D);
                        BarCodePrintoutContent repBarcode1d = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.BarcodeReport);
                        repBarcode1d.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repBarcode1d.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        // The 1D and 2D barcode reports build the same content and differ only in
                        // this index, 0 here and 1 in the 2D case; the USB OPOS and PDF417
                        // variants pass extra constructor flags and set no index.
                        repBarcode1d.SetIndexValue(0);
                        gdChildContainer.Children.Add(repBarcode1d);
                        break;
                    case GlobalEnumerations.LoadDialogType.ReportBarCode1DUSBOPOS:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                         NGHelp.HelpScreenState.HelpScreenDiagReportBarCode1D);
                        BarCodePrintoutContent repBarcode1dUSBOPOS = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.BarcodeReport, true);
                        repBarcode1dUSBOPOS.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repBarcode1dUSBOPOS.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repBarcode1dUSBOPOS);  
                        break;
                    case GlobalEnumerations.LoadDialogType.ReportBarCode1DPDF417:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagReportBarCode1D);
                        BarCodePrintoutContent repBarcode1dOPOSpDF417 = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.BarcodeReport, false, true);
                        repBarcode1dOPOSpDF417.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repBarcode1dOPOSpDF417.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repBarcode1dOPOSpDF417);  
                        break;
                    case GlobalEnumerations.LoadDialogType.ReportBarCode2D:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagReportBarCode2D);
                        BarCodePrintoutContent repBarcode2d = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.BarcodeReport);
                        repBarcode2d.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repBarcode2d.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        repBarcode2d.SetIndexValue(1);
                        gdChildContainer.Children.Add(repBarcode2d);
                        break;
                    //
                    // Configure
                    //
                    case GlobalEnumerations.LoadDialogType.ReportConfigSummary:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagReportConfigSummary);
                        BarCodePrintoutContent repConfigSummary = new BarCodePrintoutContent(DataObject as ReportConfigData, GlobalEnumerations.ReportTypes.ConfigurationSummary);
                        repConfigSummary.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repConfigSummary.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repConfigSummary);
                        break;
                    case GlobalEnumerations.LoadDialogType.ReportConfigFull:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagReportBarCode1D);
                        BarCodePrintoutContent repConfigFull = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.ConfigurationFull);
                        repConfigFull.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repConfigFull.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repConfigFull);
                        break;
                    //
                    // Audit Report
                    //
                    case GlobalEnumerations.LoadDialogType.ReportConfigAudit:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagReportBarCode1D);
                        BarCodePrintoutContent repConfigAudit = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.ConfigurationAudit);
                        repConfigAudit.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repConfigAudit.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repConfigAudit);
                        break;
                    //
                    // Event Messages
                    //
                    case GlobalEnumerations.LoadDialogType.ReportEventMessages:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagReportBarCode1D);
                        BarCodePrintoutContent repEventMsg = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.EventMessages);
                        repEventMsg.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repEventMsg.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repEventMsg);
                        break;
                    //
                    // Statistics
                    //
                    case GlobalEnumerations.LoadDialogType.ReportStatistics:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagReportBarCode1D);
                        BarCodePrintoutContent repStatistics = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.Statistics);
                        repStatistics.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repStatistics.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repStatistics);
                        break;
                    //
                    // Logs
                    //
                    case GlobalEnumerations.LoadDialogType.ReportLogs:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagReportBarCode1D);
                        BarCodePrintoutContent repLog = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.Logs);
                        repLog.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repLog.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repLog);
                        break;
                    //
                    // Custom
                    //
                    case GlobalEnumerations.LoadDialogType.ReportCustom:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagReportBarCode1D);
                        BarCodePrintoutContent repCustom = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.Custom);
                        repCustom.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repCustom.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repCustom);
                        break;
                    //
                    // License File
                    //
                    case GlobalEnumerations.LoadDialogType.ReportLicense:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagReportBarCode1D);
                        BarCodePrintoutContent repLicense = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.License);
                        repLicense.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repLicense.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repLicense);
                        break;
                    //
                    // RMATE
                    //
                    case GlobalEnumerations.LoadDialogType.ReportRMAT:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagReportBarCode1D);
                        BarCodePrintoutContent repRMAT = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.RMATDiag);
                        repRMAT.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repRMAT.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repRMAT);
                        break;
                    //
                    // Store Label
                    //
                    case GlobalEnumerations.LoadDialogType.ReportStoreLabel:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagReportBarCode1D);
                        BarCodePrintoutContent repStoreLbl = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.StoreLabel);
                        repStoreLbl.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repStoreLbl.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repStoreLbl);
                        break;

                    case GlobalEnumerations.LoadDialogType.ReportConfigTemplate:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagReportConfigTemplate);
                        BarCodePrintoutContent repConfigTemplate = new BarCodePrintoutContent(DataObject as ReportConfigData, GlobalEnumerations.ReportTypes.ConfigTemplate);
                        repConfigTemplate.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repConfigTemplate.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repConfigTemplate);
                        break;
                    case GlobalEnumerations.LoadDialogType.ReportParameterBarcodes:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagReportBarCode1D);
                        BarCodePrintoutContent repParamBarcodes = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.ParameterBarcodes);
                        repParamBarcodes.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repParamBarcodes.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repParamBarcodes);
                        break;
                    case GlobalEnumerations.LoadDialogType.ReportConfigRuleAction:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagReportsConfigRuleAction);
                        BarCodePrintoutContent repRuleAction = new BarCodePrintoutContent(DataObject as ReportConfigData, GlobalEnumerations.ReportTypes.ConfigRuleAction);
                        repRuleAction.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repRuleAction.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repRuleAction);
                        break;
                    case GlobalEnumerations.LoadDialogType.ReportScannerInfo:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagReportBarCode1D);
                        BarCodePrintoutContent repScannerInfo = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.ScannerInfo);
                        repScannerInfo.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repScannerInfo.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repScannerInfo);
                        break;
                    case GlobalEnumerations.LoadDialogType.ReportAssetTracking:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagReportBarCode1D);
                        BarCodePrintoutContent repAssetTracking = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.AssetTracking);
                        repAssetTracking.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repAssetTracking.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repAssetTracking);
                        break;
                    case GlobalEnumerations.LoadDialogType.ReportsStatisticsAudit:
                        BarCodePrintoutContent repStatAudit = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.StatisticsIntervalReport);
                        repStatAudit.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repStatAudit.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repStatAudit);
                        break;
                    case GlobalEnumerations.LoadDialogType.ReportsStatisticsSummary:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                       NGHelp.HelpScreenState.HelpScreenDiagReportBarCode1D);
                        BarCodePrintoutContent repStatSum = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.StatisticsSummaryReport);
                        repStatSum.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repStatSum.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repStatSum);
                        break;
                    case GlobalEnumerations.LoadDialogType.ReportsStatisticsDetail:
                        BarCodePrintoutContent repStatDetail = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.StatisticsDetailReport);
                        repStatDetail.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repStatDetail.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repStatDetail);
                        break;
                    case GlobalEnumerations.LoadDialogType.ReportsStatisticsHistory:
                        BarCodePrintoutContent repStatHistory = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.StatisticsHistoryReport);
                        repStatHistory.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repStatHistory.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repStatHistory);
                        break;
                    case GlobalEnumerations.LoadDialogType.ReportTemplatesAvailable:
                        BarCodePrintoutContent TemplateAvailable = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.TemplatesAvailable);
                        TemplateAvailable.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        TemplateAvailable.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(TemplateAvailable);
                        break;
                    case GlobalEnumerations.LoadDialogType.ReportTemplatesLoaded:
                        BarCodePrintoutContent TemplateLoaded = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.TemplatesLoaded);
                        TemplateLoaded.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        TemplateLoaded.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(TemplateLoaded);
                        break;
                    case GlobalEnumerations.LoadDialogType.ReportScannerConfigSummary:
                        BarCodePrintoutContent repScannerConfigSummary = new BarCodePrintoutContent(DataObject as Scanner, GlobalEnumerations.ReportTypes.SummaryReport);
                        repScannerConfigSummary.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repScannerConfigSummary.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repScannerConfigSummary);
                        break;
                    case GlobalEnumerations.LoadDialogType.ReportStatisticsData:
                        BarCodePrintoutContent repStatData = new BarCodePrintoutContent(DataObject as StatisticsReportData, GlobalEnumerations.ReportTypes.StatisticalReport);
                        repStatData.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repStatData.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        // Only the statistics data report is given a reference to the window
                        // itself.
                        repStatData.DialogWindowObject = this;
                        gdChildContainer.Children.Add(repStatData);
                        break;
                    case 	GlobalEnumerations.LoadDialogType.ReportConfigPrefSuffCodes:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagReportConfigPreSufCodes);
                        BarCodePrintoutContent repMDFPreSuffCodes = new BarCodePrintoutContent(DataObject as ReportConfigData, GlobalEnumerations.ReportTypes.RuleCodesPreamblePostAmble);
                        repMDFPreSuffCodes.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repMDFPreSuffCodes.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repMDFPreSuffCodes);
                        break;
                    case GlobalEnumerations.LoadDialogType.ReportConfigRuleText:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab,
                        NGHelp.HelpScreenState.HelpScreenDiagReportConfigRuleText);
                        BarCodePrintoutContent repConfigRuleText = new BarCodePrintoutContent(DataObject as ReportConfigData, GlobalEnumerations.ReportTypes.RuleTexts);
                        repConfigRuleText.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repConfigRuleText.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repConfigRuleText);
                        break;
                    case GlobalEnumerations.LoadDialogType.ReportStatisticsSummaryFile:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab, NGHelp.HelpScreenState.HelpScreenDiagReportBarCode1D);
                        BarCodePrintoutContent RepSummReport = new BarCodePrintoutContent(DataObject as string, GlobalEnumerations.ReportTypes.StatisticsSummaryFileReport);
                        RepSummReport.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        RepSummReport.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(RepSummReport);
                        break;
                    case GlobalEnumerations.LoadDialogType.ReportStatisticsAuditFile:
                        NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab, NGHelp.HelpScreenState.HelpScreenDiagReportBarCode1D);
                        BarCodePrintoutContent RepAuditReport = new BarCodePrintoutContent(DataObject as string, GlobalEnumerations.ReportTypes.StatisticsAuditFileReport);
                        RepAuditReport.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        RepAuditReport.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(RepAuditReport);
                        break;
                    case GlobalEnumerations.LoadDialogType.ReportPrint:
                        BarCodePrintoutContent repActivity = new BarCodePrintoutContent(DataObject as ReportConfigData, GlobalEnumerations.ReportTypes.StagingReport);
                        repActivity.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repActivity.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repActivity);
                        break;
                    case GlobalEnumerations.LoadDialogType.Mdf1dReport:
                        BarCodePrintoutContent repTrigger = new BarCodePrintoutContent(DataObject as string, GlobalEnumerations.ReportTypes.TriggerBarcoderReport);
                        repTrigger.LoadDialogTitleValue += new BarCodePrintoutContent.LoadDialogTitleValueDelegate(Dialog_LoadDialogTitleValue);
                        repTrigger.CloseDialog += new BarCodePrintoutContent.CloseDialogDelegate(Exit);
                        gdChildContainer.Children.Add(repTrigger);
                        break;

                    

                        
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown unchanged, so callers see the original exception and
                // stack trace.
                throw;
            }
        }
        #region #### DELEGATE METHODS ####
        /// <summary>
        /// Called when you have got a list of update for a single selected scanner.
        /// </summary>
        /// <param name="SelScanner"></param>
        private void UpdateFWforSelectedScanner(RSMScanner SelScanner)
        {         
            // Stores the selection without closing; the list control's CloseDialog, which goes to
            // Exit, ends the dialog.
            ReturnDataObject = SelScanner;
        }

        /// <summary>
        /// Called when you have got a list of SPCI parameters for a single selected scanner.
        /// </summary>
        /// <param name="SelScanner"></param>
        private void OpenConfigforSelectedScanner(RSMScanner SelScanner)
        {
            // Same as the update selection, but for the scanner whose configuration is to be
            // viewed.
            ReturnDataObject = SelScanner;
        }

        private void Dialog_BGProcess(CheckForUpdatesInfo cinfo)
        {
            // Raised only by the three-argument CheckForUpdates setup; the info is kept for the
            // caller to read after the window closes.
            ReturnDataObject = cinfo;
        }

        /// <summary>
        /// Called when we have to set the Title of the Dialog.
        /// </summary>
        /// <param name="TitleValue"></param>
        private void Dialog_LoadDialogTitleValue(string TitleValue)
        {
            // Updates both the window's Title and the visible title label, whereas SetDialogTitle
            // changes only the label.
            this.Title = TitleValue;
            labDialogTitle.Content = TitleValue;
        }
        #endregion

        #region Event destination

        /// <summary>
        /// This event handler occurs whenever one of the control in the diaog box want to send some
        /// data back to the main window.
        /// This event is Handled.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        void OnDialogAction(object sender, RoutedEventArgs args)
        {
            // Arguments of another type skip all result handling, but the method still clears the
            // container and closes. A null return object or a Cancel action always clears
            // ReturnDataObject, whatever the dialog type.
            NGDialogsRoutedEventArgs NGDialogArgs = args as NGDialogsRoutedEventArgs;
            if (NGDialogArgs != null)
            {
                NGDialogsRoutedEventSource ReturnObject = NGDialogArgs.NGDialogReturnObject;
                if (ReturnObject.ReturnObject == null || 
                    ReturnObject.DialogAction == GlobalEnumerations.ConfigDialogAction.Cancel)
                {
                    ReturnDataObject = null;
                }
                else
                {
                    // Branches on the type stored in the event's source, not on _DialogType. Type
                    // names are matched by suffix, so for example NGSolutionGlobals.ADFAction
                    // passes the ADF check and an MDFAction passes the MDF one.
                    switch (ReturnObject.DialogType)
                    {
                        case GlobalEnumerations.LoadDialogType.ConfigDataAction:
                            if (ReturnObject.ReturnObject != null && ReturnObject.ReturnObject.GetType().ToString().EndsWith("ADFAction"))
                            {
                                // Apply and Edit raise the event and then fall through to close
                                // the window, while Submit and Save raise it and return, so the
                                // hosted control and window stay open. The events are invoked
                                // directly, so a caller of these dialog types subscribes to them.
                                if (ReturnObject.DialogAction == GlobalEnumerations.ConfigDialogAction.Apply)
                                {

                                    AddActionFromLibary(ReturnObject.ReturnObject as ADFAction);
                                }
                                else if (ReturnObject.DialogAction == GlobalEnumerations.ConfigDialogAction.Submit)
                                {
                                    AddActionFromLibary(ReturnObject.ReturnObject as ADFAction);
                                    return;
                                }
                                else if (ReturnObject.DialogAction == GlobalEnumerations.ConfigDialogAction.Edit)
                                {
                                    EditActionFromLibary(ReturnObject.ReturnObject as ADFAction);
                                }
                                else if (ReturnObject.DialogAction == GlobalEnumerations.ConfigDialogAction.Save)
                                {
                                    EditActionFromLibary(ReturnObject.ReturnObject as ADFAction);
                                    return;
                                }
                            }
                            break;
                        //
                        // MDF cases
                        //
                        case GlobalEnumerations.LoadDialogType.MDFConfigDataAction:
                            if (ReturnObject.ReturnObject != null && ReturnObject.ReturnObject.GetType().ToString().EndsWith("MDFAction"))
                            {
                                if (ReturnObject.DialogAction == GlobalEnumerations.ConfigDialogAction.Apply)
                                {
                                    AddMDFActionFromLibary(ReturnObject.ReturnObject as MDFAction);
                                }
                                else if (ReturnObject.DialogAction == GlobalEnumerations.ConfigDialogAction.Submit)
                                {
                                    AddMDFActionFromLibary(ReturnObject.ReturnObject as MDFAction);
                                    return;
                                }
                                else if (ReturnObject.DialogAction == GlobalEnumerations.ConfigDialogAction.Edit)
                                {
                                    EditMDFActionFromLibary(ReturnObject.ReturnObject as MDFAction);

                                }
                                else if (ReturnObject.DialogAction == GlobalEnumerations.ConfigDialogAction.Save)
                                {
                                    EditMDFActionFromLibary(ReturnObject.ReturnObject as MDFAction);
                                    return;
                                }
                            }
                            break;
                        // The chosen library rule is passed to the AddRuleFromLibary subscriber,
                        // and the window then closes.
                        case GlobalEnumerations.LoadDialogType.ConfigRuleLibrary:
                            AddRuleFromLibary(ReturnObject.ReturnObject as ADFRule);
                            break;
                        // These dialog types hand their result straight to ReturnDataObject for
                        // the caller to read.
                        case GlobalEnumerations.LoadDialogType.SpecialCharacters:
                        case GlobalEnumerations.LoadDialogType.ConfigDataRule:
                            ReturnDataObject = ReturnObject.ReturnObject;
                            break;
                        case GlobalEnumerations.LoadDialogType.MDFConfigDataRule:
                            ReturnDataObject = ReturnObject.ReturnObject;
                            break;
                        case GlobalEnumerations.LoadDialogType.MDFPrefixSuffixSetting:
                            ReturnDataObject = ReturnObject.ReturnObject;
                            break;
                        case GlobalEnumerations.LoadDialogType.MDFCriteriaUserControl:
                        case GlobalEnumerations.LoadDialogType.MDFAddCode:                            
                            ReturnDataObject = ReturnObject.ReturnObject;
                            break;                      
                        case GlobalEnumerations.LoadDialogType.MDFAddCodeType:
                            ReturnDataObject = ReturnObject.ReturnObject;
                            break;
                        default:
                            break;
                    }

                }
            }

            // Normal handling
            gdChildContainer.Children.Clear();
            this.Close();           
        }

        /// <summary>
        /// Acts only when the hosted control is FindScannerFirmwareSingleFound and its scanner is
        /// in DBPDirect Bluetooth mode. The scanner's state is set to Unknown, the calling thread
        /// then waits one second, and the scanner is unpaired by Id. Any exception, including one
        /// from an empty container, is caught and ignored.
        /// </summary>
        private void UnpairBTScanners()
        {
            try
            {
                if (gdChildContainer.Children[0].GetType().ToString().EndsWith("NGDialogs.FindScannerFirmwareSingleFound"))
                {
                    RSMScanner rsmSCanner = (gdChildContainer.Children[0] as FindScannerFirmwareSingleFound).Scanner;
                    if (rsmSCanner.BluetoothState == (int)GlobalEnumerations.ScannerBluetoothModes.DBPDirect)
                    {
                        ApplicationManager.GetManager().SetRSMScannerStateAsync(rsmSCanner, GlobalEnumerations.RSMScannerStates.Unknown, 500);
                        Thread.Sleep(1000);
                        ApplicationManager.GetManager().RSMControl.UnpairBTScanner(rsmSCanner.Id);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Cleanup differs by hosted control: for the connection picker, the scanner list listeners
        /// are stopped, and an RS232 scanner is released before its listeners stop; for the
        /// firmware control, the listener stops before the update is cancelled; other controls are
        /// left alone. Children[0] is read unguarded, so the container must hold a control.
        /// </summary>
        private void RemoveFindScannerHandlers()
        {
            if (gdChildContainer.Children[0].GetType().ToString().EndsWith("NGDialogs.FindScannerSelectConnection"))
            {
                if ((gdChildContainer.Children[0] as FindScannerSelectConnection).ScannerList != null)
                {
                    (gdChildContainer.Children[0] as FindScannerSelectConnection).ScannerList.StopListners();
                }
                if ((gdChildContainer.Children[0] as FindScannerSelectConnection).RS232Scanner != null)
                {
                   (gdChildContainer.Children[0] as FindScannerSelectConnection).ReleaseScanner();
                    (gdChildContainer.Children[0] as FindScannerSelectConnection).RS232Scanner.StopListners();
                }
            }
            else if (gdChildContainer.Children[0].GetType().ToString().EndsWith("NGDialogs.FindScannerFirmwareSingleFound"))
            {
                (gdChildContainer.Children[0] as FindScannerFirmwareSingleFound).StopListner();
                (gdChildContainer.Children[0] as FindScannerFirmwareSingleFound).CancelUpdate();
            }
        }
        /// <summary>
        /// Handles the events registered to the dialog from the Find Scanner Control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        void OnScannerAction(object sender, RoutedEventArgs args)
        { 
            // Arguments of another type are ignored and the window stays open, unlike
            // OnDialogAction. Each case either cleans up and closes with a result or replaces the
            // hosted control.
            NGFindScannerRoutedEventArgs NGScannerArgs = args as NGFindScannerRoutedEventArgs;

            if (NGScannerArgs != null)
            {
                GlobalEnumerations.FindScannerAction action = NGScannerArgs.FindScannerAction;
                
                switch (action)
                {
                    // Closes after cleanup without touching ReturnDataObject, so the caller sees
                    // whatever was stored before, normally null.
                    case GlobalEnumerations.FindScannerAction.Cancel:
                        RemoveFindScannerHandlers();
                        UnpairBTScanners();                                               
                        this.Close();
                        break;
                    case GlobalEnumerations.FindScannerAction.SelectDifferent:
                    case GlobalEnumerations.FindScannerAction.ShowDSL:
                        // Both actions return the "DSL" marker so the caller can show device
                        // selection.
                        string retValue = "DSL";
                        ReturnDataObject = retValue;
                        RemoveFindScannerHandlers();
                        UnpairBTScanners();                                               
                        this.Close();
                        break;
                    case GlobalEnumerations.FindScannerAction.NoScannerFoundTool:
                    case GlobalEnumerations.FindScannerAction.MultipleScannerFound:
                        // Replaces the hosted control with a multi-scanner list in
                        // configuration-load mode. IsRS232 is true only when the event came from a
                        // FindScannerSelectConnection whose RS232 option is checked; any other
                        // source gives null and so false. The file name and context are copied
                        // only when DataObject holds a FindScannerFlow, and the binder is created
                        // after the list and RS232 flag are set, with the list view last.
                        gdChildContainer.Children.Clear();
                        FindScannerMulti FinScanMul = new FindScannerMulti();
                        FindScannerFlow fDlg = DataObject as FindScannerFlow;
                        if (fDlg != null)
                        {
                            FinScanMul.FileName = fDlg.ConfigurationFile;
                        }
                        FinScanMul.SetScannerList(NGScannerArgs.RSMScanners);
                        FinScanMul.IsRS232 = (args.OriginalSource as FindScannerSelectConnection)?.rbRS232.IsChecked == true;
                        FinScanMul.CreateBinder();
                        FinScanMul.SetScannerAction(GlobalEnumerations.FindScannerMode.ConfigureLoadFlow);
                        if (fDlg != null)
                        {
                            FinScanMul.SetScannerContext(fDlg.Conntext);
                        }
                        FinScanMul.SetListView();
                        gdChildContainer.Children.Add(FinScanMul);
                        break;
                    // Same replacement as above, but the list is put into PreferenceFindScanner
                    // mode.
                    case GlobalEnumerations.FindScannerAction.NoScannerFoundPreferenceTool:
                        gdChildContainer.Children.Clear();
                        FindScannerMulti FinScanMulPref = new FindScannerMulti();
                        FindScannerFlow fmDlg = DataObject as FindScannerFlow;
                        if (fmDlg != null)
                        {
                            FinScanMulPref.FileName = fmDlg.ConfigurationFile;
                        }
                        FinScanMulPref.SetScannerList(NGScannerArgs.RSMScanners);
                        FinScanMulPref.IsRS232 = (args.OriginalSource as FindScannerSelectConnection)?.rbRS232.IsChecked == true;
                        FinScanMulPref.CreateBinder();
                        FinScanMulPref.SetScannerAction(GlobalEnumerations.FindScannerMode.PreferenceFindScanner);
                        if (fmDlg != null)
                        {
                            FinScanMulPref.SetScannerContext(fmDlg.Conntext);
                        }
                        FinScanMulPref.SetListView();
                        gdChildContainer.Children.Add(FinScanMulPref);
                        break;
                    case GlobalEnumerations.FindScannerAction.NoScannerFoundTroubleShootBarCode:
                        // The find scanner panel is replaced by the custom barcode report.
                        gdChildContainer.Children.Clear();
                        // Loads the custom barcode report into the same window. That call also
                        // resizes the window to its owner, sets _DialogType to ReportCustom and
                        // overwrites PrevScreenState with the help state this dialog had already
                        // set, so the close button then restores that state.
                        SetReportDialogDisplayType(GlobalEnumerations.LoadDialogType.ReportCustom,"");
                        break;
                    case GlobalEnumerations.FindScannerAction.UpdateThisScanner:
                    case GlobalEnumerations.FindScannerAction.StartDSL:
                        // Both actions return the event's firmware update data to the caller after
                        // the usual listener and Bluetooth cleanup.
                        ReturnDataObject = NGScannerArgs.FirmwareUpdateData;
                        RemoveFindScannerHandlers();
                        UnpairBTScanners();
                        this.Close();
                        break;
                    default:
                        {
                            // Any other action closes the window immediately, with no listener or
                            // Bluetooth cleanup.
                            this.Close();
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Also called from OnPreviewKeyDown with two null arguments; neither parameter is read.
        /// </summary>
        private void btnDialogClose_Click(object sender, RoutedEventArgs e)
        {
            // CloseThisDialog may show a confirmation prompt and return false, in which case the
            // window stays open. Otherwise the help screen state saved when the dialog was
            // configured is put back before closing, so the main window's context help matches
            // the tab again.
            if(CloseThisDialog())
            {
                NGHelpProvider.SetTabScreenState(NGHelpProvider.CurrentTab, PrevScreenState);
                this.Close();
            }
        }

        /// <summary>
        /// Cancels a pending connection only when the hosted control is
        /// FindScannerSelectConnection; CloseThisDialog calls it after the user confirms aborting a
        /// load.
        /// </summary>
        private void 
            CancelConfigDialog()
        {
            if (gdChildContainer.Children[0].GetType().ToString().EndsWith("NGDialogs.FindScannerSelectConnection"))
            {

                ((FindScannerSelectConnection)gdChildContainer.Children[0]).CancelScannerConnection();

            }
        }

        /// <summary>
        /// Returns whether the window may close, and runs any cleanup needed for the type recorded
        /// in _DialogType. Types without a case, including OpenConfigSPCI and the DSL firmware
        /// variants, return true with no cleanup.
        /// </summary>
        public bool CloseThisDialog()
        {
            switch (_DialogType)
            {
                case GlobalEnumerations.LoadDialogType.OpenConfig:
                    // Only a FindScannerSelectConnection can be loading; the scanner list that
                    // OnScannerAction may put in its place never is.
                    if ((gdChildContainer.Children[0] as FindScannerSelectConnection)?.IsLoading == true)
                    {
                        // A Reading or Cancelled answer keeps the dialog open; any other answer
                        // unpairs a Bluetooth scanner, cancels the connection and lets the window
                        // close.
                        MessageDialog gettingParamDlg = new MessageDialog();
                        gettingParamDlg.SetMessageDialogType(GlobalEnumerations.MessageDialogType.MessageAbortSingleActionWarning, null);
                        gettingParamDlg.Owner = (ApplicationManager.GetManager().MainWindowObject as Window);
                        gettingParamDlg.ShowDialog();
                        if (gettingParamDlg.ActionType == GlobalEnumerations.MessageActionType.Reading ||
                            gettingParamDlg.ActionType == GlobalEnumerations.MessageActionType.Cancelled)
                        {
                            gettingParamDlg = null;

                            return false;
                        }
                        else
                        {
                            UnpairBTScanners();
                            CancelConfigDialog();
                            return true;
                        }
                    }
                    else
                    {
                        // When nothing is loading, listeners are stopped and any direct Bluetooth
                        // scanner is unpaired before the close goes ahead.
                        RemoveFindScannerHandlers();
                        UnpairBTScanners();
                        return true;
                    }
                case GlobalEnumerations.LoadDialogType.FindScannerFirmwareSingleFound:
                    // When CancelFirmwareUpdate refuses, the window stays open; otherwise a direct
                    // Bluetooth scanner is unpaired before closing.
                    if (!CancelFirmwareUpdate())
                    {
                        return false;
                    }
                    else
                    {
                        UnpairBTScanners();
                        return true;
                    }
                case GlobalEnumerations.LoadDialogType.ReportBarCode1D:
                    return true;                
                case GlobalEnumerations.LoadDialogType.Preferences:
                    return ExitPreferences();                   
                case  GlobalEnumerations.LoadDialogType.MDFAddCode:
                    // Edits made in the criteria control are reverted when closing through this
                    // path; the is check skips it when another control is hosted.
                    if ((gdChildContainer.Children[0] is MulticodeCriteriaSelect))
                    {
                        (gdChildContainer.Children[0] as MulticodeCriteriaSelect).RevertChanges();
                    }
                    return true;
                default:
                    return true;
                
            }
        }

        /// <summary>
        /// Unmodified preferences close at once. With changes, the prompt decides: Save returns
        /// whatever SaveChanges returns, so a failed save keeps the window open; Undo discards the
        /// changes and closes; any other answer keeps the window open. Children[0] must be the
        /// Preferences control.
        /// </summary>
        private bool ExitPreferences()
        {
            if ((gdChildContainer.Children[0] as Preferences).IsModified)
            {
                MessageDialog IsModifiedDlg = new MessageDialog();
                IsModifiedDlg.SetMessageDialogType(GlobalEnumerations.MessageDialogType.MessagePreferencesExit, null);
                IsModifiedDlg.Owner = (ApplicationManager.GetManager().MainWindowObject as Window);
                IsModifiedDlg.ShowDialog();

                if (IsModifiedDlg.ActionType == GlobalEnumerations.MessageActionType.Save)
                {
                    return (gdChildContainer.Children[0] as Preferences).SaveChanges();                   
                }
                else if (IsModifiedDlg.ActionType == GlobalEnumerations.MessageActionType.Undo)
                {
                    (gdChildContainer.Children[0] as Preferences).UndoChanges();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
                return true;
        }

        /// <summary>
        /// Returns false, keeping the window open, when the hosted control is not the firmware
        /// control. An idle update only stops the listener and allows closing. A busy one asks
        /// first: ContinueCancel allows closing and, when firmware is being loaded, cancels it,
        /// stops the listener and unpairs the scanner; any other answer refuses.
        /// </summary>
        private bool CancelFirmwareUpdate()
        {
            if (gdChildContainer.Children[0].GetType().ToString().EndsWith("NGDialogs.FindScannerFirmwareSingleFound"))
            {
                if ((gdChildContainer.Children[0] as FindScannerFirmwareSingleFound).IsBusy())
                {
                    MessageDialog CancelUpdateDlg = new MessageDialog();
                    CancelUpdateDlg.SetMessageDialogType(GlobalEnumerations.MessageDialogType.MessageAbortSingleActionWarning, null);
                    CancelUpdateDlg.Owner = (ApplicationManager.GetManager().MainWindowObject as Window);
                    CancelUpdateDlg.ShowDialog();
                    if (CancelUpdateDlg.ActionType == GlobalEnumerations.MessageActionType.ContinueCancel)
                    {
                        if ((gdChildContainer.Children[0] as FindScannerFirmwareSingleFound).IsBusyDuringFWLoad())
                        {
                            // The wait cursor is shown while the cancel runs and put back after it.
                            Mouse.OverrideCursor = Cursors.Wait;
                            (gdChildContainer.Children[0] as FindScannerFirmwareSingleFound).CancelUpdate();
                            (gdChildContainer.Children[0] as FindScannerFirmwareSingleFound).StopListner();
                            UnpairBTScanners();
                            Mouse.OverrideCursor = Cursors.Arrow;
                        }
                        return true;
                    }
                    return false;
                }
                else
                {
                    (gdChildContainer.Children[0] as FindScannerFirmwareSingleFound).StopListner();
                    return true;
                }
            }
            return false;
        }
                      


        /// <summary>
        /// Lets the custom title bar move the window; DragMove is called only while the left button
        /// is down, which it requires.
        /// </summary>
        private void gdDialogMenuBar_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        /// <summary>
        /// Target of most hosted controls' CloseDialog events; it closes directly, skipping
        /// CloseThisDialog and leaving the help state as it is.
        /// </summary>
        private void Exit()
        {
            Close();
        }

        private void CheckForUpdatesExit()
        {
            // The restart flag is written to DataObject, not ReturnDataObject, so callers of the
            // update check read it from there after the window closes.
            DataObject = CheckForUpdates.RestartRequired;
            Close();
        }

        /// <summary>       
        /// Added for Select firmware screen - JIRA-SC-148
        /// </summary>        
        private void SetFirmwareUpgradeToVersion(SelectFirmwareItem FirmwareItem)
        {           
            // Only records the chosen firmware; SelectFirmware closes the window through its own
            // CloseDialog event.
            ReturnDataObject = FirmwareItem;
        }

        /// <summary>
        /// Sets only the visible label; the window's Title property is left unchanged.
        /// </summary>
        public void SetDialogTitle(string title)
        {
            labDialogTitle.Content = title;
        }

      
        private void SetStorageDrive(GlobalEnumerations.StagingStorageType SelectedDrive)
        {
            // Records the chosen staging storage type without closing; StatisticsOpenFile ends the
            // dialog through CloseDialog.
            ReturnDataObject = SelectedDrive;
        }

        #endregion
        #endregion

    }
}
