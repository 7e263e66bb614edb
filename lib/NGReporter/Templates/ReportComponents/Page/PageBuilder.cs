/*
 * Turns a ReportContent into a WPF FixedDocument. Build makes one builder, opens the first page
 * and writes the heading. It then lays out every row, either as a line of table cells or, when
 * BarcodeColumn is set, as a caption and a barcode drawn with ZXing. _Page and _Top are the shared
 * cursor: Place puts an element at _Top on the current page without moving it, and each caller
 * advances _Top by what it placed. NewPage starts a page and resets _Top to the top margin.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ZXing;
using ZXing.Common;

namespace NGReportGen.Templates.ReportComponents.Page
{
    /// <summary>
    /// Lays a report out on fixed pages: the title, header image and config name, then the rows
    /// or barcodes, starting a new page when one is full.
    /// </summary>
    public class PageBuilder
    {
        #region Constants
        private const double PAGE_WIDTH = 816;    // 8.5 in at 96 units per inch
        private const double PAGE_HEIGHT = 1056;  // 11 in
        /// <summary>
        /// Half an inch on every side, which leaves a usable width of 720 in portrait and 960 in
        /// landscape.
        /// </summary>
        private const double MARGIN = 48;
        private const double CODE128_HEIGHT = 50;
        /// <summary>
        /// The largest enlargement of a barcode's own pixel size.
        /// </summary>
        private const double BARCODE_SCALE = 2;
        #endregion

        #region Fields
        private readonly FixedDocument _Document = new FixedDocument();
        private readonly double _Width;
        private readonly double _Height;
        private FixedPage _Page;
        private double _Top;
        #endregion

        private PageBuilder(bool landscape)
        {
            // Landscape swaps the page's sides.
            _Width = landscape ? PAGE_HEIGHT : PAGE_WIDTH;
            _Height = landscape ? PAGE_WIDTH : PAGE_HEIGHT;
            _Document.DocumentPaginator.PageSize = new Size(_Width, _Height);
        }

        #region Public
        /// <summary>
        /// Builds the fixed document of a report.
        /// </summary>
        /// <param name="content">The report's heading and rows.</param>
        /// <param name="landscape">Pages are laid out landscape.</param>
        public static FixedDocument Build(ReportContent content, bool landscape)
        {
            PageBuilder builder = new PageBuilder(landscape);
            // A page must exist before anything is placed, since Place adds to _Page.
            builder.NewPage();
            builder.AddHeading(content);
            // A barcode report prints no column headings and treats every row as a barcode.
            bool table = content.BarcodeColumn < 0;
            if (table && content.Columns.Length > 0)
                builder.AddCells(content.Columns, true);
            foreach (string[] row in content.Rows)
            {
                if (table)
                    builder.AddCells(row, false);
                else
                    builder.AddBarcode(content, row);
            }
            return builder._Document;
        }
        #endregion

        #region Layout
        private double Usable { get { return _Width - 2 * MARGIN; } }

        private void NewPage()
        {
            PageContent pageContent = new PageContent();
            _Page = new FixedPage { Width = _Width, Height = _Height, Background = Brushes.White };
            ((IAddChild)pageContent).AddChild(_Page);
            _Document.Pages.Add(pageContent);
            _Top = MARGIN;
        }

        /// <summary>Places an element at the current line, on a new page when it does not fit.</summary>
        private void Place(UIElement element, double left, double height)
        {
            // The page breaks only when the element overflows and something is already on the
            // page. An element taller than a page therefore goes on one fresh page instead of
            // opening empty page after empty page.
            if (_Top + height > _Height - MARGIN && _Top > MARGIN)
                NewPage();
            FixedPage.SetLeft(element, MARGIN + left);
            FixedPage.SetTop(element, _Top);
            _Page.Children.Add(element);
        }

        private static TextBlock Text(string text, double size, bool bold, double width)
        {
            TextBlock block = new TextBlock
            {
                Text = text ?? string.Empty,
                FontSize = size,
                FontFamily = new FontFamily("Arial"),
                FontWeight = bold ? FontWeights.Bold : FontWeights.Normal,
                TextWrapping = TextWrapping.Wrap,
                Width = width
            };
            // Measuring at the fixed width with unlimited height makes DesiredSize.Height the
            // wrapped text's height, which the callers use to advance _Top.
            block.Measure(new Size(width, double.PositiveInfinity));
            return block;
        }

        private void AddHeading(ReportContent content)
        {
            double imageWidth = 0;
            if (File.Exists(content.HeaderImage))
            {
                imageWidth = 96;
                Image image = new Image { Source = new BitmapImage(new Uri(Path.GetFullPath(content.HeaderImage))), Width = imageWidth, Height = imageWidth, Stretch = Stretch.Uniform };
                // The image sits at the right edge, and the heading text beside it is narrowed by
                // the image's width.
                Place(image, Usable - imageWidth, imageWidth);
            }
            TextBlock title = Text(content.Title, 20, true, Usable - imageWidth);
            Place(title, 0, title.DesiredSize.Height);
            double top = _Top;
            _Top += title.DesiredSize.Height + 4;
            if (!string.IsNullOrEmpty(content.ConfigName))
            {
                TextBlock config = Text(content.ConfigName, 12, false, Usable - imageWidth);
                Place(config, 0, config.DesiredSize.Height);
                _Top += config.DesiredSize.Height;
            }
            // The heading ends below the taller of the text and the 96-unit image, plus 16. For
            // example, a 27-unit title, 4 of spacing and a 16-unit subtitle end 47 below the
            // title's top, so the image's 96 wins and the rows start 112 below it.
            _Top = Math.Max(_Top, top + imageWidth) + 16;
        }

        private void AddCells(string[] cells, bool bold)
        {
            // An empty row adds nothing and leaves _Top where it is.
            if (cells.Length == 0)
                return;
            // Cells share the width evenly: four portrait cells get 180 each, with their text 6
            // narrower as a gap. A row with fewer cells than the headings therefore gets wider
            // cells.
            double width = Usable / cells.Length;
            TextBlock[] blocks = cells.Select(c => Text(c, 11, bold, width - 6)).ToArray();
            double height = blocks.Max(b => b.DesiredSize.Height) + 4;
            // The whole row is tested before any cell is placed, so its cells stay on one page and
            // Place then finds that the row fits.
            if (_Top + height > _Height - MARGIN)
                NewPage();
            for (int i = 0; i < blocks.Length; i++)
                Place(blocks[i], i * width, height);
            _Top += height;
        }

        private void AddBarcode(ReportContent content, string[] row)
        {
            // The row must have a cell at BarcodeColumn.
            string data = row[content.BarcodeColumn];
            TextBlock caption = null;
            double height = 0;
            if (content.ShowCaptions)
            {
                // The caption joins the row's other non-empty cells, e.g. "Beep Volume  -  High".
                caption = Text(string.Join("  -  ", row.Where((c, i) => i != content.BarcodeColumn && !string.IsNullOrEmpty(c))), 11, false, Usable);
                height = caption.DesiredSize.Height + 2;
            }
            UIElement code = DrawBarcode(data, content.Pdf417);
            code.Measure(new Size(Usable, double.PositiveInfinity));
            double codeHeight = code.DesiredSize.Height;
            // Caption and barcode are tested together, so a caption is never left at the foot of a
            // page apart from its barcode.
            if (_Top + height + codeHeight > _Height - MARGIN)
                NewPage();
            if (caption != null)
            {
                Place(caption, 0, height);
                _Top += height;
            }
            Place(code, 0, codeHeight);
            _Top += codeHeight + 20;
        }

        /// <summary>Draws data as a Code 128 or PDF417 barcode; text that cannot be encoded is printed as it is.</summary>
        private UIElement DrawBarcode(string data, bool pdf417)
        {
            try
            {
                BarcodeWriter<WriteableBitmap> writer = new ZXing.Presentation.BarcodeWriter
                {
                    Format = pdf417 ? BarcodeFormat.PDF_417 : BarcodeFormat.CODE_128,
                    Options = new EncodingOptions { Width = 1, Height = pdf417 ? 1 : (int)CODE128_HEIGHT, Margin = 0, PureBarcode = true }
                };
                WriteableBitmap bitmap = writer.Write(data);
                bitmap.Freeze();
                // Example: a 150-pixel Code 128 is drawn at 2x, 300 wide, while a 500-pixel one is
                // drawn at 720 / 500 = 1.44, filling the usable width.
                double scale = Math.Min(BARCODE_SCALE, Usable / bitmap.PixelWidth);
                Image image = new Image
                {
                    Source = bitmap,
                    Stretch = Stretch.Fill,
                    Width = bitmap.PixelWidth * scale,
                    Height = pdf417 ? bitmap.PixelHeight * scale : CODE128_HEIGHT
                };
                // Nearest-neighbour scaling keeps the edges of the bars sharp instead of blending
                // them.
                RenderOptions.SetBitmapScalingMode(image, BitmapScalingMode.NearestNeighbor);
                return image;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is WriterException)
            {
                // Data the format rejects is printed as bold text in the barcode's place.
                return Text(data, 11, true, Usable);
            }
        }
        #endregion
    }
}
