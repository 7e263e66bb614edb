namespace NGSolutionGlobals
{
    /// <summary>
    /// One decoded barcode as the scanner sent it.
    /// </summary>
    public class ScanData
    {
        #region Constructor
        public ScanData(byte[] rawData)
        {
            _RawData = rawData ?? new byte[0];
        }
        #endregion

        #region Attributes
        private readonly byte[] _RawData;
        #endregion

        #region Methods
        /// <summary>
        /// A copy of the bytes as received.
        /// </summary>
        public byte[] GetRawData()
        {
            return (byte[])_RawData.Clone();
        }
        #endregion
    }
}
