using System;

namespace NGSolutionGlobals
{
    /// <summary>
    /// One decoded barcode as the scanner sent it.
    /// </summary>
    public class ScanData
    {
        #region Constructor
        public ScanData(byte[] rawData, string symbology)
        {
            _RawData = rawData ?? new byte[0];
            Symbology = symbology;
            TimeStamp = DateTime.Now;
        }
        #endregion

        #region Attributes
        private readonly byte[] _RawData;
        #endregion

        #region Properties
        public string Symbology { get; set; }
        public DateTime TimeStamp { get; set; }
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
