/*
 * Builds the ReportContent of each report from the program's data. Each public method fills a
 * title, sometimes a subtitle in ConfigName, and the column headings, then adds one row per
 * parameter, scanner, statistic or barcode. The parameter reports walk the scanner's parameter
 * tree through Parameters, which yields each parameter with its group name. AddParameters filters
 * that stream through IsChanged or a caller's test, and Value turns a parameter value into its
 * shown text. The barcode reports set BarcodeColumn so PageBuilder draws that cell as a barcode,
 * with Setting and RuleSettings giving the barcode data. Nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using NGSolutionGlobals;

namespace NGReportGen
{
    /// <summary>
    /// Turns the program's data (a scanner's configuration, a staging session, statistics) into
    /// the heading and rows of each report.
    /// </summary>
    public static class ReportContents
    {
        #region Constants
        /// <summary>Data of the barcode that sets every parameter back to its default.</summary>
        public const string SET_DEFAULTS_DATA = "SET_DEFAULTS";
        /// <summary>
        /// Upper bound on the characters packed into one combined PDF417 barcode. The flush test
        /// compares the chunk plus the next setting against it without counting the ';' separator,
        /// so a chunk can reach exactly 400 characters. A single setting longer than this still
        /// gets a barcode of its own.
        /// </summary>
        private const int PDF417_CHUNK = 400;
        #endregion

        #region Scanner configuration
        /// <summary>
        /// Programming barcodes, one per parameter whose value differs from its default (every
        /// parameter when allParameters), or, when combined, every raw parameter packed into as
        /// few PDF417 barcodes as fit, with the data formatting, UDI and DL parsing rules.
        /// </summary>
        public static ReportContent ProgrammingBarcodes(Scanner scanner, bool pdf417, bool combined, bool allParameters,
            bool resetToDefaults, bool showNames)
        {
            // Column 2 holds the barcode data, so the first two cells form the caption when
            // showNames is set.
            ReportContent content = new ReportContent
            {
                Title = "Programming Barcodes: " + scanner.ConfigName,
                Columns = new[] { "Parameter", "Value", "Barcode data" },
                BarcodeColumn = 2,
                Pdf417 = pdf417,
                ShowCaptions = showNames
            };
            // Added before any parameter, so the defaults barcode comes first on the page, ahead
            // of every setting row.
            if (resetToDefaults)
                content.AddRow("Set All Defaults", string.Empty, SET_DEFAULTS_DATA);
            if (combined)
            {
                // The combined form reads the raw parameter dictionary rather than the grouped
                // tree and appends the rule entries, which the one-per-parameter form below never
                // includes.
                List<string> settings = scanner.RawParameterDictionary.Values
                    .Where(p => allParameters || IsChanged(p)).Select(Setting).Concat(RuleSettings(scanner)).ToList();
                string chunk = string.Empty;
                int first = 1;
                // Example: with settings of 150, 200 and 120 characters, the first two join into
                // 351 characters. Since 351 + 120 >= 400, row "Parameters 1 to 2 of 3" is flushed
                // and first becomes 3, and the last setting is flushed alone as "Parameters 3 to 3
                // of 3". An empty list adds no rows.
                for (int i = 0; i < settings.Count; i++)
                {
                    chunk += (chunk.Length > 0 ? ";" : string.Empty) + settings[i];
                    if (i == settings.Count - 1 || chunk.Length + settings[i + 1].Length >= PDF417_CHUNK)
                    {
                        content.AddRow("Parameters " + first + " to " + (i + 1) + " of " + settings.Count, string.Empty, chunk);
                        chunk = string.Empty;
                        // first is 1-based: the setting after index i is number i + 2.
                        first = i + 2;
                    }
                }
                return content;
            }
            // Parameters yields the tree in group order; only the parameter itself is used here
            // and its group name is dropped.
            foreach (Parameter parameter in Parameters(scanner.ScannerParameters, null).Select(p => p.Value))
            {
                if (allParameters || IsChanged(parameter))
                    content.AddRow(parameter.Name, Value(parameter.CurrentValue), Setting(parameter));
            }
            return content;
        }

        /// <summary>The scanner's parameters by group: the changed ones, or all of them.</summary>
        public static ReportContent Summary(Scanner scanner, bool allParameters)
        {
            ReportContent content = new ReportContent
            {
                Title = "Configuration Summary: " + scanner.ConfigName,
                Columns = new[] { "Group", "Parameter", "Value", "Default" }
            };
            AddParameters(content, scanner, p => allParameters || IsChanged(p));
            return content;
        }

        /// <summary>Every parameter of the configuration file, for the bi-optic scanner's flash-drive copy.</summary>
        public static ReportContent BiOptic(Scanner scanner)
        {
            ReportContent content = new ReportContent
            {
                Title = "Bi-Optic Configuration Report: " + scanner.ConfigName,
                ConfigName = scanner.ConfigFileName,
                Columns = new[] { "Group", "Parameter", "Value", "Default" }
            };
            // Every parameter is listed, changed or not.
            AddParameters(content, scanner, p => true);
            return content;
        }

        /// <summary>The parameters the scanner management package changes, and its rule counts.</summary>
        public static ReportContent Sms(Scanner scanner)
        {
            ReportContent content = new ReportContent
            {
                Title = "SMS Package Report: " + scanner.ConfigName,
                Columns = new[] { "Group", "Parameter", "Value", "Default" }
            };
            AddParameters(content, scanner, IsChanged);
            // The rule counts come after the parameter rows, and only for the categories the
            // scanner has; the rule count's default is shown as 0.
            if (scanner.MDFParameterCat != null)
                content.AddRow("Data formatting", "Rules", scanner.MDFParameterCat.Rules.Count.ToString(), "0");
            if (scanner.UdiParameterCat != null)
                content.AddRow("UDI parsing", "Fields", scanner.UdiParameterCat.Fields.Count.ToString(), string.Empty);
            return content;
        }

        /// <summary>Whether DL parsing is on, and its gender formats.</summary>
        public static ReportContent DLParsing(Scanner scanner)
        {
            ReportContent content = new ReportContent
            {
                Title = "DL Parsing Report: " + scanner.ConfigName,
                Columns = new[] { "Setting", "Value" }
            };
            DLParsingParaCat dl = scanner.DLParsingParameterCat;
            // A gender option with no modifier shows its name alone; otherwise it shows "name =
            // modifier".
            content.AddRow("DL parsing", dl.IsEnabled ? "Enabled" : "Disabled");
            foreach (DLParsingField gender in dl.GlobalData.GenderOptions)
                content.AddRow("Gender format", gender.Name + (gender.Modifier == null ? string.Empty : " = " + gender.Modifier.Name));
            return content;
        }

        /// <summary>The UDI parsing fields in output order, then the other UDI settings.</summary>
        public static ReportContent UdiParsing(Scanner scanner)
        {
            ReportContent content = new ReportContent
            {
                Title = "UDI Parsing Report: " + scanner.ConfigName,
                Columns = new[] { "Field", "ID", "Format", "Modifier", "Separator" }
            };
            UDIParsingParaCat udi = scanner.UdiParameterCat;
            // Without a UDI category the report has its heading and no rows.
            if (udi == null)
                return content;
            foreach (UDIParsingField field in udi.Fields)
                content.AddRow(field.FieldName, field.FieldID, field.DataFormat, field.FieldModifier?.FieldName, field.Seperator?.FieldName);
            // These setting rows have two cells against five columns. PageBuilder spreads them
            // over the full width, half each, so they do not line up under the field columns.
            content.AddRow("Include AI number", YesNo(udi.IncludeNumberInAI));
            content.AddRow("AI in parentheses", YesNo(udi.IncludeParanthesisInAI));
            content.AddRow("Memory used", udi.MemoryUsed + " of " + udi.MemoryLimit);
            return content;
        }
        #endregion

        #region Staging session
        /// <summary>Every scanner activity of a staging session, with the session's totals.</summary>
        public static ReportContent Session(ReportConfigData data)
        {
            // The session totals go in ConfigName, which is printed as the line under the title.
            ReportContent content = new ReportContent
            {
                Title = "Activity Report",
                ConfigName = string.Format("Session {0:g} to {1:g}: {2} scanners, {3} updated, {4} failed",
                    data.SessionStartDate, data.SessionEndDate, data.ScannerTotal, data.UpdateSuccessTotal, data.UpdateFailTotal),
                Columns = new[] { "Time", "Model", "Serial number", "Firmware", "Configuration", "Activity" }
            };
            foreach (RSMScanner scanner in data.ReportScanItem)
                content.AddRow(scanner.TimeStamp, scanner.Model, scanner.SerialNumber, scanner.Firmware, scanner.ConfigName, scanner.Activity);
            return content;
        }

        /// <summary>The session's scanners that pass the filter, each once with its last activity.</summary>
        public static ReportContent Inventory(ReportConfigData data, string title, Func<RSMScanner, bool> filter)
        {
            ReportContent content = new ReportContent
            {
                Title = title,
                ConfigName = string.Format("Session {0:g} to {1:g}", data.SessionStartDate, data.SessionEndDate),
                Columns = new[] { "Model", "Serial number", "Firmware", "Configuration", "Last activity", "Time" }
            };
            // A scanner is identified by its model and serial number. The newline between them
            // keeps model AB with serial 1 apart from model A with serial B1. Each group keeps its
            // latest entry by DateTimeStamp, and on a tie the later one in the list wins. The
            // filter sees only that entry, so a scanner whose last activity fails it is left out
            // even when an earlier one passes.
            IEnumerable<RSMScanner> scanners = data.ReportScanItem.GroupBy(s => s.Model + "\n" + s.SerialNumber)
                .Select(g => g.OrderBy(s => s.DateTimeStamp).Last()).Where(filter);
            foreach (RSMScanner scanner in scanners)
                content.AddRow(scanner.Model, scanner.SerialNumber, scanner.Firmware, scanner.ConfigName, scanner.Activity, scanner.TimeStamp);
            return content;
        }

        /// <summary>Checks that each scanner of the session carries the data view's configuration.</summary>
        public static ReportContent Validation(ReportConfigData data)
        {
            Scanner expected = data.DataViewScannerObj;
            ReportContent content = new ReportContent
            {
                Title = "Validation Report",
                ConfigName = expected.Family + " - " + expected.ConfigFileName,
                Columns = new[] { "Model", "Serial number", "Configuration", "Result" }
            };
            foreach (RSMScanner scanner in data.ReportScanItem)
            {
                // A scanner passes when its configuration name equals the data view's ConfigName,
                // ignoring case.
                bool match = string.Equals(scanner.ConfigName, expected.ConfigName, StringComparison.OrdinalIgnoreCase);
                content.AddRow(scanner.Model, scanner.SerialNumber, scanner.ConfigName, match ? "Pass" : "Fail");
            }
            return content;
        }
        #endregion

        #region Statistics and single barcodes
        /// <summary>The statistics read from one scanner.</summary>
        public static ReportContent Statistics(StatScanner scanner)
        {
            ReportContent content = new ReportContent
            {
                Title = "Statistics Report",
                ConfigName = string.Format("{0} {1}, firmware {2}, read {3:g}", scanner.Model, scanner.SerialNumber, scanner.Firmware, scanner.TimeStamp),
                Columns = new[] { "Category", "Statistic", "Value", "Unit" }
            };
            foreach (StatDefinitionItem item in scanner.Statistics)
                content.AddRow(item.CategoryName, item.Header, item.Value, item.ItemUnit);
            return content;
        }

        /// <summary>One barcode of the given text, titled by its report type.</summary>
        public static ReportContent SingleBarcode(GlobalEnumerations.ReportTypes reportType, string barcode, bool pdf417)
        {
            ReportContent content = new ReportContent
            {
                Title = TitleOf(reportType),
                Columns = new[] { "Text", "Barcode data" },
                BarcodeColumn = 1,
                Pdf417 = pdf417
            };
            // The text serves as both the caption and the barcode data, and captions show by
            // default.
            content.AddRow(barcode, barcode);
            return content;
        }
        #endregion

        #region Helpers
        /// <summary>A report type's name as a title: "PairingBarcode" gives "Pairing Barcode".</summary>
        private static string TitleOf(GlobalEnumerations.ReportTypes reportType)
        {
            // Four types have fixed titles; any other type falls through to the split of its enum
            // name.
            switch (reportType)
            {
                case GlobalEnumerations.ReportTypes.harcodeCorpBullseye: return "Hard-coded Barcode";
                case GlobalEnumerations.ReportTypes.barcodeAMCodeTables: return "AM Code Tables";
                case GlobalEnumerations.ReportTypes.barcodePostnetCodeTables: return "Postnet Code Tables";
                case GlobalEnumerations.ReportTypes.TriggerBarcoderReport: return "Trigger Barcode";
                // The space goes only between a lowercase and an uppercase letter, so a run of
                // capitals stays whole: "UDIReport" stays as it is.
                default: return Regex.Replace(reportType.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
            }
        }

        /// <summary>The parameters of a parameter tree, each with the name of its group.</summary>
        private static IEnumerable<KeyValuePair<string, Parameter>> Parameters(IEnumerable<ParameterItem> items, string group)
        {
            foreach (ParameterItem item in items)
            {
                // Groups are walked depth first. A parameter carries the name of its innermost
                // group, and one at the top level carries null. Items that are neither a group nor
                // a parameter are skipped.
                if (item.Item is ParameterGroup sub)
                {
                    foreach (KeyValuePair<string, Parameter> p in Parameters(sub.Items, sub.Name))
                        yield return p;
                }
                else if (item.Item is Parameter parameter)
                    yield return new KeyValuePair<string, Parameter>(group, parameter);
            }
        }

        /// <summary>The rules only a whole-configuration barcode carries: data formatting, UDI and DL parsing.</summary>
        private static IEnumerable<string> RuleSettings(Scanner scanner)
        {
            // One entry per data formatting rule, shaped as
            // MDF:name:actionID=value,actionID=value.
            if (scanner.MDFParameterCat != null)
            {
                foreach (MDFRule rule in scanner.MDFParameterCat.Rules)
                    yield return "MDF:" + rule.Name + ":" + string.Join(",", rule.Actions.Select(a => a.ActionID + "=" + a.Value));
            }
            // UDI fields are sent only when they differ from the default layout, and DL gender
            // formats only when DL parsing is on. A gender without a modifier ends in '='.
            if (scanner.UdiParameterCat != null && !scanner.UdiParameterCat.IsDefault)
                yield return "UDI:" + string.Join(",", scanner.UdiParameterCat.Fields.Select(f => f.FieldID));
            if (scanner.DLParsingParameterCat.IsEnabled)
                yield return "DL:" + string.Join(",", scanner.DLParsingParameterCat.GlobalData.GenderOptions.Select(g => g.Name + "=" + g.Modifier?.Name));
        }

        private static void AddParameters(ReportContent content, Scanner scanner, Func<Parameter, bool> filter)
        {
            foreach (KeyValuePair<string, Parameter> p in Parameters(scanner.ScannerParameters, null))
            {
                if (filter(p.Value))
                    content.AddRow(p.Key, p.Value.Name, Value(p.Value.CurrentValue), Value(p.Value.DefaultValue));
            }
        }

        private static bool IsChanged(Parameter parameter)
        {
            // Compares the raw values, not the names. A missing value counts as null, so two
            // missing values count as unchanged, while one missing value against a present one
            // counts as changed.
            return parameter.CurrentValue?.Value != parameter.DefaultValue?.Value;
        }

        /// <summary>Barcode data that sets a parameter: its number and current value.</summary>
        private static string Setting(Parameter parameter)
        {
            // A parameter without a current value gives its number followed by '=' and nothing
            // after it.
            return parameter.Number + "=" + parameter.CurrentValue?.Value;
        }

        private static string Value(ParameterValue value)
        {
            // The value's name is preferred, with the raw value used when it has none; a missing
            // value shows as empty.
            return value == null ? string.Empty : value.Name ?? value.Value;
        }

        private static string YesNo(bool value)
        {
            return value ? "Yes" : "No";
        }
        #endregion
    }
}
