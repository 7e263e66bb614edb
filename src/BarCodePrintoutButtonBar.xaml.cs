/*
 * Passes the report preview's three button clicks on as parameterless events, one per button, for
 * the hosting view to act on.
 */
using System.Windows;
using System.Windows.Controls;

namespace NGDialogs
{
    /// <summary>
    /// The Print, Save and Cancel buttons of the report preview.
    /// </summary>
    public partial class BarCodePrintoutButtonBar : UserControl
    {
        #region Events
        /// <summary>
        /// The delegates carry no arguments, so a handler knows which button was pressed only from
        /// the event it subscribed to.
        /// </summary>
        public delegate void PrintReportDelegate();
        public event PrintReportDelegate PrintReport;
        public delegate void SaveReportDelegate();
        public event SaveReportDelegate SaveReport;
        public delegate void CancelPrintDelegate();
        public event CancelPrintDelegate CancelPrint;
        #endregion

        public BarCodePrintoutButtonBar()
        {
            InitializeComponent();
        }

        #region Button handlers
        private void btnPrintReport_Click(object sender, RoutedEventArgs e)
        {
            // With no subscriber a click does nothing.
            PrintReport?.Invoke();
        }

        private void btnSaveReport_Click(object sender, RoutedEventArgs e)
        {
            SaveReport?.Invoke();
        }

        private void btnCancelPrint_Click(object sender, RoutedEventArgs e)
        {
            CancelPrint?.Invoke();
        }
        #endregion
    }
}
