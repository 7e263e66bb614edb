/*
 * Gathers the program's shared enumerations as types nested in one class, so other code names them
 * through it, as in GlobalEnumerations.ConfigurationTypes in FirmwareUpdateItem and
 * GlobalEnumerations.CheckForUpdatesType in CheckForUpdatesInfo. The class holds no fields and no
 * methods, and its enums share no state. Each enum is int-backed. ScannerBluetoothModes is the
 * only one with explicit values; every other member takes its number from its position, starting
 * at zero. So inserting, removing or reordering a member renumbers every member after it, which
 * changes the meaning of any value already stored or cast as an integer.
 */
using System;

namespace NGSolutionGlobals
{
    /// <summary>
    /// The enumerations shared by the dialogs and the rest of the program.
    /// </summary>
    public class GlobalEnumerations
    {
        /// <summary>
        /// CANCEL is 0, so a field of this type that is never set reads CANCEL; READ_DEVICE_ID is 1
        /// and SCANNER_CONNECTED is 2.
        /// </summary>
        public enum BTScannerSearch
        {
            CANCEL,
            READ_DEVICE_ID,
            SCANNER_CONNECTED
        }

        /// <summary>
        /// IndividualScannerPlugin is the only member and is 0, so CheckForUpdatesInfo.UpdateType
        /// holds it even when nobody assigns the property.
        /// </summary>
        public enum CheckForUpdatesType
        {
            IndividualScannerPlugin
        }

        /// <summary>
        /// CarriageReturn is 0, Prefix 1 and Suffix 2, so an unset value reads CarriageReturn
        /// rather than Prefix.
        /// </summary>
        public enum CodeListType
        {
            CarriageReturn,
            Prefix,
            Suffix
        }

        /// <summary>
        /// Members are in alphabetical order, so AbortChanges is 0 and is what an unassigned action
        /// reads; Submit is the last, at 6.
        /// </summary>
        public enum ConfigDialogAction
        {
            AbortChanges,
            Apply,
            Cancel,
            Continue,
            Edit,
            Save,
            Submit
        }

        /// <summary>
        /// The members are used with the spelling shown; Compatable is 0 and is the default,
        /// NotCompatable is 1 and PartiallyCompatable is 2.
        /// </summary>
        public enum ConfigurationCompatibilities
        {
            Compatable,
            NotCompatable,
            PartiallyCompatable
        }

        /// <summary>
        /// FirmwareUpdateItem.ConfigurationType uses this enum, and an item whose type is never set
        /// holds BackupAndCurrentConfiguration, the value 0.
        /// </summary>
        public enum ConfigurationTypes
        {
            BackupAndCurrentConfiguration,
            DefaultConfiguration,
            LoadConfigurationFromFile
        }

        /// <summary>
        /// Cancel is 0 and so is the default answer; the nine members run from 0 to 8, ending with
        /// UpdateThisScanner.
        /// </summary>
        public enum FindScannerAction
        {
            Cancel,
            MultipleScannerFound,
            NoScannerFoundPreferenceTool,
            NoScannerFoundTool,
            NoScannerFoundTroubleShootBarCode,
            SelectDifferent,
            ShowDSL,
            StartDSL,
            UpdateThisScanner
        }

        /// <summary>
        /// ConfigureLoadFlow is 0, so a mode left unset starts the configure-and-load flow rather
        /// than PreferenceFindScanner (1).
        /// </summary>
        public enum FindScannerMode
        {
            ConfigureLoadFlow,
            PreferenceFindScanner
        }

        /// <summary>
        /// SuccessOlder is 0, SuccessSame 1, SuccessNewer 2 and Error 3. Because Error has the
        /// highest value, a range test such as value &gt;= SuccessSame also takes in Error, so
        /// Error has to be excluded by name.
        /// </summary>
        public enum FirmwareCompareReturnCodes
        {
            SuccessOlder,
            SuccessSame,
            SuccessNewer,
            Error
        }

