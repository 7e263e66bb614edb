namespace NGHelp
{
    /// <summary>
    /// The screen that the help refers to while it is shown. HelpScreenMain is the state of a tab
    /// that has set none.
    /// </summary>
    public enum HelpScreenState
    {
        HelpScreenMain,
        HelpScreenDiagActionConfig,
        HelpScreenDiagCheckUpdates,
        HelpScreenDiagConnectionType,
        HelpScreenDiagFindSingleFound,
        HelpScreenDiagGetParametersSPCI,
        HelpScreenDiagOpenConfig,
        HelpScreenDiagReport,
        HelpScreenDiagReportBarCode1D,
        HelpScreenDiagReportBarCode2D,
        HelpScreenDiagReportConfigPreSufCodes,
        HelpScreenDiagReportConfigRuleText,
        HelpScreenDiagReportConfigSummary,
        HelpScreenDiagReportConfigTemplate,
        HelpScreenDiagReportsConfigRuleAction,
        HelpScreenGenericStatePreference
    }
}
