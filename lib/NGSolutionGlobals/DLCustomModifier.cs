namespace NGSolutionGlobals
{
    /// <summary>
    /// What a custom format dialog edits: a field and the configuration holding its choices.
    /// </summary>
    public class DLCustomModifier
    {
        #region Constructor
        public DLCustomModifier(Scanner scannerObj, DLParsingField selectedDataField)
        {
            ScannerObj = scannerObj;
            SelectedDataField = selectedDataField;
        }
        #endregion

        #region Properties
        public Scanner ScannerObj { get; set; }
        public DLParsingField SelectedDataField { get; set; }
        #endregion
    }
}