        /// <summary>
        /// Reboot is 0 and RebootFlowToTerminal is 1; with Reboot at zero the two cannot be
        /// combined or tested as bit flags.
        /// </summary>
        public enum FirmwareDownloadCapabilities
        {
            Reboot,
            RebootFlowToTerminal
        }

        /// <summary>
        /// The kind of file that a file-system error message is about.
        /// </summary>
        public enum IOCategory
        {
            /// <summary>
            /// Configuration is 0 and is what an unset category reads; Log, the last, is 4.
            /// </summary>
            Configuration,
            Report,
            Statistics,
            PlugIn,
            Log
        }

        public enum IncompatibleMDFInfo
        {
            /// <summary>
            /// The only member, at 0, so a value of this type can hold nothing else by name.
            /// </summary>
            OriginalPluginFirmware
        }

        /// <summary>
        /// The panels that ConfigPopupDialog hosts.
        /// </summary>
        public enum LoadDialogType
        {
            /// <summary>
            /// The 62 members take the values 0 to 61, from AFOpenConfigSelectScanner to
            /// SpecialCharacters; for example ReportBarCode1D is 29 and SelectFirmware is 60.
            /// </summary>
            AFOpenConfigSelectScanner,
            AFUpdateSelectScanner,
            AnalyzerData,
            CheckForUpdates,
            ConfigDataAction,
            ConfigDataRule,
            ConfigRuleLibrary,
            DebugConsoleNG,
            EditTimeStamp,
            FindScannerFirmwareSingleFound,
            FindScannerFirmwareSingleFoundDSL,
            FindScannerFirmwareSingleFoundDSLMultiple,
            FindStagingFlashDriveConfig,
            GetParametersSPCI,
            Mdf1dReport,
            MDFAddCode,
            MDFAddCodeType,
            MDFConfigDataAction,
            MDFConfigDataRule,
            MDFConfigPrefixSuffix,
            MDFConfigRule,
            MDFCriteriaUserControl,
            MDFPrefixSuffixSetting,
            OpenConfig,
            OpenConfigSPCI,
            OpenImportFiles,
            OpenStatsFile,
            Preferences,
            ReportAssetTracking,
            ReportBarCode1D,
            ReportBarCode1DPDF417,
            ReportBarCode1DUSBOPOS,
            ReportBarCode2D,
            ReportConfigAudit,
            ReportConfigFull,
            ReportConfigPrefSuffCodes,
            ReportConfigRuleAction,
            ReportConfigRuleText,
            ReportConfigSummary,
            ReportConfigTemplate,
            ReportCustom,
            ReportEventMessages,
            ReportLicense,
            ReportLogs,
            ReportParameterBarcodes,
            ReportPrint,
            ReportRMAT,
            ReportScannerConfigSummary,
            ReportScannerInfo,
            ReportsStatisticsAudit,
            ReportsStatisticsDetail,
            ReportsStatisticsHistory,
            ReportsStatisticsSummary,
            ReportStatistics,
            ReportStatisticsAuditFile,
            ReportStatisticsData,
            ReportStatisticsSummaryFile,
            ReportStoreLabel,
            ReportTemplatesAvailable,
            ReportTemplatesLoaded,
            SelectFirmware,
            SpecialCharacters
        }

        public enum MDFReturnCodes
        {
            /// <summary>
            /// Success is 0, so a result that was never set reads Success; MemoryExceeded is 1.
            /// </summary>
            Success,
            MemoryExceeded
        }

        /// <summary>
        /// The answer a message panel hands back to its dialog.
        /// </summary>
        public enum MessageActionType
        {
            /// <summary>
            /// Unknown is 0 and is the default, so a panel that hands back nothing reads Unknown.
            /// OK (6) and Ok (7) are separate members, as are Cancel (1) and Cancelled (2), so a
            /// test against one never matches the other.
            /// </summary>
            Unknown,
            Cancel,
            Cancelled,
            ContinueCancel,
            HotSwapHelpCancel,
            No,
            OK,
            Ok,
            Print,
            PrintTestBarCode,
            Reading,
            Save,
            SaveDataTransformation,
            Third,
            Troubleshoot,
            UDIPausSeparatorPatternSelection,
            Undo,
            Yes,
            YesTryAgain
        }

