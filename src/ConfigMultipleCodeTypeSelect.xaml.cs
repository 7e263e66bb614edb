/*
 * Lists a decode configuration's barcode types, preselects those flagged IsSelected, and allows
 * one or several choices. Add writes the choice back into each type's flag and returns the
 * selected types through the NGDialogs routed event; Cancel returns null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Picks code types from a decode configuration and answers with the ones selected.
    /// </summary>
    public partial class ConfigMultipleCodeTypeSelect : UserControl
    {
        private readonly DecodeImageConfig _Config;

        /// <param name="IsMultiple">true to allow several code types, false for one</param>
        /// <param name="Config">the configuration whose code types are offered</param>
        public ConfigMultipleCodeTypeSelect(bool IsMultiple, DecodeImageConfig Config)
        {
            InitializeComponent();
            // A null configuration is replaced by a new one.
            _Config = Config ?? new DecodeImageConfig();
            lstCodeTypes.SelectionMode = IsMultiple ? SelectionMode.Multiple : SelectionMode.Single;
            lstCodeTypes.ItemsSource = _Config.BarcodeTypes;
            foreach (BarcodeType type in _Config.BarcodeTypes.Where(t => t.IsSelected))
            {
                // In single mode each flagged type overwrites SelectedItem, so with three flagged
                // types only the third stays selected.
                if (IsMultiple)
                    lstCodeTypes.SelectedItems.Add(type);
                else
                    lstCodeTypes.SelectedItem = type;
            }
        }

        private void lstCodeTypes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Add is enabled only while at least one type is selected.
            btnAdd.IsEnabled = lstCodeTypes.SelectedItems.Count > 0;
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // The flags are set on the configuration's own objects, so the caller's Config changes
            // too; Cancel leaves them untouched.
            foreach (BarcodeType type in _Config.BarcodeTypes)
                type.IsSelected = lstCodeTypes.SelectedItems.Contains(type);
            RaiseNGDialogRoutedEvent(GlobalEnumerations.ConfigDialogAction.Save, _Config.BarcodeTypes.Where(t => t.IsSelected).ToList());
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGDialogRoutedEvent(GlobalEnumerations.ConfigDialogAction.Cancel, null);
        }

        /// <summary>
        /// Sends the result to the hosting dialog.
        /// </summary>
        private void RaiseNGDialogRoutedEvent(GlobalEnumerations.ConfigDialogAction Action, List<BarcodeType> Result)
        {
            NGDialogsRoutedEventArgs newEventArgs = new NGDialogsRoutedEventArgs();
            // The MDFAddCodeType tag tells the host which dialog answered.
            newEventArgs.NGDialogReturnObject = new NGDialogsRoutedEventSource(GlobalEnumerations.LoadDialogType.MDFAddCodeType, Action, Result);
            newEventArgs.RoutedEvent = NGDialogsRoutedEvents.NGDialogsRoutedEvent;
            RaiseEvent(newEventArgs);
        }
    }
}
