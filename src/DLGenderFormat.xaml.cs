/*
 * Lets the user pick one gender format from the scanner's GenderOptions and store it as the
 * selected field's Modifier. The constructor takes the scanner and the target field from the
 * DLCustomModifier passed in, then binds the options list. Each radio button's Loaded handler
 * preselects the current format, and its Checked handler records the choice in SelectedItem. Save
 * copies SelectedItem onto the field before raising SaveDataTransformation, while Cancel raises
 * Cancel and leaves the field as it was.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using NGSolutionGlobals;

namespace NGDialogs
{
    public partial class DLGenderFormat : System.Windows.Controls.UserControl
    {
        #region Attributes
        Scanner DOMScannerObj;
        NGSolutionGlobals.DLParsingField SelectedField;
        NGSolutionGlobals.DLParsingField SelectedItem;


        public string DialogName = "Custom Gender Format";

        #endregion

        #region Constructor
        public DLGenderFormat(ref object DLModifierField)
        {
            InitializeComponent();

            // The argument must be a DLCustomModifier; any other object makes these casts throw
            // InvalidCastException.
            DOMScannerObj = ((DLCustomModifier)DLModifierField).ScannerObj;
            SelectedField = ((DLCustomModifier)DLModifierField).SelectedDataField;
            
            GenderFields.ItemsSource = DOMScannerObj.DLParsingParameterCat.GlobalData.GenderOptions;
        }
        #endregion

        #region Button Click Event Handlers
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Cancel);
        }

        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            // If no radio button was ever checked, SelectedItem is still null and the field's
            // Modifier is overwritten with null.
            SelectedField.Modifier = SelectedItem;

            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.SaveDataTransformation);
        }
        #endregion
        #region Field Event Handlers
        private void rbGender_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton val = sender as RadioButton;
            if (val != null)
            {
                // A button whose DataContext is not a DLParsingField leaves the earlier choice in
                // place.
                DLParsingField field = val.DataContext as DLParsingField;
                if (field != null)
                    SelectedItem = field;
            }
        }
        /// <summary>
        /// Preselects the current Modifier by matching names. Setting IsChecked raises Checked,
        /// which also sets SelectedItem, so Save with no user click keeps the existing format. With
        /// no Modifier yet, no button is preselected.
        /// </summary>
        private void GenderRadioButton_Loaded(object sender, RoutedEventArgs e)
        {
            RadioButton val = sender as RadioButton;
            if (val != null)
            {
                // The match is an exact, case-sensitive comparison between the button's content
                // text and the Modifier's Name.
                if (val.Content.ToString() == SelectedField.Modifier?.Name)
                    val.IsChecked = true;
            }
        }
        #endregion

        # region Method: RaiseNGMessageDialogRoutedEvent
        // Use this method to raise the NGMessageRoutedEvent
        private void RaiseNGMessageDialogRoutedEvent(NGSolutionGlobals.GlobalEnumerations.MessageActionType action)
        {
            // Create the routed event
            NGMessageRoutedEventArgs NGRoutedEvent = new NGMessageRoutedEventArgs();
            NGRoutedEvent.Action = action;
            // RaiseEvent requires RoutedEvent to be set before the args are raised.
            NGRoutedEvent.RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent;

            // Raise the routed event
            this.RaiseEvent(NGRoutedEvent);
        }
        #endregion
    }

}