        /// <summary>
        /// The message panels that MessageDialog hosts.
        /// </summary>
        public enum MessageDialogType
        {
            /// <summary>
            /// ConfigMulticodeViolation is 0 and is what an unset dialog type reads; the 221
            /// members run to OneScannerBusy at 220. Names that differ only by case, such as
            /// MessageSTATSOpenDeviceFileNotFoundError beside MessageStatsOpenFileNotFoundError,
            /// are distinct members with their own values.
            /// </summary>
            ConfigMulticodeViolation,
            Message123Disabled,
            Message_MDF_Barcode_Report_Warning,
            Message_MDFAddRuleMemoryError,
            Message_MDFEditRuleMemoryError,
            Message_MDFPrefSymbolMemoryError,
            Message_MDFRuleLimitCrossed,
            MessageAbortBatchActionWarning,
            MessageAbortSingleActionWarning,
            MessageAddNewDeviceGroup,
            MessageADFActionMemoryError,
            MessageADFAddToLibraryNameError,
            MessageADFAddToLibrarySuccess,
            MessageADFBackToSimpleWarning,
            MessageADFCriteriaMemoryError,
            MessageADFDuplicateRuleError,
            MessageADFErrorMessage,
            MessageADFExportLibraryError,
            MessageADFExportLibrarySuccess,
            MessageADFExportRuleWarning,
            MessageADFImportRuleError,
            MessageADFImportRuleSuccess,
            MessageADFIncompatibleRuleError,
            MessageADFInvalidName,
            MessageADFRemoveActionLastWarning,
            MessageADFRemoveActionWarning,
            MessageADFRemoveRuleWarning,
            MessageADFRuleMemoryError,
            MessageADFRuleModifyMemoryError,
            MessageADFSaveRuleWarning,
            MessageApplicationCloseWarning,
            MessageApplicationError,
            MessageApplicationFileCorruption,
            MessageBarcodePrintingWarning,
            MessageBattDefinition,
            MessageBTPairing,
            MessageCableLimitation,
            MessageCableSettingsChanged,
            MessageCancelCheckForUpdatesWarning,
            MessageChangeModelInDevice,
            MessageCheckForUpdates,
            MessageCheckForUpdatesInProgress,
            MessageCheckForUpdatesInstallError,
            MessageCheckForUpdatesNetworkRequirements,
            MessageCheckForUpdatesNoUpdates,
            MessageCheckForUpdatesScannerNotFoundInfo,
            MessageCheckForUpdatesUpdatesFound,
            MessageCheckForUpdatesWebServiceError,
            MessageCompatibleConfigWarning,
            MessageConfigFirmwareIncompatible,
            MessageConfigGetScannerPlugInNotFoundError,
            MessageConfigIncompatible,
            MessageConfigIncompatibleWithAppVersion,
            MessageConfigNoMoreTabsWarning,
            MessageConfigNotSupportBarcodePrint,
            MessageConfigOpenFileNotFoundError,
            MessageConfigOpenPlugInNotFoundError,
            MessageConfigOpenReadError,
            MessageConfigOpenValidationError,
            MessageConfigReportText,
            MessageConfigTabCloseWarning,
            MessageCustomerFirmwareUpdateWarning,
            MessageDataFormatterAddDisabledRecordWarning,
            MessageDataFormatterClearMessage,
            MessageDataFormatterDateFormat,
            MessageDataFormatterDFGender,
            MessageDataFormatterDFLib,
            MessageDataFormatterEditDateFormatsMessage,
            MessageDataFormatterEditGenderFormatsMessage,
            MessageDataFormatterEnableParsingMessage,
            MessageDataFormatterIntroductionMessage,
            MessageDataFormatterMemoryExceededMessage,
            MessageDataFormatterPopupDropError,
            MessageDataFormatterResetToDefaultsMessage,
            MessageDataViewBluetoothWarning,
            MessageDataViewClearEvents,
            MessageDataViewDataLogFullWarning,
            MessageDataViewDeleteAllImages,
            MessageDataViewDeleteImage,
            MessageDataViewExitSession,
            MessageDataViewImageLogFullWarning,
            MessageDataViewLoadSettingsBeforeCaptureWarning,
            MessageDataViewLoadSettingsBeforeScrollWarning,
            MessageDataViewPlugInMissMatch,
            MessageDataViewSaveDataWarning,
            MessageDataViewSaveImageSettingsWarning,
            MessageDataViewScannerBusy,
            MessageDataViewScannerError,
            MessageDiscontinuedPlugin,
            MessageDowngradeFirmwareWarning,
            MessageDSLErrorMessage,
            MessageDSLNoUSBScannersFound,
            MessageDSLOpen,
            MessageDSLOpenConfigNoScannerPaired,
            MessageDSLSwitchMode,
            MessageDSLWarningCreateMPConfig,
            MessageDSLWarningDissimilarScanner,
            MessageDSLWarningMultipointDissimilar,
            MessageDSLWarningNoPairedScanner,
            MessageDSLWrongComponent,
            MessageFIleFolderExistsError,
            MessageFileInUseError,
            MessageFileInvalidPathError,
            MessageFileIsReadOnlyError,
            MessageFileSaveValidationError,
            MessageFirmwareBluetoothMultipointWarning,
            MessageFirmwareDownloadCradleOnlyError,
            MessageFirmwareDownloadNotSupportedError,
            MessageFirmwareSelectError,
            MessageFirmwareUpdateScannerError,
            MessageGenericWhatIsthis,
            MessageGenericWhatIsthisIncWidth,
            MessageGetParameterChoice,
            MessageImageSettingsBaseLine,
            MessageImportPluginAlreadyExists,
            MessageImportPluginError,
            MessageImportPluginSuccess,
            MessageInvalidActionValueError,
            MessageInvalidFileError,
            MessageLS2208Select,
            MessageMDFAdvOptions,
            MessageMDFAdvSettingsHelp,
            MessageMDFAdvSettingsNotSupported,
            MessageMDFDeleteGroupMessage,
            MessageMDFEnableParsingMessage,
            MessageMDFFirmwareCompatible,
            MessageMDFLoadConfigVersionCompatibility,
            MessageMDFMemoryDisplayMessage,
            MessageMDFOutpuPatternMatchHelp,
            MessageMDFPatternMatchHelp,
            MessageMDFPluginNotFoundError,
            MessageMDFPluginVersionCompatibility,
            MessageMDFPluginVersionUpdated,
            MessageMDFSaveConfigurationWarning,
            MessageMDFSwitchModes,
            MessageMDFVersionHelp,
            MessageMDFVersionInfo,
            MessageMDFWarningForSMS,
            MessageNetworkConnectionLostError,
            MessageNoDiskSpaceError,
            MessageNoMailClientError,
            MessageNoPluginForExistingFirmwareWarning,
            MessageNoUSBScannersFound,
            MessageOtherFirmwareVersionSelected,
            MessageOutdatedConfigFile,
            MessagePluginIncompatibleWithAppVersion,
            MessagePreferencesExit,
            MessagePreferencesReset,
            MessagePrefixSuffixWarning,
            MessageRebootBarcodeWarning,
            MessageRegistryCleanup,
            MessageRemoveCableTypeWarning,
            MessageRestartUtilityPrompt,
            MessageRevertComplexDataWarning,
            MessageSameFIrmwareDetectionWarningMessage,
            MessageSavedUnsavedSMSDataWarning,
            MessageScannerSelectedMDFHotSwapWarning,
            MessageScannerSelectedPrefSymbolHotSwapWarning,
            MessageScanToneError,
            MessageSearchBarHelp,
            MessageSetScanToneWarning,
            MessageSFDOpenFileNotFoundError,
            MessageSFDOpenValidationError,
            MessageShowVariantList,
            MessageSMSConfigIncompatible,
            MessageSMSDisableParameterBarcodes,
            MessageSMSEventSelectionError,
            MessageSMSImportPluginError,
            MessageSMSNoConfigFileSelectedWarning,
            MessageSMSOpenFileNotFoundError,
            MessageSMSOpenValidationError,
            MessageSMSPackageIncompleteWarning,
            MessageSMSWarningDeleteDevice,
            MessageSMSWarningDeviceAlreadySelectedError,
            MessageSMSWarningDeviceLimitExceededWarning,
            MessageSMSWarningDeviceLimitExceededWarningStagingFlash,
            MessageSMSWarningNoFolderSelectedWarning,
            MessageStatisticsDateandTimeErrorMessage,
            MessageStatsConfirmClosingTab,
            MessageStatsDefinition,
            MessageStatsNoDecodesToAnalyze,
            MessageSTATSOpenDeviceFileNotFoundError,
            MessageStatsOpenFileNotFoundError,
            MessageStatsOpenFileNotFoundErrorStagingParameters,
            MessageSTATSOpenFlashDriveFileNotFoundError,
            MessageStatsResetAll,
            MessageStatsResetCategory,
            MessageSTATSSavedUnSavedStagingDataWarning,
            MessageStatsSlowestDecodeHelp,
            MessageSTATSWarningStagePackageIncompleteError,
            MessageSupportedModels,
            MessageUDIChangingDateFormat,
            MessageUDIChangingGRAIFormat,
            MessageUDIChangingPauseInterval,
            MessageUDIConfirmClearAll,
            MessageUDIConfirmResetToDefaults,
            MessageUDIDateFormats,
            MessageUDIDeleteField,
            MessageUDIEnableParsingMessage,
            MessageUDIGRAIFormats,
            MessageUDIHelpWhatIsGS1,
            MessageUDIHelpWhatIsUDI,
            MessageUDIInformation,
            MessageUDIMemoryExceed,
            MessageUDIOtherSettings,
            MessageUDIParsingMemoryDisplayMessage,
            MessageUDIParsingStandardsHelpMsg,
            MessageUDIPauseFormats,
            MessageUDIRestrictDelete,
            MessageUDIRestrictReorder,
            MessageUDISetDecimalPoint,
            MessageUDISetDiscardBarcodes,
            MessageUDISetPrioritizationTime,
            MessageUDISetSessionTimeOut,
            MessageUDIShowAIFieldNumber,
            MessageUDIShowAIParen,
            MessageUDISwitchModes,
            MessageUpdatingFirmwareSetToDefaults,
            MessageWarningFirmwareBluetoothRestriction,
            MessageWhatIsHotSwap,
            OneScannerBusy
        }

