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

        private object _DataObject;
        private object _ReturnDataObject;
        /// <summary>
        /// Cancel is the default result. If the window closes without a panel raising an action
        /// (Escape, the X button, or a panel that never raises one), the caller reads Cancel.
        /// </summary>
        private GlobalEnumerations.MessageActionType _ActionType = GlobalEnumerations.MessageActionType.Cancel;
        /// <summary>
        /// Starts as a fresh pairing panel so GetActionType, GetBTScanner and GetBTPlugin always
        /// have an object to ask, even when no pairing panel was shown. Only the MessageBTPairing
        /// case replaces it with the panel that is actually hosted.
        /// </summary>
        private MessagePairOverBluetooth pairOverBTDialog = new MessagePairOverBluetooth();
        #endregion

        #region constructor

        public MessageDialog()
        {
            this.InitializeComponent();
            this.GenerateEventHandlers();
        }

        #endregion


        #region event handlers

        private void GenerateEventHandlers()
        {
            // Loaded and Closing are wired to empty handlers, so they add no behaviour at present.
            this.Loaded += new RoutedEventHandler(MessageDialog_Loaded);
            this.Closing += new CancelEventHandler(MessageDialog_Closing);
            // AddHandler on the window receives NGMessageRoutedEvent as it bubbles up from any
            // hosted panel. Panels report the user's choice by raising it instead of holding a
            // reference to this window.
            this.AddHandler(NGMessageRoutedEvents.NGMessageRoutedEvent, new RoutedEventHandler(OnMessageAction));
        }

        private void MessageDialog_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void MessageDialog_Closing(object sender, CancelEventArgs e)
        {
            
        }

        //METHOD: used to capture the key events of the mesage dialog 
        protected override void OnPreviewKeyDown(KeyEventArgs args)
        {
            // The event is marked handled first and set back to unhandled at the end for every key
            // except Escape. Only Escape is swallowed; every other key still reaches the hosted
            // panel's controls.
            base.OnPreviewKeyDown(args);
            // Handle the event
            args.Handled = true;

            // KeyGesture with no modifiers matches a plain Escape press; the null target is
            // accepted because Matches only inspects the key arguments.
            KeyGesture esc = new KeyGesture(Key.Escape);
            // Escape closes without touching _ActionType, so the result is whatever was last set,
            // which is Cancel unless a panel already raised an action.
            if (esc.Matches(null, args))
            {
                this.Close();
                return;
            }

            // Reset the default
            args.Handled = false;
        }

        #endregion

        #region public accessors

        /// <summary>
        /// Builds exactly one panel for MessageToShow, adds it to gdChildContainer and copies its
        /// title into the window. Call this once per window. Each call adds another child to the
        /// same grid cell, and earlier panels stay underneath.
        /// </summary>
        public void SetMessageDialogType(GlobalEnumerations.MessageDialogType MessageToShow, object DataObject)
        {
            // All three UDI panels are created on every call, whatever the message type. Only the
            // UDI cases below use them, and each of those cases hosts at most one.
            UDIInformationDialog UDIInfoDialog = new UDIInformationDialog();
            UDIWarningDialog UDIWarnDialog = new UDIWarningDialog();
            UDIInformationDialog UDIErrDialog = new UDIInformationDialog();
            

            switch (MessageToShow)
            {
                case GlobalEnumerations.MessageDialogType.MessageApplicationFileCorruption:
                    MessageApplicationFileCorruption UserControl108 = new MessageApplicationFileCorruption();
                    UserControl108.Margin = new Thickness(0, 16, 10, 0);
                    // The title text comes from the panel's own tbkMessageTitle after
                    // construction. A panel that changes its heading later in a setter must be
                    // configured before this read for the window title to match.
                    Title = UserControl108.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl108);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageStatisticsDateandTimeErrorMessage:
                    MessageStatisticsDateandTimeError UserControl27 = new MessageStatisticsDateandTimeError();
                    UserControl27.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl27.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl27);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageApplicationError:
                    MessageApplicationError UserControl107 = new MessageApplicationError();
                    UserControl107.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl107.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl107);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageCheckForUpdates:
                    MessageCheckForUpdatesPrompt UserControl29 = new MessageCheckForUpdatesPrompt();
                    UserControl29.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl29.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl29);
                    break;
                   
                case GlobalEnumerations.MessageDialogType.MessageCheckForUpdatesWebServiceError:
                    MessageCheckForUpdatesWebServiceError UserControl30 = new MessageCheckForUpdatesWebServiceError();
                    UserControl30.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl30.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl30);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageCheckForUpdatesInstallError:
                    MessageCheckForUpdatesInstallError UserControl31 = new MessageCheckForUpdatesInstallError();
                    UserControl31.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl31.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl31);
                    break;


                case GlobalEnumerations.MessageDialogType.MessageConfigNoMoreTabsWarning:
                    MessageConfigNoMoreTabsError UserControl33 = new MessageConfigNoMoreTabsError();
                    UserControl33.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl33.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl33);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageConfigOpenValidationError:
                    MessageConfigOpenValidationError UserControl34 = new MessageConfigOpenValidationError();
                    UserControl34.Margin = new Thickness(0, 16, 10, 0);
                    // DataObject is expected to be a string file name. Any other type reaches
                    // SetConfigurationFileName as null through "as".
                    UserControl34.SetConfigurationFileName(DataObject as string);
                    Title = UserControl34.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl34);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageConfigIncompatibleWithAppVersion:
                    MessageConfigIncompatibleWithAppVersion UserControl212 = new MessageConfigIncompatibleWithAppVersion();
                    UserControl212.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl212.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl212);
                    break;

                 case GlobalEnumerations.MessageDialogType.MessagePluginIncompatibleWithAppVersion:
                    MessagePluginIncompatibleWithAppVersion UserControl213 = new MessagePluginIncompatibleWithAppVersion();
                    UserControl213.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl213.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl213);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageConfigOpenReadError:
                    MessageConfigReadError UserControl45 = new MessageConfigReadError();
                    UserControl45.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl45.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl45);
                    break;


                case GlobalEnumerations.MessageDialogType.MessageConfigOpenFileNotFoundError:
                    MessageConfigOpenFileNotFoundError UserControl42 = new MessageConfigOpenFileNotFoundError();
                    UserControl42.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl42.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl42);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageConfigOpenPlugInNotFoundError:
                    MessageConfigOpenPlugInNotFoundError UserControl35 = new MessageConfigOpenPlugInNotFoundError();
                    UserControl35.Margin = new Thickness(0, 16, 10, 0);
                    UserControl35.SetConfigurationFileName(DataObject as string);
                    Title = UserControl35.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl35);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageConfigGetScannerPlugInNotFoundError:
                    MessageConfigGetScannerPlugInNotFoundError UserControl36 = new MessageConfigGetScannerPlugInNotFoundError();
                    UserControl36.Margin = new Thickness(0, 16, 10, 0);
                    // DataObject must be an RSMScanner whose PlugIn is set. Any other type, or a
                    // missing PlugIn, throws NullReferenceException on the next line, before
                    // anything is added to the window.
                    NGSolutionGlobals.RSMScanner RSMScannerData = DataObject as NGSolutionGlobals.RSMScanner;
                    UserControl36.SetScannerDetails(RSMScannerData.Model, RSMScannerData.PlugIn.FirmwareDisplayName, RSMScannerData.SerialNumber);
                    Title = UserControl36.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl36);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageFirmwareDownloadCradleOnlyError:
                    MessageFirmwareDownloadCradleOnlyError UserControl26 = new MessageFirmwareDownloadCradleOnlyError();
                    UserControl26.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl26.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl26);
                    break;


                case GlobalEnumerations.MessageDialogType.MessageSupportedModels:
                    SupportedModelList UserControl46 = new SupportedModelList();
                    // DataObject must be a ScannerPlugInVersion. The model list is filled before
                    // the title is built from the panel heading plus PluginName; for example, a
                    // heading of "Models for " and PluginName "X" give "Models for X".
                    AddSupportedModels(ref UserControl46, (DataObject as ScannerPlugInVersion));
                    UserControl46.Margin = new Thickness(0, 16, 10, 0);
                    // The heading and PluginName are joined with no separator, so any spacing has
                    // to come from the heading text.
                    Title = UserControl46.tbkMessageTitle.Text.ToString() + (DataObject as ScannerPlugInVersion).PluginName;
                    
                    gdChildContainer.Children.Add(UserControl46);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageConfigTabCloseWarning:
                    MessageConfigTabCloseWarning UserControl28 = new MessageConfigTabCloseWarning();
                    UserControl28.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl28.tbkMessageTitle.Text.ToString();
                    // Here the title is read before SetConfigurationName runs, so the window title
                    // is the panel's default heading even if the setter changes it.
                    UserControl28.SetConfigurationName(DataObject as string);
                    gdChildContainer.Children.Add(UserControl28);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageApplicationCloseWarning:
                    MessageApplicationCloseWarning UserControl47 = new MessageApplicationCloseWarning();
                    UserControl47.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl47.tbkMessageTitle.Text.ToString();
                    UserControl47.SetConfigurationName(DataObject as string);
                    gdChildContainer.Children.Add(UserControl47);
                    break;


                case GlobalEnumerations.MessageDialogType.MessageAbortSingleActionWarning:
                    MessageAbortActionWarning UserControl48 = new MessageAbortActionWarning();
                    UserControl48.Margin = new Thickness(0, 16, 10, 0);
                    // The same panel type serves both abort cases. true selects the single-action
                    // wording; the batch case below passes false.
                    UserControl48.SetPopupText(true);
                    Title = UserControl48.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl48);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageAbortBatchActionWarning:
                    MessageAbortActionWarning UserControl49 = new MessageAbortActionWarning();
                    UserControl49.Margin = new Thickness(0, 16, 10, 0);
                    UserControl49.SetPopupText(false);
                    Title = UserControl49.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl49);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageNoMailClientError:
                    MessageNoMailClientError UserControl50 = new MessageNoMailClientError();
                    UserControl50.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl50.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl50);
                    break;


                case GlobalEnumerations.MessageDialogType.MessageNoDiskSpaceError:
                    // DataObject may be either a GlobalEnumerations.IOCategory value or its name
                    // as a string. Both go through ToString and Enum.Parse. A null DataObject
                    // throws NullReferenceException, and a name that is not a member throws
                    // ArgumentException.
                    MessageNoDiskSpaceError UserControl51 = new MessageNoDiskSpaceError((GlobalEnumerations.IOCategory)Enum.Parse(typeof(GlobalEnumerations.IOCategory), DataObject.ToString()));
                    UserControl51.Margin = new Thickness(0, 16, 10, 0);
                    // These IO panels build their title through GetMessageTitle, which depends on
                    // the IOCategory passed to the constructor, rather than through a fixed text
                    // block.
                    Title = UserControl51.GetMessageTitle();
                    gdChildContainer.Children.Add(UserControl51);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageFileIsReadOnlyError:
                    MessageFileIsReadOnlyError UserControl52 = new MessageFileIsReadOnlyError((GlobalEnumerations.IOCategory)Enum.Parse(typeof(GlobalEnumerations.IOCategory), DataObject.ToString()));
                    UserControl52.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl52.GetMessageTitle();
                    gdChildContainer.Children.Add(UserControl52);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageFileInUseError:
                    MessageFileInUseError UserControl53 = new MessageFileInUseError((GlobalEnumerations.IOCategory)Enum.Parse(typeof(GlobalEnumerations.IOCategory), DataObject.ToString()));
                    UserControl53.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl53.GetMessageTitle();
                    gdChildContainer.Children.Add(UserControl53);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageFileInvalidPathError:
                    MessageFileInvalidPathError UserControl54 = new MessageFileInvalidPathError((GlobalEnumerations.IOCategory)Enum.Parse(typeof(GlobalEnumerations.IOCategory), DataObject.ToString()));
                    UserControl54.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl54.GetMessageTitle();
                    gdChildContainer.Children.Add(UserControl54);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageFileSaveValidationError:
                    MessageFileSaveValidationError UserControl55 = new MessageFileSaveValidationError((GlobalEnumerations.IOCategory)Enum.Parse(typeof(GlobalEnumerations.IOCategory), DataObject.ToString()));
                    UserControl55.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl55.GetMessageTitle();
                    gdChildContainer.Children.Add(UserControl55);
                    break;


                case GlobalEnumerations.MessageDialogType.MessageImportPluginSuccess:
                    MessageImportPluginSuccess UserControl56 = new MessageImportPluginSuccess();
                    UserControl56.Margin = new Thickness(0, 16, 10, 0);
                    // DataObject must be a string[] with at least two entries: element 0 is the
                    // source path and element 1 is the destination path. A shorter array throws
                    // IndexOutOfRangeException, and a non-array throws NullReferenceException.
                    string[] SourceANDDestinationPathOfPlugIn = DataObject as string[];
                    UserControl56.SetPlugInFileName(SourceANDDestinationPathOfPlugIn[0], SourceANDDestinationPathOfPlugIn[1]);
                    Title = UserControl56.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl56);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageImportPluginAlreadyExists:
                    MessageImpotPluginAlreadyExists UserControl57 = new MessageImpotPluginAlreadyExists();
                    UserControl57.Margin = new Thickness(0, 16, 10, 0);
                    // Same two-element string[] contract as the import-success case: source first,
                    // destination second.
                    string[] SourceANDDestinationPathOfDuplicatedPlugIn = DataObject as string[];
                    UserControl57.SetPlugInFileName(SourceANDDestinationPathOfDuplicatedPlugIn[0], SourceANDDestinationPathOfDuplicatedPlugIn[1]);
                    Title = UserControl57.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl57);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageImportPluginError:
                    MessageImportPluginError UserControl58 = new MessageImportPluginError();
                    UserControl58.Margin = new Thickness(0, 16, 10, 0);
                    UserControl58.SetPlugInFileName(DataObject as string);
                    Title = UserControl58.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl58);
                    break;


                case GlobalEnumerations.MessageDialogType.MessageRemoveCableTypeWarning:
                    MessageRemoveCableTypeWarning UserControl64 = new MessageRemoveCableTypeWarning();
                    UserControl64.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl64.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl64);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageCancelCheckForUpdatesWarning:
                    MessageCancelCheckForUpdatesWarning UserControl66 = new MessageCancelCheckForUpdatesWarning();
                    UserControl66.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl66.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl66);
                    break;
                   
                case GlobalEnumerations.MessageDialogType.MessageRestartUtilityPrompt:
                    MessageRestartUtilityPrompt UserControl67 = new MessageRestartUtilityPrompt();
                    UserControl67.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl67.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl67);
                    break;
                  
                case GlobalEnumerations.MessageDialogType.MessageNetworkConnectionLostError:
                    MessageNetworkConnectionLostError UserControl65 = new MessageNetworkConnectionLostError();
                    UserControl65.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl65.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl65);
                    break;
                   



                case GlobalEnumerations.MessageDialogType.MessageADFBackToSimpleWarning:
                    MessageADFBackToSimpleWarning UserControl68 = new MessageADFBackToSimpleWarning();
                    UserControl68.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl68.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl68);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFRemoveRuleWarning:
                    MessageADFRemoveRuleWarning UserControl71 = new MessageADFRemoveRuleWarning();
                    UserControl71.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl71.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl71);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFRemoveActionWarning:
                    MessageADFRemoveActionWarning UserControl72 = new MessageADFRemoveActionWarning();
                    UserControl72.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl72.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl72);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFRemoveActionLastWarning:
                    MessageADFRemoveLastActionWarning UserControl73 = new MessageADFRemoveLastActionWarning();
                    UserControl73.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl73.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl73);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFExportLibrarySuccess:
                    MessageADFExportLibrarySuccess UserControl61 = new MessageADFExportLibrarySuccess();
                    UserControl61.Margin = new Thickness(0, 16, 10, 0);
                    UserControl61.SetLibraryFileName(DataObject as string);
                    Title = UserControl61.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl61);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFExportLibraryError:
                    MessageADFExportLibraryError UserControl62 = new MessageADFExportLibraryError();
                    UserControl62.Margin = new Thickness(0, 16, 10, 0);
                    UserControl62.SetLibraryFileName(DataObject as string);
                    Title = UserControl62.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl62);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFExportRuleWarning:
                    MessageADFRemoveRuleWarning UserControl74 = new MessageADFRemoveRuleWarning();
                    UserControl74.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl74.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl74);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFImportRuleError:
                    MessageADFImportRuleError UserControl60 = new MessageADFImportRuleError();
                    UserControl60.Margin = new Thickness(0, 16, 10, 0);
                    UserControl60.SetRuleFileName(DataObject as string);
                    Title = UserControl60.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl60);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFImportRuleSuccess:
                    MessageADFImportRuleSuccess UserControl59 = new MessageADFImportRuleSuccess();
                    UserControl59.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl59.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl59);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFErrorMessage:
                    MessageADFError UserControl70 = new MessageADFError();
                    UserControl70.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl70.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl70);
                    break;


                case GlobalEnumerations.MessageDialogType.MessageADFActionMemoryError:
                    MessageADFActionMemoryError UserControl75 = new MessageADFActionMemoryError();
                    UserControl75.Margin = new Thickness(0, 16, 10, 0);
                    // The memory limit arrives as a string and is handed on unparsed. A non-string
                    // DataObject becomes null.
                    UserControl75.SetMemoryLimit(DataObject as string);
                    Title = UserControl75.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl75);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFCriteriaMemoryError:
                    MessageADFCriteriaMemoryError UserControl77 = new MessageADFCriteriaMemoryError();
                    UserControl77.Margin = new Thickness(0, 16, 10, 0);
                    UserControl77.SetMemoryLimit(DataObject as string);
                    Title = UserControl77.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl77);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFAddToLibrarySuccess:
                    MessageADFAddToLibrarySuccess UserControl78 = new MessageADFAddToLibrarySuccess();
                    UserControl78.Margin = new Thickness(0, 16, 10, 0);
                    UserControl78.SetRuleName(DataObject as string);
                    Title = UserControl78.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl78);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFSaveRuleWarning:
                    MessageADFSaveRuleWarning UserControl83 = new MessageADFSaveRuleWarning();
                    UserControl83.Margin = new Thickness(0, 16, 10, 0);
                    UserControl83.SetRuleName(DataObject as string);
                    Title = UserControl83.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl83);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFDuplicateRuleError:
                    MessageADFDuplicateRuleError UserControl84 = new MessageADFDuplicateRuleError();
                    UserControl84.Margin = new Thickness(0, 16, 10, 0);
                    UserControl84.SetRuleName(DataObject as string);
                    Title = UserControl84.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl84);
                    break;


                case GlobalEnumerations.MessageDialogType.MessageADFInvalidName:
                    MessageADFInvalidRuleName UserControl85 = new MessageADFInvalidRuleName();
                    UserControl85.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl85.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl85);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFAddToLibraryNameError:
                    MessageADFAddToLibraryNameError UserControl79 = new MessageADFAddToLibraryNameError();
                    UserControl79.Margin = new Thickness(0, 16, 10, 0);
                    UserControl79.SetRuleName(DataObject as string);
                    Title = UserControl79.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl79);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageRebootBarcodeWarning:
                    MessageRebootBarcodeWarning UserControl86 = new MessageRebootBarcodeWarning();
                    UserControl86.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl86.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl86);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFRuleMemoryError:
                    MessageADFRuleMemoryError UserControl80 = new MessageADFRuleMemoryError();
                    UserControl80.Margin = new Thickness(0, 16, 10, 0);
                    UserControl80.SetMemoryLimit(DataObject as string);
                    Title = UserControl80.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl80);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFIncompatibleRuleError:
                    MessageADFIncompatibleRuleError UserControl82 = new MessageADFIncompatibleRuleError();
                    UserControl82.Margin = new Thickness(0, 16, 10, 0);
                    UserControl82.SetRuleName(DataObject as string);
                    Title = UserControl82.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl82);
                    break;


                case GlobalEnumerations.MessageDialogType.MessageInvalidActionValueError:
                    MessageInvalidActionValueError UserControl76 = new MessageInvalidActionValueError();
                    UserControl76.Margin = new Thickness(0, 16, 10, 0);
                    UserControl76.SetDataType(DataObject as string);
                    Title = UserControl76.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl76);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageADFRuleModifyMemoryError:
                    MessageADFRuleModifyMemoryError UserControl81 = new MessageADFRuleModifyMemoryError();
                    UserControl81.Margin = new Thickness(0, 16, 10, 0);
                    UserControl81.SetMemoryLimit(DataObject as string);
                    Title = UserControl81.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl81);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageInvalidFileError:
                    MessageInvalidFileError UserControl63 = new MessageInvalidFileError();
                    UserControl63.Margin = new Thickness(0, 16, 10, 0);
                    UserControl63.SetFileName(DataObject as string);
                    Title = UserControl63.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl63);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageWhatIsHotSwap:
                    MessageWhatIsHotSwap UserControl87 = new MessageWhatIsHotSwap();
                    UserControl87.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl87.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl87);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageGetParameterChoice:
                    MessageGetParameterChoice UserControl172 = new MessageGetParameterChoice();
                    UserControl172.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl172.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl172);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageNoPluginForExistingFirmwareWarning:
                    MessageNoPluginForExistingFirmwareWarning UserControl89 = new MessageNoPluginForExistingFirmwareWarning();
                    UserControl89.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl89.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl89);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDowngradeFirmwareWarning:
                    MessageDowngradeFirmwareWarning UserControl90 = new MessageDowngradeFirmwareWarning();
                    UserControl90.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl90.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl90);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageCustomerFirmwareUpdateWarning:
                    MessageCustomerFirmwareUpdateWarning UserControl91 = new MessageCustomerFirmwareUpdateWarning();
                    UserControl91.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl91.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl91);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageNoUSBScannersFound:
                    MessageNoUSBScannersFound UserControl100 = new MessageNoUSBScannersFound();
                    UserControl100.Margin = new Thickness(0, 16, 10, 0);
                    // DataObject must be a boxed bool. A null or non-bool value throws during the
                    // unboxing cast.
                    UserControl100.setMode((bool)DataObject);
                    Title = UserControl100.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl100);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDSLNoUSBScannersFound:
                    MessageNoUSBScannersFoundDSL UserControl101 = new MessageNoUSBScannersFoundDSL();
                    UserControl101.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl101.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl101);
                    break;  

                case GlobalEnumerations.MessageDialogType.MessageDSLOpen:
                    MessageDSLOpen UserControl103 = new MessageDSLOpen();
                    UserControl103.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl103.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl103);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDSLSwitchMode:
                    MessageDSLOpen UserControl104 = new MessageDSLOpen();
                    UserControl104.Margin = new Thickness(0, 16, 10, 0);
                    // MessageDSLSwitchMode reuses the MessageDSLOpen panel and only changes its
                    // mode before the title is read, so the title reflects the switched mode.
                    UserControl104.SwitchToDirectAccessMode();
                    Title = UserControl104.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl104);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDSLErrorMessage:
                    MessageDSLError UserControl102 = new MessageDSLError();
                    UserControl102.Margin = new Thickness(0, 16, 10, 0);
                    UserControl102.SetErrorDetails(DataObject as string);
                    Title = UserControl102.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl102);
                    break;
                   

                case GlobalEnumerations.MessageDialogType.MessageFirmwareSelectError:
                    MessageFirmwareSelectError UserControl92 = new MessageFirmwareSelectError();
                    UserControl92.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl92.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl92);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageFirmwareUpdateScannerError:
                    MessageFirmwareUpdateScannerError UserControl95 = new MessageFirmwareUpdateScannerError();
                    UserControl95.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl95.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl95);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageConfigIncompatible:
                    MessageConfigIncompatible UserControl43 = new MessageConfigIncompatible();
                    UserControl43.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl43.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl43);
                    break;
                    

                case GlobalEnumerations.MessageDialogType.MessageConfigFirmwareIncompatible:
                    MessageConfigFirmwareIncompatible UserControl44 = new MessageConfigFirmwareIncompatible();
                    UserControl44.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl44.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl44);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageFirmwareDownloadNotSupportedError:
                    MessageFirmwareDownloadNotSupportedError UserControl93 = new MessageFirmwareDownloadNotSupportedError();
                    UserControl93.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl93.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl93);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageCableSettingsChanged:
                    MessageCableSettingsChangedWarning UserControl97 = new MessageCableSettingsChangedWarning();
                    UserControl97.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl97.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl97);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageWarningFirmwareBluetoothRestriction:
                    MessageFirmwareUpdateRestrictionForBluetooth UserControl94 = new MessageFirmwareUpdateRestrictionForBluetooth();
                    UserControl94.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl94.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl94);
                    break;  

                case GlobalEnumerations.MessageDialogType.MessageOtherFirmwareVersionSelected:
                    // DataObject must be a ScannerPlugInVersion. The false argument distinguishes
                    // this case from MessageMDFPluginVersionUpdated, which builds the same panel
                    // with true.
                    MessageLatestPluginSelected UserControl98 = new MessageLatestPluginSelected((NGSolutionGlobals.ScannerPlugInVersion)DataObject,false);
                    UserControl98.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl98.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl98);
                    break;

                case GlobalEnumerations.MessageDialogType.MessagePreferencesReset:
                    MessagePreferencesReset UserControl105 = new MessagePreferencesReset();
                    UserControl105.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl105.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl105);
                    break;
                   
                case GlobalEnumerations.MessageDialogType.MessagePreferencesExit:
                    MessagePreferencesExit UserControl106 = new MessagePreferencesExit();
                    UserControl106.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl106.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl106);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDataViewClearEvents:
                    MessageDataViewClearLog UserControl109 = new MessageDataViewClearLog();
                    UserControl109.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl109.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl109);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDataViewExitSession:
                    MessageDataViewExitSession UserControl111 = new MessageDataViewExitSession();
                    UserControl111.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl111.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl111);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDataViewScannerBusy:
                    MessageDataViewScannerBusy UserControl112 = new MessageDataViewScannerBusy();
                    UserControl112.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl112.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl112);
                    break; 

                case GlobalEnumerations.MessageDialogType.MessageDataViewDeleteImage:
                    MessageDataViewDeleteImage UserControl113 = new MessageDataViewDeleteImage();
                    UserControl113.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl113.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl113);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDataViewDeleteAllImages:
                    MessageDataViewDeleteAllImages UserControl110 = new MessageDataViewDeleteAllImages();
                    UserControl110.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl110.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl110);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDataViewScannerError:
                    MessageScannerSelectedInDataViewWarning UserControl114 = new MessageScannerSelectedInDataViewWarning();
                    UserControl114.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl114.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl114);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDataViewBluetoothWarning:
                    MessageDataViewBluetoothWarning UserControl115 = new MessageDataViewBluetoothWarning();
                    UserControl115.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl115.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl115);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDataViewDataLogFullWarning:
                    MessageDataViewDataLogFullWarning UserControl116 = new MessageDataViewDataLogFullWarning();
                    UserControl116.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl116.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl116);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDataViewImageLogFullWarning:
                    MessageDataViewImageLogFullWarning UserControl117 = new MessageDataViewImageLogFullWarning();
                    UserControl117.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl117.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl117);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDataViewSaveDataWarning:
                    MessageDataViewSaveDataWarning UserControl118 = new MessageDataViewSaveDataWarning();
                    UserControl118.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl118.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl118);
                    break; 

                case GlobalEnumerations.MessageDialogType.MessageDataViewPlugInMissMatch:
                    MessageDataViewPlugInMissMatch UserControl119 = new MessageDataViewPlugInMissMatch();
                    UserControl119.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl119.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl119);
                    break;


                case GlobalEnumerations.MessageDialogType.MessageDataViewSaveImageSettingsWarning:
                    MessageDataViewSaveImageSettingsWarning UserControl120 = new MessageDataViewSaveImageSettingsWarning();
                    UserControl120.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl120.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl120);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDataViewLoadSettingsBeforeCaptureWarning:
                    MessageDataViewLoadSettingsBeforeCaptureWarning UserControl121 = new MessageDataViewLoadSettingsBeforeCaptureWarning();
                    UserControl121.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl121.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl121);
                    break;


                case GlobalEnumerations.MessageDialogType.MessageDataViewLoadSettingsBeforeScrollWarning:
                    MessageDataViewLoadSettingsBeforeScrollWarning UserControl122 = new MessageDataViewLoadSettingsBeforeScrollWarning();
                    UserControl122.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl122.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl122);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageImageSettingsBaseLine:
                    MessageImageSettingsBaseLine UserControl123 = new MessageImageSettingsBaseLine();
                    UserControl123.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl123.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl123);
                    break;


                case GlobalEnumerations.MessageDialogType.MessageFirmwareBluetoothMultipointWarning:
                    MessageFirmwareBluetoothMultipointWarning UserControl96 = new MessageFirmwareBluetoothMultipointWarning();
                    UserControl96.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl96.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl96);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageSMSOpenFileNotFoundError:
                    MessageSMSOpenFileNotFoundError UserControl125 = new MessageSMSOpenFileNotFoundError();
                    UserControl125.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl125.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl125);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageCompatibleConfigWarning:
                    MessageCompatibleConfigWarning UserControl37 = new MessageCompatibleConfigWarning();
                    UserControl37.Margin = new Thickness(0, 16, 10, 0);
                    // DataObject must be an IncompatiblePluginDialogData. The direct cast throws
                    // InvalidCastException for another type and passes null through unchanged.
                    UserControl37.SetFirmwareState((IncompatiblePluginDialogData)DataObject);
                    Title = UserControl37.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl37);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageSMSOpenValidationError:
                    MessageSMSOpenValidationError UserControl126 = new MessageSMSOpenValidationError();
                    UserControl126.Margin = new Thickness(0, 16, 10, 0);
                    UserControl126.SetSMSFileName(DataObject as string);
                    Title = UserControl126.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl126);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageSMSWarningDeleteDevice:
                    MessageSMSDeleteDeviceWarning UserControl127 = new MessageSMSDeleteDeviceWarning();
                    UserControl127.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl127.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl127);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageSMSPackageIncompleteWarning:
                    MessageSMSPackageIncompleteWarning UserControl128 = new MessageSMSPackageIncompleteWarning();
                    UserControl128.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl128.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl128);
                    break;
                
                case GlobalEnumerations.MessageDialogType.MessageGenericWhatIsthis:
                    // DataObject must be a string[] with at least two entries, passed as the
                    // panel's first two constructor arguments.
                    MessageGenericWhatIsthis UserControl129 = new MessageGenericWhatIsthis(((string[])DataObject)[0],((string[])DataObject)[1]);
                    // Entries 2 and 3 are used only when the array has exactly four elements and
                    // neither entry is null. Arrays of length 2, 3 or 5 simply get no hyperlink,
                    // and no exception is raised.
                    if (((string[])DataObject).Length == 4 && ((string[])DataObject)[2] != null && ((string[])DataObject)[3] != null)
                    {
                        UserControl129.SetHyperlink(((string[])DataObject)[2], ((string[])DataObject)[3]);
                    }
                    UserControl129.Margin = new Thickness(0, 16, 10, 0);
                        Title = UserControl129.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl129);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageGenericWhatIsthisIncWidth:
                    // Same string[] contract as MessageGenericWhatIsthis. The only difference is
                    // the IncreaseTextWidth call below.
                    MessageGenericWhatIsthis UserControl130 = new MessageGenericWhatIsthis(((string[])DataObject)[0],((string[])DataObject)[1]);
                    if (((string[])DataObject).Length == 4 && ((string[])DataObject)[2] != null && ((string[])DataObject)[3] != null)
                    {
                        UserControl130.SetHyperlink(((string[])DataObject)[2], ((string[])DataObject)[3]);
                    }
                    UserControl130.IncreaseTextWidth();

                    UserControl130.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl130.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl130);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageSMSWarningDeviceLimitExceededWarning:
                    MessageSMSDeviceLimitExceedError UserControl132 = new MessageSMSDeviceLimitExceedError();
                    UserControl132.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl132.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl132);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageSMSNoConfigFileSelectedWarning:
                    MessageSMSNoConfigFileSelectedError UserControl133 = new MessageSMSNoConfigFileSelectedError();
                    // true and false select between the two texts of this shared panel; the
                    // no-folder case further down passes false.
                    UserControl133.setText(true);
                    UserControl133.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl133.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl133);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageSavedUnsavedSMSDataWarning:
                    MessageSavedUnsavedSMSDataWarning UserControl134 = new MessageSavedUnsavedSMSDataWarning();
                    UserControl134.SetPackageName(DataObject as string);
                    UserControl134.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl134.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl134);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageSMSEventSelectionError:
                    MessageSMSEventSelectionError UserControl135 = new MessageSMSEventSelectionError();
                    UserControl135.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl135.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl135);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageSMSConfigIncompatible:
                    // DataObject must be a string[] with at least two entries, passed in order to
                    // the panel constructor.
                    MessageSMSConfigIncompatible UserControl136 = new MessageSMSConfigIncompatible(((string[])DataObject)[0], ((string[])DataObject)[1]);
                    UserControl136.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl136.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl136);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageAddNewDeviceGroup:
                    MessageAddNewDeviceGroup UserControl138 = new MessageAddNewDeviceGroup();
                    UserControl138.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl138.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl138);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageChangeModelInDevice:
                    MessageChangeModelInDeviceGroup UserControl139 = new MessageChangeModelInDeviceGroup();
                    UserControl139.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl139.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl139);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageSMSWarningDeviceAlreadySelectedError:
                    MessageSMSDeviceAlreadySelectedError UserControl140 = new MessageSMSDeviceAlreadySelectedError();
                    UserControl140.SetMessage(false);
                    UserControl140.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl140.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl140);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageCheckForUpdatesScannerNotFoundInfo:
                    // DataObject must be a SortedDictionary keyed by string with
                    // ScannerPlugInVersion values; the direct cast throws for any other type.
                    MessageCheckForUpdatesScannerNotFoundInfo UserControl142 = new MessageCheckForUpdatesScannerNotFoundInfo((SortedDictionary<String, ScannerPlugInVersion>)DataObject);
                    UserControl142.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl142.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl142);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageDataFormatterEnableParsingMessage:
                    DLEnableParsingMessage DLMessageEnableParsing = new DLEnableParsingMessage();
                    DLMessageEnableParsing.Margin = new Thickness(0, 16, 10, 0);
                    Title = DLMessageEnableParsing.tbEnableMessageTitle.Text;
                    gdChildContainer.Children.Add(DLMessageEnableParsing);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageDataFormatterDateFormat:
                    // The panel receives the parameter by ref. Whatever it assigns there changes
                    // only this method's local parameter and never reaches the DataObject property
                    // or the caller, so the panel's result has to be read from the panel itself.
                    DLDateFormat DLDateInfoDialog = new DLDateFormat(ref DataObject);
                    DLDateInfoDialog.Margin = new Thickness(0, 16, 10, 0);
                    // These data-formatter panels expose their title through DialogName instead of
                    // a title text block.
                    Title = DLDateInfoDialog.DialogName;
                    gdChildContainer.Children.Add(DLDateInfoDialog);
                    break;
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
                case GlobalEnumerations.MessageDialogType.MessageDataFormatterDFLib:
                    MessageDataViewCustomDefaultsWarning UserControl124 = new MessageDataViewCustomDefaultsWarning();
                    UserControl124.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl124.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl124);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageStatsConfirmClosingTab:
                    StatisticsCloseTab StatsCloseTabDialog = new StatisticsCloseTab(DataObject as string);
                    StatsCloseTabDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = StatsCloseTabDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(StatsCloseTabDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageStatsResetCategory:
                    StatisticsResetCategory StatsResetCategoryDialog = new StatisticsResetCategory();
                    StatsResetCategoryDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = StatsResetCategoryDialog.tbTitle.Text;
                    gdChildContainer.Children.Add(StatsResetCategoryDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageSTATSWarningStagePackageIncompleteError:
                    MessageStagingPackageIncompleteWarning UserControl167 = new MessageStagingPackageIncompleteWarning();
                    UserControl167.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl167.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl167);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageSTATSSavedUnSavedStagingDataWarning:
                    MessageSavedUnsavedStagingDataWarning UserControl168 = new MessageSavedUnsavedStagingDataWarning();
                    UserControl168.SetPackageName(DataObject as string);
                    UserControl168.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl168.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl168);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageSTATSOpenFlashDriveFileNotFoundError:
                    StagingFlashDriveFileNotFound UserControl169 = new StagingFlashDriveFileNotFound();
                    UserControl169.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl169.tbTitle.Text;
                    gdChildContainer.Children.Add(UserControl169);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageStatsOpenFileNotFoundErrorStagingParameters:
                    MessageSTATOpenFileNotFoundError UserControl166 = new MessageSTATOpenFileNotFoundError();
                    UserControl166.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl166.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl166);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageFIleFolderExistsError:
                    MessageFolderExistsError UserControl170 = new MessageFolderExistsError();
                    UserControl170.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl170.GetMessageTitle();
                    gdChildContainer.Children.Add(UserControl170);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageSMSWarningDeviceLimitExceededWarningStagingFlash:
                    MessageSMSDeviceLimitExceedError MessageSMSDeviceLimitExceedErrorFlashDialog = new MessageSMSDeviceLimitExceedError();
                    MessageSMSDeviceLimitExceedErrorFlashDialog.Margin = new Thickness(0, 16, 10, 0);
                    // Same panel as MessageSMSWarningDeviceLimitExceededWarning, with IsFlashDrive
                    // set before the title is read so the flash-drive wording is used.
                    MessageSMSDeviceLimitExceedErrorFlashDialog.IsFlashDrive = true;
                    Title = MessageSMSDeviceLimitExceedErrorFlashDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageSMSDeviceLimitExceedErrorFlashDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageSameFIrmwareDetectionWarningMessage:
                    // DataObject must be a boxed bool; null throws during unboxing.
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
                case GlobalEnumerations.MessageDialogType.MessageSMSWarningNoFolderSelectedWarning:
                    MessageSMSNoConfigFileSelectedError MessageSMSNoConfigFileSelectedErrorDialog = new MessageSMSNoConfigFileSelectedError();
                    MessageSMSNoConfigFileSelectedErrorDialog.setText(false);
                    MessageSMSNoConfigFileSelectedErrorDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageSMSNoConfigFileSelectedErrorDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageSMSNoConfigFileSelectedErrorDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageDataFormatterDFGender:
                    DLGenderFormat DLGenderInfo = new DLGenderFormat(ref DataObject);
                    DLGenderInfo.Margin = new Thickness(0, 16, 10, 0);
                    Title = DLGenderInfo.DialogName;
                    gdChildContainer.Children.Add(DLGenderInfo);
                    break;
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
                case GlobalEnumerations.MessageDialogType.MessageCheckForUpdatesNetworkRequirements:
                    CheckForUpdatesNetworkRequirements UserControl179 = new CheckForUpdatesNetworkRequirements();
                    UserControl179.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl179.tbkMessageTitle.Text;
                    gdChildContainer.Children.Add(UserControl179);
                    break;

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
                case GlobalEnumerations.MessageDialogType.MessageLS2208Select:
                    MessageDialogLS2208SelectScanner MessageDialogSelectScanner = new MessageDialogLS2208SelectScanner();
                    MessageDialogSelectScanner.Margin = new Thickness(0, 16, 10, 0);
                    Title = MessageDialogSelectScanner.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MessageDialogSelectScanner);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageSMSDisableParameterBarcodes:
                    SMSConfirmDisableParamBarcodes UserControl145 = new SMSConfirmDisableParamBarcodes();
                    UserControl145.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl145.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl145);
                    break;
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
                case GlobalEnumerations.MessageDialogType.MessageSTATSOpenDeviceFileNotFoundError:
                    MessageSMSDeviceAlreadySelectedError UserControl175 = new MessageSMSDeviceAlreadySelectedError();
                    // The DeviceAlreadySelected panel is reused here with true, while the SMS
                    // device case passes false.
                    UserControl175.SetMessage(true);
                    UserControl175.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl175.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl175);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageBattDefinition:
                    // DataObject must be a List of StatDefinitionItem; the next case expects a
                    // Dictionary of string to such lists.
                    StatisticsBattDefinition StatsBattDialog = new StatisticsBattDefinition((List<StatDefinitionItem>)DataObject);
                    StatsBattDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = StatsBattDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(StatsBattDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageStatsDefinition:
                    StatsAllDefinitions StatsDefinitionDialog = new StatsAllDefinitions((Dictionary<string, List<StatDefinitionItem>>)DataObject);
                    StatsDefinitionDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = StatsDefinitionDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(StatsDefinitionDialog);
                    break;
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
                case GlobalEnumerations.MessageDialogType.MessageSearchBarHelp:
                    MessageSearchBarHelp UserControl215 = new MessageSearchBarHelp();
                    UserControl215.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl215.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl215);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageStatsSlowestDecodeHelp:
                    MessageStatsSlowestDecodeHelp UserControl216 = new MessageStatsSlowestDecodeHelp();
                    UserControl216.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl216.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl216);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageStatsNoDecodesToAnalyze:
                    MessageStatsNoDecodesAvailable UserControl217 = new MessageStatsNoDecodesAvailable();
                    UserControl217.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl217.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl217);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageBTPairing:
                    MessagePairOverBluetooth PairOverBtMessage = new MessagePairOverBluetooth();
                    PairOverBtMessage.Margin = new Thickness(0, 16, 10, 0);
                    // The barcode is generated before the panel is shown, so it is already present
                    // when the window opens.
                    PairOverBtMessage.GenerateBarcode();
                    Title = PairOverBtMessage.tbkMessageTitle.Text.ToString();
                    // This is the only place pairOverBTDialog is replaced. The Bluetooth getters
                    // then report what the user did in this hosted panel, not in the placeholder
                    // created with the window.
                    pairOverBTDialog = PairOverBtMessage;
                    gdChildContainer.Children.Add(PairOverBtMessage);
                    break;
                case GlobalEnumerations.MessageDialogType.Message123Disabled:
                    Message123ScanDisabledWarning DataFormatter123Error = new Message123ScanDisabledWarning();
                    DataFormatter123Error.Margin = new Thickness(0, 16, 10, 0);
                    Title = DataFormatter123Error.tbTitle.Text.ToString();
                    gdChildContainer.Children.Add(DataFormatter123Error);
                    break;
                case GlobalEnumerations.MessageDialogType.Message_MDFRuleLimitCrossed:
                     MessageMDFRuleLimitExceeded lRuleLimitCrossed = new MessageMDFRuleLimitExceeded();
                    lRuleLimitCrossed.Margin = new Thickness(0, 16, 10, 0);
                    Title = lRuleLimitCrossed.tbkMessageTitle.Text.ToString();
                    // DataObject must be a boxed int. Its decimal text replaces every
                    // "##NO_OF_RULES##" in the panel message; for example, 25 turns "limit of
                    // ##NO_OF_RULES## rules" into "limit of 25 rules".
                    lRuleLimitCrossed.tbkUserMessage.Text = lRuleLimitCrossed.tbkUserMessage.Text.Replace("##NO_OF_RULES##", ((int)DataObject).ToString());
                    gdChildContainer.Children.Add(lRuleLimitCrossed);
                    break;
                case GlobalEnumerations.MessageDialogType.Message_MDF_Barcode_Report_Warning:
                    MessageMDFBarcodeReportWarning BarcodeReport_Warning = new MessageMDFBarcodeReportWarning();
                    BarcodeReport_Warning.Margin = new Thickness(0, 16, 10, 0);
                    Title = BarcodeReport_Warning.tbTitle.Text.ToString();
                    gdChildContainer.Children.Add(BarcodeReport_Warning);
                    break;
                case GlobalEnumerations.MessageDialogType.Message_MDFAddRuleMemoryError:
                    MessageMDFAddRuleMemoryError UserControl159 = new MessageMDFAddRuleMemoryError();
                    UserControl159.Margin = new Thickness(0, 16, 10, 0);
                    UserControl159.SetMemoryLimit(DataObject as string);
                    Title = UserControl159.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl159);
                    break;
                case GlobalEnumerations.MessageDialogType.Message_MDFEditRuleMemoryError:
                    MessageMDFEditRuleMemoryError UserControl160 = new MessageMDFEditRuleMemoryError();
                    UserControl160.Margin = new Thickness(0, 16, 10, 0);
                    UserControl160.SetMemoryLimit(DataObject as string);
                    Title = UserControl160.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl160);
                    break;
                case GlobalEnumerations.MessageDialogType.Message_MDFPrefSymbolMemoryError:
                    MessagePrefSymbMemoryError Prefandpost = new MessagePrefSymbMemoryError();
                    Prefandpost.Margin = new Thickness(0, 16, 10, 0);
                    Prefandpost.SetMemoryLimit(DataObject as string);
                    Title = Prefandpost.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(Prefandpost);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageMDFVersionInfo:
                    MessageMDFVersionInfo UserControl200 = new MessageMDFVersionInfo();
                    UserControl200.Margin = new Thickness(0, 16, 10, 0);
                    // DataObject is expected to be MDFGlobalData. Another type reaches SetVersions
                    // as null.
                    UserControl200.SetVersions(DataObject as MDFGlobalData);
                    Title = UserControl200.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl200);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageMDFVersionHelp:
                    MessageMDFHelp UserControl201 = new MessageMDFHelp();
                    UserControl201.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl201.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl201);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageMDFPluginVersionCompatibility:
                    // DataObject is expected to map IncompatibleMDFInfo to text. The bool is false
                    // here and true in the load-config case below, which picks the panel's
                    // variant.
                    MessageMulticodeIncompatibilityWarning UserControl40 = new MessageMulticodeIncompatibilityWarning((DataObject as Dictionary<GlobalEnumerations.IncompatibleMDFInfo, String>), false);
                    UserControl40.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl40.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl40);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageMDFLoadConfigVersionCompatibility:
                    MessageMulticodeIncompatibilityWarning UserControl41 = new MessageMulticodeIncompatibilityWarning((DataObject as Dictionary<GlobalEnumerations.IncompatibleMDFInfo, String>), true);
                    UserControl41.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl41.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl41);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageMDFFirmwareCompatible:
                    MessageCompatibleConfigWarning UserControl39 = new MessageCompatibleConfigWarning();
                    UserControl39.Margin = new Thickness(0, 16, 10, 0);
                    UserControl39.SetFirmwareState((IncompatiblePluginDialogData)DataObject);
                    // SetMDFWarning runs after SetFirmwareState, so the MDF wording is applied on
                    // top of the firmware state.
                    UserControl39.SetMDFWarning();
                    Title = UserControl39.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl39);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageMDFPluginVersionUpdated:
                    MessageLatestPluginSelected UserControl99 = new MessageLatestPluginSelected((NGSolutionGlobals.ScannerPlugInVersion)DataObject, true);
                    UserControl99.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl99.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl99);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageMDFPluginNotFoundError:
                    MessageMDFLoadConfigError GetMDFToolNotFound = new MessageMDFLoadConfigError();
                    GetMDFToolNotFound.Margin = new Thickness(0, 16, 10, 0);
                    Title = GetMDFToolNotFound.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(GetMDFToolNotFound);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageMDFWarningForSMS:
                    MessageSMSWarningForMDF UserControl137 = new MessageSMSWarningForMDF(DataObject as Dictionary<GlobalEnumerations.IncompatibleMDFInfo, String>);
                    UserControl137.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl137.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl137);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageMDFAdvOptions:
                    MessageMDFAdvOptions MDFAdvOptions1 = new MessageMDFAdvOptions(DataObject as MDFAdvSettingsData);
                    MDFAdvOptions1.Margin = new Thickness(0, 16, 10, 0);
                    // The handler stores the edited settings in ReturnDataObject. After the window
                    // closes, the caller reads the updated MDFAdvSettingsData there; it stays null
                    // if SaveChanges never fires.
                    MDFAdvOptions1.SaveChanges += new MessageMDFAdvOptions.SaveChangesDelegate(TempMessage141_SaveChanges);                   
                    Title = MDFAdvOptions1.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MDFAdvOptions1);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageMDFAdvSettingsHelp:
                    MessageMDFAdvHelp MDFAdvOptions2 = new MessageMDFAdvHelp();
                    MDFAdvOptions2.Margin = new Thickness(0, 16, 10, 0);
                    Title = MDFAdvOptions2.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MDFAdvOptions2);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageMDFAdvSettingsNotSupported:
                    MessageMDFAdvSettingsNotSupported MDFAdvOptions3 = new MessageMDFAdvSettingsNotSupported();
                    MDFAdvOptions3.Margin = new Thickness(0, 16, 10, 0);
                    Title = MDFAdvOptions3.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MDFAdvOptions3);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageMDFPatternMatchHelp:
                    MessageMDFPatternMatchHelp MDFAdvPatMatchHelpMsgDialog = new MessageMDFPatternMatchHelp();
                    MDFAdvPatMatchHelpMsgDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MDFAdvPatMatchHelpMsgDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MDFAdvPatMatchHelpMsgDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageMDFDeleteGroupMessage:
                    // DataObject must be a boxed int; null throws during unboxing.
                    MessageDeleteMDFGroup UserControl207 = new MessageDeleteMDFGroup((int)DataObject);
                    UserControl207.Margin = new Thickness(0, 16, 10, 0);
                    Title = UserControl207.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(UserControl207);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageMDFSaveConfigurationWarning:
                    SaveMDFConfig SaveMDFConfigDialog = new SaveMDFConfig();
                    SaveMDFConfigDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = SaveMDFConfigDialog.tbTitle.Text;
                    gdChildContainer.Children.Add(SaveMDFConfigDialog);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageMDFMemoryDisplayMessage:
                    // DataObject is expected to be an MDFParaCat; another type gives the panel
                    // null.
                    MDFMemoryDisplay MDFMemory = new MDFMemoryDisplay(DataObject as MDFParaCat);
                    MDFMemory.Margin = new Thickness(0, 16, 10, 0);
                    Title = MDFMemory.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MDFMemory);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageMDFSwitchModes:
                    WarningMesageSwitchingBetweenScripting tempMsg1Mdf = new WarningMesageSwitchingBetweenScripting();
                    // The same warning panel serves both scripting switches. Only the message text
                    // differs, and both use the same title resource.
                    tempMsg1Mdf.SetMessage(NGDialogsRes.UDI_ContentSwitchingToMDF);
                    // This is the private ShowDialog(UserControl, string) helper at the end of the
                    // class, not Window.ShowDialog. It sets the 16-unit top margin and the title,
                    // then hosts the control.
                    ShowDialog(tempMsg1Mdf, NGDialogsRes.WarningProceedingMa_Message699);
                    break;
                case GlobalEnumerations.MessageDialogType.MessageMDFEnableParsingMessage:

                    // The UDI panels use a 0 top margin, whereas the other panels use 16.
                    UDIWarnDialog.Margin = new Thickness(0, 0, 10, 0);
                    Title = NGDialogsRes.MDF_TitleEnableMDFParsing;
                    UDIWarnDialog.MessageContent = NGDialogsRes.MDF_ContentEnableMDFParsing;
                    // YesNo is set explicitly here and for UDI parsing. The reset and clear-all
                    // confirmations below leave the panel's default buttons.
                    UDIWarnDialog.ButtonActions = NGDialogs.UDIWarningDialog.ButtonAction.YesNo;
                    gdChildContainer.Children.Add(UDIWarnDialog);
                    break;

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
                case GlobalEnumerations.MessageDialogType.MessageUDIParsingMemoryDisplayMessage:
                    // DataObject is expected to be a UDIParsingParaCat; another type gives the
                    // panel null.
                    ShowDialog(new UDIMemoryDisplay(DataObject as UDIParsingParaCat), NGDialogsRes.UDI_MemoryUsed);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageUDIOtherSettings:
                    // DataObject is expected to be a Scanner.
                    ShowDialog(new UDIOtherSettings(DataObject as Scanner), NGDialogsRes.UDI_OtherSettings);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageUDISwitchModes:
                    WarningMesageSwitchingBetweenScripting tempMsg1Udi = new WarningMesageSwitchingBetweenScripting();
                    tempMsg1Udi.SetMessage(NGDialogsRes.MDF_ContentSwitchingToUDI);
                    ShowDialog(tempMsg1Udi, NGDialogsRes.WarningProceedingMa_Message699);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageUDIEnableParsingMessage:

                    UDIWarnDialog.Margin = new Thickness(0, 0, 10, 0);
                    Title = NGDialogsRes.UDI_TitleEnableUDIParsing;
                    UDIWarnDialog.MessageContent = NGDialogsRes.UDI_ContentEnableUDIParsing;
                    UDIWarnDialog.ButtonActions = NGDialogs.UDIWarningDialog.ButtonAction.YesNo;
                    gdChildContainer.Children.Add(UDIWarnDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageUDIInformation:

                    // The shared UDIErrDialog instance serves several message types. Each case
                    // sets its own message and title, so nothing carries over because each call
                    // hosts at most one.
                    UDIErrDialog.Margin = new Thickness(0, 0, 10, 0);
                    Title = NGDialogsRes.UDI_TitleEnableParsing;
                    UDIErrDialog.SetMessage(NGDialogsRes.UDI_ContentEnableParsing);
                    gdChildContainer.Children.Add(UDIErrDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageUDIDeleteField:

                    UDIErrDialog.Margin = new Thickness(0, 0, 10, 0);
                    Title = NGDialogsRes.UDI_DeleteAField;
                    UDIErrDialog.SetMessage(NGDialogsRes.UDI_ToDeleteFieldClickRed);

                    // The pack URI loads the image from the NGRDVault assembly's resources, so
                    // that assembly must be referenced and must contain the file.
                    UDIErrDialog.SetImage("pack://application:,,,/NGRDVault;component/images/icons/DL/DL_DeleteError.png");

                    gdChildContainer.Children.Add(UDIErrDialog);
                    break;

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

                case GlobalEnumerations.MessageDialogType.MessageUDIShowAIParen:
                    UDIInfoDialog.Margin = new Thickness(0, 0, 10, 0);
                    // DataObject must be a Scanner whose UdiParameterCat chain down to FieldFormat
                    // is fully populated. A null anywhere along it throws NullReferenceException.
                    Title = (DataObject as Scanner).UdiParameterCat.GlobalData.GlobalSettings.FieldFormat.AIParenthesisContentHeading;
                    UDIInfoDialog.SetMessage((DataObject as Scanner).UdiParameterCat.GlobalData.GlobalSettings.FieldFormat.AIParenthesisContentDescription);
                    gdChildContainer.Children.Add(UDIInfoDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageUDIParsingStandardsHelpMsg:

                    UDIInfoDialog.SetMessage(NGDialogsRes.UDI_ParsingStandardHelpContent);
                    // Going through the helper gives this panel a 16 top margin, unlike the UDI
                    // cases that add UDIInfoDialog directly with 0.
                    ShowDialog(UDIInfoDialog, NGDialogsRes.UDI_ParsingStandardHelpTitle);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageUDIShowAIFieldNumber:
                    // DataObject must be a Scanner with a populated FieldFormat. The message joins
                    // the field-number description and the parenthesis description on separate
                    // lines.
                    Scanner tempscanner = (DataObject as Scanner);
                    UDIInfoDialog.SetMessage(tempscanner.UdiParameterCat.GlobalData.GlobalSettings.FieldFormat.AIFieldNumberContentDescription + Environment.NewLine + tempscanner.UdiParameterCat.GlobalData.GlobalSettings.FieldFormat.AIParenthesisContentDescription);
                    ShowDialog(UDIInfoDialog, tempscanner.UdiParameterCat.GlobalData.GlobalSettings.FieldFormat.AIFieldNumberContentHeading);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageUDISetSessionTimeOut:

                    // Same Scanner requirement, read through SessionTimeOut; the heading becomes
                    // the title via the helper.
                    UDIInfoDialog.SetMessage((DataObject as Scanner).UdiParameterCat.GlobalData.GlobalSettings.SessionTimeOut.ContentDescription);
                    ShowDialog(UDIInfoDialog, (DataObject as Scanner).UdiParameterCat.GlobalData.GlobalSettings.SessionTimeOut.ContentHeading);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageUDISetPrioritizationTime:
                    
                    UDIInfoDialog.Margin = new Thickness(0, 0, 10, 0);
                    // Same Scanner requirement, read through PrioritizationTime.
                    Title = (DataObject as Scanner).UdiParameterCat.GlobalData.GlobalSettings.PrioritizationTime.ContentHeading;
                    UDIInfoDialog.SetMessage((DataObject as Scanner).UdiParameterCat.GlobalData.GlobalSettings.PrioritizationTime.ContentDescription);
                    gdChildContainer.Children.Add(UDIInfoDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.MessageUDISetDiscardBarcodes:

                    UDIInfoDialog.Margin = new Thickness(0, 0, 10, 0);
                    // Same Scanner requirement, read through DiscardBarcodes.
                    Title = (DataObject as Scanner).UdiParameterCat.GlobalData.GlobalSettings.DiscardBarcodes.DiscardBarcodesContentHeading;
                    UDIInfoDialog.SetMessage((DataObject as Scanner).UdiParameterCat.GlobalData.GlobalSettings.DiscardBarcodes.DiscardBarcodesContentDescription);
                    gdChildContainer.Children.Add(UDIInfoDialog);
                    break;


                case GlobalEnumerations.MessageDialogType.MessageUDISetDecimalPoint:

                    UDIInfoDialog.Margin = new Thickness(0, 0, 10, 0);
                    // Same Scanner requirement, read through FieldFormat's decimal-point texts.
                    Title = (DataObject as Scanner).UdiParameterCat.GlobalData.GlobalSettings.FieldFormat.DecimalPointContentHeading;
                    UDIInfoDialog.SetMessage((DataObject as Scanner).UdiParameterCat.GlobalData.GlobalSettings.FieldFormat.DecimalPointContentDescription);
                    gdChildContainer.Children.Add(UDIInfoDialog);
                    break;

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
                    // The title and the message use the same resource string here.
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

                case GlobalEnumerations.MessageDialogType.OneScannerBusy:
                    MessageScannerBusy ScannerBusyDialog = new MessageScannerBusy();
                    ScannerBusyDialog.Margin = new Thickness(0, 16, 10, 0);
                    ScannerBusyDialog.SetScannerDetails((DataObject as RSMScanner).Model, (DataObject as RSMScanner).SerialNumber);
                    Title = ScannerBusyDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(ScannerBusyDialog);
                    break;

                case GlobalEnumerations.MessageDialogType.ConfigMulticodeViolation:
                    MessageConfigMulticodeViolation MulticodeViolationDialog = new MessageConfigMulticodeViolation();
                    MulticodeViolationDialog.Margin = new Thickness(0, 16, 10, 0);
                    Title = MulticodeViolationDialog.tbkMessageTitle.Text.ToString();
                    gdChildContainer.Children.Add(MulticodeViolationDialog);
                    break;

                // An unlisted type hosts nothing and leaves Title unchanged, so the window opens
                // empty with its previous title.
                default:
                    break;
            }


            // WindowStyle is None, so no system caption is drawn. This label is the only place the
            // title is visible, and it is refreshed after every case.
            labDialogTitle.Content = Title;
            // Mouse.OverrideCursor applies to the whole application, not just this window. Setting
            // it to Arrow clears a busy cursor a caller may have set, and the arrow stays in force
            // after this window closes.
            Mouse.OverrideCursor = Cursors.Arrow;
        }
        /// <summary>
        /// Receives MessageMDFAdvOptions' SaveChanges; see the MessageMDFAdvOptions case for how
        /// the result reaches the caller.
        /// </summary>
        private void TempMessage141_SaveChanges(MDFAdvSettingsData AdvSettingsUpdated)
        {
            ReturnDataObject = AdvSettingsUpdated;
        }

        /// <summary>
        /// Reports the pairing panel's chosen action. READ_DEVICE_ID is returned only if
        /// pairOverBTDialog has been set to null.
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
        /// Returns the pairing panel's scanner. The fallback has empty identifiers and
        /// IPAddress.None.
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
        /// Returns the pairing panel's plug-in, or a plug-in with empty names as the fallback.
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


                switch (DialogToShow)
                {



                    case GlobalEnumerations.MessageDialogType.MessageConfigOpenPlugInNotFoundError:
                        MessageConfigOpenPlugInNotFoundError UserControl35 = new MessageConfigOpenPlugInNotFoundError();
                        UserControl35.Margin = new Thickness(0, 16, 10, 0);
                        UserControl35.SetConfigurationFileName(DataObject1 as string);
                        Title = UserControl35.tbkMessageTitle.Text.ToString();
                        gdChildContainer.Children.Add(UserControl35);
                        break;

                    case GlobalEnumerations.MessageDialogType.MessageShowVariantList:
                        // DataObject1 is expected to be a Parameter, and DataObject2 a Dictionary
                        // of Parameter keyed by string.
                        MessageShowVariantsList UserControl180 = new MessageShowVariantsList(DataObject1 as Parameter, DataObject2 as Dictionary<String, Parameter>);
                        UserControl180.Margin = new Thickness(0, 16, 10, 0);
                        Title = UserControl180.tbkMessageTitle.Text.ToString();
                        gdChildContainer.Children.Add(UserControl180);
                        break;

                    case GlobalEnumerations.MessageDialogType.MessageConfigReportText:
                        MessageConfigInfo UserControl189 = new MessageConfigInfo(DataObject1 as Scanner, DataObject2 as RSMScanner);
                        UserControl189.Margin = new Thickness(0, 16, 10, 0);
                        Title = UserControl189.tbkMessageTitle.Text.ToString();
                        gdChildContainer.Children.Add(UserControl189);
                        break;

                    case GlobalEnumerations.MessageDialogType.MessageScanToneError:
                        MessageScanToneError UserControl190 = new MessageScanToneError(DataObject1 as string, DataObject2 as string);
                        UserControl190.Margin = new Thickness(0, 16, 10, 0);
                        Title = UserControl190.tbkMessageTitle.Text.ToString();
                        gdChildContainer.Children.Add(UserControl190);
                        break;
                    case GlobalEnumerations.MessageDialogType.MessageSetScanToneWarning:
                        MessageSetScanToneWarning UserControl191 = new MessageSetScanToneWarning(DataObject1 as string, DataObject2 as string);
                        UserControl191.Margin = new Thickness(0, 16, 10, 0);
                        Title = UserControl191.tbkMessageTitle.Text.ToString();
                        gdChildContainer.Children.Add(UserControl191);
                        break;
                    case GlobalEnumerations.MessageDialogType.MessageCheckForUpdatesUpdatesFound:
                        MessageCheckForUpdatesAvailable UserControl32 = new MessageCheckForUpdatesAvailable();
                        UserControl32.Margin = new Thickness(0, 16, 10, 0);
                        Title = UserControl32.tbkMessageTitle.Text.ToString();
                        gdChildContainer.Children.Add(UserControl32);
                        break;
                    case GlobalEnumerations.MessageDialogType.MessageScannerSelectedPrefSymbolHotSwapWarning:
                        MessagePrefSymbolInfo UserControl195 = new MessagePrefSymbolInfo(DataObject1 as string);
                        UserControl195.Margin = new Thickness(0, 16, 10, 0);
                        // A non-empty string in DataObject2 overrides the panel's heading as the
                        // title. null, an empty string or a non-string keeps the heading.
                        if (!String.IsNullOrEmpty(DataObject2 as string))
                        {
                            Title = (DataObject2 as string);
                        }
                        else
                        {
                            Title = UserControl195.tbkMessageTitle.Text.ToString();
                        }
                        gdChildContainer.Children.Add(UserControl195);
                        break;

                    case GlobalEnumerations.MessageDialogType.MessageScannerSelectedMDFHotSwapWarning:
                        MessageMDFInfo UserControl197 = new MessageMDFInfo(DataObject1 as string);
                        UserControl197.Margin = new Thickness(0, 16, 10, 0);
                        if (!string.IsNullOrEmpty(DataObject2 as string))
                        {
                            Title = (DataObject2 as string);
                        }
                        else
                        {
                            Title = UserControl197.tbkMessageTitle.Text.ToString();
                        }
                        gdChildContainer.Children.Add(UserControl197);
                        break;

                    case GlobalEnumerations.MessageDialogType.MessageMDFOutpuPatternMatchHelp:
                        // Both values must be boxed bools. Otherwise the cast throws and the catch
                        // below drops the panel.
                        MDFOutputPatternMatchHelp MDFAdvPatMatchOutputHelpMsgDialog = new MDFOutputPatternMatchHelp((bool)DataObject1, (bool)DataObject2);
                        MDFAdvPatMatchOutputHelpMsgDialog.Margin = new Thickness(0, 16, 10, 0);
                        Title = MDFAdvPatMatchOutputHelpMsgDialog.tbkMessageTitle.Text.ToString();
                        gdChildContainer.Children.Add(MDFAdvPatMatchOutputHelpMsgDialog);
                        break;


                    case GlobalEnumerations.MessageDialogType.MessageUDIDateFormats:
                        // DataObject1 is expected to be a UDIParsingField and DataObject2 a
                        // Scanner. The title comes from DialogName.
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
                    case GlobalEnumerations.MessageDialogType.Message123Disabled:
                        Message123ScanDisabledWarning DataFormatter123Error = new Message123ScanDisabledWarning();
                        DataFormatter123Error.Margin = new Thickness(0, 16, 10, 0);
                        Title = DataFormatter123Error.tbTitle.Text.ToString();
                        gdChildContainer.Children.Add(DataFormatter123Error);
                        break;
                    default:
                        break;
                }

                // Mirrors Title into the custom title label, as in the single-value overload.
                labDialogTitle.Content = Title;
                Mouse.OverrideCursor = Cursors.Arrow;

            }
            catch (Exception exc)
            {
                throw;
            }
        }
        /// <summary>
        /// Copies every model of spv into the list in index order. An empty Models list adds
        /// nothing, and a null spv throws NullReferenceException.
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
        /// Caller-side storage for input data. Neither SetMessageDialogType overload reads this
        /// property, because in the single-value overload the DataObject parameter hides it.
        /// </summary>
        public object DataObject
        {
            get { return _DataObject; }
            set { _DataObject = value; }
        }
        /// <summary>
        /// Holds a result a panel hands back, such as edited MDF advanced settings. It is null when
        /// no panel sets it.
        /// </summary>
        public object ReturnDataObject
        {
            get { return _ReturnDataObject; }
            set { _ReturnDataObject = value; }
        }

        /// <summary>
        /// The user's choice, read by the caller after the window closes. It defaults to Cancel.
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
            // Only NGMessageRoutedEventArgs carries an action. Other argument types leave
            // _ActionType unchanged, but the window still closes.
            NGMessageRoutedEventArgs MessageArgs = args as NGMessageRoutedEventArgs;
            if (MessageArgs != null)
                _ActionType = MessageArgs.Action;
           
            Close();
        }

        private void btnDialogClose_Click(object sender, RoutedEventArgs e)
        {
            // The X button always reports Cancel, overriding any action recorded earlier.
            _ActionType = GlobalEnumerations.MessageActionType.Cancel;
            Close();
        }
        #endregion

        private void gdDialogMenuBar_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws InvalidOperationException unless the left button is down, so other
            // buttons are ignored here.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // With no system caption, dragging the custom menu bar is the only way to move the
                // window.
                this.DragMove();
            }
        }
        private void Exit()
        {
            this.Close();
        }

        /// <summary>
        /// Common path for panels that need no extra setup after construction. It applies the
        /// standard 16 top margin, sets Title, and hosts the control. The caller still updates
        /// labDialogTitle afterwards.
        /// </summary>
        private void ShowDialog(UserControl control, String title)
        {
            control.Margin = new Thickness(0, 16, 10, 0);
            Title = title;
            gdChildContainer.Children.Add(control);    
        }
    }
}
