/*
 * Fills two combo boxes: the serial port names, and every model listed by any version of the
 * installed plug-ins. Next is enabled once both a port and a model are chosen. Next builds an
 * SPCIScanner from the port, the baud rate and the model, and raises ShowSPCIPlugIns with the
 * plug-ins that list that model. Cancel instead raises the shared NGDialogs routed event with the
 * Cancel action and no result object.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NGApplicationManager;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Asks for the serial port, baud rate and model of a serial scanner, then hands over the
    /// installed plug-ins that support that model.
    /// </summary>
    public partial class GetParametersSPCI : UserControl
    {
        #region #### DELEGATES AND EVENTS ####
        public delegate void ShowSPCIPlugInsDelegate(List<ScannerPlugIn> ScannerPlugInList, SPCIScanner scanner);

        /// <summary>
        /// Raised with the plug-ins for the model and the scanner described.
        /// </summary>
        public event ShowSPCIPlugInsDelegate ShowSPCIPlugIns;
        #endregion

        private readonly List<ScannerPlugIn> _PlugIns;

        #region #### METHODS ####
        public GetParametersSPCI()
        {
            InitializeComponent();
            // Sorted as plain strings, so "COM10" comes before "COM2".
            cbPorts.ItemsSource = SerialPort.GetPortNames().OrderBy(p => p).ToList();
            _PlugIns = ApplicationManager.GetManager().PlugIns;
            // Distinct keeps a single entry for a model listed by several plug-ins or versions.
            cbModels.ItemsSource = _PlugIns.SelectMany(p => p.Versions).SelectMany(v => v.Models).Distinct().OrderBy(m => m).ToList();
        }

        private void Selection_Changed(object sender, SelectionChangedEventArgs e)
        {
            // The baud rate is not part of this check. btnNext_Click relies on cbBaudRates having
            // a selected item.
            btnNext.IsEnabled = cbPorts.SelectedItem != null && cbModels.SelectedItem != null;
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            string model = (string)cbModels.SelectedItem;
            SPCIScanner scanner = new SPCIScanner();
            scanner.PortName = (string)cbPorts.SelectedItem;
            // The rate is read from the text of the selected item. For example, an item whose
            // content is "9600" gives 9600.
            scanner.BaudRate = int.Parse((string)((ComboBoxItem)cbBaudRates.SelectedItem).Content);
            scanner.Model = model;
            // A plug-in is included when any of its versions lists the model. The list keeps the
            // plug-ins' installed order.
            ShowSPCIPlugIns?.Invoke(_PlugIns.Where(p => p.Versions.Any(v => v.Models.Contains(model))).ToList(), scanner);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // The dialog type and the Cancel action in the event args tell the handler which
            // dialog was dismissed.
            NGDialogsRoutedEventArgs newEventArgs = new NGDialogsRoutedEventArgs();
            newEventArgs.NGDialogReturnObject = new NGDialogsRoutedEventSource(GlobalEnumerations.LoadDialogType.GetParametersSPCI, GlobalEnumerations.ConfigDialogAction.Cancel, null);
            newEventArgs.RoutedEvent = NGDialogsRoutedEvents.NGDialogsRoutedEvent;
            RaiseEvent(newEventArgs);
        }
        #endregion
    }
}
