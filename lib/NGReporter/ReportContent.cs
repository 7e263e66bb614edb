using System.Collections.Generic;

namespace NGReportGen
{
    /// <summary>
    /// What one report holds: its heading and its rows. A barcode report draws the cell of
    /// BarcodeColumn of each row as a barcode.
    /// </summary>
    public class ReportContent
    {
        public string Title { get; set; } = string.Empty;
        public string ConfigName { get; set; } = string.Empty;
        /// <summary>Path of the picture printed in the heading.</summary>
        public string HeaderImage { get; set; }
        /// <summary>Column headings of the rows.</summary>
        public string[] Columns { get; set; } = new string[0];
        public List<string[]> Rows { get; } = new List<string[]>();
        /// <summary>Index of the cell drawn as a barcode, or -1 for a plain list.</summary>
        public int BarcodeColumn { get; set; } = -1;
        /// <summary>Barcodes are PDF417 instead of Code 128.</summary>
        public bool Pdf417 { get; set; }
        /// <summary>The other cells of a barcode row are printed above its barcode.</summary>
        public bool ShowCaptions { get; set; } = true;

        /// <summary>Adds a row of cells.</summary>
        public void AddRow(params string[] cells)
        {
            Rows.Add(cells);
        }
    }
}
