using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Asks where the statistics files to open are stored and hands back the chosen storage.
    /// </summary>
    public partial class StatisticsOpenFile : UserControl
    {
        #region #### DELEGATES AND EVENTS ####
        public delegate void LoadDialogTitleValueDelegate(string TitleValue);
        public delegate void CloseDialogDelegate();
        public delegate void SelectedDriveDelegate(GlobalEnumerations.StagingStorageType SelectedDrive);

        public event LoadDialogTitleValueDelegate LoadDialogTitleValue;
        public event CloseDialogDelegate CloseDialog;
        /// <summary>
        /// Raised with the storage the user chose, before the dialog closes.
        /// </summary>
        public event SelectedDriveDelegate SelectedDrive;
        #endregion

        #region #### METHODS ####
        public StatisticsOpenFile()
        {
            InitializeComponent();
            Loaded += (s, e) => LoadDialogTitleValue?.Invoke(tbkTitle.Text);
        }

        private void btnOpen_Click(object sender, RoutedEventArgs e)
        {
            SelectedDrive?.Invoke(rbFlashDrive.IsChecked == true
                ? GlobalEnumerations.StagingStorageType.FlashDrive
                : GlobalEnumerations.StagingStorageType.LocalDrive);
            CloseDialog?.Invoke();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            CloseDialog?.Invoke();
        }
        #endregion
    }
}
