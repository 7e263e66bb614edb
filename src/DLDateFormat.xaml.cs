using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Lets the user pick the date format of a parsed date field. Save writes it into the field's
    /// Modifier and answers SaveDataTransformation; Cancel changes nothing.
    /// </summary>
    public partial class DLDateFormat : UserControl
    {
        #region Attributes
        /// <summary>
        /// The field being edited.
        /// </summary>
        DLParsingField SelectedField;
        /// <summary>
        /// The checked date format; starts as the field's current one.
        /// </summary>
        DLParsingField SelectedItem;

        public string DialogName = "Custom Date Format";
        #endregion

        /// <summary>
        /// The argument must be a DLCustomModifier; its scanner's date options fill the list.
        /// </summary>
        public DLDateFormat(ref object DLModifierField)
        {
            InitializeComponent();
            DLCustomModifier modifier = (DLCustomModifier)DLModifierField;
            SelectedField = modifier.SelectedDataField;
            SelectedItem = SelectedField.Modifier;
            DateFields.ItemsSource = modifier.ScannerObj.DLParsingParameterCat.GlobalData.DateOptions;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Cancel);
        }

        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            SelectedField.Modifier = SelectedItem;
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.SaveDataTransformation);
        }

        private void rbDate_Checked(object sender, RoutedEventArgs e)
        {
            SelectedItem = (DLParsingField)((RadioButton)sender).DataContext;
        }

        /// <summary>
        /// Checks the button of the field's current date format.
        /// </summary>
        private void DateRadioButton_Loaded(object sender, RoutedEventArgs e)
        {
            RadioButton button = (RadioButton)sender;
            button.IsChecked = SelectedField.Modifier != null && ((DLParsingField)button.DataContext).Name == SelectedField.Modifier.Name;
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
