namespace NGSolutionGlobals
{
    /// <summary>
    /// The UDI global settings with the texts that explain them.
    /// </summary>
    public class UDIGlobalSettings
    {
        #region Properties
        public UDIDiscardBarcodesSetting DiscardBarcodes { get; set; } = new UDIDiscardBarcodesSetting();
        public UDIFieldFormatSetting FieldFormat { get; set; } = new UDIFieldFormatSetting();
        public UDITimeSetting PrioritizationTime { get; set; } = new UDITimeSetting();
        public UDITimeSetting SessionTimeOut { get; set; } = new UDITimeSetting();
        #endregion
    }
}
