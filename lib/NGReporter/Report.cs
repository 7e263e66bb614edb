using System.Windows.Documents;
using NGReportGen;
using NGReportGen.Templates.ReportComponents.Page;

namespace NGReporter
{
    /// <summary>
    /// The report generator: builds a report's fixed document from its content and keeps the
    /// last report built.
    /// </summary>
    public class Report
    {
        #region Events
        public delegate void ReportGenCompleteDelegate(object sender, ReportEventArgs e);
        /// <summary>Raised when a report document has been built.</summary>
        public event ReportGenCompleteDelegate ReportGenCompleteEvent;
        #endregion

        #region Fields
        /// <summary>The document of the last report built.</summary>
        public FixedDocument fixedDoc;
        #endregion

        /// <summary>The content of the last report built.</summary>
        public ReportContent Content { get; private set; }

        #region Generate
        /// <summary>
        /// The page shown while a report is being built.
        /// </summary>
        public FixedDocument GenerateWaitMessageReport()
        {
            return PageBuilder.Build(new ReportContent { Title = "Generating report, please wait..." }, false);
        }

        /// <summary>
        /// Builds the document of a report, keeps it as fixedDoc and raises ReportGenCompleteEvent.
        /// </summary>
        public FixedDocument Generate(ReportContent content, bool landscape)
        {
            Content = content;
            fixedDoc = PageBuilder.Build(content, landscape);
            ReportGenCompleteEvent?.Invoke(this, new ReportEventArgs(content.Title));
            return fixedDoc;
        }
        #endregion
    }
}
