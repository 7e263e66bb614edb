/*
 * Builds a flat list of scanners in which scanners whose parent is not in the list become
 * top-level rows, each followed by its own children indented with spaces. Selecting a row enables
 * the action button. Clicking it raises either the firmware-update event or the configuration
 * event, depending on the mode fixed in the constructor, and then raises CloseDialog. The title is
 * reported to the host only once the control has loaded.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Lists the attached scanners, each cradle followed by the scanners behind it, and hands
    /// back the one chosen for a firmware update or for viewing its configuration.
    /// </summary>
    public partial class GetCascadedScannerList : UserControl
    {
        #region #### DELEGATES AND EVENTS ####
        public delegate void LoadDialogTitleValueDelegate(string TitleValue);
        public delegate void CloseDialogDelegate();
        public delegate void UpdateFirmwareforSelectedScannerDelegate(RSMScanner SelScanner);
        public delegate void OpenConfigforSelectedScannerDelegate(RSMScanner SelScanner);

        public event LoadDialogTitleValueDelegate LoadDialogTitleValue;
        public event CloseDialogDelegate CloseDialog;
        public event UpdateFirmwareforSelectedScannerDelegate UpdateFWforSelectedScanner;
        public event OpenConfigforSelectedScannerDelegate OpenConfigforSelectedScanner;
        #endregion

        /// <summary>
        /// Set once in the constructor; btnAction_Click reads it to decide which of the two scanner
        /// events to raise.
        /// </summary>
        private readonly bool _IsFirmwareUpdate;

        #region #### METHODS ####
        /// <param name="Scanners">the attached scanners</param>
        /// <param name="IsFirmwareUpdate">true to choose a scanner to update, false to view its configuration</param>
        public GetCascadedScannerList(List<RSMScanner> Scanners, bool IsFirmwareUpdate)
        {
            InitializeComponent();
            _IsFirmwareUpdate = IsFirmwareUpdate;
            // A null list is treated as empty, so no rows appear and the action button stays
            // disabled.
            Scanners = Scanners ?? new List<RSMScanner>();
            List<KeyValuePair<string, RSMScanner>> items = new List<KeyValuePair<string, RSMScanner>>();
            // A scanner is top-level when no scanner in the list has an Id equal to its
            // ParentScannerID. Example: a cradle with Id 1 and ParentScannerID 0, and a scanner
            // with Id 2 and ParentScannerID 1; if no Id 0 is present, only the cradle is
            // top-level.
            foreach (RSMScanner parent in Scanners.Where(s => !Scanners.Any(p => p.Id == s.ParentScannerID)))
            {
                items.Add(new KeyValuePair<string, RSMScanner>(Describe(parent), parent));
                // Continuing the example, the scanner with Id 2 is added right after cradle 1. The
                // s != parent test keeps a top-level scanner from being listed under itself.
                foreach (RSMScanner child in Scanners.Where(s => s.ParentScannerID == parent.Id && s != parent))
                {
                    // The leading spaces in the key are the indent shown for a child. The Value
                    // carries the scanner that btnAction_Click reads back.
                    items.Add(new KeyValuePair<string, RSMScanner>("      " + Describe(child), child));
                }
            }
            lstScanners.ItemsSource = items;
            // Raised on Loaded rather than in the constructor, so a handler attached after
            // construction still receives the title.
            Loaded += (s, e) => LoadDialogTitleValue?.Invoke(tbkTitle.Text);
        }

        /// <summary>
        /// Joins model, serial number and firmware with three spaces between them.
        /// </summary>
        private static string Describe(RSMScanner scanner)
        {
            return scanner.Model + "   " + scanner.SerialNumber + "   " + scanner.Firmware;
        }

        /// <summary>
        /// Sets the instruction and the caption of the action button.
        /// </summary>
        public void SetDialogMessage(string Message, string ButtonText)
        {
            tbkUserMessage.Text = Message;
            btnAction.Content = ButtonText;
        }

        private void lstScanners_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The button is enabled only while a row is selected, which lets btnAction_Click cast
            // SelectedItem without checking for null.
            btnAction.IsEnabled = lstScanners.SelectedItem != null;
        }

        private void btnAction_Click(object sender, RoutedEventArgs e)
        {
            // The cast matches the KeyValuePair items built in the constructor.
            RSMScanner scanner = ((KeyValuePair<string, RSMScanner>)lstScanners.SelectedItem).Value;
            if (_IsFirmwareUpdate)
                UpdateFWforSelectedScanner?.Invoke(scanner);
            else
                OpenConfigforSelectedScanner?.Invoke(scanner);
            // Raised after the scanner event, so the host receives the chosen scanner before it is
            // asked to close.
            CloseDialog?.Invoke();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            CloseDialog?.Invoke();
        }
        #endregion
    }
}
