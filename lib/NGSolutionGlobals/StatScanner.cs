using System;
using System.Collections.Generic;

namespace NGSolutionGlobals
{
    /// <summary>
    /// The statistics read from one scanner at one time.
    /// </summary>
    public class StatScanner
    {
        #region Properties
        public string Model { get; set; }
        public string SerialNumber { get; set; }
        public string Firmware { get; set; }
        /// <summary>When the statistics were read.</summary>
        public DateTime TimeStamp { get; set; }
        public List<StatDefinitionItem> Statistics { get; set; } = new List<StatDefinitionItem>();
        #endregion
    }
}
