using System;

namespace NGReporter
{
    /// <summary>
    /// Tells the listeners of Report.ReportGenCompleteEvent which report was built.
    /// </summary>
    public class ReportEventArgs : EventArgs
    {
        public ReportEventArgs(string message, int pageCount)
        {
            Message = message;
            PageCount = pageCount;
        }

        /// <summary>Message returned from the report generator.</summary>
        public string Message { get; private set; }
        public int PageCount { get; private set; }
    }
}
