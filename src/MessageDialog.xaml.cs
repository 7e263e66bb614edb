/*
 * Hosts one message panel at a time inside a WPF window; the panel is picked by a
 * MessageDialogType value and fed by loosely typed data objects. A caller constructs the window
 * and calls one SetMessageDialogType overload. That call builds the panel, sets the window title,
 * copies the title into labDialogTitle, and appends the panel to gdChildContainer; the caller then
 * shows the window. Panels end the dialog by raising NGMessageRoutedEvent, which OnMessageAction
 * turns into ActionType before closing; Escape and the close button also close it. Afterwards the
 * caller reads ActionType, ReturnDataObject or the Bluetooth getters, which query the pairing
 * panel held in pairOverBTDialog.
 */
#region Using Directives


using System;
using System.IO.Ports;
using System.Net;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using NGDialogs.Properties;
using NGBluetoothHelper;
using NGSolutionGlobals;
using NGHelp;
using NGSolutionGlobals.Main;
using NGReportGen.Templates.ReportComponents.Page;
using System.Windows.Xps;
using System.Printing;
using System.Windows.Xps.Packaging;


#endregion

namespace NGDialogs
{
    /// <summary>
    /// Interaction logic for MessageDialog.xaml
    /// </summary>
    public partial class MessageDialog : Window
    {
        #region private members

        /// <summary>
        /// Backing store for the DataObject property. SetMessageDialogType takes its own parameter
        /// with the same name, so values passed to either overload never land here; only a caller
        /// that sets the property fills this field.
        /// </summary>
        private object _DataObject;
        /// <summary>
        /// Result handed back to the caller after the window closes. Inside this class only
        /// MessageMDFAdvOptionsDialog_SaveChanges writes it, so for every other panel type it stays
        /// null unless a caller assigns ReturnDataObject itself.
        /// </summary>
        private object _ReturnDataObject;
        /// <summary>
        /// Starts as Cancel. Any way of closing that records no action, such as Escape or a routed
        /// event whose args are not NGMessageRoutedEventArgs, reports Cancel unless ActionType was
        /// changed earlier.
        /// </summary>
        private GlobalEnumerations.MessageActionType _ActionType = GlobalEnumerations.MessageActionType.Cancel;
        /// <summary>
        /// Created together with the window, so the three Bluetooth getters have a panel to query
        /// even when no pairing panel was shown. The MessageBTPairing case replaces it with the
        /// panel actually placed in the window, and from then on the getters report that panel's
        /// state.
        /// </summary>
        private MessagePairOverBluetooth pairOverBTDialog = new MessagePairOverBluetooth();
        #endregion

        #region constructor

        /// <summary>
        /// The constructor loads the XAML first and only then attaches handlers. The XAML load
        /// creates gdChildContainer and labDialogTitle, which SetMessageDialogType writes to, so
        /// the window must be fully constructed before either overload is called.
        /// </summary>
        public MessageDialog()
        {
            // Builds the element tree declared in XAML. Until this runs, the named elements used
            // throughout the class are null.
            this.InitializeComponent();
            // Registers the window-level handlers once per instance. Calling it again would attach
            // every handler a second time, and OnMessageAction would then run twice per panel
            // action.
            this.GenerateEventHandlers();
        }

        #endregion


        #region event handlers

        /// <summary>
        /// Wires the window's load and closing events and the channel through which panels report
        /// back. The routed-event handler is what lets a panel nested inside gdChildContainer end
        /// the dialog: when NGMessageRoutedEvent reaches the window, OnMessageAction records the
        /// action and closes.
        /// </summary>
        private void GenerateEventHandlers()
        {
            this.Loaded += new RoutedEventHandler(MessageDialog_Loaded);
            this.Closing += new CancelEventHandler(MessageDialog_Closing);
            // AddHandler with two arguments does not receive events that are already marked
            // handled. An element that sets Handled on NGMessageRoutedEvent before it reaches the
            // window therefore keeps the dialog open and leaves ActionType untouched.
            this.AddHandler(NGMessageRoutedEvents.NGMessageRoutedEvent, new RoutedEventHandler(OnMessageAction));
        }

        /// <summary>
        /// Registered but empty, so loading the window does nothing extra; all panel setup has to
        /// be finished by SetMessageDialogType before the window is shown.
        /// </summary>
        private void MessageDialog_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Registered but empty, so this handler never cancels a close; whatever ActionType holds
        /// when Close is called is what the caller reads.
        /// </summary>
        private void MessageDialog_Closing(object sender, CancelEventArgs e)
        {
            
        }

        //METHOD: used to capture the key events of the mesage dialog 
        protected override void OnPreviewKeyDown(KeyEventArgs args)
        {
            // The base implementation runs before this override decides anything, so any handling
            // it adds still takes place for every key.
            base.OnPreviewKeyDown(args);
            // Handle the event
            args.Handled = true;

            // A KeyGesture built with no modifiers matches only when Keyboard.Modifiers is None.
            // Escape pressed together with Ctrl, Shift or Alt therefore does not close the window
            // and passes on like any other key.
            KeyGesture esc = new KeyGesture(Key.Escape);
            // Handled was set to true just before this test. Every key that does not match falls
            // through to the reset below, so only a matched Escape stays handled, and all other
            // keys keep travelling to the hosted panel.
            if (esc.Matches(null, args))
            {
                // Escape closes without touching _ActionType, so the caller reads whatever action
                // was last recorded, which is Cancel by default. Returning here leaves Handled
                // true, so the Escape press does not travel on to the hosted panel.
                this.Close();
                return;
            }

            // Reset the default
            args.Handled = false;
        }

        #endregion

        #region public accessors

        /// <summary>
        /// Builds the panel for MessageToShow, sets its margin, copies its title into the window
        /// and appends it to gdChildContainer. Inside this method the name DataObject means the
        /// parameter, which hides the property of the same name. Each case converts it as its panel
        /// needs: under 'as', a wrong type yields null, while direct casts such as (bool) or (int)
        /// throw InvalidCastException, or NullReferenceException on null. A failure in a case
        /// happens before that case's Add, so the label and cursor lines at the end are skipped. A
        /// second call appends a second panel.
        /// </summary>
        public void SetMessageDialogType(GlobalEnumerations.MessageDialogType MessageToShow, object DataObject)
        {
            // All three UDI panels are built on every call, whatever MessageToShow is. The UDI
            // cases below pick one of them and configure it; for any other value they are created
            // and never placed in the window.
            UDIInformationDialog UDIInfoDialog = new UDIInformationDialog();
            UDIWarningDialog UDIWarnDialog = new UDIWarningDialog();
            // UDIErrDialog is a second UDIInformationDialog, not a separate error type. The
            // error-style cases differ from the information cases only by the title, message and
            // image they set on it.
            UDIInformationDialog UDIErrDialog = new UDIInformationDialog();
            

            // A value with no case reaches the default branch, which adds no panel and leaves
            // Title unchanged, so the label at the end shows whatever title the window already
            // had.
            switch (MessageToShow)
            {
                // Most cases follow this shape: create the panel, give it a margin of 16 at the
                // top and 10 at the right, read its tbkMessageTitle text into the window's Title,
                // then add it to gdChildContainer. Title holds the string read at that moment, so
                // later edits to the panel's title text reach neither the window nor
                // labDialogTitle.
                case GlobalEnumerations.MessageDialogType.MessageApplicationFileCorruption:
                    MessageApplicationFileCorruption MessageApplicationFileCorruptionDialog = new MessageApplicationFileCorruption();
                    // Thickness takes left, top, right, bottom in that order. Here that is 0, 16,
                    // 10, 0: room above and to the right of the panel. The UDI cases further down
                    // use 0, 0, 10, 0 and drop the top gap.
                    MessageApplicationFileCorruptionDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageApplicationFileCorruptionDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageApplicationFileCorruptionDialog);
                    break;
                // The file-corruption, date-and-time and application-error cases read nothing from
                // DataObject, so callers may pass null for them.
                case GlobalEnumerations.MessageDialogType.MessageStatisticsDateandTimeErrorMessage:
                    MessageStatisticsDateandTimeError MessageStatisticsDateandTimeErrorMessageDialog = new MessageStatisticsDateandTimeError();
                    MessageStatisticsDateandTimeErrorMessageDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageStatisticsDateandTimeErrorMessageDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageStatisticsDateandTimeErrorMessageDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageApplicationError:
                    MessageApplicationError MessageApplicationErrorDialog = new MessageApplicationError();
                    MessageApplicationErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageApplicationErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageApplicationErrorDialog);
                    break;

                // None of the three check-for-updates cases here reads DataObject. Each shows a
                // fixed panel whose title comes from its own tbkMessageTitle.
                case GlobalEnumerations.MessageDialogType.MessageCheckForUpdates:
                    MessageCheckForUpdatesPrompt MessageCheckForUpdatesDialog = new MessageCheckForUpdatesPrompt();
                    MessageCheckForUpdatesDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageCheckForUpdatesDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageCheckForUpdatesDialog);
                    break;
                   
