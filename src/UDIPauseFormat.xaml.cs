/*
 * Edits the pause separator of one UDI parsing field, which is bound as DataContext, and lets the
 * user keep or undo the change. The two-argument constructor records the separator's CurrentValue.
 * Save raises UDIPausSeparatorPatternSelection and leaves the edited value in place, while Cancel
 * writes the recorded value back before raising Cancel. Cancel therefore needs the two-argument
 * constructor to have set SelectedField.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using NGSolutionGlobals;
using NGDialogs.Properties;

namespace NGDialogs
{
    public partial class UDIPauseFormat : UserControl
    {
        private int pauseIntervalBeforeModification;
        public UDIPauseFormat()
        {
            InitializeComponent();
        }

        public UDIPauseFormat(UDIParsingField selectedField, Scanner scannerObject)
        {
            InitializeComponent();
            ScannerInstance = scannerObject;
            SelectedField = selectedField;
            this.DataContext = SelectedField.PauseSeperator;
            pauseIntervalBeforeModification = SelectedField.PauseSeperator.CurrentValue;
        }

        private void OnSaveButtonClicked(object sender, RoutedEventArgs e)
        {
            // The new CurrentValue stays on the field, and acting on it is left to whatever
            // handles this action.
            this.RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.UDIPausSeparatorPatternSelection);
        }

        private void OnCancelButtonClicked(object sender, RoutedEventArgs e)
        {
            // Undoes any change to CurrentValue made while the dialog was open, so an interval
            // changed from 5 to 8 goes back to 5.
            SelectedField.PauseSeperator.CurrentValue = pauseIntervalBeforeModification;
            this.RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Cancel);
        }

        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            NGMessageRoutedEventArgs routedEventArgs = new NGMessageRoutedEventArgs();
            routedEventArgs.Action = action;
            routedEventArgs.RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent;
            this.RaiseEvent(routedEventArgs);
        }

        public string DialogName
        {
            get
            {
                return NGDialogsRes.UDI_ChangePauseIntervalDialogTitle;
            }
        }

        public Scanner ScannerInstance { get; set; }

        public UDIParsingField SelectedField { get; set; }
    }
}
