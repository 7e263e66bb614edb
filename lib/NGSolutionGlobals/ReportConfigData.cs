using System;
using System.Collections.Generic;

namespace NGSolutionGlobals
{
    /// <summary>
    /// What a report is made of: a configuration, or the totals and scanners of a firmware
    /// update session (activity report).
    /// </summary>
    public class ReportConfigData
    {
        #region Properties
        /// <summary>The configuration the report shows.</summary>
        public Scanner DataViewScannerObj { get; set; }
        /// <summary>The scanners handled in the session, each with its Activity and TimeStamp.</summary>
        public List<RSMScanner> ReportScanItem { get; set; } = new List<RSMScanner>();
        public int ScannerTotal { get; set; }
        public int UpdateSuccessTotal { get; set; }
        public int UpdateFailTotal { get; set; }
        public DateTime SessionStartDate { get; set; }
        public DateTime SessionEndDate { get; set; }
        #endregion
    }
}
