using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Lists the plug-ins that support a serial scanner and hands back the scanner with the one
    /// chosen.
    /// </summary>
    public partial class GetParametersSPCIPlugIns : UserControl
    {
        #region #### DELEGATES AND EVENTS ####
        public delegate void ChangesScannerDelegate();
        public delegate void GetSPCIScannerConfigurationDelegate(SPCIScanner scanner);

        /// <summary>
        /// Raised to go back and describe another scanner.
        /// </summary>
        public event ChangesScannerDelegate ChangesScanner;
        /// <summary>
        /// Raised with the scanner whose PlugIn is the one chosen.
        /// </summary>
        public event GetSPCIScannerConfigurationDelegate GetSPCIScannerConfiguration;
        #endregion

        private SPCIScanner _Scanner;

        #region #### METHODS ####
        public GetParametersSPCIPlugIns()
        {
            InitializeComponent();
        }

        public void Initialize(List<ScannerPlugIn> PlugIns, SPCIScanner Scanner)
        {
            _Scanner = Scanner;
            tbkScanner.Text = Scanner.Model + "   " + Scanner.PortName + "   " + Scanner.BaudRate;
            lstPlugIns.ItemsSource = PlugIns;
            tbkNoPlugIn.Visibility = PlugIns.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
            if (PlugIns.Count == 1)
                lstPlugIns.SelectedIndex = 0;
        }

        private void lstPlugIns_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            btnGet.IsEnabled = lstPlugIns.SelectedItem != null;
        }

        private void btnGet_Click(object sender, RoutedEventArgs e)
        {
            _Scanner.PlugIn = (ScannerPlugIn)lstPlugIns.SelectedItem;
            GetSPCIScannerConfiguration?.Invoke(_Scanner);
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            ChangesScanner?.Invoke();
        }
        #endregion
    }
}
