namespace NGSolutionGlobals
{
    /// <summary>
    /// Whether barcodes that match no UDI rule are discarded.
    /// </summary>
    public class UDIDiscardBarcodesSetting
    {
        #region Properties
        public string DiscardBarcodesContentHeading { get; set; }
        public string DiscardBarcodesContentDescription { get; set; }
        /// <summary>Value of the default option in UDIParsingParaCat.DiscardBarcodesOptions.</summary>
        public int DiscardBarcodesDefaultValue { get; set; }
        #endregion
    }
}
