using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using NGApplicationManager;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Shows the program's log file, whose path the settings hold.
    /// </summary>
    public partial class DebugConsole : UserControl
    {
        #region #### DELEGATES AND EVENTS ####
        public delegate void LoadDialogTitleValueDelegate(string TitleValue);

        public event LoadDialogTitleValueDelegate LoadDialogTitleValue;
        #endregion

        #region #### METHODS ####
        public DebugConsole()
        {
            InitializeComponent();
            LoadLog();
            Loaded += (s, e) => LoadDialogTitleValue?.Invoke(tbkTitle.Text);
        }

        /// <summary>
        /// Reads the log file again and scrolls to its end.
        /// </summary>
        private void LoadLog()
        {
            XmlNode node = ApplicationManager.GetManager().Resources.GetSettingNode("/appconfig/settings/file/log/path");
            string path = node == null ? string.Empty : Environment.ExpandEnvironmentVariables(node.InnerText);
            tbkLogFile.Text = path;
            try
            {
                using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    txtLog.Text = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                txtLog.Text = ex.Message;
            }
            txtLog.ScrollToEnd();
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            LoadLog();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            NGDialogsRoutedEventArgs newEventArgs = new NGDialogsRoutedEventArgs();
            newEventArgs.NGDialogReturnObject = new NGDialogsRoutedEventSource(GlobalEnumerations.LoadDialogType.DebugConsoleNG, GlobalEnumerations.ConfigDialogAction.Cancel, null);
            newEventArgs.RoutedEvent = NGDialogsRoutedEvents.NGDialogsRoutedEvent;
            RaiseEvent(newEventArgs);
        }
        #endregion
    }
}
