namespace NGSolutionGlobals
{
    /// <summary>
    /// How parsed fields are written out: AI number, AI parenthesis, decimal point.
    /// </summary>
    public class UDIFieldFormatSetting
    {
        #region Properties
        public string AIFieldNumberContentHeading { get; set; }
        public string AIFieldNumberContentDescription { get; set; }
        public string AIParenthesisContentHeading { get; set; }
        public string AIParenthesisContentDescription { get; set; }
        public string DecimalPointContentHeading { get; set; }
        public string DecimalPointContentDescription { get; set; }
        /// <summary>Value of the default option in UDIParsingParaCat.DecimalPointContentOptions.</summary>
        public int DecimalPointDefaultValue { get; set; }
        #endregion
    }
}
