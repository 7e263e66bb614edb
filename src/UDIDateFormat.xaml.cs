/*
 * Lets the user build a custom date format from a date pattern, picked with radio buttons, and a
 * separator, picked from a grouped list, and shows a preview of both. On Save it writes both
 * choices back onto the field passed in. The constructor reads both lists from the scanner's
 * shared common formats, preselects the field's current separator, and splits the patterns into
 * two columns. Each radio check or separator click updates selectedCustomDate or
 * selectedDateSeparator and then calls formatDate to rebuild the preview. Save and Cancel raise
 * the shared NG message routed event with Print or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using NGSolutionGlobals;


namespace NGDialogs
{
    public partial class UDIDateFormat : UserControl, INotifyPropertyChanged
    {
        public List<string> SepList { get; private set; }
        /// <summary>
        /// The date patterns shared through the scanner's common formats; CreateDateList splits
        /// them into the two on-screen columns.
        /// </summary>
        public ObservableCollection<UDIParsingField> FieldList { get; private set; }
        public Scanner ScannerObj { get; set; }

        /// <summary>
        /// The field being edited; Save writes its FieldModifier and Seperator.
        /// </summary>
        public UDIParsingField SelectedField { get; set; }
        public string DialogName = "Custom Date Format";

        private bool _IsCheckedDate;
        public bool IsCheckedDate
        {
            get { return _IsCheckedDate; }
            set
            {
                _IsCheckedDate = value;
                // Raises PropertyChanged so that bindings on this control pick up the new value.
                OnPropertyChanged(new PropertyChangedEventArgs("IsCheckedDate"));
            }
        }

        #region PropertyChanged Event
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        #endregion

        private ObservableCollection<UDIParsingField> separatorsFields = new ObservableCollection<UDIParsingField>();

        /// <summary>
        /// Empty placeholders until a pattern or separator is chosen; Save copies them only when
        /// the matching string field has been set.
        /// </summary>
        UDIParsingField SelectedDateItem = new UDIParsingField("", "", "", "", GlobalEnumerations.UDIFieldCategories.Constant, "0", null, null, null, "", "", "");
        UDIParsingField SelectedSepItem = new UDIParsingField("", "", "", "", GlobalEnumerations.UDIFieldCategories.Constant, "0", null, null, null, "", "", "");
        /// <summary>
        /// Pattern text of the checked radio button, such as DDMMYY; it stays null until a radio is
        /// checked.
        /// </summary>
        string selectedCustomDate;
        /// <summary>
        /// The characters actually placed between date parts: "" for No Seperator, a space for
        /// Space, otherwise the name itself; null means no separator was matched or clicked, and
        /// Save then leaves the field's separator alone.
        /// </summary>
        string selectedDateSeparator;

        public UDIDateFormat()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Needs non-null selectedField and scnObj, and the field must already have a Seperator,
        /// because both are dereferenced below.
        /// </summary>
        public UDIDateFormat(UDIParsingField selectedField, Scanner scnObj)
        {
            //First initialize the structures
            InitializeComponent();

            // Counts the position in Items so the matched entry can be selected by index.
            int selectedIndexMatch = 0;

            ScannerObj = scnObj;

            SelectedField = selectedField;

            //SeparatorList_DateFormat reference
            separatorsFields = ScannerObj.UdiParameterCat.GlobalData.CommonFormats.DateSeperators;

            // Each dialog groups its own view, so the shared default view of this collection stays
            // ungrouped and opening the dialog again adds no further grouping.
            ICollectionView view = new System.Windows.Data.ListCollectionView(separatorsFields);
            view.GroupDescriptions.Add(new PropertyGroupDescription("FieldType"));

            SeparatorList_DateFormat.ItemsSource = view;

            //Logic to select the right one on the dialog
            foreach (UDIParsingField field in SeparatorList_DateFormat.Items)
            {
                // Separators are matched by FieldName, so the preselection holds even when the
                // list holds different objects.
                if (field.FieldName.Equals(SelectedField.Seperator.FieldName))
                {

                    SeparatorList_DateFormat.SelectedItem = SeparatorList_DateFormat.Items[selectedIndexMatch];
                    SeparatorList_DateFormat.ScrollIntoView(SeparatorList_DateFormat.SelectedItem);

                    // Update the selected separator item in this class referene to be the original, not the cloned one
                    // This is done for correct COMPARE check in the sub items released event
                     SelectedSepItem = SelectedField.Seperator;

                    // Converts the display names into the text the preview inserts; the same
                    // mapping is used in separatorLabel_MouseDown.
                    if (field.FieldName == "No Seperator")
                        selectedDateSeparator = "";
                    else if (field.FieldName == "Space")
                        selectedDateSeparator = " ";
                    else
                        selectedDateSeparator = field.FieldName;

                    // Stops at the first name match.
                    break;
                }
                selectedIndexMatch++;
            }

            // Must be set before CreateDateList, which enumerates it.
            FieldList = ScannerObj.UdiParameterCat.GlobalData.CommonFormats.DateFormats;
            CreateDateList();
        }

        /// <summary>
        /// The first six patterns go to DateFields1 and the rest to DateFields2. colCount is
        /// increased before the test, so with ten patterns the counts 1 to 6 fill the first column
        /// and 7 to 10 fill the second.
        /// </summary>
        private void CreateDateList()
        {
            int colCount = 0;
            // Create the two collections to hold the separated date fields
            ObservableCollection<UDIParsingField> listCol1 = new ObservableCollection<UDIParsingField>();
            ObservableCollection<UDIParsingField> listCol2 = new ObservableCollection<UDIParsingField>();

            foreach (UDIParsingField field in FieldList)
            {
                colCount++;
                if (colCount < 7)
                {
                    listCol1.Add(field);
                }
                else
                {
                    listCol2.Add(field);
                }
             }
            DateFields1.ItemsSource = listCol1;
            DateFields2.ItemsSource = listCol2;
        }

        private void rb_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb != null)
            {
                // Each radio button's DataContext is its bound pattern field, and its Content is
                // that pattern's text.
                SelectedDateItem = rb.DataContext as UDIParsingField;

                selectedCustomDate = rb.Content.ToString();
                formatDate();
            }
        }

        /// <summary>
        /// The first pass maps pattern letters to .NET custom date specifiers: D gives d, M gives
        /// M, and both Y and C give y, while other characters are copied. So DDMMYY becomes ddMMyy
        /// and CCYYMMDD becomes yyyyMMdd, and the current date is formatted with the result. The
        /// second pass walks the pattern in pairs and copies each pair, along with the characters
        /// at the same positions in the formatted date. It adds the separator after every pair
        /// except the last and except a pair ending in C. With "/", DDMMYY shows DD/MM/YY and
        /// CCYYMMDD shows CCYY/MM/DD.
        /// </summary>
        private void formatDate()
        {

            if (!String.IsNullOrEmpty(selectedCustomDate))
            {
                string dateFormat = "";
                StringBuilder previewString = new StringBuilder();
                StringBuilder exampleDateString = new StringBuilder();

                for (int i = 0; i < selectedCustomDate.Length; i++)
                {
                    if (selectedCustomDate[i] == 'D')
                    {
                        dateFormat += "d";
                    }
                    else if (selectedCustomDate[i] == 'M')
                    {
                        dateFormat += "M";
                    }
                    else if (selectedCustomDate[i] == 'Y')
                    {
                        dateFormat += "y";
                    }
                    else if (selectedCustomDate[i] == 'C')
                    {
                        dateFormat += "y";
                    }
                    else
                        dateFormat += selectedCustomDate[i].ToString();

                }
                // Indexing the result in step with the pattern relies on each letter producing
                // exactly one digit, as the dd, MM, yy and yyyy specifiers do.
                dateFormat = DateTime.Now.ToString(dateFormat);

                for (int i = 0; i < selectedCustomDate.Length; i++)
                {
                    previewString.Append(selectedCustomDate[i]);
                    exampleDateString.Append(dateFormat[i]);
                    i++;
                    previewString.Append(selectedCustomDate[i]);
                    exampleDateString.Append(dateFormat[i]);
                    // The i < Length - 2 test leaves out the trailing separator: for DDMMYY, i is
                    // 1 and 3 for the first two pairs, and 5 for the last pair fails the test.
                    if ((i < selectedCustomDate.Length - 2) && (selectedCustomDate[i] != 'C'))
                    {
                        previewString.Append(selectedDateSeparator);
                        exampleDateString.Append(selectedDateSeparator);
                    }
                }

                PreviewDate.Text = previewString.ToString();
                ExampleDate.Text = exampleDateString.ToString();
            }
       }

        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            // The pattern is copied only when a radio was checked; the separator is copied when
            // one was matched at start-up or clicked.
            if (!String.IsNullOrEmpty(selectedCustomDate))
                SelectedField.FieldModifier = SelectedDateItem;
            if (selectedDateSeparator != null)
                SelectedField.Seperator = SelectedSepItem;
            // A completed edit is reported with the Print action rather than Save.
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

        /// <summary>
        /// Clicking a separator label selects that separator and refreshes the preview straight
        /// away, with the same name-to-text mapping the constructor uses.
        /// </summary>
        private void separatorLabel_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Label sep = sender as Label;
            if (sep != null)
            {
                SelectedSepItem = sep.DataContext as UDIParsingField;

                selectedDateSeparator = sep.Content.ToString();
                if (selectedDateSeparator == "No Seperator")
                    selectedDateSeparator = "";
                else if (selectedDateSeparator == "Space")
                    selectedDateSeparator = " ";
                formatDate();
            }
        }

        /// <summary>
        /// Checks the radio whose text matches the field's current modifier. Setting IsChecked
        /// fires rb_Checked, which loads the pattern and draws the first preview.
        /// </summary>
        private void RadioButton_Loaded(object sender, RoutedEventArgs e)
        {
            if (SelectedField != null)
            {
                RadioButton rb = sender as RadioButton;
                if ((rb != null) && (rb.Content.ToString() == SelectedField.FieldModifier.FieldName))
                {
                    rb.IsChecked = true;
                }
            }
        }
    }
}
