namespace NGSolutionGlobals
{
    /// <summary>
    /// A scanner reached over a serial port whose parameters are read with the scanner's
    /// serial command interface.
    /// </summary>
    public class SPCIScanner
    {
        #region Properties
        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public string Model { get; set; }
        public string Firmware { get; set; }
        /// <summary>The plug-in the user chose for the scanner.</summary>
        public ScannerPlugIn PlugIn { get; set; }
        #endregion
    }
}
