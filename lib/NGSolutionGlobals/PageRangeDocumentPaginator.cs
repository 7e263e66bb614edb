/*
 * Prints only part of a document by wrapping its paginator. The constructor turns the 1-based
 * print range into a 0-based start index and a page count, clamped to the document's pages.
 * GetPage then shifts each page number by that start, while the page size and source pass straight
 * through to the wrapped paginator.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace NGSolutionGlobals
{
    /// <summary>
    /// Wraps a document's paginator so that only the pages of a print range are printed.
    /// </summary>
    public class PageRangeDocumentPaginator : DocumentPaginator
    {
        #region Fields
        private readonly DocumentPaginator _Paginator;
        private readonly int _StartIndex;
        private readonly int _PageCount;
        #endregion

        #region Constructor
        /// <param name="paginator">Paginator of the whole document.</param>
        /// <param name="pageRange">The chosen pages, numbered from 1.</param>
        public PageRangeDocumentPaginator(DocumentPaginator paginator, PageRange pageRange)
        {
            _Paginator = paginator;
            // PageCount is read below, so the count must be computed first.
            if (!paginator.IsPageCountValid)
                paginator.ComputePageCount();
            _StartIndex = System.Math.Max(pageRange.PageFrom - 1, 0);
            // Example: pages 3 to 10 of a 6-page document give start 2, end min(10, 6) - 1 = 5,
            // count 4; a range past the end gives count 0.
            int endIndex = System.Math.Min(pageRange.PageTo, paginator.PageCount) - 1;
            _PageCount = System.Math.Max(endIndex - _StartIndex + 1, 0);
        }
        #endregion

        #region DocumentPaginator
        public override DocumentPage GetPage(int pageNumber)
        {
            // Page 0 here is the first page of the range in the wrapped document.
            return _Paginator.GetPage(_StartIndex + pageNumber);
        }

        public override bool IsPageCountValid { get { return true; } }

        public override int PageCount { get { return _PageCount; } }

        public override Size PageSize
        {
            get { return _Paginator.PageSize; }
            set { _Paginator.PageSize = value; }
        }

        public override IDocumentPaginatorSource Source { get { return _Paginator.Source; } }
        #endregion
    }
}
