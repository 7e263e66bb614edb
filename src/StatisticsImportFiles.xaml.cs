using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NGApplicationManager;

namespace NGDialogs
{
    /// <summary>
    /// Lists the statistics files (the CSV extension of the settings) of a folder and hands back the ones the
    /// user selects.
    /// </summary>
    public partial class StatisticsImportFiles : UserControl
    {
        #region #### DELEGATES AND EVENTS ####
        public delegate void LoadDialogTitleValueDelegate(string TitleValue);
        public delegate void CloseDialogDelegate();
        public delegate void OpenStatsFileDelegate(List<string> FileName);
        public delegate void BacktoFolderBrowser();

        public event LoadDialogTitleValueDelegate LoadDialogTitleValue;
        public event CloseDialogDelegate CloseDialog;
        /// <summary>
        /// Raised with the full paths of the selected files.
        /// </summary>
        public event OpenStatsFileDelegate OpenStatsFile;
        /// <summary>
        /// Raised when the user goes back to choose another folder.
        /// </summary>
        public event BacktoFolderBrowser FolderBrowser;
        #endregion

        #region #### METHODS ####
        /// <param name="Folder">the folder whose statistics files are listed</param>
        public StatisticsImportFiles(string Folder)
        {
            InitializeComponent();
            tbkFolder.Text = Folder;
            if (Directory.Exists(Folder))
            {
                string extension = ApplicationManager.GetManager().Resources.GetSettingNode("/appconfig/settings/file/statistics-CSV/extension");
                lstFiles.ItemsSource = new DirectoryInfo(Folder).GetFiles("*" + extension).OrderBy(f => f.Name).ToList();
            }
            Loaded += (s, e) => LoadDialogTitleValue?.Invoke(tbkTitle.Text);
        }

        private void lstFiles_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            btnOpen.IsEnabled = lstFiles.SelectedItems.Count > 0;
        }

        private void btnOpen_Click(object sender, RoutedEventArgs e)
        {
            OpenStatsFile?.Invoke(lstFiles.SelectedItems.Cast<FileInfo>().Select(f => f.FullName).ToList());
            CloseDialog?.Invoke();
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            FolderBrowser?.Invoke();
            CloseDialog?.Invoke();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            CloseDialog?.Invoke();
        }
        #endregion
    }
}
