/*
 * Lets the user choose a GRAI format for a field from a grouped list of radio buttons; on Save it
 * stores the choice as the field's modifier. The constructor binds a grouped view over the
 * scanner's shared GRAI formats. Each radio that loads checks itself if it matches the field's
 * current modifier, and rb_Checked records whichever radio is checked. Save and Cancel raise the
 * shared NG message routed event with Print or Cancel.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using NGSolutionGlobals;

namespace NGDialogs
{
    public partial class UDIGRAIFormat : UserControl
    {
        public Scanner ScannerObj { get; set; }
        public UDIParsingField SelectedField { get; set; }
        public string DialogName = "Custom GRAI Format";

        private ObservableCollection<UDIParsingField> graiFormats = new ObservableCollection<UDIParsingField>();
        /// <summary>
        /// Stays null until a radio is checked, and Save then leaves the field unchanged.
        /// </summary>
        UDIParsingField SelectedGRAIOption { get; set; }

        public UDIGRAIFormat()
        {
            // Required to initialize variables
            InitializeComponent();
        }

        public UDIGRAIFormat(UDIParsingField selectedField, Scanner scnObj)
        {
            //First initialize the structures
            // Required to initialize variables
            InitializeComponent();

            ScannerObj = scnObj;
            SelectedField = selectedField;

            graiFormats = ScannerObj.UdiParameterCat.GlobalData.CommonFormats.GRAIFormats;

            // A separate ListCollectionView groups the formats by FieldType for this dialog alone,
            // without grouping the shared collection's default view.
            ICollectionView view = new System.Windows.Data.ListCollectionView(graiFormats);
            view.GroupDescriptions.Add(new PropertyGroupDescription("FieldType"));
 
            GraiFormats.ItemsSource = view;
        }

        private void RadioButton_Loaded(object sender, RoutedEventArgs e)
        {
            if (SelectedField != null)
            {
                RadioButton rb = sender as RadioButton;
                // Matching is by display text against the field's current modifier name. Setting
                // IsChecked fires rb_Checked, so the current format counts as chosen even when the
                // user changes nothing.
                if ((rb != null) && (rb.Content.ToString() == SelectedField.FieldModifier.FieldName))
                {
                    rb.IsChecked = true;
                }
            }
        }

        private void rb_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb != null)
            {
                SelectedGRAIOption = rb.DataContext as UDIParsingField;
            }
        }

        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            if (SelectedGRAIOption != null)
                SelectedField.FieldModifier = SelectedGRAIOption;
            // Print reports that the edit is complete, as in the date-format dialog.
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Print);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Cancel);
        }

        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            NGMessageRoutedEventArgs newEventArgs = new NGMessageRoutedEventArgs();
            newEventArgs.Action = action;

            newEventArgs.RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent;
            RaiseEvent(newEventArgs);

        }


    }
}