        /// <summary>
        /// PARAMETER is 0 and PARAMETER_GROUP is 1, so an item type left unset reads as a single
        /// parameter.
        /// </summary>
        public enum NGItemTypes
        {
            PARAMETER,
            PARAMETER_GROUP
        }

        /// <summary>
        /// PluginCurrent is 0, so a state never assigned reads current rather than PluginOutdated
        /// (1).
        /// </summary>
        public enum PluginStates
        {
            PluginCurrent,
            PluginOutdated
        }

        /// <summary>
        /// Unknown is 0 and so is the starting state of any field of this type; Scanning is the
        /// last, at 5.
        /// </summary>
        public enum RSMScannerStates
        {
            Unknown,
            DirectBT_FWUpdateComplete,
            Downloading,
            Error,
            Idle,
            Scanning
        }

        /// <summary>
        /// The reports that the report preview builds.
        /// </summary>
        public enum ReportTypes
        {
            /// <summary>
            /// AllParamsReport is 0 and ValidationReport, the last, is 52. Some members begin in
            /// lower case (barcodeAMCodeTables, barcodePostnetCodeTables, harcodeCorpBullseye);
            /// Enum.Parse matches case by default, so a report name given as a string must keep
            /// that exact spelling and case.
            /// </summary>
            AllParamsReport,
            AssetTracking,
            barcodeAMCodeTables,
            barcodePostnetCodeTables,
            BarcodeReport,
            BatchReport,
            BiOpticReport,
            ChangedParamsReport,
            CharacterSet,
            ConfigRuleAction,
            ConfigTemplate,
            ConfigurationAudit,
            ConfigurationFull,
            ConfigurationSummary,
            Custom,
            DLParsingReport,
            EnabledParamsReport,
            EventMessages,
            FunctionCodes,
            harcodeCorpBullseye,
            InventoryReport,
            InventoryReportOffline,
            InventoryReportOnline,
            License,
            Logs,
            PackingList,
            PairingBarcode,
            ParameterBarcodes,
            ParameterFile,
            PartialParams,
            RMATDiag,
            RuleCodesPreamblePostAmble,
            RuleTexts,
            ScannerInfo,
            SMSParametersReport,
            StagingReport,
            StatisticalReport,
            Statistics,
            StatisticsAuditFileReport,
            StatisticsDetailReport,
            StatisticsHistoryReport,
            StatisticsIntervalReport,
            StatisticsSummaryFileReport,
            StatisticsSummaryReport,
            StoreLabel,
            SummaryReport,
            TemplatesAvailable,
            TemplatesLoaded,
            TestProfile,
            TriggerBarcoderReport,
            TriggerParamsReport,
            UDIParsingReport,
            ValidationReport
        }

