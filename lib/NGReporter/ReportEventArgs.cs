using System;

namespace NGReporter
{
    /// <summary>
    /// Tells the listeners of Report.ReportGenCompleteEvent which report was built.
    /// </summary>
    public class ReportEventArgs : EventArgs
    {
        public ReportEventArgs(string message)
        {
            Message = message;
        }

        /// <summary>Message returned from the report generator.</summary>
        public string Message { get; private set; }
    }
}
