using System.Collections.Generic;

namespace NGSolutionGlobals
{
    /// <summary>
    /// The code types a multicode configuration can use and which of them are chosen.
    /// </summary>
    public class DecodeImageConfig
    {
        #region Properties
        public List<BarcodeType> BarcodeTypes { get; set; } = new List<BarcodeType>();
        #endregion
    }
}