        /// <summary>
        /// Values are set by hand to 1, 2 and 3, so no member is 0. A field of this type that is
        /// never assigned holds 0, for which Enum.IsDefined returns false and ToString gives "0"
        /// instead of a name.
        /// </summary>
        public enum ScannerBluetoothModes
        {
            Bluetooth = 1,
            DBPWeb = 2,
            DBPDirect = 3
        }

        public enum ScannerCommunicationMode
        {
            /// <summary>
            /// USB is 0, so an unset mode reads USB; RS232 is 1, Bluetooth 2 and RESCUE 3.
            /// </summary>
            USB,
            RS232,
            Bluetooth,
            RESCUE
        }

        public enum ScannerObjectStates
        {
            /// <summary>
            /// Valid is 0, so any scanner object state never assigned reads Valid; the other six
            /// members, 1 to 6, name the ways a configuration or plug-in is not usable.
            /// </summary>
            Valid,
            ConfigFileNotSupported,
            ConfigInvalid,
            OutdatedPlugin,
            PluginNotFound,
            Version1NotSupported,
            VersionNotSupported
        }

        public enum ScannerPluginFileTypes
        {
            /// <summary>
            /// Firmware is 0 and Defaults is 1, so an unset file type reads Firmware.
            /// </summary>
            Firmware,
            Defaults
        }

        public enum ScannerPluginStatuses
        {
            /// <summary>
            /// Idle is 0 and Busy is 1, so a status never set reads Idle.
            /// </summary>
            Idle,
            Busy
        }

        public enum SetDefaultsTypes
        {
            /// <summary>
            /// Hard is 0, so a defaults type left unset picks Hard over Soft (1).
            /// </summary>
            Hard,
            Soft
        }

        /// <summary>
        /// Where staged statistics files are read from.
        /// </summary>
        public enum StagingStorageType
        {
            /// <summary>
            /// LocalDrive is 0 and is the default source; FlashDrive is 1.
            /// </summary>
            LocalDrive,
            FlashDrive
        }

        public enum UDIFieldCategories
        {
            /// <summary>
            /// Constant is the only member, at 0, so every value of this type that names a member
            /// is Constant.
            /// </summary>
            Constant
        }
    }
}
