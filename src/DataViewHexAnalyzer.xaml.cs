/*
 * SetData turns a byte array into a text dump and writes the total length. Each line holds up to
 * 16 bytes: a four-digit hex offset, the bytes in hex, then their printable ASCII characters.
 * Close raises NGDialogsRoutedEvent as a Cancel of the AnalyzerData dialog.
 */
using System.Text;
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Shows raw scan data as offset, hexadecimal bytes and printable text, 16 bytes a line.
    /// </summary>
    public partial class DataViewHexAnalyzer : UserControl
    {
        private const int BytesPerLine = 16;

        public DataViewHexAnalyzer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the view with the given data.
        /// </summary>
        public void SetData(byte[] Data)
        {
            // A null array shows as 0 bytes with an empty view.
            Data = Data ?? new byte[0];
            tbkLength.Text = Data.Length + " bytes";
            StringBuilder view = new StringBuilder();
            // For example, 20 bytes give two lines, at offsets 0000 and 0010.
            for (int offset = 0; offset < Data.Length; offset += BytesPerLine)
            {
                StringBuilder text = new StringBuilder();
                view.Append(offset.ToString("X4")).Append("  ");
                for (int i = offset; i < offset + BytesPerLine; i++)
                {
                    // Missing bytes on the last line become three spaces each, so the text column
                    // lines up: the second line above gets 4 hex pairs and 12 blanks.
                    view.Append(i < Data.Length ? Data[i].ToString("X2") + " " : "   ");
                    // Only bytes 0x20 to 0x7E show as characters; all others, such as 0x0A, show
                    // as a dot.
                    if (i < Data.Length)
                        text.Append(Data[i] >= 0x20 && Data[i] < 0x7F ? (char)Data[i] : '.');
                }
                view.Append(' ').Append(text).AppendLine();
            }
            txtHexView.Text = view.ToString();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGDialogRoutedEvent(new NGDialogsRoutedEventSource(GlobalEnumerations.LoadDialogType.AnalyzerData, GlobalEnumerations.ConfigDialogAction.Cancel, null));
        }

        /// <summary>
        /// Sends the result to the hosting dialog.
        /// </summary>
        private void RaiseNGDialogRoutedEvent(NGDialogsRoutedEventSource EventSource)
        {
            NGDialogsRoutedEventArgs newEventArgs = new NGDialogsRoutedEventArgs();
            newEventArgs.NGDialogReturnObject = EventSource;
            newEventArgs.RoutedEvent = NGDialogsRoutedEvents.NGDialogsRoutedEvent;
            RaiseEvent(newEventArgs);
        }
    }
}
