using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// The report menu of the print preview: report, barcode and page options, bound to the
    /// preview's NGPrint binder.
    /// </summary>
    public partial class NGReportCombo : UserControl
    {
        public NGReportCombo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The chosen barcode type, as its index in the binder's BarcodeTypes; -1 when none.
        /// </summary>
        public int GetSelectedViewType()
        {
            NGPrint binder = DataContext as NGPrint;
            if (binder == null || cmbBarcodeType.SelectedItem == null)
                return -1;
            return binder.BarcodeTypes.IndexOf((string)cmbBarcodeType.SelectedItem);
        }
    }
}
