/*
 * Writes a ReportContent to disk in one of two formats. The whole text is built in memory, then
 * written by a single File.WriteAllText call that replaces the file. WriteRtf passes each piece
 * through Escape, and WriteCsv quotes each cell through CsvCell.
 */
using System.IO;
using System.Linq;
using System.Text;

namespace NGReportGen
{
    /// <summary>
    /// Writes a report's content to a file: rich text for documents, comma-separated values for lists.
    /// </summary>
    public static class ReportWriter
    {
        /// <summary>
        /// Writes a report as rich text: its heading, then one line per row.
        /// </summary>
        public static void WriteRtf(ReportContent content, string fileName, string subtitle)
        {
            // fs20 is in half points, so the body is 10 pt and the bold title at fs32 is 16 pt.
            StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\fs20 ");
            rtf.Append(@"{\b\fs32 ").Append(Escape(content.Title)).Append(@"}\par ");
            foreach (string line in new[] { content.ConfigName, subtitle }.Where(s => !string.IsNullOrEmpty(s)))
                rtf.Append(Escape(line)).Append(@"\par ");
            rtf.Append(@"\par ");
            if (content.Columns.Length > 0)
                rtf.Append(@"{\b ").Append(string.Join(@"\tab ", content.Columns.Select(Escape))).Append(@"}\par ");
            foreach (string[] row in content.Rows)
                rtf.Append(string.Join(@"\tab ", row.Select(Escape))).Append(@"\par ");
            rtf.Append("}");
            File.WriteAllText(fileName, rtf.ToString(), Encoding.ASCII);
        }

        /// <summary>
        /// Writes a report's rows as comma-separated values, headed by its columns.
        /// </summary>
        public static void WriteCsv(ReportContent content, string fileName)
        {
            StringBuilder csv = new StringBuilder();
            foreach (string[] row in new[] { content.Columns }.Concat(content.Rows))
                csv.AppendLine(string.Join(",", row.Select(CsvCell)));
            File.WriteAllText(fileName, csv.ToString(), Encoding.UTF8);
        }

        private static string Escape(string text)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char c in text ?? string.Empty)
            {
                if (c == '\\' || c == '{' || c == '}')
                    escaped.Append('\\').Append(c);
                else if (c == '\n')
                    escaped.Append(@"\line ");
                else if (c > 127)
                    escaped.Append(@"\u").Append((int)(short)c).Append('?');
                else if (c != '\r')
                    escaped.Append(c);
            }
            return escaped.ToString();
        }

        private static string CsvCell(string cell)
        {
            cell = cell ?? string.Empty;
            // A cell holding a comma, quote or line break is quoted with its quotes doubled, so
            // a"b becomes "a""b". An empty Columns array yields an empty first line.
            return cell.IndexOfAny(new[] { ',', '"', '\n', '\r' }) < 0 ? cell : "\"" + cell.Replace("\"", "\"\"") + "\"";
        }
    }
}
