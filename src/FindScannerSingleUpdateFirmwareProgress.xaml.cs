using System.Windows.Controls;

namespace NGDialogs
{
    /// <summary>
    /// Shows the progress of a firmware update from the panel's ScannerUpdateData: the step message,
    /// the percentage, the seconds left to wait, retries and connection errors, and a busy
    /// animation while the update runs.
    /// </summary>
    public partial class FindScannerSingleUpdateFirmwareProgress : UserControl
    {
        public FindScannerSingleUpdateFirmwareProgress()
        {
            InitializeComponent();
        }
    }
}
