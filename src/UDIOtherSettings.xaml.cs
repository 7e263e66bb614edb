/*
 * Edits two single-choice lists of the scanner's UDI category, for decimal point handling and for
 * discarding barcodes, shown as radio buttons in the DecimalPointFormat and DiscardBarcodesFormat
 * list boxes. The constructor reads the starting choice of each list from its IsSelected option
 * and falls back to a default in the global settings. RadioButton_Checked keeps the IsSelected
 * flags and the chosen value in step, then rebinds the list so the buttons redraw. OK copies both
 * chosen values into the category, while Cancel only raises the event and leaves any IsSelected
 * flags already changed.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using NGSolutionGlobals;
using NGCompositeControls;
using System.Windows.Data;

namespace NGDialogs
{
    public partial class UDIOtherSettings : UserControl
    {
        /// <summary>
        /// Same object as DOMScannerObj.UdiParameterCat and the DataContext, so the option flags
        /// and both chosen values are written straight into it.
        /// </summary>
        private UDIParsingParaCat localUidParaCat;
        private Scanner DOMScannerObj;

        /// <summary>
        /// Chosen option value for each list. It is -1 only until the constructor replaces it with
        /// the selected or default value.
        /// </summary>
        private int SelectedDecimalPointOption { get; set; } = -1;
        private int SelectedDiscardBarcodeOption { get; set; } = -1;
        /// <summary>
        /// Compared with each option's GroupName to tell which of the two lists a checked radio
        /// button belongs to.
        /// </summary>
        private string DecimalPointRadioGroupName = "DECIMAL_POINT";
        private string DiscardBarcodesRadioGroupName = "DISCARD_BARCODE";

        public UDIOtherSettings(Scanner objScnner)
        {
            this.DOMScannerObj = objScnner;
            this.InitializeComponent();
            this.DataContext = objScnner.UdiParameterCat;
            localUidParaCat = objScnner.UdiParameterCat;

            // Attach Decimal point and Discard barcode lists to ListBox.
            DecimalPointFormat.ItemsSource = CollectionViewSource.GetDefaultView(objScnner.UdiParameterCat.DecimalPointContentOptions);
            DiscardBarcodesFormat.ItemsSource = CollectionViewSource.GetDefaultView(objScnner.UdiParameterCat.DiscardBarcodesOptions);

            // If several options are marked selected, the first one wins; if none is, the global
            // default is used. For example, a list whose option with Value 2 is selected gives
            // SelectedDecimalPointOption 2.
            UDIOtherSettingsOption localOption = objScnner.UdiParameterCat.DecimalPointContentOptions.Where(x => x.IsSelected == true).FirstOrDefault();
            SelectedDecimalPointOption = (localOption == null) ? (objScnner.UdiParameterCat.GlobalData.GlobalSettings.FieldFormat.DecimalPointDefaultValue) : (localOption.Value);
            
            UDIOtherSettingsOption localDiscardBarOption = objScnner.UdiParameterCat.DiscardBarcodesOptions.Where(x => x.IsSelected == true).FirstOrDefault();
            SelectedDiscardBarcodeOption = (localDiscardBarOption == null) ? (objScnner.UdiParameterCat.GlobalData.GlobalSettings.DiscardBarcodes.DiscardBarcodesDefaultValue) : (localDiscardBarOption.Value);
        }

        /// <summary>
        /// Call back on Radio button check, obtain the value from the selected object and 
        /// fix the old value
        /// </summary>
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            var radio = (sender as RadioButton);
            var option = radio.DataContext as UDIOtherSettingsOption;
            // A rebuilt button of the selected option raises Checked again: nothing to change.
            if (option != null && option.IsSelected)
                return;
            // An option whose GroupName matches neither list changes no value, and the rebind
            // below then does nothing either.
            if (option != null)
            {
                if (option.GroupName == DecimalPointRadioGroupName)
                {
                    SelectedDecimalPointOption = option.Value;
                    // Selects every option whose Value equals the chosen one and clears the rest.
                    // With values 0, 1 and 2 and 1 chosen, only that option stays selected.
                    foreach(var selObj in localUidParaCat.DecimalPointContentOptions)
                    {
                        selObj.IsSelected = (selObj.Value == SelectedDecimalPointOption) ? true : false;
                    }
                }
                else if(option.GroupName == DiscardBarcodesRadioGroupName)
                {
                    SelectedDiscardBarcodeOption = option.Value;
                    foreach (var selObj in localUidParaCat.DiscardBarcodesOptions)
                    {
                        selObj.IsSelected = (selObj.Value == SelectedDiscardBarcodeOption) ? true : false;
                    }
                }
                // Setting ItemsSource to null and back makes the list box rebuild its radio
                // buttons from the updated IsSelected flags. The early return above stops the
                // rebuilt selected button from running this again.
                SetBothRadioButtonDataTemplates(option.GroupName);
            }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Validate and update "IncludeParanthesisInAI" proerty
            if(!DOMScannerObj.UdiParameterCat.IncludeNumberInAI)
                DOMScannerObj.UdiParameterCat.IncludeParanthesisInAI = false;

            // Update value to the instance variable
            localUidParaCat.ReplaceDecimalPointsValue = SelectedDecimalPointOption;
            // Written even when no radio button was checked, in which case the values found by the
            // constructor are stored.
            localUidParaCat.DiscardBarcodesNotMatchingWithUdiRuleValue = SelectedDiscardBarcodeOption;

            this.RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.OK);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Cancel);
        }

        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            NGMessageRoutedEventArgs routedEventArgs = new NGMessageRoutedEventArgs();
            routedEventArgs.Action = action;
            routedEventArgs.RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent;
            this.RaiseEvent(routedEventArgs);
        }

        /// <summary>
        /// Manual refrestin on radio button value change
        /// </summary>
        private void SetBothRadioButtonDataTemplates (string btnGroup)
        {
            if (btnGroup.Equals(DecimalPointRadioGroupName))
            {
                DecimalPointFormat.ItemsSource = null;
                DecimalPointFormat.ItemsSource = CollectionViewSource.GetDefaultView(localUidParaCat.DecimalPointContentOptions);
            }
            else if(btnGroup.Equals(DiscardBarcodesRadioGroupName))
            {
                DiscardBarcodesFormat.ItemsSource = null;
                DiscardBarcodesFormat.ItemsSource = CollectionViewSource.GetDefaultView(localUidParaCat.DiscardBarcodesOptions);
            }
        }

        private void btnParanthesisInAIWT_Click(object sender, RoutedEventArgs e)
        {
            MessageDialog messageDialog = new MessageDialog();
            messageDialog.SetMessageDialogType(GlobalEnumerations.MessageDialogType.MessageUDIShowAIParen,DOMScannerObj);
            // Owned by the application's main window so it stays above that window. ShowDialog
            // blocks until the dialog closes.
            messageDialog.Owner = NGApplicationManager.ApplicationManager.GetManager().MainWindowObject as Window;
            messageDialog.ShowDialog();
        }
    }
}