                case GlobalEnumerations.MessageDialogType.MessageCheckForUpdatesWebServiceError:
                    MessageCheckForUpdatesWebServiceError MessageCheckForUpdatesWebServiceErrorDialog = new MessageCheckForUpdatesWebServiceError();
                    MessageCheckForUpdatesWebServiceErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageCheckForUpdatesWebServiceErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageCheckForUpdatesWebServiceErrorDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageCheckForUpdatesInstallError:
                    MessageCheckForUpdatesInstallError MessageCheckForUpdatesInstallErrorDialog = new MessageCheckForUpdatesInstallError();
                    MessageCheckForUpdatesInstallErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageCheckForUpdatesInstallErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageCheckForUpdatesInstallErrorDialog);
                    break;


                // The enum member and the panel class are named differently here. The switch maps
                // by enum value only, so when either is renamed, the pairing must be kept by hand.
                case GlobalEnumerations.MessageDialogType.MessageConfigNoMoreTabsWarning:
                    MessageConfigNoMoreTabsError MessageConfigNoMoreTabsWarningDialog = new MessageConfigNoMoreTabsError();
                    MessageConfigNoMoreTabsWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageConfigNoMoreTabsWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageConfigNoMoreTabsWarningDialog);
                    break;

                // DataObject must be the configuration file name as a string; any other type
                // reaches SetConfigurationFileName as null. The name is set before the title is
                // read, so the window title is taken from the panel after the name is in place.
                case GlobalEnumerations.MessageDialogType.MessageConfigOpenValidationError:
                    MessageConfigOpenValidationError MessageConfigOpenValidationErrorDialog = new MessageConfigOpenValidationError();
                    MessageConfigOpenValidationErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageConfigOpenValidationErrorDialog.SetConfigurationFileName(DataObject as string);
                    Title = MessageConfigOpenValidationErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageConfigOpenValidationErrorDialog);
                    break;

                // The configuration-incompatible, plug-in-incompatible, read-error and
                // file-not-found cases below read no data and follow the common shape.
                case GlobalEnumerations.MessageDialogType.MessageConfigIncompatibleWithAppVersion:
                    MessageConfigIncompatibleWithAppVersion MessageConfigIncompatibleWithAppVersionDialog = new MessageConfigIncompatibleWithAppVersion();
                    MessageConfigIncompatibleWithAppVersionDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageConfigIncompatibleWithAppVersionDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageConfigIncompatibleWithAppVersionDialog);
                    break;

                 case GlobalEnumerations.MessageDialogType.MessagePluginIncompatibleWithAppVersion:
                    MessagePluginIncompatibleWithAppVersion MessagePluginIncompatibleWithAppVersionDialog = new MessagePluginIncompatibleWithAppVersion();
                    MessagePluginIncompatibleWithAppVersionDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessagePluginIncompatibleWithAppVersionDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessagePluginIncompatibleWithAppVersionDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageConfigOpenReadError:
                    MessageConfigReadError MessageConfigOpenReadErrorDialog = new MessageConfigReadError();
                    MessageConfigOpenReadErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageConfigOpenReadErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageConfigOpenReadErrorDialog);
                    break;


                case GlobalEnumerations.MessageDialogType.MessageConfigOpenFileNotFoundError:
                    MessageConfigOpenFileNotFoundError MessageConfigOpenFileNotFoundErrorDialog = new MessageConfigOpenFileNotFoundError();
                    MessageConfigOpenFileNotFoundErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageConfigOpenFileNotFoundErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageConfigOpenFileNotFoundErrorDialog);
                    break;

                // Same string contract as MessageConfigOpenValidationError. The two-value overload
                // also handles this enum value, reading the name from its first argument.
                case GlobalEnumerations.MessageDialogType.MessageConfigOpenPlugInNotFoundError:
                    MessageConfigOpenPlugInNotFoundError MessageConfigOpenPlugInNotFoundErrorDialog = new MessageConfigOpenPlugInNotFoundError();
                    MessageConfigOpenPlugInNotFoundErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageConfigOpenPlugInNotFoundErrorDialog.SetConfigurationFileName(DataObject as string);
                    Title = MessageConfigOpenPlugInNotFoundErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageConfigOpenPlugInNotFoundErrorDialog);
                    break;

                // DataObject must be an NGSolutionGlobals.RSMScanner whose PlugIn is set. Model,
                // the plug-in's FirmwareDisplayName and SerialNumber are passed in that order.
                case GlobalEnumerations.MessageDialogType.MessageConfigGetScannerPlugInNotFoundError:
                    MessageConfigGetScannerPlugInNotFoundError MessageConfigGetScannerPlugInNotFoundErrorDialog = new MessageConfigGetScannerPlugInNotFoundError();
                    MessageConfigGetScannerPlugInNotFoundErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    // A null DataObject, a different type, or a null PlugIn throws
                    // NullReferenceException on the next line, before Title is set or the panel is
                    // added.
                    NGSolutionGlobals.RSMScanner RSMScannerData = DataObject as NGSolutionGlobals.RSMScanner;
                    MessageConfigGetScannerPlugInNotFoundErrorDialog.SetScannerDetails(RSMScannerData.Model, RSMScannerData.PlugIn.FirmwareDisplayName, RSMScannerData.SerialNumber);
                    Title = MessageConfigGetScannerPlugInNotFoundErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageConfigGetScannerPlugInNotFoundErrorDialog);
                    break;

                // Firmware-download restriction panel with no input data.
                case GlobalEnumerations.MessageDialogType.MessageFirmwareDownloadCradleOnlyError:
                    MessageFirmwareDownloadCradleOnlyError MessageFirmwareDownloadCradleOnlyErrorDialog = new MessageFirmwareDownloadCradleOnlyError();
                    MessageFirmwareDownloadCradleOnlyErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageFirmwareDownloadCradleOnlyErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageFirmwareDownloadCradleOnlyErrorDialog);
                    break;


                // The supported-models panel is filled by AddSupportedModels before the margin and
                // title are set. DataObject must be a ScannerPlugInVersion.
                case GlobalEnumerations.MessageDialogType.MessageSupportedModels:
                    SupportedModelList MessageSupportedModelsDialog = new SupportedModelList();
                    // AddSupportedModels reads spv.Models directly, so a null or
                    // non-ScannerPlugInVersion DataObject throws NullReferenceException inside
                    // that helper, before the title line below runs.
                    AddSupportedModels(ref MessageSupportedModelsDialog, (DataObject as ScannerPlugInVersion));
                    MessageSupportedModelsDialog.Margin = new Thickness(0, 16, 10, 0);
                    // The title is the panel's own title text with PluginName appended, with no
                    // separator added here. For example, a title text 'Models for ' and a
                    // PluginName 'P1' give 'Models for P1'.
                    Title = MessageSupportedModelsDialog.tbkMessageTitle.Text.ToString() + (DataObject as ScannerPlugInVersion).PluginName;
                    
                    gdChildContainer.Children.Add(MessageSupportedModelsDialog);
                    break;

                // In the tab-close and application-close cases the title is read before
                // SetConfigurationName runs, the reverse of the configuration-file cases above.
                // DataObject is the configuration name as a string; any other type arrives as
                // null.
                case GlobalEnumerations.MessageDialogType.MessageConfigTabCloseWarning:
                    MessageConfigTabCloseWarning MessageConfigTabCloseWarningDialog = new MessageConfigTabCloseWarning();
                    MessageConfigTabCloseWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageConfigTabCloseWarningDialog.tbkMessageTitle.Text.ToString();
                    MessageConfigTabCloseWarningDialog.SetConfigurationName(DataObject as string);
                    gdChildContainer.Children.Add(MessageConfigTabCloseWarningDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageApplicationCloseWarning:
                    MessageApplicationCloseWarning MessageApplicationCloseWarningDialog = new MessageApplicationCloseWarning();
                    MessageApplicationCloseWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageApplicationCloseWarningDialog.tbkMessageTitle.Text.ToString();
                    MessageApplicationCloseWarningDialog.SetConfigurationName(DataObject as string);
                    gdChildContainer.Children.Add(MessageApplicationCloseWarningDialog);
                    break;


                // Single and batch abort use the same panel type and differ only in the flag
                // passed to SetPopupText: true for this single-action case, false for the batch
                // case that follows.
                case GlobalEnumerations.MessageDialogType.MessageAbortSingleActionWarning:
                    MessageAbortActionWarning MessageAbortSingleActionWarningDialog = new MessageAbortActionWarning();
                    MessageAbortSingleActionWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageAbortSingleActionWarningDialog.SetPopupText(true);
                    Title = MessageAbortSingleActionWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageAbortSingleActionWarningDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageAbortBatchActionWarning:
                    MessageAbortActionWarning MessageAbortBatchActionWarningDialog = new MessageAbortActionWarning();
                    MessageAbortBatchActionWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageAbortBatchActionWarningDialog.SetPopupText(false);
                    Title = MessageAbortBatchActionWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageAbortBatchActionWarningDialog);
                    break;

                // Mail-client error with no input data.
                case GlobalEnumerations.MessageDialogType.MessageNoMailClientError:
                    MessageNoMailClientError MessageNoMailClientErrorDialog = new MessageNoMailClientError();
                    MessageNoMailClientErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageNoMailClientErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageNoMailClientErrorDialog);
                    break;


                // The five IO error cases convert DataObject back into an IOCategory through its
                // string form. Callers may pass the enum value itself or its name as a string: a
                // boxed IOCategory prints as its name, and Enum.Parse turns that name back into
                // the same value. Numeric strings are also accepted. An unknown name throws
                // ArgumentException, and a null DataObject throws NullReferenceException at
                // ToString.
                case GlobalEnumerations.MessageDialogType.MessageNoDiskSpaceError:
                    MessageNoDiskSpaceError MessageNoDiskSpaceErrorDialog = new MessageNoDiskSpaceError((GlobalEnumerations.IOCategory)Enum.Parse(typeof(GlobalEnumerations.IOCategory), DataObject.ToString()));
                    MessageNoDiskSpaceErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    // These IO panels are built with their category, and their title comes from
                    // GetMessageTitle on that panel rather than from tbkMessageTitle.
                    Title = MessageNoDiskSpaceErrorDialog.GetMessageTitle();
                    gdChildContainer.Children.Add(MessageNoDiskSpaceErrorDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageFileIsReadOnlyError:
                    MessageFileIsReadOnlyError MessageFileIsReadOnlyErrorDialog = new MessageFileIsReadOnlyError((GlobalEnumerations.IOCategory)Enum.Parse(typeof(GlobalEnumerations.IOCategory), DataObject.ToString()));
                    MessageFileIsReadOnlyErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageFileIsReadOnlyErrorDialog.GetMessageTitle();
                    gdChildContainer.Children.Add(MessageFileIsReadOnlyErrorDialog);
                    break;

                // Same IOCategory conversion and GetMessageTitle title as the disk-space case.
                case GlobalEnumerations.MessageDialogType.MessageFileInUseError:
                    MessageFileInUseError MessageFileInUseErrorDialog = new MessageFileInUseError((GlobalEnumerations.IOCategory)Enum.Parse(typeof(GlobalEnumerations.IOCategory), DataObject.ToString()));
                    MessageFileInUseErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageFileInUseErrorDialog.GetMessageTitle();
                    gdChildContainer.Children.Add(MessageFileInUseErrorDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageFileInvalidPathError:
                    MessageFileInvalidPathError MessageFileInvalidPathErrorDialog = new MessageFileInvalidPathError((GlobalEnumerations.IOCategory)Enum.Parse(typeof(GlobalEnumerations.IOCategory), DataObject.ToString()));
                    MessageFileInvalidPathErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageFileInvalidPathErrorDialog.GetMessageTitle();
                    gdChildContainer.Children.Add(MessageFileInvalidPathErrorDialog);
                    break;

                // Last of the five IO cases; MessageFIleFolderExistsError further down also takes
                // its title from GetMessageTitle but is built without a category.
                case GlobalEnumerations.MessageDialogType.MessageFileSaveValidationError:
                    MessageFileSaveValidationError MessageFileSaveValidationErrorDialog = new MessageFileSaveValidationError((GlobalEnumerations.IOCategory)Enum.Parse(typeof(GlobalEnumerations.IOCategory), DataObject.ToString()));
                    MessageFileSaveValidationErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageFileSaveValidationErrorDialog.GetMessageTitle();
                    gdChildContainer.Children.Add(MessageFileSaveValidationErrorDialog);
                    break;


                // DataObject must be a string array with at least two elements; the first two are
                // passed in order to SetPlugInFileName.
                case GlobalEnumerations.MessageDialogType.MessageImportPluginSuccess:
                    MessageImportPluginSuccess MessageImportPluginSuccessDialog = new MessageImportPluginSuccess();
                    MessageImportPluginSuccessDialog.Margin = new Thickness(0, 16, 10, 0);
                    // Under 'as', a non-array DataObject becomes null, and the indexing on the
                    // next line then throws NullReferenceException. An array with fewer than two
                    // elements throws IndexOutOfRangeException.
                    string[] SourceANDDestinationPathOfPlugIn = DataObject as string[];
                    MessageImportPluginSuccessDialog.SetPlugInFileName(SourceANDDestinationPathOfPlugIn[0], SourceANDDestinationPathOfPlugIn[1]);
                    Title = MessageImportPluginSuccessDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageImportPluginSuccessDialog);
                    break;

                // Same two-element array contract as the import-success case, with a different
                // panel type.
                case GlobalEnumerations.MessageDialogType.MessageImportPluginAlreadyExists:
                    MessageImpotPluginAlreadyExists MessageImportPluginAlreadyExistsDialog = new MessageImpotPluginAlreadyExists();
                    MessageImportPluginAlreadyExistsDialog.Margin = new Thickness(0, 16, 10, 0);
                    string[] SourceANDDestinationPathOfDuplicatedPlugIn = DataObject as string[];
                    MessageImportPluginAlreadyExistsDialog.SetPlugInFileName(SourceANDDestinationPathOfDuplicatedPlugIn[0], SourceANDDestinationPathOfDuplicatedPlugIn[1]);
                    Title = MessageImportPluginAlreadyExistsDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageImportPluginAlreadyExistsDialog);
                    break;

                // Unlike the two cases above, the import-error panel takes a single string rather
                // than an array.
                case GlobalEnumerations.MessageDialogType.MessageImportPluginError:
                    MessageImportPluginError MessageImportPluginErrorDialog = new MessageImportPluginError();
                    MessageImportPluginErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageImportPluginErrorDialog.SetPlugInFileName(DataObject as string);
                    Title = MessageImportPluginErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageImportPluginErrorDialog);
                    break;


                // The cable-type, cancel-updates, restart and network-lost cases read no data and
                // follow the common shape.
                case GlobalEnumerations.MessageDialogType.MessageRemoveCableTypeWarning:
                    MessageRemoveCableTypeWarning MessageRemoveCableTypeWarningDialog = new MessageRemoveCableTypeWarning();
                    MessageRemoveCableTypeWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageRemoveCableTypeWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageRemoveCableTypeWarningDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageCancelCheckForUpdatesWarning:
                    MessageCancelCheckForUpdatesWarning MessageCancelCheckForUpdatesWarningDialog = new MessageCancelCheckForUpdatesWarning();
                    MessageCancelCheckForUpdatesWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageCancelCheckForUpdatesWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageCancelCheckForUpdatesWarningDialog);
                    break;
                   
                case GlobalEnumerations.MessageDialogType.MessageRestartUtilityPrompt:
                    MessageRestartUtilityPrompt MessageRestartUtilityPromptDialog = new MessageRestartUtilityPrompt();
                    MessageRestartUtilityPromptDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageRestartUtilityPromptDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageRestartUtilityPromptDialog);
                    break;
                  
                case GlobalEnumerations.MessageDialogType.MessageNetworkConnectionLostError:
                    MessageNetworkConnectionLostError MessageNetworkConnectionLostErrorDialog = new MessageNetworkConnectionLostError();
                    MessageNetworkConnectionLostErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageNetworkConnectionLostErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageNetworkConnectionLostErrorDialog);
                    break;
                   



                // The ADF cases from here on are either plain or take one string through a setter
                // such as SetLibraryFileName, SetRuleName, SetRuleFileName or SetMemoryLimit. In
                // each, a non-string DataObject reaches the setter as null.
                case GlobalEnumerations.MessageDialogType.MessageADFBackToSimpleWarning:
                    MessageADFBackToSimpleWarning MessageADFBackToSimpleWarningDialog = new MessageADFBackToSimpleWarning();
                    MessageADFBackToSimpleWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageADFBackToSimpleWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageADFBackToSimpleWarningDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFRemoveRuleWarning:
                    MessageADFRemoveRuleWarning MessageADFRemoveRuleWarningDialog = new MessageADFRemoveRuleWarning();
                    MessageADFRemoveRuleWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageADFRemoveRuleWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageADFRemoveRuleWarningDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFRemoveActionWarning:
                    MessageADFRemoveActionWarning MessageADFRemoveActionWarningDialog = new MessageADFRemoveActionWarning();
                    MessageADFRemoveActionWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageADFRemoveActionWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageADFRemoveActionWarningDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFRemoveActionLastWarning:
                    MessageADFRemoveLastActionWarning MessageADFRemoveActionLastWarningDialog = new MessageADFRemoveLastActionWarning();
                    MessageADFRemoveActionLastWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageADFRemoveActionLastWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageADFRemoveActionLastWarningDialog);
                    break;

                // The library file name is set before the title is read, in both the
                // export-success and export-error cases.
                case GlobalEnumerations.MessageDialogType.MessageADFExportLibrarySuccess:
                    MessageADFExportLibrarySuccess MessageADFExportLibrarySuccessDialog = new MessageADFExportLibrarySuccess();
                    MessageADFExportLibrarySuccessDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageADFExportLibrarySuccessDialog.SetLibraryFileName(DataObject as string);
                    Title = MessageADFExportLibrarySuccessDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageADFExportLibrarySuccessDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFExportLibraryError:
                    MessageADFExportLibraryError MessageADFExportLibraryErrorDialog = new MessageADFExportLibraryError();
                    MessageADFExportLibraryErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageADFExportLibraryErrorDialog.SetLibraryFileName(DataObject as string);
                    Title = MessageADFExportLibraryErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageADFExportLibraryErrorDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFExportRuleWarning:
                    MessageADFRemoveRuleWarning MessageADFExportRuleWarningDialog = new MessageADFRemoveRuleWarning();
                    MessageADFExportRuleWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageADFExportRuleWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageADFExportRuleWarningDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFImportRuleError:
                    MessageADFImportRuleError MessageADFImportRuleErrorDialog = new MessageADFImportRuleError();
                    MessageADFImportRuleErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageADFImportRuleErrorDialog.SetRuleFileName(DataObject as string);
                    Title = MessageADFImportRuleErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageADFImportRuleErrorDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFImportRuleSuccess:
                    MessageADFImportRuleSuccess MessageADFImportRuleSuccessDialog = new MessageADFImportRuleSuccess();
                    MessageADFImportRuleSuccessDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageADFImportRuleSuccessDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageADFImportRuleSuccessDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFErrorMessage:
                    MessageADFError MessageADFErrorMessageDialog = new MessageADFError();
                    MessageADFErrorMessageDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageADFErrorMessageDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageADFErrorMessageDialog);
                    break;


                // SetMemoryLimit takes the limit as a string, so callers format the number
                // themselves; a boxed int passed here reaches the setter as null under 'as
                // string'.
                case GlobalEnumerations.MessageDialogType.MessageADFActionMemoryError:
                    MessageADFActionMemoryError MessageADFActionMemoryErrorDialog = new MessageADFActionMemoryError();
                    MessageADFActionMemoryErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageADFActionMemoryErrorDialog.SetMemoryLimit(DataObject as string);
                    Title = MessageADFActionMemoryErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageADFActionMemoryErrorDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFCriteriaMemoryError:
                    MessageADFCriteriaMemoryError MessageADFCriteriaMemoryErrorDialog = new MessageADFCriteriaMemoryError();
                    MessageADFCriteriaMemoryErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageADFCriteriaMemoryErrorDialog.SetMemoryLimit(DataObject as string);
                    Title = MessageADFCriteriaMemoryErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageADFCriteriaMemoryErrorDialog);
                    break;

                // The add-to-library, save, duplicate, add-to-library-name and incompatible rule
                // cases all pass DataObject as the rule name through SetRuleName.
                case GlobalEnumerations.MessageDialogType.MessageADFAddToLibrarySuccess:
                    MessageADFAddToLibrarySuccess MessageADFAddToLibrarySuccessDialog = new MessageADFAddToLibrarySuccess();
                    MessageADFAddToLibrarySuccessDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageADFAddToLibrarySuccessDialog.SetRuleName(DataObject as string);
                    Title = MessageADFAddToLibrarySuccessDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageADFAddToLibrarySuccessDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFSaveRuleWarning:
                    MessageADFSaveRuleWarning MessageADFSaveRuleWarningDialog = new MessageADFSaveRuleWarning();
                    MessageADFSaveRuleWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageADFSaveRuleWarningDialog.SetRuleName(DataObject as string);
                    Title = MessageADFSaveRuleWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageADFSaveRuleWarningDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFDuplicateRuleError:
                    MessageADFDuplicateRuleError MessageADFDuplicateRuleErrorDialog = new MessageADFDuplicateRuleError();
                    MessageADFDuplicateRuleErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageADFDuplicateRuleErrorDialog.SetRuleName(DataObject as string);
                    Title = MessageADFDuplicateRuleErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageADFDuplicateRuleErrorDialog);
                    break;


                case GlobalEnumerations.MessageDialogType.MessageADFInvalidName:
                    MessageADFInvalidRuleName MessageADFInvalidNameDialog = new MessageADFInvalidRuleName();
                    MessageADFInvalidNameDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageADFInvalidNameDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageADFInvalidNameDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFAddToLibraryNameError:
                    MessageADFAddToLibraryNameError MessageADFAddToLibraryNameErrorDialog = new MessageADFAddToLibraryNameError();
                    MessageADFAddToLibraryNameErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageADFAddToLibraryNameErrorDialog.SetRuleName(DataObject as string);
                    Title = MessageADFAddToLibraryNameErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageADFAddToLibraryNameErrorDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageRebootBarcodeWarning:
                    MessageRebootBarcodeWarning MessageRebootBarcodeWarningDialog = new MessageRebootBarcodeWarning();
                    MessageRebootBarcodeWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageRebootBarcodeWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageRebootBarcodeWarningDialog);
                    break;

                // Same string memory-limit contract as the action and criteria memory errors
                // above.
                case GlobalEnumerations.MessageDialogType.MessageADFRuleMemoryError:
                    MessageADFRuleMemoryError MessageADFRuleMemoryErrorDialog = new MessageADFRuleMemoryError();
                    MessageADFRuleMemoryErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageADFRuleMemoryErrorDialog.SetMemoryLimit(DataObject as string);
                    Title = MessageADFRuleMemoryErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageADFRuleMemoryErrorDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFIncompatibleRuleError:
                    MessageADFIncompatibleRuleError MessageADFIncompatibleRuleErrorDialog = new MessageADFIncompatibleRuleError();
                    MessageADFIncompatibleRuleErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageADFIncompatibleRuleErrorDialog.SetRuleName(DataObject as string);
                    Title = MessageADFIncompatibleRuleErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageADFIncompatibleRuleErrorDialog);
                    break;


                // DataObject is the data type name, passed to SetDataType as a string.
                case GlobalEnumerations.MessageDialogType.MessageInvalidActionValueError:
                    MessageInvalidActionValueError MessageInvalidActionValueErrorDialog = new MessageInvalidActionValueError();
                    MessageInvalidActionValueErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageInvalidActionValueErrorDialog.SetDataType(DataObject as string);
                    Title = MessageInvalidActionValueErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageInvalidActionValueErrorDialog);
                    break;

                // Same string memory-limit contract as the other ADF memory errors.
                case GlobalEnumerations.MessageDialogType.MessageADFRuleModifyMemoryError:
                    MessageADFRuleModifyMemoryError MessageADFRuleModifyMemoryErrorDialog = new MessageADFRuleModifyMemoryError();
                    MessageADFRuleModifyMemoryErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageADFRuleModifyMemoryErrorDialog.SetMemoryLimit(DataObject as string);
                    Title = MessageADFRuleModifyMemoryErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageADFRuleModifyMemoryErrorDialog);
                    break;

                // DataObject is the file name for SetFileName, as a string.
                case GlobalEnumerations.MessageDialogType.MessageInvalidFileError:
                    MessageInvalidFileError MessageInvalidFileErrorDialog = new MessageInvalidFileError();
                    MessageInvalidFileErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageInvalidFileErrorDialog.SetFileName(DataObject as string);
                    Title = MessageInvalidFileErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageInvalidFileErrorDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageWhatIsHotSwap:
                    MessageWhatIsHotSwap MessageWhatIsHotSwapDialog = new MessageWhatIsHotSwap();
                    MessageWhatIsHotSwapDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageWhatIsHotSwapDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageWhatIsHotSwapDialog);
                    break;

                // The parameter-choice and firmware warning cases below read no data.
                case GlobalEnumerations.MessageDialogType.MessageGetParameterChoice:
                    MessageGetParameterChoice MessageGetParameterChoiceDialog = new MessageGetParameterChoice();
                    MessageGetParameterChoiceDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageGetParameterChoiceDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageGetParameterChoiceDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageNoPluginForExistingFirmwareWarning:
                    MessageNoPluginForExistingFirmwareWarning MessageNoPluginForExistingFirmwareWarningDialog = new MessageNoPluginForExistingFirmwareWarning();
                    MessageNoPluginForExistingFirmwareWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageNoPluginForExistingFirmwareWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageNoPluginForExistingFirmwareWarningDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDowngradeFirmwareWarning:
                    MessageDowngradeFirmwareWarning MessageDowngradeFirmwareWarningDialog = new MessageDowngradeFirmwareWarning();
                    MessageDowngradeFirmwareWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageDowngradeFirmwareWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageDowngradeFirmwareWarningDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageCustomerFirmwareUpdateWarning:
                    MessageCustomerFirmwareUpdateWarning MessageCustomerFirmwareUpdateWarningDialog = new MessageCustomerFirmwareUpdateWarning();
                    MessageCustomerFirmwareUpdateWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageCustomerFirmwareUpdateWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageCustomerFirmwareUpdateWarningDialog);
                    break;

                // (bool)DataObject unboxes directly, so DataObject must be a boxed bool. Null
                // throws NullReferenceException and any other type throws InvalidCastException, in
                // both cases before the panel is added.
                case GlobalEnumerations.MessageDialogType.MessageNoUSBScannersFound:
                    MessageNoUSBScannersFound MessageNoUSBScannersFoundDialog = new MessageNoUSBScannersFound();
                    MessageNoUSBScannersFoundDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageNoUSBScannersFoundDialog.setMode((bool)DataObject);
                    Title = MessageNoUSBScannersFoundDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageNoUSBScannersFoundDialog);
                    break;

                // The DSL variant of the no-scanners panel takes no mode flag, unlike the case
                // above.
                case GlobalEnumerations.MessageDialogType.MessageDSLNoUSBScannersFound:
                    MessageNoUSBScannersFoundDSL MessageDSLNoUSBScannersFoundDialog = new MessageNoUSBScannersFoundDSL();
                    MessageDSLNoUSBScannersFoundDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageDSLNoUSBScannersFoundDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageDSLNoUSBScannersFoundDialog);
                    break;  

                case GlobalEnumerations.MessageDialogType.MessageDSLOpen:
                    MessageDSLOpen MessageDSLOpenDialog = new MessageDSLOpen();
                    MessageDSLOpenDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageDSLOpenDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageDSLOpenDialog);
                    break;

                // Reuses the MessageDSLOpen panel and calls SwitchToDirectAccessMode on it before
                // the title is read, so the window title comes from the panel's state after the
                // switch.
                case GlobalEnumerations.MessageDialogType.MessageDSLSwitchMode:
                    MessageDSLOpen MessageDSLSwitchModeDialog = new MessageDSLOpen();
                    MessageDSLSwitchModeDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageDSLSwitchModeDialog.SwitchToDirectAccessMode();
                    Title = MessageDSLSwitchModeDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageDSLSwitchModeDialog);
                    break;

                // DataObject carries the error details as a string for SetErrorDetails; any other
                // type arrives as null.
                case GlobalEnumerations.MessageDialogType.MessageDSLErrorMessage:
                    MessageDSLError MessageDSLErrorMessageDialog = new MessageDSLError();
                    MessageDSLErrorMessageDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageDSLErrorMessageDialog.SetErrorDetails(DataObject as string);
                    Title = MessageDSLErrorMessageDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageDSLErrorMessageDialog);
                    break;
                   

                case GlobalEnumerations.MessageDialogType.MessageFirmwareSelectError:
                    MessageFirmwareSelectError MessageFirmwareSelectErrorDialog = new MessageFirmwareSelectError();
                    MessageFirmwareSelectErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageFirmwareSelectErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageFirmwareSelectErrorDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageFirmwareUpdateScannerError:
                    MessageFirmwareUpdateScannerError MessageFirmwareUpdateScannerErrorDialog = new MessageFirmwareUpdateScannerError();
                    MessageFirmwareUpdateScannerErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageFirmwareUpdateScannerErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageFirmwareUpdateScannerErrorDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageConfigIncompatible:
                    MessageConfigIncompatible MessageConfigIncompatibleDialog = new MessageConfigIncompatible();
                    MessageConfigIncompatibleDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageConfigIncompatibleDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageConfigIncompatibleDialog);
                    break;
                    

                case GlobalEnumerations.MessageDialogType.MessageConfigFirmwareIncompatible:
                    MessageConfigFirmwareIncompatible MessageConfigFirmwareIncompatibleDialog = new MessageConfigFirmwareIncompatible();
                    MessageConfigFirmwareIncompatibleDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageConfigFirmwareIncompatibleDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageConfigFirmwareIncompatibleDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageFirmwareDownloadNotSupportedError:
                    MessageFirmwareDownloadNotSupportedError MessageFirmwareDownloadNotSupportedErrorDialog = new MessageFirmwareDownloadNotSupportedError();
                    MessageFirmwareDownloadNotSupportedErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageFirmwareDownloadNotSupportedErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageFirmwareDownloadNotSupportedErrorDialog);
                    break;

                // The cable-settings and Bluetooth-restriction warnings read no data.
                case GlobalEnumerations.MessageDialogType.MessageCableSettingsChanged:
                    MessageCableSettingsChangedWarning MessageCableSettingsChangedDialog = new MessageCableSettingsChangedWarning();
                    MessageCableSettingsChangedDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageCableSettingsChangedDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageCableSettingsChangedDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageWarningFirmwareBluetoothRestriction:
                    MessageFirmwareUpdateRestrictionForBluetooth MessageWarningFirmwareBluetoothRestrictionDialog = new MessageFirmwareUpdateRestrictionForBluetooth();
                    MessageWarningFirmwareBluetoothRestrictionDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageWarningFirmwareBluetoothRestrictionDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageWarningFirmwareBluetoothRestrictionDialog);
                    break;  

                // Shares MessageLatestPluginSelected with MessageMDFPluginVersionUpdated: this
                // case passes false as the second argument and that one passes true. The direct
                // cast requires a ScannerPlugInVersion and throws InvalidCastException for any
                // other type; a null DataObject passes the cast and reaches the constructor as
                // null.
                case GlobalEnumerations.MessageDialogType.MessageOtherFirmwareVersionSelected:
                    MessageLatestPluginSelected MessageOtherFirmwareVersionSelectedDialog = new MessageLatestPluginSelected((NGSolutionGlobals.ScannerPlugInVersion)DataObject,false);
                    MessageOtherFirmwareVersionSelectedDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageOtherFirmwareVersionSelectedDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageOtherFirmwareVersionSelectedDialog);
                    break;

                // Preferences reset and exit prompts read no data.
                case GlobalEnumerations.MessageDialogType.MessagePreferencesReset:
                    MessagePreferencesReset MessagePreferencesResetDialog = new MessagePreferencesReset();
                    MessagePreferencesResetDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessagePreferencesResetDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessagePreferencesResetDialog);
                    break;
                   
                case GlobalEnumerations.MessageDialogType.MessagePreferencesExit:
                    MessagePreferencesExit MessagePreferencesExitDialog = new MessagePreferencesExit();
                    MessagePreferencesExitDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessagePreferencesExitDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessagePreferencesExitDialog);
                    break;

                // The data view cases below take no data. Several enum names differ from their
                // panel class names, for example ClearEvents builds MessageDataViewClearLog, so
                // find a case by its enum value, not by the panel class.
                case GlobalEnumerations.MessageDialogType.MessageDataViewClearEvents:
                    MessageDataViewClearLog MessageDataViewClearEventsDialog = new MessageDataViewClearLog();
                    MessageDataViewClearEventsDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageDataViewClearEventsDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageDataViewClearEventsDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDataViewExitSession:
                    MessageDataViewExitSession MessageDataViewExitSessionDialog = new MessageDataViewExitSession();
                    MessageDataViewExitSessionDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageDataViewExitSessionDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageDataViewExitSessionDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDataViewScannerBusy:
                    MessageDataViewScannerBusy MessageDataViewScannerBusyDialog = new MessageDataViewScannerBusy();
                    MessageDataViewScannerBusyDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageDataViewScannerBusyDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageDataViewScannerBusyDialog);
                    break; 

                case GlobalEnumerations.MessageDialogType.MessageDataViewDeleteImage:
                    MessageDataViewDeleteImage MessageDataViewDeleteImageDialog = new MessageDataViewDeleteImage();
                    MessageDataViewDeleteImageDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageDataViewDeleteImageDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageDataViewDeleteImageDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDataViewDeleteAllImages:
                    MessageDataViewDeleteAllImages MessageDataViewDeleteAllImagesDialog = new MessageDataViewDeleteAllImages();
                    MessageDataViewDeleteAllImagesDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageDataViewDeleteAllImagesDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageDataViewDeleteAllImagesDialog);
                    break;

                // ScannerError maps to MessageScannerSelectedInDataViewWarning, another case where
                // enum name and panel class differ.
                case GlobalEnumerations.MessageDialogType.MessageDataViewScannerError:
                    MessageScannerSelectedInDataViewWarning MessageDataViewScannerErrorDialog = new MessageScannerSelectedInDataViewWarning();
                    MessageDataViewScannerErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageDataViewScannerErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageDataViewScannerErrorDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDataViewBluetoothWarning:
                    MessageDataViewBluetoothWarning MessageDataViewBluetoothWarningDialog = new MessageDataViewBluetoothWarning();
                    MessageDataViewBluetoothWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageDataViewBluetoothWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageDataViewBluetoothWarningDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDataViewDataLogFullWarning:
                    MessageDataViewDataLogFullWarning MessageDataViewDataLogFullWarningDialog = new MessageDataViewDataLogFullWarning();
                    MessageDataViewDataLogFullWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageDataViewDataLogFullWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageDataViewDataLogFullWarningDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDataViewImageLogFullWarning:
                    MessageDataViewImageLogFullWarning MessageDataViewImageLogFullWarningDialog = new MessageDataViewImageLogFullWarning();
                    MessageDataViewImageLogFullWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageDataViewImageLogFullWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageDataViewImageLogFullWarningDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDataViewSaveDataWarning:
                    MessageDataViewSaveDataWarning MessageDataViewSaveDataWarningDialog = new MessageDataViewSaveDataWarning();
                    MessageDataViewSaveDataWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageDataViewSaveDataWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageDataViewSaveDataWarningDialog);
                    break; 

                case GlobalEnumerations.MessageDialogType.MessageDataViewPlugInMissMatch:
                    MessageDataViewPlugInMissMatch MessageDataViewPlugInMissMatchDialog = new MessageDataViewPlugInMissMatch();
                    MessageDataViewPlugInMissMatchDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageDataViewPlugInMissMatchDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageDataViewPlugInMissMatchDialog);
                    break;


                case GlobalEnumerations.MessageDialogType.MessageDataViewSaveImageSettingsWarning:
                    MessageDataViewSaveImageSettingsWarning MessageDataViewSaveImageSettingsWarningDialog = new MessageDataViewSaveImageSettingsWarning();
                    MessageDataViewSaveImageSettingsWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageDataViewSaveImageSettingsWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageDataViewSaveImageSettingsWarningDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDataViewLoadSettingsBeforeCaptureWarning:
                    MessageDataViewLoadSettingsBeforeCaptureWarning MessageDataViewLoadSettingsBeforeCaptureWarningDialog = new MessageDataViewLoadSettingsBeforeCaptureWarning();
                    MessageDataViewLoadSettingsBeforeCaptureWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageDataViewLoadSettingsBeforeCaptureWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageDataViewLoadSettingsBeforeCaptureWarningDialog);
                    break;


                case GlobalEnumerations.MessageDialogType.MessageDataViewLoadSettingsBeforeScrollWarning:
                    MessageDataViewLoadSettingsBeforeScrollWarning MessageDataViewLoadSettingsBeforeScrollWarningDialog = new MessageDataViewLoadSettingsBeforeScrollWarning();
                    MessageDataViewLoadSettingsBeforeScrollWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageDataViewLoadSettingsBeforeScrollWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageDataViewLoadSettingsBeforeScrollWarningDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageImageSettingsBaseLine:
                    MessageImageSettingsBaseLine MessageImageSettingsBaseLineDialog = new MessageImageSettingsBaseLine();
                    MessageImageSettingsBaseLineDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageImageSettingsBaseLineDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageImageSettingsBaseLineDialog);
                    break;


                // The multipoint warning and the SMS file-not-found error read no data.
                case GlobalEnumerations.MessageDialogType.MessageFirmwareBluetoothMultipointWarning:
                    MessageFirmwareBluetoothMultipointWarning MessageFirmwareBluetoothMultipointWarningDialog = new MessageFirmwareBluetoothMultipointWarning();
                    MessageFirmwareBluetoothMultipointWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageFirmwareBluetoothMultipointWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageFirmwareBluetoothMultipointWarningDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageSMSOpenFileNotFoundError:
                    MessageSMSOpenFileNotFoundError MessageSMSOpenFileNotFoundErrorDialog = new MessageSMSOpenFileNotFoundError();
                    MessageSMSOpenFileNotFoundErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageSMSOpenFileNotFoundErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageSMSOpenFileNotFoundErrorDialog);
                    break;

                // SetFirmwareState needs an IncompatiblePluginDialogData, and the direct cast
                // throws InvalidCastException for other types. MessageMDFFirmwareCompatible
                // further down builds the same panel and adds SetMDFWarning after it.
                case GlobalEnumerations.MessageDialogType.MessageCompatibleConfigWarning:
                    MessageCompatibleConfigWarning MessageCompatibleConfigWarningDialog = new MessageCompatibleConfigWarning();
                    MessageCompatibleConfigWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageCompatibleConfigWarningDialog.SetFirmwareState((IncompatiblePluginDialogData)DataObject);
                    Title = MessageCompatibleConfigWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageCompatibleConfigWarningDialog);
                    break;

                // DataObject is the SMS file name as a string; any other type reaches
                // SetSMSFileName as null.
                case GlobalEnumerations.MessageDialogType.MessageSMSOpenValidationError:
                    MessageSMSOpenValidationError MessageSMSOpenValidationErrorDialog = new MessageSMSOpenValidationError();
                    MessageSMSOpenValidationErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageSMSOpenValidationErrorDialog.SetSMSFileName(DataObject as string);
                    Title = MessageSMSOpenValidationErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageSMSOpenValidationErrorDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageSMSWarningDeleteDevice:
                    MessageSMSDeleteDeviceWarning MessageSMSWarningDeleteDeviceDialog = new MessageSMSDeleteDeviceWarning();
                    MessageSMSWarningDeleteDeviceDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageSMSWarningDeleteDeviceDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageSMSWarningDeleteDeviceDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageSMSPackageIncompleteWarning:
                    MessageSMSPackageIncompleteWarning MessageSMSPackageIncompleteWarningDialog = new MessageSMSPackageIncompleteWarning();
                    MessageSMSPackageIncompleteWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageSMSPackageIncompleteWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageSMSPackageIncompleteWarningDialog);
                    break;
                
                // DataObject is a string array. Elements 0 and 1 go to the constructor, and a
                // hyperlink is set only when the array has exactly four elements and both element
                // 2 and element 3 are non-null. For example, {a, b} and {a, b, c} show no link,
                // {a, b, null, d} shows none, {a, b, c, d} calls SetHyperlink(c, d), and a
                // five-element array shows none.
                case GlobalEnumerations.MessageDialogType.MessageGenericWhatIsthis:
                    // The array is cast directly, so a non-array DataObject throws
                    // InvalidCastException and an array shorter than two throws
                    // IndexOutOfRangeException.
                    MessageGenericWhatIsthis MessageGenericWhatIsthisDialog = new MessageGenericWhatIsthis(((string[])DataObject)[0],((string[])DataObject)[1]);
                    if (((string[])DataObject).Length == 4 && ((string[])DataObject)[2] != null && ((string[])DataObject)[3] != null)
                    {
                        MessageGenericWhatIsthisDialog.SetHyperlink(((string[])DataObject)[2], ((string[])DataObject)[3]);
                    }
                    MessageGenericWhatIsthisDialog.Margin = new Thickness(0, 16, 10, 0);
                        Title = MessageGenericWhatIsthisDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageGenericWhatIsthisDialog);
                    break;

                // Same array contract as MessageGenericWhatIsthis. The only difference is
                // IncreaseTextWidth, which is called after the optional hyperlink and before the
                // panel is added.
                case GlobalEnumerations.MessageDialogType.MessageGenericWhatIsthisIncWidth:
                    MessageGenericWhatIsthis MessageGenericWhatIsthisIncWidthDialog = new MessageGenericWhatIsthis(((string[])DataObject)[0],((string[])DataObject)[1]);
                    if (((string[])DataObject).Length == 4 && ((string[])DataObject)[2] != null && ((string[])DataObject)[3] != null)
                    {
                        MessageGenericWhatIsthisIncWidthDialog.SetHyperlink(((string[])DataObject)[2], ((string[])DataObject)[3]);
                    }
                    MessageGenericWhatIsthisIncWidthDialog.IncreaseTextWidth();

                    MessageGenericWhatIsthisIncWidthDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageGenericWhatIsthisIncWidthDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageGenericWhatIsthisIncWidthDialog);
                    break;

                // Same panel type as MessageSMSWarningDeviceLimitExceededWarningStagingFlash, but
                // here IsFlashDrive is left at the panel's own initial value.
                case GlobalEnumerations.MessageDialogType.MessageSMSWarningDeviceLimitExceededWarning:
                    MessageSMSDeviceLimitExceedError MessageSMSWarningDeviceLimitExceededWarningDialog = new MessageSMSDeviceLimitExceedError();
                    MessageSMSWarningDeviceLimitExceededWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageSMSWarningDeviceLimitExceededWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageSMSWarningDeviceLimitExceededWarningDialog);
                    break;

                // setText(true) here; MessageSMSWarningNoFolderSelectedWarning further down builds
                // the same panel type with setText(false).
                case GlobalEnumerations.MessageDialogType.MessageSMSNoConfigFileSelectedWarning:
                    MessageSMSNoConfigFileSelectedError MessageSMSNoConfigFileSelectedWarningDialog = new MessageSMSNoConfigFileSelectedError();
                    MessageSMSNoConfigFileSelectedWarningDialog.setText(true);
                    MessageSMSNoConfigFileSelectedWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageSMSNoConfigFileSelectedWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageSMSNoConfigFileSelectedWarningDialog);
                    break;

                // DataObject is the package name as a string; it is applied before the margin and
                // title.
                case GlobalEnumerations.MessageDialogType.MessageSavedUnsavedSMSDataWarning:
                    MessageSavedUnsavedSMSDataWarning MessageSavedUnsavedSMSDataWarningDialog = new MessageSavedUnsavedSMSDataWarning();
                    MessageSavedUnsavedSMSDataWarningDialog.SetPackageName(DataObject as string);
                    MessageSavedUnsavedSMSDataWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageSavedUnsavedSMSDataWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageSavedUnsavedSMSDataWarningDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageSMSEventSelectionError:
                    MessageSMSEventSelectionError MessageSMSEventSelectionErrorDialog = new MessageSMSEventSelectionError();
                    MessageSMSEventSelectionErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageSMSEventSelectionErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageSMSEventSelectionErrorDialog);
                    break;

                // Expects a string array of at least two elements, passed in order to the
                // constructor. The direct cast throws InvalidCastException for a non-array and
                // IndexOutOfRangeException for a shorter array.
                case GlobalEnumerations.MessageDialogType.MessageSMSConfigIncompatible:
                    MessageSMSConfigIncompatible MessageSMSConfigIncompatibleDialog = new MessageSMSConfigIncompatible(((string[])DataObject)[0], ((string[])DataObject)[1]);
                    MessageSMSConfigIncompatibleDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageSMSConfigIncompatibleDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageSMSConfigIncompatibleDialog);
                    break;

                // The device-group and change-model prompts read no data.
                case GlobalEnumerations.MessageDialogType.MessageAddNewDeviceGroup:
                    MessageAddNewDeviceGroup MessageAddNewDeviceGroupDialog = new MessageAddNewDeviceGroup();
                    MessageAddNewDeviceGroupDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageAddNewDeviceGroupDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageAddNewDeviceGroupDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageChangeModelInDevice:
                    MessageChangeModelInDeviceGroup MessageChangeModelInDeviceDialog = new MessageChangeModelInDeviceGroup();
                    MessageChangeModelInDeviceDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageChangeModelInDeviceDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageChangeModelInDeviceDialog);
                    break;

                // SetMessage(false) here; MessageSTATSOpenDeviceFileNotFoundError further down
                // builds the same panel type with SetMessage(true).
                case GlobalEnumerations.MessageDialogType.MessageSMSWarningDeviceAlreadySelectedError:
                    MessageSMSDeviceAlreadySelectedError MessageSMSWarningDeviceAlreadySelectedErrorDialog = new MessageSMSDeviceAlreadySelectedError();
                    MessageSMSWarningDeviceAlreadySelectedErrorDialog.SetMessage(false);
                    MessageSMSWarningDeviceAlreadySelectedErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageSMSWarningDeviceAlreadySelectedErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageSMSWarningDeviceAlreadySelectedErrorDialog);
                    break;

                // DataObject must be a SortedDictionary keyed by string with ScannerPlugInVersion
                // values. The direct cast throws InvalidCastException for a Dictionary or any
                // other map type.
                case GlobalEnumerations.MessageDialogType.MessageCheckForUpdatesScannerNotFoundInfo:
                    MessageCheckForUpdatesScannerNotFoundInfo MessageCheckForUpdatesScannerNotFoundInfoDialog = new MessageCheckForUpdatesScannerNotFoundInfo((SortedDictionary<String, ScannerPlugInVersion>)DataObject);
                    MessageCheckForUpdatesScannerNotFoundInfoDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageCheckForUpdatesScannerNotFoundInfoDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageCheckForUpdatesScannerNotFoundInfoDialog);
                    break;
                // Data formatter panels expose their title through differently named members, such
                // as tbEnableMessageTitle, tbTitle, tbkMessageTitle or a DialogName property. A
                // new case must use whichever member its panel offers.
                case GlobalEnumerations.MessageDialogType.MessageDataFormatterEnableParsingMessage:
                    DLEnableParsingMessage DLMessageEnableParsing = new DLEnableParsingMessage();
                    DLMessageEnableParsing.Margin = new Thickness(0, 16, 10, 0);
                    Title = DLMessageEnableParsing.tbEnableMessageTitle.Text;
                    gdChildContainer.Children.Add(DLMessageEnableParsing);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageDataFormatterDateFormat:
                    // The parameter is passed by reference, so the constructor may reassign it.
                    // Only this method's copy of DataObject changes; the caller's variable does
                    // not, although changes made to the object it refers to are shared.
                    DLDateFormat DLDateInfoDialog = new DLDateFormat(ref DataObject);
                    DLDateInfoDialog.Margin = new Thickness(0, 16, 10, 0);
                    // Title comes from the panel's DialogName property instead of a text element.
                    Title = DLDateInfoDialog.DialogName;
                    gdChildContainer.Children.Add(DLDateInfoDialog);
                    break;
                // The clear, memory-exceeded, reset-to-defaults, introduction and drop-error data
                // formatter cases read no data.
                case GlobalEnumerations.MessageDialogType.MessageDataFormatterClearMessage:
                    DLClearMessage DLClearDialog = new DLClearMessage();
                    DLClearDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = DLClearDialog.tbTitle.Text;
                    gdChildContainer.Children.Add(DLClearDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageDataFormatterMemoryExceededMessage:
                    DL_MemoryExceededMessage DLMemoryDialog = new DL_MemoryExceededMessage();
                    DLMemoryDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = DLMemoryDialog.tbkMessageTitle.Text;
                    gdChildContainer.Children.Add(DLMemoryDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageDataFormatterResetToDefaultsMessage:
                    DL_ResetToDefaultsMessage DLresetDialog = new DL_ResetToDefaultsMessage();
                    DLresetDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = DLresetDialog.tbkMessageTitle.Text;
                    gdChildContainer.Children.Add(DLresetDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageDataFormatterIntroductionMessage:
                    DL_HelpMessage DLHelpDialog = new DL_HelpMessage();
                    DLHelpDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = DLHelpDialog.tbkMessageTitle.Text;
                    gdChildContainer.Children.Add(DLHelpDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageDataFormatterPopupDropError:
                    DL_PopupDropError DLDropDialog = new DL_PopupDropError();
                    DLDropDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = DLDropDialog.tbkMessageTitle.Text;
                    gdChildContainer.Children.Add(DLDropDialog);
                    break;
                // Statistics reset and file-not-found read their title from tbTitle and take no
                // data.
                case GlobalEnumerations.MessageDialogType.MessageStatsResetAll:
                    StatisticsResetAll StatsResetDialog = new StatisticsResetAll();
                    StatsResetDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = StatsResetDialog.tbTitle.Text;
                    gdChildContainer.Children.Add(StatsResetDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageStatsOpenFileNotFoundError:
                    StatisticsFileNotFound StatsNotFoundDialog = new StatisticsFileNotFound();
                    StatsNotFoundDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = StatsNotFoundDialog.tbTitle.Text;
                    gdChildContainer.Children.Add(StatsNotFoundDialog);
                    break;
                // DFLib maps to MessageDataViewCustomDefaultsWarning and reads no data.
                case GlobalEnumerations.MessageDialogType.MessageDataFormatterDFLib:
                    MessageDataViewCustomDefaultsWarning MessageDataFormatterDFLibDialog = new MessageDataViewCustomDefaultsWarning();
                    MessageDataFormatterDFLibDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageDataFormatterDFLibDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageDataFormatterDFLibDialog);
                    break;
                // The tab name in DataObject goes straight to the constructor as a string; any
                // other type arrives as null.
                case GlobalEnumerations.MessageDialogType.MessageStatsConfirmClosingTab:
                    StatisticsCloseTab StatsCloseTabDialog = new StatisticsCloseTab(DataObject as string);
                    StatsCloseTabDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = StatsCloseTabDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(StatsCloseTabDialog);
                    break;
                // Category reset takes no data and titles itself from tbTitle.
                case GlobalEnumerations.MessageDialogType.MessageStatsResetCategory:
                    StatisticsResetCategory StatsResetCategoryDialog = new StatisticsResetCategory();
                    StatsResetCategoryDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = StatsResetCategoryDialog.tbTitle.Text;
                    gdChildContainer.Children.Add(StatsResetCategoryDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageSTATSWarningStagePackageIncompleteError:
                    MessageStagingPackageIncompleteWarning MessageSTATSWarningStagePackageIncompleteErrorDialog = new MessageStagingPackageIncompleteWarning();
                    MessageSTATSWarningStagePackageIncompleteErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageSTATSWarningStagePackageIncompleteErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageSTATSWarningStagePackageIncompleteErrorDialog);
                    break;
                // DataObject is the staging package name as a string, set before the margin, as in
                // the SMS saved-data case.
                case GlobalEnumerations.MessageDialogType.MessageSTATSSavedUnSavedStagingDataWarning:
                    MessageSavedUnsavedStagingDataWarning MessageSTATSSavedUnSavedStagingDataWarningDialog = new MessageSavedUnsavedStagingDataWarning();
                    MessageSTATSSavedUnSavedStagingDataWarningDialog.SetPackageName(DataObject as string);
                    MessageSTATSSavedUnSavedStagingDataWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageSTATSSavedUnSavedStagingDataWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageSTATSSavedUnSavedStagingDataWarningDialog);
                    break;
                // The flash-drive file-not-found panel titles itself from tbTitle.
                case GlobalEnumerations.MessageDialogType.MessageSTATSOpenFlashDriveFileNotFoundError:
                    StagingFlashDriveFileNotFound MessageSTATSOpenFlashDriveFileNotFoundErrorDialog = new StagingFlashDriveFileNotFound();
                    MessageSTATSOpenFlashDriveFileNotFoundErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageSTATSOpenFlashDriveFileNotFoundErrorDialog.tbTitle.Text;
                    gdChildContainer.Children.Add(MessageSTATSOpenFlashDriveFileNotFoundErrorDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageStatsOpenFileNotFoundErrorStagingParameters:
                    MessageSTATOpenFileNotFoundError MessageStatsOpenFileNotFoundErrorStagingParametersDialog = new MessageSTATOpenFileNotFoundError();
                    MessageStatsOpenFileNotFoundErrorStagingParametersDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageStatsOpenFileNotFoundErrorStagingParametersDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageStatsOpenFileNotFoundErrorStagingParametersDialog);
                    break;
                // Built without an IOCategory, yet titled through GetMessageTitle like the IO
                // error cases above.
                case GlobalEnumerations.MessageDialogType.MessageFIleFolderExistsError:
                    MessageFolderExistsError MessageFIleFolderExistsErrorDialog = new MessageFolderExistsError();
                    MessageFIleFolderExistsErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageFIleFolderExistsErrorDialog.GetMessageTitle();
                    gdChildContainer.Children.Add(MessageFIleFolderExistsErrorDialog);
                    break;
                // Same panel type as MessageSMSWarningDeviceLimitExceededWarning, with
                // IsFlashDrive set to true before the title is read and the panel is added.
                case GlobalEnumerations.MessageDialogType.MessageSMSWarningDeviceLimitExceededWarningStagingFlash:
                    MessageSMSDeviceLimitExceedError MessageSMSDeviceLimitExceedErrorFlashDialog = new MessageSMSDeviceLimitExceedError();
                    MessageSMSDeviceLimitExceedErrorFlashDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageSMSDeviceLimitExceedErrorFlashDialog.IsFlashDrive = true;
                    Title = MessageSMSDeviceLimitExceedErrorFlashDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageSMSDeviceLimitExceedErrorFlashDialog);
                    break;
                // DataObject is unboxed directly as a bool; null throws NullReferenceException and
                // other types throw InvalidCastException.
                case GlobalEnumerations.MessageDialogType.MessageSameFIrmwareDetectionWarningMessage:
                    MessageSameFirmwareWarning MessageSameFirmwareWarningDialog = new MessageSameFirmwareWarning((bool)DataObject);
                    MessageSameFirmwareWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageSameFirmwareWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageSameFirmwareWarningDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageUpdatingFirmwareSetToDefaults:
                    MessageUpdateFWSetToDefaultWarning MessageUpdateFWSetToDefaultWarningDialog = new MessageUpdateFWSetToDefaultWarning();
                    MessageUpdateFWSetToDefaultWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageUpdateFWSetToDefaultWarningDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageUpdateFWSetToDefaultWarningDialog);
                    break;
                // Same panel type as MessageSMSNoConfigFileSelectedWarning, built here with
                // setText(false).
                case GlobalEnumerations.MessageDialogType.MessageSMSWarningNoFolderSelectedWarning:
                    MessageSMSNoConfigFileSelectedError MessageSMSNoConfigFileSelectedErrorDialog = new MessageSMSNoConfigFileSelectedError();
                    MessageSMSNoConfigFileSelectedErrorDialog.setText(false);
                    MessageSMSNoConfigFileSelectedErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageSMSNoConfigFileSelectedErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageSMSNoConfigFileSelectedErrorDialog);
                    break;

                // Passes the parameter by reference, like the date-format case; reassignment by
                // the constructor affects only this method's copy.
                case GlobalEnumerations.MessageDialogType.MessageDataFormatterDFGender:
                    DLGenderFormat DLGenderInfo = new DLGenderFormat(ref DataObject);
                    DLGenderInfo.Margin = new Thickness(0, 16, 10, 0);
                    Title = DLGenderInfo.DialogName;
                    gdChildContainer.Children.Add(DLGenderInfo);
                    break;
                // The edit-date, edit-gender and add-disabled-field panels take no data and title
                // themselves from tbkMessageTitle.
                case GlobalEnumerations.MessageDialogType.MessageDataFormatterEditDateFormatsMessage:
                    DL_EditDateFormat DLMessageEditDate = new DL_EditDateFormat();
                    DLMessageEditDate.Margin = new Thickness(0, 16, 10, 0);
                    Title = DLMessageEditDate.tbkMessageTitle.Text;
                    gdChildContainer.Children.Add(DLMessageEditDate);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageDataFormatterEditGenderFormatsMessage:
                    DL_EditGenderFormat DLMessageEditgender = new DL_EditGenderFormat();
                    DLMessageEditgender.Margin = new Thickness(0, 16, 10, 0);
                    Title = DLMessageEditgender.tbkMessageTitle.Text;
                    gdChildContainer.Children.Add(DLMessageEditgender);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageDataFormatterAddDisabledRecordWarning:
                    DL_AddDisabledFieldWarning DLMessageWarningAdd = new DL_AddDisabledFieldWarning();
                    DLMessageWarningAdd.Margin = new Thickness(0, 16, 10, 0);
                    Title = DLMessageWarningAdd.tbkMessageTitle.Text;
                    gdChildContainer.Children.Add(DLMessageWarningAdd);
                    break;
                // The network requirements panel reads no data.
                case GlobalEnumerations.MessageDialogType.MessageCheckForUpdatesNetworkRequirements:
                    CheckForUpdatesNetworkRequirements MessageCheckForUpdatesNetworkRequirementsDialog = new CheckForUpdatesNetworkRequirements();
                    MessageCheckForUpdatesNetworkRequirementsDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageCheckForUpdatesNetworkRequirementsDialog.tbkMessageTitle.Text;
                    gdChildContainer.Children.Add(MessageCheckForUpdatesNetworkRequirementsDialog);
                    break;

                // The not-found and validation errors share MessageSFDOpenValidationError: the
                // constructor flag is true here and false in the next case. Both take the file
                // name as a string.
                case GlobalEnumerations.MessageDialogType.MessageSFDOpenFileNotFoundError:
                    MessageSFDOpenValidationError SFDNotFoundDialog = new MessageSFDOpenValidationError(true);
                    SFDNotFoundDialog.Margin = new Thickness(0, 16, 10, 0);
                    SFDNotFoundDialog.SetSFDFileName(DataObject as string);
                    Title = SFDNotFoundDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(SFDNotFoundDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageSFDOpenValidationError:
                    MessageSFDOpenValidationError SFDOpenErrorDialog = new MessageSFDOpenValidationError(false);
                    SFDOpenErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    SFDOpenErrorDialog.SetSFDFileName(DataObject as string);
                    Title = SFDOpenErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(SFDOpenErrorDialog);
                    break;
                // The DSL multipoint, no-paired-scanner, load-config, wrong-component, open-config
                // and dissimilar-scanner warnings below read no data.
                case GlobalEnumerations.MessageDialogType.MessageDSLWarningMultipointDissimilar:
                    DSL_DissimilarMultipointWarning DSLDissimilarMultidrop = new DSL_DissimilarMultipointWarning();
                    DSLDissimilarMultidrop.Margin = new Thickness(0, 16, 10, 0);
                    Title = DSLDissimilarMultidrop.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(DSLDissimilarMultidrop);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDSLWarningNoPairedScanner:
                    DSL_NoScannerPairedWarning DSLNoScanner = new DSL_NoScannerPairedWarning();
                    DSLNoScanner.Margin = new Thickness(0, 16, 10, 0);
                    Title = DSLNoScanner.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(DSLNoScanner);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageDSLWarningCreateMPConfig:
                    DSL_MultipointLoadConfigWarning DSLLoadConfig = new DSL_MultipointLoadConfigWarning();
                    DSLLoadConfig.Margin = new Thickness(0, 16, 10, 0);
                    Title = DSLLoadConfig.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(DSLLoadConfig);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageDSLWrongComponent:
                    DSL_WrongComponentWarning DSLWrongComponent = new DSL_WrongComponentWarning();
                    DSLWrongComponent.Margin = new Thickness(0, 16, 10, 0);
                    Title = DSLWrongComponent.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(DSLWrongComponent);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageDSLOpenConfigNoScannerPaired:
                    DSL_OpenConfigNoScannerPaired DSLNoScannerPaired = new DSL_OpenConfigNoScannerPaired();
                    DSLNoScannerPaired.Margin = new Thickness(0, 16, 10, 0);
                    Title = DSLNoScannerPaired.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(DSLNoScannerPaired);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDSLWarningDissimilarScanner:
                    DSL_DissimilarScannerSelectedWarning DSLDissimilarScanner = new DSL_DissimilarScannerSelectedWarning();
                    DSLDissimilarScanner.Margin = new Thickness(0, 16, 10, 0);
                    Title = DSLDissimilarScanner.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(DSLDissimilarScanner);
                    break;
                // The scanner-select and disable-parameter-barcode prompts read no data.
                case GlobalEnumerations.MessageDialogType.MessageLS2208Select:
                    MessageDialogLS2208SelectScanner MessageDialogSelectScanner = new MessageDialogLS2208SelectScanner();
                    MessageDialogSelectScanner.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageDialogSelectScanner.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageDialogSelectScanner);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageSMSDisableParameterBarcodes:
                    SMSConfirmDisableParamBarcodes MessageSMSDisableParameterBarcodesDialog = new SMSConfirmDisableParamBarcodes();
                    MessageSMSDisableParameterBarcodesDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageSMSDisableParameterBarcodesDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageSMSDisableParameterBarcodesDialog);
                    break;
                // The no-updates, in-progress, registry-cleanup and printing-warning cases take no
                // data; the printing warning titles itself from tbTitle.
                case GlobalEnumerations.MessageDialogType.MessageCheckForUpdatesNoUpdates:
                    UpdateHistoryReport_NoUpdates NoUpdatesReport = new UpdateHistoryReport_NoUpdates();
                    NoUpdatesReport.Margin = new Thickness(0, 16, 10, 0);
                    Title = NoUpdatesReport.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(NoUpdatesReport);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageCheckForUpdatesInProgress:
                    CheckForUpdatesInProgressWarning CheckForUpdatesInProgress = new CheckForUpdatesInProgressWarning();
                    CheckForUpdatesInProgress.Margin = new Thickness(0, 16, 10, 0);
                    Title = CheckForUpdatesInProgress.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(CheckForUpdatesInProgress);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageRegistryCleanup:
                    MessageRegistryCleanup MessageRegistryCleanUp = new MessageRegistryCleanup();
                    MessageRegistryCleanUp.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageRegistryCleanUp.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageRegistryCleanUp);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageBarcodePrintingWarning:
                    DL_BarcodePrintingWarning PrintingWarning = new DL_BarcodePrintingWarning();
                    PrintingWarning.Margin = new Thickness(0, 16, 10, 0);
                    Title = PrintingWarning.tbTitle.Text.ToString();
                    gdChildContainer.Children.Add(PrintingWarning);
                    break;
                // The SMS plug-in import error and prefix/suffix warning read no data.
                case GlobalEnumerations.MessageDialogType.MessageSMSImportPluginError:
                    MessageSMSImportPluginError MessageImportPlugin = new MessageSMSImportPluginError();
                    MessageImportPlugin.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageImportPlugin.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageImportPlugin);
                    break;
                case GlobalEnumerations.MessageDialogType.MessagePrefixSuffixWarning:
                    MessagePrefixSuffixWarning PrefixSuffixDialog = new MessagePrefixSuffixWarning();
                    PrefixSuffixDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = PrefixSuffixDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(PrefixSuffixDialog);
                    break;
                // Same panel as MessageSMSWarningDeviceAlreadySelectedError, built with
                // SetMessage(true) instead of false.
                case GlobalEnumerations.MessageDialogType.MessageSTATSOpenDeviceFileNotFoundError:
                    MessageSMSDeviceAlreadySelectedError MessageSTATSOpenDeviceFileNotFoundErrorDialog = new MessageSMSDeviceAlreadySelectedError();
                    MessageSTATSOpenDeviceFileNotFoundErrorDialog.SetMessage(true);
                    MessageSTATSOpenDeviceFileNotFoundErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageSTATSOpenDeviceFileNotFoundErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageSTATSOpenDeviceFileNotFoundErrorDialog);
                    break;
                // Needs a List of StatDefinitionItem; the direct cast throws InvalidCastException
                // for any other collection type.
                case GlobalEnumerations.MessageDialogType.MessageBattDefinition:
                    StatisticsBattDefinition StatsBattDialog = new StatisticsBattDefinition((List<StatDefinitionItem>)DataObject);
                    StatsBattDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = StatsBattDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(StatsBattDialog);
                    break;
                // Needs a Dictionary from string to List of StatDefinitionItem, cast directly like
                // the battery definition case.
                case GlobalEnumerations.MessageDialogType.MessageStatsDefinition:
                    StatsAllDefinitions StatsDefinitionDialog = new StatsAllDefinitions((Dictionary<string, List<StatDefinitionItem>>)DataObject);
                    StatsDefinitionDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = StatsDefinitionDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(StatsDefinitionDialog);
                    break;
                // The revert, barcode-print, outdated-config and cable-limitation cases read no
                // data.
                case GlobalEnumerations.MessageDialogType.MessageRevertComplexDataWarning:
                    MessageRevertComplexDataWarning RevertComplex = new MessageRevertComplexDataWarning();
                    RevertComplex.Margin = new Thickness(0, 16, 10, 0);
                    Title = RevertComplex.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(RevertComplex);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageConfigNotSupportBarcodePrint:
                    MessageConfigNotSupportBarcodePrint ConfigNotSupfportBarcodePrint = new MessageConfigNotSupportBarcodePrint();
                    ConfigNotSupfportBarcodePrint.Margin = new Thickness(0, 16, 10, 0);
                    Title = ConfigNotSupfportBarcodePrint.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(ConfigNotSupfportBarcodePrint);
                    break;
                // The plug-in name in DataObject goes to the constructor as a string; any other
                // type arrives as null.
                case GlobalEnumerations.MessageDialogType.MessageDiscontinuedPlugin:
                    MessageDiscontinuedPlugin DiscontinuedPluginMessageWindow = new MessageDiscontinuedPlugin(DataObject as string);
                    DiscontinuedPluginMessageWindow.Margin = new Thickness(0, 16, 10, 0);
                    Title = DiscontinuedPluginMessageWindow.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(DiscontinuedPluginMessageWindow);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageOutdatedConfigFile:
                    MessageOutdatedConfigFile MessageOutdatedConfigFileError = new MessageOutdatedConfigFile();
                    MessageOutdatedConfigFileError.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageOutdatedConfigFileError.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageOutdatedConfigFileError);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageCableLimitation:
                    MessageCableLimitation MessageCableLimitationWarning = new MessageCableLimitation();
                    MessageCableLimitationWarning.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageCableLimitationWarning.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageCableLimitationWarning);
                    break;
                // Search-bar help, slowest-decode help and no-decodes panels read no data.
                case GlobalEnumerations.MessageDialogType.MessageSearchBarHelp:
                    MessageSearchBarHelp MessageSearchBarHelpDialog = new MessageSearchBarHelp();
                    MessageSearchBarHelpDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageSearchBarHelpDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageSearchBarHelpDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageStatsSlowestDecodeHelp:
                    MessageStatsSlowestDecodeHelp MessageStatsSlowestDecodeHelpDialog = new MessageStatsSlowestDecodeHelp();
                    MessageStatsSlowestDecodeHelpDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageStatsSlowestDecodeHelpDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageStatsSlowestDecodeHelpDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageStatsNoDecodesToAnalyze:
                    MessageStatsNoDecodesAvailable MessageStatsNoDecodesToAnalyzeDialog = new MessageStatsNoDecodesAvailable();
                    MessageStatsNoDecodesToAnalyzeDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageStatsNoDecodesToAnalyzeDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageStatsNoDecodesToAnalyzeDialog);
                    break;
                // Generates the pairing barcode before the panel is shown. The panel is then kept
                // in pairOverBTDialog, so GetActionType, GetBTScanner and GetBTPlugin report this
                // panel once the window closes, instead of the panel created with the field.
                case GlobalEnumerations.MessageDialogType.MessageBTPairing:
                    MessagePairOverBluetooth PairOverBtMessage = new MessagePairOverBluetooth();
                    PairOverBtMessage.Margin = new Thickness(0, 16, 10, 0);
                    PairOverBtMessage.GenerateBarcode();
                    Title = PairOverBtMessage.tbkMessageTitle.Text.ToString();
                    pairOverBTDialog = PairOverBtMessage;
                    gdChildContainer.Children.Add(PairOverBtMessage);
                    break;
                // Same panel as the two-value Message123Disabled case; titled from tbTitle.
                case GlobalEnumerations.MessageDialogType.Message123Disabled:
                    Message123ScanDisabledWarning DataFormatter123Error = new Message123ScanDisabledWarning();
                    DataFormatter123Error.Margin = new Thickness(0, 16, 10, 0);
                    Title = DataFormatter123Error.tbTitle.Text.ToString();
                    gdChildContainer.Children.Add(DataFormatter123Error);
                    break;
                // Replaces every ##NO_OF_RULES## token in the panel's message with the count.
                // DataObject must be a boxed int: 25 turns the token into '25', while a boxed long
                // or a string throws InvalidCastException. The title was already read, so only the
                // message text changes.
                case GlobalEnumerations.MessageDialogType.Message_MDFRuleLimitCrossed:
                     MessageMDFRuleLimitExceeded lRuleLimitCrossed = new MessageMDFRuleLimitExceeded();
                    lRuleLimitCrossed.Margin = new Thickness(0, 16, 10, 0);
                    Title = lRuleLimitCrossed.tbkMessageTitle.Text.ToString();
                    lRuleLimitCrossed.tbkUserMessage.Text = lRuleLimitCrossed.tbkUserMessage.Text.Replace("##NO_OF_RULES##", ((int)DataObject).ToString());
                    gdChildContainer.Children.Add(lRuleLimitCrossed);
                    break;
                // The barcode report warning titles itself from tbTitle and reads no data.
                case GlobalEnumerations.MessageDialogType.Message_MDF_Barcode_Report_Warning:
                    MessageMDFBarcodeReportWarning BarcodeReport_Warning = new MessageMDFBarcodeReportWarning();
                    BarcodeReport_Warning.Margin = new Thickness(0, 16, 10, 0);
                    Title = BarcodeReport_Warning.tbTitle.Text.ToString();
                    gdChildContainer.Children.Add(BarcodeReport_Warning);
                    break;
                // The add, edit and prefix-symbol MDF memory errors each take the limit as a
                // string through SetMemoryLimit.
                case GlobalEnumerations.MessageDialogType.Message_MDFAddRuleMemoryError:
                    MessageMDFAddRuleMemoryError Message_MDFAddRuleMemoryErrorDialog = new MessageMDFAddRuleMemoryError();
                    Message_MDFAddRuleMemoryErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Message_MDFAddRuleMemoryErrorDialog.SetMemoryLimit(DataObject as string);
                    Title = Message_MDFAddRuleMemoryErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(Message_MDFAddRuleMemoryErrorDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.Message_MDFEditRuleMemoryError:
                    MessageMDFEditRuleMemoryError Message_MDFEditRuleMemoryErrorDialog = new MessageMDFEditRuleMemoryError();
                    Message_MDFEditRuleMemoryErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Message_MDFEditRuleMemoryErrorDialog.SetMemoryLimit(DataObject as string);
                    Title = Message_MDFEditRuleMemoryErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(Message_MDFEditRuleMemoryErrorDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.Message_MDFPrefSymbolMemoryError:
                    MessagePrefSymbMemoryError Prefandpost = new MessagePrefSymbMemoryError();
                    Prefandpost.Margin = new Thickness(0, 16, 10, 0);
                    Prefandpost.SetMemoryLimit(DataObject as string);
                    Title = Prefandpost.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(Prefandpost);
                    break;
                // DataObject must be an MDFGlobalData; any other type reaches SetVersions as null.
                case GlobalEnumerations.MessageDialogType.MessageMDFVersionInfo:
                    MessageMDFVersionInfo MessageMDFVersionInfoDialog = new MessageMDFVersionInfo();
                    MessageMDFVersionInfoDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageMDFVersionInfoDialog.SetVersions(DataObject as MDFGlobalData);
                    Title = MessageMDFVersionInfoDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageMDFVersionInfoDialog);
                    break;
                // The MDF help panel reads no data.
                case GlobalEnumerations.MessageDialogType.MessageMDFVersionHelp:
                    MessageMDFHelp MessageMDFVersionHelpDialog = new MessageMDFHelp();
                    MessageMDFVersionHelpDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageMDFVersionHelpDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageMDFVersionHelpDialog);
                    break;
                // The plug-in and load-config compatibility cases share
                // MessageMulticodeIncompatibilityWarning with a dictionary keyed by
                // IncompatibleMDFInfo. The flag is false here and true in the load-config case,
                // and a different map type reaches the constructor as null.
                case GlobalEnumerations.MessageDialogType.MessageMDFPluginVersionCompatibility:
                    MessageMulticodeIncompatibilityWarning MessageMDFPluginVersionCompatibilityDialog = new MessageMulticodeIncompatibilityWarning((DataObject as Dictionary<GlobalEnumerations.IncompatibleMDFInfo, String>), false);
                    MessageMDFPluginVersionCompatibilityDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageMDFPluginVersionCompatibilityDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageMDFPluginVersionCompatibilityDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageMDFLoadConfigVersionCompatibility:
                    MessageMulticodeIncompatibilityWarning MessageMDFLoadConfigVersionCompatibilityDialog = new MessageMulticodeIncompatibilityWarning((DataObject as Dictionary<GlobalEnumerations.IncompatibleMDFInfo, String>), true);
                    MessageMDFLoadConfigVersionCompatibilityDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageMDFLoadConfigVersionCompatibilityDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageMDFLoadConfigVersionCompatibilityDialog);
                    break;
                // Same panel and cast as MessageCompatibleConfigWarning, with SetMDFWarning
                // applied on top before the title is read.
                case GlobalEnumerations.MessageDialogType.MessageMDFFirmwareCompatible:
                    MessageCompatibleConfigWarning MessageMDFFirmwareCompatibleDialog = new MessageCompatibleConfigWarning();
                    MessageMDFFirmwareCompatibleDialog.Margin = new Thickness(0, 16, 10, 0);
                    MessageMDFFirmwareCompatibleDialog.SetFirmwareState((IncompatiblePluginDialogData)DataObject);
                    MessageMDFFirmwareCompatibleDialog.SetMDFWarning();
                    Title = MessageMDFFirmwareCompatibleDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageMDFFirmwareCompatibleDialog);
                    break;
                // The true-flag counterpart of MessageOtherFirmwareVersionSelected, with the same
                // direct ScannerPlugInVersion cast.
                case GlobalEnumerations.MessageDialogType.MessageMDFPluginVersionUpdated:
                    MessageLatestPluginSelected MessageMDFPluginVersionUpdatedDialog = new MessageLatestPluginSelected((NGSolutionGlobals.ScannerPlugInVersion)DataObject, true);
                    MessageMDFPluginVersionUpdatedDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageMDFPluginVersionUpdatedDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageMDFPluginVersionUpdatedDialog);
                    break;
                // The MDF not-found case builds MessageMDFLoadConfigError and reads no data.
                case GlobalEnumerations.MessageDialogType.MessageMDFPluginNotFoundError:
                    MessageMDFLoadConfigError GetMDFToolNotFound = new MessageMDFLoadConfigError();
                    GetMDFToolNotFound.Margin = new Thickness(0, 16, 10, 0);
                    Title = GetMDFToolNotFound.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(GetMDFToolNotFound);
                    break;
                // Takes the same IncompatibleMDFInfo dictionary as the compatibility cases; any
                // other type arrives as null.
                case GlobalEnumerations.MessageDialogType.MessageMDFWarningForSMS:
                    MessageSMSWarningForMDF MessageMDFWarningForSMSDialog = new MessageSMSWarningForMDF(DataObject as Dictionary<GlobalEnumerations.IncompatibleMDFInfo, String>);
                    MessageMDFWarningForSMSDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageMDFWarningForSMSDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageMDFWarningForSMSDialog);
                    break;
                // DataObject must be an MDFAdvSettingsData; any other type reaches the constructor
                // as null.
                case GlobalEnumerations.MessageDialogType.MessageMDFAdvOptions:
                    MessageMDFAdvOptions MessageMDFAdvOptionsDialog = new MessageMDFAdvOptions(DataObject as MDFAdvSettingsData);
                    MessageMDFAdvOptionsDialog.Margin = new Thickness(0, 16, 10, 0);
                    // SaveChanges is hooked before the panel is shown. Each time the panel raises
                    // it, ReturnDataObject is overwritten with the latest settings, so after
                    // closing the caller sees the last value saved.
                    MessageMDFAdvOptionsDialog.SaveChanges += new MessageMDFAdvOptions.SaveChangesDelegate(MessageMDFAdvOptionsDialog_SaveChanges);                   
                    Title = MessageMDFAdvOptionsDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageMDFAdvOptionsDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageMDFAdvSettingsHelp:
                    MessageMDFAdvHelp MessageMDFAdvSettingsHelpDialog = new MessageMDFAdvHelp();
                    MessageMDFAdvSettingsHelpDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageMDFAdvSettingsHelpDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageMDFAdvSettingsHelpDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageMDFAdvSettingsNotSupported:
                    MessageMDFAdvSettingsNotSupported MessageMDFAdvSettingsNotSupportedDialog = new MessageMDFAdvSettingsNotSupported();
                    MessageMDFAdvSettingsNotSupportedDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageMDFAdvSettingsNotSupportedDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageMDFAdvSettingsNotSupportedDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageMDFPatternMatchHelp:
                    MessageMDFPatternMatchHelp MDFAdvPatMatchHelpMsgDialog = new MessageMDFPatternMatchHelp();
                    MDFAdvPatMatchHelpMsgDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MDFAdvPatMatchHelpMsgDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MDFAdvPatMatchHelpMsgDialog);
                    break;
                // DataObject is unboxed directly as an int for the group count or index the
                // constructor takes; other types throw InvalidCastException.
                case GlobalEnumerations.MessageDialogType.MessageMDFDeleteGroupMessage:
                    MessageDeleteMDFGroup MessageMDFDeleteGroupMessageDialog = new MessageDeleteMDFGroup((int)DataObject);
                    MessageMDFDeleteGroupMessageDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageMDFDeleteGroupMessageDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageMDFDeleteGroupMessageDialog);
                    break;
                // The save-configuration warning titles itself from tbTitle.
                case GlobalEnumerations.MessageDialogType.MessageMDFSaveConfigurationWarning:
                    SaveMDFConfig SaveMDFConfigDialog = new SaveMDFConfig();
                    SaveMDFConfigDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = SaveMDFConfigDialog.tbTitle.Text;
                    gdChildContainer.Children.Add(SaveMDFConfigDialog);
                    break;
                // DataObject must be an MDFParaCat; any other type reaches the constructor as
                // null.
                case GlobalEnumerations.MessageDialogType.MessageMDFMemoryDisplayMessage:
                    MDFMemoryDisplay MDFMemory = new MDFMemoryDisplay(DataObject as MDFParaCat);
                    MDFMemory.Margin = new Thickness(0, 16, 10, 0);
                    Title = MDFMemory.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MDFMemory);
                    break;

                // The two switch-mode warnings go through the private ShowDialog helper, which
                // applies the top-16 margin, takes the title from a resource string and adds the
                // panel. The MDF and UDI variants differ only in the message resource passed to
                // SetMessage.
                case GlobalEnumerations.MessageDialogType.MessageMDFSwitchModes:
                    WarningMesageSwitchingBetweenScripting tempMsg1Mdf = new WarningMesageSwitchingBetweenScripting();
                    tempMsg1Mdf.SetMessage(NGDialogsRes.UDI_ContentSwitchingToMDF);
                    // This is the two-argument ShowDialog defined at the end of the class, not
                    // Window.ShowDialog; it hosts the panel and does not open the window.
                    ShowDialog(tempMsg1Mdf, NGDialogsRes.WarningProceedingMa_Message699);
                    break;
                // The enable-parsing prompts use the shared UDIWarnDialog with no top margin and
                // YesNo buttons. The title comes from a resource string, not from the panel.
                case GlobalEnumerations.MessageDialogType.MessageMDFEnableParsingMessage:

                    UDIWarnDialog.Margin = new Thickness(0, 0, 10, 0);
                    Title = NGDialogsRes.MDF_TitleEnableMDFParsing;
                    UDIWarnDialog.MessageContent = NGDialogsRes.MDF_ContentEnableMDFParsing;
                    UDIWarnDialog.ButtonActions = NGDialogs.UDIWarningDialog.ButtonAction.YesNo;
                    gdChildContainer.Children.Add(UDIWarnDialog);
                    break;

                // Both UDI and GS1 introductions use a fresh UDIHelpDialog whose Message is set
                // from resources before ShowDialog hosts it.
                case GlobalEnumerations.MessageDialogType.MessageUDIHelpWhatIsUDI:

                    UDIHelpDialog tempMsg1 = new UDIHelpDialog();
                    tempMsg1.Message = NGDialogsRes.UDI_ContentIntroUDI;
                    ShowDialog(tempMsg1, NGDialogsRes.UDI_TitleIntroUDI);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageUDIHelpWhatIsGS1:

                    UDIHelpDialog tempMsg2 = new UDIHelpDialog();
                    tempMsg2.Message = NGDialogsRes.UDI_ContentIntroGS1;
                    ShowDialog(tempMsg2, NGDialogsRes.UDI_TitleIntroGS1);
                    break;
                // DataObject must be a UDIParsingParaCat; any other type reaches the constructor
                // as null.
                case GlobalEnumerations.MessageDialogType.MessageUDIParsingMemoryDisplayMessage:
                    ShowDialog(new UDIMemoryDisplay(DataObject as UDIParsingParaCat), NGDialogsRes.UDI_MemoryUsed);
                    break;

                // DataObject must be a Scanner; any other type reaches the constructor as null.
                case GlobalEnumerations.MessageDialogType.MessageUDIOtherSettings:
                    ShowDialog(new UDIOtherSettings(DataObject as Scanner), NGDialogsRes.UDI_OtherSettings);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageUDISwitchModes:
                    WarningMesageSwitchingBetweenScripting tempMsg1Udi = new WarningMesageSwitchingBetweenScripting();
                    tempMsg1Udi.SetMessage(NGDialogsRes.MDF_ContentSwitchingToUDI);
                    ShowDialog(tempMsg1Udi, NGDialogsRes.WarningProceedingMa_Message699);
                    break;

                // Same shape as the MDF enable-parsing prompt, with the UDI title and content
                // resources.
                case GlobalEnumerations.MessageDialogType.MessageUDIEnableParsingMessage:

                    UDIWarnDialog.Margin = new Thickness(0, 0, 10, 0);
                    Title = NGDialogsRes.UDI_TitleEnableUDIParsing;
                    UDIWarnDialog.MessageContent = NGDialogsRes.UDI_ContentEnableUDIParsing;
                    UDIWarnDialog.ButtonActions = NGDialogs.UDIWarningDialog.ButtonAction.YesNo;
                    gdChildContainer.Children.Add(UDIWarnDialog);
                    break;

                // The information-style UDI cases reuse UDIErrDialog with zero top margin;
                // SetMessage provides the text and a resource string provides the title.
                case GlobalEnumerations.MessageDialogType.MessageUDIInformation:

                    UDIErrDialog.Margin = new Thickness(0, 0, 10, 0);
                    Title = NGDialogsRes.UDI_TitleEnableParsing;
                    UDIErrDialog.SetMessage(NGDialogsRes.UDI_ContentEnableParsing);
                    gdChildContainer.Children.Add(UDIErrDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageUDIDeleteField:

                    UDIErrDialog.Margin = new Thickness(0, 0, 10, 0);
                    Title = NGDialogsRes.UDI_DeleteAField;
                    UDIErrDialog.SetMessage(NGDialogsRes.UDI_ToDeleteFieldClickRed);

                    // The image is set after the message and points at an icon packed inside the
                    // application's resources.
                    UDIErrDialog.SetImage("pack://application:,,,/NGRDVault;component/images/icons/DL/DL_DeleteError.png");

                    gdChildContainer.Children.Add(UDIErrDialog);
                    break;

                // The memory-exceed, restrict-reorder and restrict-delete cases follow the same
                // UDIErrDialog shape without an image.
                case GlobalEnumerations.MessageDialogType.MessageUDIMemoryExceed:

                    UDIErrDialog.Margin = new Thickness(0, 0, 10, 0);
                    Title = NGDialogsRes.UDI_MemoryFull;
                    UDIErrDialog.SetMessage(NGDialogsRes.UDI_YouHaveExceededTheTotal);
                    gdChildContainer.Children.Add(UDIErrDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageUDIRestrictReorder:

                    UDIErrDialog.Margin = new Thickness(0, 0, 10, 0);
                    Title = NGDialogsRes.UDI_RestrictReorderTitle;
                    UDIErrDialog.SetMessage(NGDialogsRes.UDI_RestrictReorderMessage);
                    gdChildContainer.Children.Add(UDIErrDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageUDIRestrictDelete:

                    UDIErrDialog.Margin = new Thickness(0, 0, 10, 0);
                    Title = NGDialogsRes.UDI_RestrictDeleteTitle;
                    UDIErrDialog.SetMessage(NGDialogsRes.UDI_RestrictDeleteMessage);
                    gdChildContainer.Children.Add(UDIErrDialog);
                    break;

                // Confirm-reset and confirm-clear leave ButtonActions at UDIWarningDialog's own
                // initial value, unlike the enable-parsing cases, which set YesNo.
                case GlobalEnumerations.MessageDialogType.MessageUDIConfirmResetToDefaults:

                    UDIWarnDialog.Margin = new Thickness(0, 0, 10, 0);
                    Title = NGDialogsRes.UDI_ResetToFactoryDefaults;
                    UDIWarnDialog.MessageContent = NGDialogsRes.UDI_ConfirmYouWantToReset;
                    gdChildContainer.Children.Add(UDIWarnDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageUDIConfirmClearAll:

                    UDIWarnDialog.Margin = new Thickness(0, 0, 10, 0);
                    Title = NGDialogsRes.UDI_ClearAll;
                    UDIWarnDialog.MessageContent = NGDialogsRes.UDI_ConfirmYouWantToClearAllFields;
                    gdChildContainer.Children.Add(UDIWarnDialog);
                    break;

                // The title and message come from the scanner's UdiParameterCat field-format
                // settings. A null DataObject, a non-Scanner value, or any null link in that chain
                // throws NullReferenceException before the panel is added.
                case GlobalEnumerations.MessageDialogType.MessageUDIShowAIParen:
                    UDIInfoDialog.Margin = new Thickness(0, 0, 10, 0);
                    Title = (DataObject as Scanner).UdiParameterCat.GlobalData.GlobalSettings.FieldFormat.AIParenthesisContentHeading;
                    UDIInfoDialog.SetMessage((DataObject as Scanner).UdiParameterCat.GlobalData.GlobalSettings.FieldFormat.AIParenthesisContentDescription);
                    gdChildContainer.Children.Add(UDIInfoDialog);
                    break;

                // Passing UDIInfoDialog through ShowDialog gives it the top-16 margin, unlike the
                // UDI cases that add it directly with a zero top margin.
                case GlobalEnumerations.MessageDialogType.MessageUDIParsingStandardsHelpMsg:

                    UDIInfoDialog.SetMessage(NGDialogsRes.UDI_ParsingStandardHelpContent);
                    ShowDialog(UDIInfoDialog, NGDialogsRes.UDI_ParsingStandardHelpTitle);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageUDIShowAIFieldNumber:
                    Scanner tempscanner = (DataObject as Scanner);
                    // The message joins the AI field-number description and the AI parenthesis
                    // description with Environment.NewLine; the title is the field-number heading.
                    UDIInfoDialog.SetMessage(tempscanner.UdiParameterCat.GlobalData.GlobalSettings.FieldFormat.AIFieldNumberContentDescription + Environment.NewLine + tempscanner.UdiParameterCat.GlobalData.GlobalSettings.FieldFormat.AIParenthesisContentDescription);
                    ShowDialog(UDIInfoDialog, tempscanner.UdiParameterCat.GlobalData.GlobalSettings.FieldFormat.AIFieldNumberContentHeading);
                    break;

                // The session-timeout heading and description come from the scanner's settings and
                // are hosted through ShowDialog, so this case also gets the top-16 margin.
                case GlobalEnumerations.MessageDialogType.MessageUDISetSessionTimeOut:

                    UDIInfoDialog.SetMessage((DataObject as Scanner).UdiParameterCat.GlobalData.GlobalSettings.SessionTimeOut.ContentDescription);
                    ShowDialog(UDIInfoDialog, (DataObject as Scanner).UdiParameterCat.GlobalData.GlobalSettings.SessionTimeOut.ContentHeading);
                    break;

                // Prioritization time, discard barcodes and decimal point read their heading and
                // description from the scanner's global settings and add UDIInfoDialog directly
                // with zero top margin.
                case GlobalEnumerations.MessageDialogType.MessageUDISetPrioritizationTime:
                    
                    UDIInfoDialog.Margin = new Thickness(0, 0, 10, 0);
                    Title = (DataObject as Scanner).UdiParameterCat.GlobalData.GlobalSettings.PrioritizationTime.ContentHeading;
                    UDIInfoDialog.SetMessage((DataObject as Scanner).UdiParameterCat.GlobalData.GlobalSettings.PrioritizationTime.ContentDescription);
                    gdChildContainer.Children.Add(UDIInfoDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageUDISetDiscardBarcodes:

                    UDIInfoDialog.Margin = new Thickness(0, 0, 10, 0);
                    Title = (DataObject as Scanner).UdiParameterCat.GlobalData.GlobalSettings.DiscardBarcodes.DiscardBarcodesContentHeading;
                    UDIInfoDialog.SetMessage((DataObject as Scanner).UdiParameterCat.GlobalData.GlobalSettings.DiscardBarcodes.DiscardBarcodesContentDescription);
                    gdChildContainer.Children.Add(UDIInfoDialog);
                    break;


                case GlobalEnumerations.MessageDialogType.MessageUDISetDecimalPoint:

                    UDIInfoDialog.Margin = new Thickness(0, 0, 10, 0);
                    Title = (DataObject as Scanner).UdiParameterCat.GlobalData.GlobalSettings.FieldFormat.DecimalPointContentHeading;
                    UDIInfoDialog.SetMessage((DataObject as Scanner).UdiParameterCat.GlobalData.GlobalSettings.FieldFormat.DecimalPointContentDescription);
                    gdChildContainer.Children.Add(UDIInfoDialog);
                    break;

                // The three format-change help cases set a resource title and message, then an
                // image from the application's packed resources.
                case GlobalEnumerations.MessageDialogType.MessageUDIChangingDateFormat:

                    UDIInfoDialog.Margin = new Thickness(0, 0, 10, 0);
                    Title = NGDialogsRes.UDI_ChangingDateFormat;
                    UDIInfoDialog.SetMessage(NGDialogsRes.UDI_ToChangeTheDateFormat);
                    UDIInfoDialog.SetImage("pack://application:,,,/NGRDVault;component/images/icons/UDI/date_info.png");
                    gdChildContainer.Children.Add(UDIInfoDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageUDIChangingPauseInterval:

                    UDIInfoDialog.Margin = new Thickness(0, 0, 10, 0);
                    Title = NGDialogsRes.UDI_ChangingPauseInterval;
                    UDIInfoDialog.SetMessage(NGDialogsRes.UDI_ChangingPauseInterval);
                    UDIInfoDialog.SetImage("pack://application:,,,/NGRDVault;component/images/icons/UDI/pause_info.png");
                    gdChildContainer.Children.Add(UDIInfoDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageUDIChangingGRAIFormat:

                    UDIInfoDialog.Margin = new Thickness(0, 0, 10, 0);
                    Title = NGDialogsRes.UDI_ChangingGRAIFormat;
                    UDIInfoDialog.SetMessage(NGDialogsRes.UDI_ToChangeTheGRAIFormat);
                    UDIInfoDialog.SetImage("pack://application:,,,/NGRDVault;component/images/icons/UDI/grai_info.png");
                    gdChildContainer.Children.Add(UDIInfoDialog);
                    break;

                // DataObject must be an RSMScanner whose Model and SerialNumber are passed to the
                // panel; a null or other type throws NullReferenceException on the first member
                // access.
                case GlobalEnumerations.MessageDialogType.OneScannerBusy:
                    MessageScannerBusy ScannerBusyDialog = new MessageScannerBusy();
                    ScannerBusyDialog.Margin = new Thickness(0, 16, 10, 0);
                    ScannerBusyDialog.SetScannerDetails((DataObject as RSMScanner).Model, (DataObject as RSMScanner).SerialNumber);
                    Title = ScannerBusyDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(ScannerBusyDialog);
                    break;

                // The multicode violation panel reads no data.
                case GlobalEnumerations.MessageDialogType.ConfigMulticodeViolation:
                    MessageConfigMulticodeViolation MulticodeViolationDialog = new MessageConfigMulticodeViolation();
                    MulticodeViolationDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MulticodeViolationDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MulticodeViolationDialog);
                    break;

                default:
                    break;
            }


            // Mirrors the final Title into the on-window label. On the default branch the label
            // shows the Title the window already had.
            labDialogTitle.Content = Title;
            // Sets the application-wide cursor override to the arrow, replacing any override set
            // before the dialog was built. The override stays in force after the dialog closes,
            // until some code assigns Mouse.OverrideCursor again.
            Mouse.OverrideCursor = Cursors.Arrow;
        }
        /// <summary>
        /// Handler for the advanced-options panel's SaveChanges event. Each call replaces
        /// ReturnDataObject, so repeated saves leave only the most recent settings.
        /// </summary>
        private void MessageMDFAdvOptionsDialog_SaveChanges(MDFAdvSettingsData AdvSettingsUpdated)
        {
            ReturnDataObject = AdvSettingsUpdated;
        }

        /// <summary>
        /// Returns the action chosen on the panel held in pairOverBTDialog. After a non-pairing
        /// dialog, that is the panel created with the field, which was never displayed.
        /// READ_DEVICE_ID is returned only when the field is null.
        /// </summary>
        public GlobalEnumerations.BTScannerSearch GetActionType()
        {
           if (pairOverBTDialog != null)
            {
                return pairOverBTDialog.GetAction();
            }
            return GlobalEnumerations.BTScannerSearch.READ_DEVICE_ID;
        }
        /// <summary>
        /// Returns the scanner from the pairing panel; when the field is null, a new RSMScanner
        /// built from two empty strings and IPAddress.None is returned instead.
        /// </summary>
        public RSMScanner GetBTScanner()
        {
            if (pairOverBTDialog != null)
            {
                return pairOverBTDialog.GetBTScanner();
            }
            return new RSMScanner("", "", IPAddress.None);
        }
        /// <summary>
        /// Returns the plug-in from the pairing panel; when the field is null, a new ScannerPlugIn
        /// built from two empty strings is returned.
        /// </summary>
        public ScannerPlugIn GetBTPlugin()
        {
            if (pairOverBTDialog != null)
            {
                return pairOverBTDialog.GetBTPlugin();
            }
            return new ScannerPlugIn("", "");
        }
        /// <summary>
        /// Two-value variant for panels that need two inputs. DataObject1 and DataObject2 are cast
        /// per case. Any exception thrown while a panel is built or hosted is passed on to the
        /// caller.
        /// </summary>
        public void SetMessageDialogType(GlobalEnumerations.MessageDialogType DialogToShow, object DataObject1, object DataObject2)
        {
            try
            {


                // Only the cases listed here accept two values. Any other enum value, including
                // ones handled by the single-value overload, falls to the default branch and adds
                // nothing.
                switch (DialogToShow)
                {



                    // DataObject2 is not read here; the configuration file name comes from
                    // DataObject1, as in the single-value overload.
                    case GlobalEnumerations.MessageDialogType.MessageConfigOpenPlugInNotFoundError:
                        MessageConfigOpenPlugInNotFoundError MessageConfigOpenPlugInNotFoundErrorDialog = new MessageConfigOpenPlugInNotFoundError();
                        MessageConfigOpenPlugInNotFoundErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                        MessageConfigOpenPlugInNotFoundErrorDialog.SetConfigurationFileName(DataObject1 as string);
                        Title = MessageConfigOpenPlugInNotFoundErrorDialog.tbkMessageTitle.Text.ToString();
                        gdChildContainer.Children.Add(MessageConfigOpenPlugInNotFoundErrorDialog);
                        break;

                    // DataObject1 must be a Parameter and DataObject2 a Dictionary from string to
                    // Parameter; a wrong type reaches the constructor as null.
                    case GlobalEnumerations.MessageDialogType.MessageShowVariantList:
                        MessageShowVariantsList MessageShowVariantListDialog = new MessageShowVariantsList(DataObject1 as Parameter, DataObject2 as Dictionary<String, Parameter>);
                        MessageShowVariantListDialog.Margin = new Thickness(0, 16, 10, 0);
                        Title = MessageShowVariantListDialog.tbkMessageTitle.Text.ToString();
                        gdChildContainer.Children.Add(MessageShowVariantListDialog);
                        break;

                    // DataObject1 is the Scanner and DataObject2 the RSMScanner; both are
                    // converted with 'as', so a wrong type arrives as null.
                    case GlobalEnumerations.MessageDialogType.MessageConfigReportText:
                        MessageConfigInfo MessageConfigReportTextDialog = new MessageConfigInfo(DataObject1 as Scanner, DataObject2 as RSMScanner);
                        MessageConfigReportTextDialog.Margin = new Thickness(0, 16, 10, 0);
                        Title = MessageConfigReportTextDialog.tbkMessageTitle.Text.ToString();
                        gdChildContainer.Children.Add(MessageConfigReportTextDialog);
                        break;

                    // The scan-tone error and warning both pass two strings to their constructors
                    // in order.
                    case GlobalEnumerations.MessageDialogType.MessageScanToneError:
                        MessageScanToneError MessageScanToneErrorDialog = new MessageScanToneError(DataObject1 as string, DataObject2 as string);
                        MessageScanToneErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                        Title = MessageScanToneErrorDialog.tbkMessageTitle.Text.ToString();
                        gdChildContainer.Children.Add(MessageScanToneErrorDialog);
                        break;
                    case GlobalEnumerations.MessageDialogType.MessageSetScanToneWarning:
                        MessageSetScanToneWarning MessageSetScanToneWarningDialog = new MessageSetScanToneWarning(DataObject1 as string, DataObject2 as string);
                        MessageSetScanToneWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                        Title = MessageSetScanToneWarningDialog.tbkMessageTitle.Text.ToString();
                        gdChildContainer.Children.Add(MessageSetScanToneWarningDialog);
                        break;
                    // Both data values are ignored for the updates-found panel.
                    case GlobalEnumerations.MessageDialogType.MessageCheckForUpdatesUpdatesFound:
                        MessageCheckForUpdatesAvailable MessageCheckForUpdatesUpdatesFoundDialog = new MessageCheckForUpdatesAvailable();
                        MessageCheckForUpdatesUpdatesFoundDialog.Margin = new Thickness(0, 16, 10, 0);
                        Title = MessageCheckForUpdatesUpdatesFoundDialog.tbkMessageTitle.Text.ToString();
                        gdChildContainer.Children.Add(MessageCheckForUpdatesUpdatesFoundDialog);
                        break;
                    case GlobalEnumerations.MessageDialogType.MessageScannerSelectedPrefSymbolHotSwapWarning:
                        MessagePrefSymbolInfo MessageScannerSelectedPrefSymbolHotSwapWarningDialog = new MessagePrefSymbolInfo(DataObject1 as string);
                        MessageScannerSelectedPrefSymbolHotSwapWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                        // A non-empty string in DataObject2 overrides the panel's own title. Null,
                        // an empty string or a non-string value falls back to tbkMessageTitle. For
                        // example, DataObject2 'Scanner A' titles the window 'Scanner A'.
                        if (!String.IsNullOrEmpty(DataObject2 as string))
                        {
                            Title = (DataObject2 as string);
                        }
                        else
                        {
                            Title = MessageScannerSelectedPrefSymbolHotSwapWarningDialog.tbkMessageTitle.Text.ToString();
                        }
                        gdChildContainer.Children.Add(MessageScannerSelectedPrefSymbolHotSwapWarningDialog);
                        break;

                    // Same title override rule as the prefix-symbol case, with the MDF info panel
                    // built from DataObject1.
                    case GlobalEnumerations.MessageDialogType.MessageScannerSelectedMDFHotSwapWarning:
                        MessageMDFInfo MessageScannerSelectedMDFHotSwapWarningDialog = new MessageMDFInfo(DataObject1 as string);
                        MessageScannerSelectedMDFHotSwapWarningDialog.Margin = new Thickness(0, 16, 10, 0);
                        if (!string.IsNullOrEmpty(DataObject2 as string))
                        {
                            Title = (DataObject2 as string);
                        }
                        else
                        {
                            Title = MessageScannerSelectedMDFHotSwapWarningDialog.tbkMessageTitle.Text.ToString();
                        }
                        gdChildContainer.Children.Add(MessageScannerSelectedMDFHotSwapWarningDialog);
                        break;

                    case GlobalEnumerations.MessageDialogType.MessageMDFOutpuPatternMatchHelp:
                        // Both values are unboxed directly as bools; null throws
                        // NullReferenceException and other types throw InvalidCastException,
                        // before the panel is added.
                        MDFOutputPatternMatchHelp MDFAdvPatMatchOutputHelpMsgDialog = new MDFOutputPatternMatchHelp((bool)DataObject1, (bool)DataObject2);
                        MDFAdvPatMatchOutputHelpMsgDialog.Margin = new Thickness(0, 16, 10, 0);
                        Title = MDFAdvPatMatchOutputHelpMsgDialog.tbkMessageTitle.Text.ToString();
                        gdChildContainer.Children.Add(MDFAdvPatMatchOutputHelpMsgDialog);
                        break;


                    // The UDI format editors get the parsing field and the scanner, use no top
                    // margin like the single-value UDI cases, and expose their title through
                    // DialogName.
                    case GlobalEnumerations.MessageDialogType.MessageUDIDateFormats:
                        UDIDateFormat UDIDateDialog = new UDIDateFormat(DataObject1 as UDIParsingField, DataObject2 as Scanner);
                        UDIDateDialog.Margin = new Thickness(0, 0, 10, 0);
                        Title = UDIDateDialog.DialogName;
                        gdChildContainer.Children.Add(UDIDateDialog);
                        break;

                    case GlobalEnumerations.MessageDialogType.MessageUDIGRAIFormats:
                        UDIGRAIFormat UDIGRAIDialog = new UDIGRAIFormat(DataObject1 as UDIParsingField, DataObject2 as Scanner);
                        UDIGRAIDialog.Margin = new Thickness(0, 0, 10, 0);
                        Title = UDIGRAIDialog.DialogName;
                        gdChildContainer.Children.Add(UDIGRAIDialog);
                        break;

                    case GlobalEnumerations.MessageDialogType.MessageUDIPauseFormats:
                        UDIPauseFormat UDIPauseDialog = new UDIPauseFormat(DataObject1 as UDIParsingField, DataObject2 as Scanner);
                        UDIPauseDialog.Margin = new Thickness(0, 0, 10, 0);
                        Title = UDIPauseDialog.DialogName;
                        gdChildContainer.Children.Add(UDIPauseDialog);
                        break;
                    // Same panel as the single-value Message123Disabled case; both data values are
                    // ignored.
                    case GlobalEnumerations.MessageDialogType.Message123Disabled:
                        Message123ScanDisabledWarning DataFormatter123Error = new Message123ScanDisabledWarning();
                        DataFormatter123Error.Margin = new Thickness(0, 16, 10, 0);
                        Title = DataFormatter123Error.tbTitle.Text.ToString();
                        gdChildContainer.Children.Add(DataFormatter123Error);
                        break;
                    default:
                        break;
                }

                labDialogTitle.Content = Title;
                Mouse.OverrideCursor = Cursors.Arrow;

            }
            catch (Exception exc)
            {
                // A bare throw keeps the original stack trace. When it runs, the label and cursor
                // lines after the switch have been skipped.
                throw;
            }
        }
        /// <summary>
        /// Copies spv.Models into the list panel in index order, one AddModel call per model. An
        /// empty Models list adds nothing, and a null spv or Models throws NullReferenceException.
        /// </summary>
        private void AddSupportedModels(ref SupportedModelList container,ScannerPlugInVersion spv)
        {
             
                 for (int i=0;i<spv.Models.Count;i++)
                 {
                     container.AddModel(spv.Models[i]);

                 }
                   
        }
        #endregion

        #region properties
        /// <summary>
        /// Plain holder for a caller-supplied object; neither SetMessageDialogType overload reads
        /// it, since the single-value overload's parameter of the same name hides it.
        /// </summary>
        public object DataObject
        {
            get { return _DataObject; }
            set { _DataObject = value; }
        }
        /// <summary>
        /// Filled by the advanced-options save handler; callers read it after the window closes.
        /// </summary>
        public object ReturnDataObject
        {
            get { return _ReturnDataObject; }
            set { _ReturnDataObject = value; }
        }

        /// <summary>
        /// Exposes the recorded action. A value set here before the window is shown is overwritten
        /// by OnMessageAction or the close button, but kept if Escape closes the window.
        /// </summary>
        public GlobalEnumerations.MessageActionType ActionType
        {
            get { return _ActionType; }
            set { _ActionType = value; }
        }
        #endregion


        #region event handlers
       
        /// <summary>
        /// Event handler to get message action from the message
        /// </summary>
        private void OnMessageAction(object sender, RoutedEventArgs args)
        {
            // Args of another type still close the window but leave the action as it was.
            NGMessageRoutedEventArgs MessageArgs = args as NGMessageRoutedEventArgs;
            if (MessageArgs != null)
                _ActionType = MessageArgs.Action;
           
            // Closes on every routed action that reaches this handler, so a panel cannot report an
            // action and keep the dialog open.
            Close();
        }

        private void btnDialogClose_Click(object sender, RoutedEventArgs e)
        {
            // Forces Cancel even if a panel recorded another action earlier, then closes.
            _ActionType = GlobalEnumerations.MessageActionType.Cancel;
            Close();
        }
        #endregion

        private void gdDialogMenuBar_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws InvalidOperationException unless the left mouse button is down,
            // hence the check; a left press on this bar starts dragging the window.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }
        /// <summary>
        /// Closes the window without changing _ActionType.
        /// </summary>
        private void Exit()
        {
            this.Close();
        }

        /// <summary>
        /// A private overload that only hosts a panel: it applies the top-16 margin, overwriting
        /// any margin set before the call, sets Title and appends the control. It shares its name
        /// with Window.ShowDialog() but takes two arguments and displays nothing.
        /// </summary>
        private void ShowDialog(UserControl control, String title)
        {
            control.Margin = new Thickness(0, 16, 10, 0);
            Title = title;
            gdChildContainer.Children.Add(control);    
        }
    }
}
