using System;
using System.Linq;
using System.Windows;
using NGApplicationManager;
using NGDialogs;
using NGSolutionGlobals;

namespace NGDialogsExample
{
    /// <summary>
    /// The host's part: the main window, known to the application manager, opening the dialogs.
    /// </summary>
    public partial class MainWindow : Window
    {
        [STAThread]
        public static void Main()
        {
            // The window is made once the dispatcher runs, so the scanner events reach its thread.
            Application application = new Application();
            application.Startup += (s, e) => new MainWindow().Show();
            application.Run();
        }

        public MainWindow()
        {
            InitializeComponent();
            // The dialogs take their owner from here; the first GetManager call also ties the scanner events to this thread.
            ApplicationManager.GetManager().MainWindowObject = this;
        }

        private void btnMessage_Click(object sender, RoutedEventArgs e)
        {
            MessageDialog dialog = new MessageDialog { Owner = this };
            dialog.SetMessageDialogType(GlobalEnumerations.MessageDialogType.MessageConfigTabCloseWarning, "Front desk");
            dialog.ShowDialog();
            tbkResult.Text = "Answer: " + dialog.ActionType;
        }

        private void btnUpdateFirmware_Click(object sender, RoutedEventArgs e)
        {
            RSMScanner scanner = FirstScanner();
            if (scanner == null)
                return;
            ConfigPopupDialog dialog = new ConfigPopupDialog { Owner = this };
            dialog.SetDialogDisplayType(GlobalEnumerations.LoadDialogType.FindScannerFirmwareSingleFound, scanner,
                ApplicationManager.GetManager().GetSupportedPlugin(scanner));
            dialog.ShowDialog();
        }

        private void btnReport_Click(object sender, RoutedEventArgs e)
        {
            RSMScanner scanner = FirstScanner();
            if (scanner == null)
                return;
            ConfigPopupDialog dialog = new ConfigPopupDialog { Owner = this };
            dialog.SetReportDialogDisplayType(GlobalEnumerations.LoadDialogType.ReportBarCode1D, ApplicationManager.GetManager().GetScanner(scanner));
            dialog.ShowDialog();
        }

        private RSMScanner FirstScanner()
        {
            RSMScanner scanner = ApplicationManager.GetManager().RSMControl.GetLocalScanners().FirstOrDefault();
            tbkResult.Text = scanner == null ? "No scanner is attached." : scanner.Model + " " + scanner.SerialNumber;
            return scanner;
        }
    }
}
