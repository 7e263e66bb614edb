using System;
using System.Collections.Generic;
using System.Linq;
using NGApplicationManager;
using NGDialogs.Properties;
using NGSolutionGlobals;
using System.Windows;
using System.Windows.Controls;
using XCodersSpinnerControl;
// MULTICODE MDF

namespace NGDialogs
{
    /// <summary>
    /// Interaction logic for MulticodeCriteriaSelect.xaml
    /// Made to use for the MultiCode mdf rule and the preff symbol
    /// </summary>
    public partial class MulticodeCriteriaSelect : UserControl
    {
        /// <summary>
        /// Exactly one of CurrRule or the scanner's PreferredSymbol is edited, chosen by
        /// IsPrefSymbol; the other context is never read by the preferred symbol path except for
        /// the scanner memory check on save.
        /// </summary>
        private Scanner DOMScannerObj;
        private MDFRule CurrRule;
        private bool IsPrefSymbol;
        private int codeLengthSel;       // Length pair selected
        /// <summary>
        /// The backup fields below hold the criteria as they were when SetScannerObj ran, so
        /// RevertChanges can push them back after two-way bindings have already written user edits
        /// into the model.
        /// </summary>
        private int bCLen1;             //  first length selection
        private int bCLen2;             //  second length selection
        private int bCLen3;             //  third length selection
        private string strMatch1;       // Strings searched for at starting position #1
        private string strMatch2;       // Strings searched for at starting position #2
        private string strMatch3;       // Strings searched for at starting position #3
        private int stringMatchSel;     // String to match selection
        private int stringMatchPos;     // String to Match position
        /// <summary>
        /// The last three backups are only filled and restored for an MDF rule; the preferred
        /// symbol has no pattern match settings.
        /// </summary>
        private bool ptnMatch;          // Pattern match enabled selection
        private int outputMatch;        // output the following if match occurs
        private int notPartMatch;       // output the following if no match occurs
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="isPrefSymbol"> Flag that indicates what type must be edited </param>
        public MulticodeCriteriaSelect(bool isPrefSymbol)
        {
            InitializeComponent();
            IsPrefSymbol = isPrefSymbol;
            // If CriteriaSelect is called on context of the Preffered Symbol, pattern match is not visible
            if (IsPrefSymbol)
            {
                // Zero-width columns hide the pattern match panel and its spacer while keeping the
                // grid layout; the else branch restores the XAML widths because the mode is fixed
                // once per instance.
                grdColPatterMatch.Width = new GridLength(0);
                grdMiddleBreak.Width = new GridLength(0);
                tbkMessageTitle.Text = NGDialogsRes.PreferredSymbolCrite_Message486;
            }
            else
			{
				grdColPatterMatch.Width = new GridLength(300);
				grdMiddleBreak.Width = new GridLength(20);
                tbkMessageTitle.Text = NGDialogsRes.Criteria120;
			}
            // Start position defaults to 1 before binding; the bound StringToMatchPosition
            // replaces it once a DataContext is set.
            spnStringPosition.Value = 1;
            // Handlers are attached in Loaded, after binding has set the initial selection,
            // so a control loaded twice gets them added twice.
            Loaded += MulticodeDialog_Loaded;
        }
        /// <summary>
        /// Sets a mdf rule in the context of the mdf rule card
        /// </summary>
        /// <param name="CurrentRule"> The current mdf rule </param>
        public void SetRule(MDFRule CurrentRule)
        {
            // Must be called before SetScannerObj for a rule, because SetScannerObj backs up and
            // binds CurrRule immediately.
            CurrRule = CurrentRule;
        }
        /// <summary>
        /// Sets the scanner object, backs up the current criteria and binds the dialog
        /// </summary>
        /// <param name="ScannerObj"> The scanner being edited </param>
        public void SetScannerObj(Scanner ScannerObj)
        {
            DOMScannerObj = ScannerObj;

            // The backup must be taken before CreateBinder sets the DataContext, otherwise later
            // two-way edits would be what gets backed up.
            if (IsPrefSymbol)
            {
                BackUpSettingsPS();
            }
            else
            {
                BackUpSettingsMDFRule();
            }
            CreateBinder();
        }
        /// <summary>
        /// Revert changes
        /// In the case the dialog needs to e upadated with the original values or just to display the values before editing.
        /// </summary>
        public void RevertChanges()
        {
            // Detaching the handlers stops the restored values from firing the code length reset
            // logic, which would overwrite the reverted lengths with defaults.
            cbCodeLengths.SelectionChanged -= cbCodeLength_SelectionChanged;
            spnCodeLengthValue1.ValueChanged -= CodeLength1_ValueChanged;
            if (IsPrefSymbol)
            {
                RevertPSChanges();
            }
            else
            {
                RevertRuleCardChanges();
            }
        }
        /// <summary>
        /// Make the Dialog Data binds
        /// Provides data sources for Combo Boxes
        /// Provides DataContext for DataBinding counterpart to C#.NET
        /// </summary>
        public void CreateBinder()
        {
            if (IsPrefSymbol)
            {
                // Without a valid parameter category nothing is bound and the dialog stays empty
                // for the preferred symbol.
                if (DOMScannerObj != null && DOMScannerObj.MDFParameterCat.IsValid)  // Pick the DOM for code lengths
                {
                    //Code length combo box
                    List<string> LengthConditions = new List<string>();
                    LengthConditions.AddRange(DOMScannerObj.MDFParameterCat.GlobalData.CodeLengthConditions.Values.Select(item => item.Name));

                    cbCodeLengths.ItemsSource = LengthConditions;
                    cbStringStartingPositions.ItemsSource = DOMScannerObj.MDFParameterCat.GlobalData.StringAtPositionOptions.Values;
                    // Shares the category's global data with the preferred symbol so its bindings
                    // see the same length conditions and limits.
                    DOMScannerObj.MDFParameterCat.PreferredSymbol.GlobalData = DOMScannerObj.MDFParameterCat.GlobalData;
                    MainCriteriaLayout.DataContext = DOMScannerObj.MDFParameterCat.PreferredSymbol;
                 }
            }
            else if (CurrRule != null)
            {
                //Code length combo box
                List<string> LengthConditions = new List<string>();
                LengthConditions.AddRange(CurrRule.GlobalData.CodeLengthConditions.Values.Select(item => item.Name));

                cbCodeLengths.ItemsSource = LengthConditions;
                List<string> PatternMatches = new List<string>() ;
                PatternMatches.AddRange(CurrRule.GlobalData.PatternMatchConditions.Values.Select(item => item.Name));
                // With more than two conditions the output-if-match list drops the last one; for
                // example five names give four choices there, while output-if-no-match always
                // lists all five.
                if (PatternMatches.Count > 2)
                {
                    cbOutputIfMatch.ItemsSource = PatternMatches.Take(PatternMatches.Count - 1); // Not index! Take all but the last element for this combo box
                }
                else
                {
                    cbOutputIfMatch.ItemsSource = PatternMatches;
                }
                cbNotPartOfMatch.ItemsSource = PatternMatches;
                cbStringStartingPositions.ItemsSource = CurrRule.GlobalData.StringAtPositionOptions.Values;
                MainCriteriaLayout.DataContext = CurrRule;

            }

        }
        /// <summary>
        /// Internal method to get preferred symbol parameters as they were before
        /// The user created it or opened itfrom file.
        /// </summary>
        private void RevertPSChanges()
        {
            // List order matters: lengths and strings are passed as positions 0, 1, 2 to mirror
            // BarcodeLength and StringToMatch.
            DOMScannerObj.MDFParameterCat.UpdatePSCriteria(new List<int> { bCLen1, bCLen2, bCLen3}, codeLengthSel, new List<string> { strMatch1, strMatch2, strMatch3 }, stringMatchPos, stringMatchSel);
        }

        /// <summary>
        /// Loaded dialog event handler, runs after 'show' was called
        /// </summary>
        private void MulticodeDialog_Loaded(object sender, RoutedEventArgs e)
        {
            cbCodeLengths.SelectionChanged += cbCodeLength_SelectionChanged;
            spnCodeLengthValue1.ValueChanged += CodeLength1_ValueChanged;
            // Guard your backs for next, this is because the PS criteria send same value to the other radio button
            if (rbReqForMatch.IsChecked == true)
            {
                rbNotReqForMatch.IsChecked = false;
            }
            else
            {
                rbNotReqForMatch.IsChecked = true;
            }
        }
        /// <summary>
        /// Internal method to revert Rule card changes
        /// </summary>
        private void RevertRuleCardChanges()
        {
            CurrRule.UpdateCriteria(new List<int> { bCLen1, bCLen2, bCLen3 }, codeLengthSel, new List<string> { strMatch1, strMatch2, strMatch3 }, stringMatchPos, stringMatchSel, ptnMatch, outputMatch, notPartMatch);
        }
        /// <summary>
        /// Internal method to back parameter of the preferred symbol
        /// </summary>
        private void BackUpSettingsPS()
        {
            PreferredSymbolData psTmp = DOMScannerObj.MDFParameterCat.PreferredSymbol;
            codeLengthSel = psTmp.CodeLengthSelection;
            // Indexes 0 to 2 are read directly, so BarcodeLength and StringToMatch need at least
            // three entries each.
            bCLen1 = psTmp.BarcodeLength[0];
            bCLen2 = psTmp.BarcodeLength[1];
            bCLen3 = psTmp.BarcodeLength[2];
            strMatch1 = psTmp.StringToMatch[0];
            strMatch2 = psTmp.StringToMatch[1];
            strMatch3 = psTmp.StringToMatch[2];
            stringMatchSel = psTmp.StringToMatchSelection;
            stringMatchPos = psTmp.StringToMatchPosition;
        }
        /// <summary>
        /// Internal method to back up values of mdf rule in the mdf editor
        /// </summary>
        private void BackUpSettingsMDFRule()
        {
            // MultiCode
            codeLengthSel = CurrRule.CodeLengthSelection;
            bCLen1 = CurrRule.BarcodeLength[0];
            bCLen2 = CurrRule.BarcodeLength[1];
            bCLen3 = CurrRule.BarcodeLength[2];
            strMatch1 = CurrRule.StringToMatch[0];
            strMatch2 = CurrRule.StringToMatch[1];
            strMatch3 = CurrRule.StringToMatch[2];
            stringMatchSel = CurrRule.StringToMatchSelection;
            stringMatchPos = CurrRule.StringToMatchPosition;
            ptnMatch = CurrRule.PatternMatch;
            outputMatch = CurrRule.OutputIfMatch;
            notPartMatch = CurrRule.OutputIfNotMatch;
        }
        /// <summary>
        /// Event handler for when the button is clicked.
        /// If button is clicked, save the criteria unless the memory limit is exceeded.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Handlers are detached before any revert so restoring values does not trigger the
            // length reset logic.
            cbCodeLengths.SelectionChanged -= cbCodeLength_SelectionChanged;
            spnCodeLengthValue1.ValueChanged -= CodeLength1_ValueChanged;
            // On a memory overflow the edit is rolled back and reported as Cancel, so the host
            // never receives an over-limit criteria set.
            if (DOMScannerObj.MDFParameterCat.RefreshMemory() == GlobalEnumerations.MDFReturnCodes.MemoryExceeded)
            {
                ShowEditRuleMemoryExceedDialog();
                RevertChanges();
                RaiseNGDialogRoutedEvent(new NGDialogsRoutedEventSource(GlobalEnumerations.LoadDialogType.MDFCriteriaUserControl, GlobalEnumerations.ConfigDialogAction.Cancel, null));
                return;
            }
            RaiseNGDialogRoutedEvent(new NGDialogsRoutedEventSource(GlobalEnumerations.LoadDialogType.MDFCriteriaUserControl,
                                                                    GlobalEnumerations.ConfigDialogAction.Save,
                                                                    !IsPrefSymbol ? CurrRule : DOMScannerObj));
        }
        /// <summary>
        /// Internal shows a dialog that says the user has reach the limit of memory for adding new records
        /// </summary>
        private void ShowEditRuleMemoryExceedDialog()
        {
            MessageDialog msgDialog = new MessageDialog();
            msgDialog.SetMessageDialogType(GlobalEnumerations.MessageDialogType.Message_MDFEditRuleMemoryError, DOMScannerObj.MDFParameterCat.Memory.ToString());
            msgDialog.Owner = ApplicationManager.GetManager().MainWindowObject as Window;
            msgDialog.ShowDialog();
        }

        /// <summary>
        /// Event handler for when the button is clicked.
        /// Cancel, don't update and don't update the DOM with the changes the user made.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel edition, and reset criteria values
            RevertChanges();
            RaiseNGDialogRoutedEvent(new NGDialogsRoutedEventSource(GlobalEnumerations.LoadDialogType.MDFCriteriaUserControl, GlobalEnumerations.ConfigDialogAction.Cancel, null));
        }

        /// <summary>
        /// Trigger message dialog.
        /// </summary>
        private void btnTrigger_Click(object sender, RoutedEventArgs e)
        {
            ConfigPopupDialog popupConfigDialog = new ConfigPopupDialog();
            popupConfigDialog.Owner = ApplicationManager.GetManager().MainWindowObject as Window;
            popupConfigDialog.SetReportDialogDisplayType(GlobalEnumerations.LoadDialogType.Mdf1dReport, txtStringMatch1.Text);
            popupConfigDialog.ShowDialog();
        }
        /// <summary>
        /// Event Manager
        /// </summary>
        /// <param name="EventSource"> The dialog result to send </param>
        private void RaiseNGDialogRoutedEvent(NGDialogsRoutedEventSource EventSource)
        {
            NGDialogsRoutedEventArgs newEventArgs = new NGDialogsRoutedEventArgs();
            newEventArgs.NGDialogReturnObject = EventSource;
            newEventArgs.RoutedEvent = NGDialogsRoutedEvents.NGDialogsRoutedEvent;
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Event handler 
        /// Tells the selection changed for the code length combobox and updates the max value or introduce a special case 
        /// for when the user is creating a new variable, this may also constain a 'Range' of this code lengths, because 
        /// Multicode provides a Maximum and minimum range for the lengths in some of their Pair options
        /// </summary>
        private void cbCodeLength_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reseting values, the case wher this is called  is when the user changes the combo box
            spnCodeLengthValue1.LowerRange = 1;
            spnCodeLengthValue2.LowerRange = 1;
            spnCodeLengthValue3.LowerRange = 0;
            spnCodeLengthValue1.Value = 1;
            spnCodeLengthValue2.Value = 1;
            spnCodeLengthValue3.Value = 0;
            tblLength3Note.Visibility = Visibility.Collapsed; // Always hide the length 3 note
            // Edge case, if the user has "Any" then there's not length restriction
            if (cbCodeLengths.SelectedIndex == 0)  // "Any"
            {
                spnCodeLengthValue1.LowerRange = 0;
                spnCodeLengthValue2.LowerRange = 0;
                spnCodeLengthValue3.LowerRange = 0;
                spnCodeLengthValue1.Value = 0;
                spnCodeLengthValue2.Value = 0;
                spnCodeLengthValue3.Value = 0;
                return;
            }
            // Edge case,  if the user has "Range", provides a special range by giving a max value lower than max value for code length
            if (cbCodeLengths.SelectedIndex == 5)    // "Range"
            {
                if (IsPrefSymbol)
                {
                    spnCodeLengthValue1.UpperRange = DOMScannerObj.MDFParameterCat.GlobalData.MaxBarcodeLength - 1;
                    spnCodeLengthValue2.UpperRange = DOMScannerObj.MDFParameterCat.GlobalData.MaxBarcodeLength;
                }
                else
                {
                    spnCodeLengthValue1.UpperRange = CurrRule.GlobalData.MaxBarcodeLength - 1;
                    spnCodeLengthValue2.UpperRange = CurrRule.GlobalData.MaxBarcodeLength;
                }
                if (spnCodeLengthValue1.Value >= spnCodeLengthValue2.Value)
                {
                    spnCodeLengthValue2.Value = spnCodeLengthValue1.Value + 1;
                }
                spnCodeLengthValue2.LowerRange = spnCodeLengthValue1.Value + 1; // Range has to be strictly increasing
            }
            else if (cbCodeLengths.SelectedIndex == 6) // "Multiple"
            {
                spnCodeLengthValue1.Value = 1;
                spnCodeLengthValue2.Value = 2;
                spnCodeLengthValue3.Value = 0;
                tblLength3Note.Visibility = Visibility.Visible;
            }
            else
            {
                if (IsPrefSymbol)
                {
                    spnCodeLengthValue1.UpperRange = DOMScannerObj.MDFParameterCat.GlobalData.MaxBarcodeLength;
                    spnCodeLengthValue2.UpperRange = DOMScannerObj.MDFParameterCat.GlobalData.MaxBarcodeLength;
                }
                else
                {
                    // For a rule only the first spinner's upper limit is changed here; the second
                    // keeps whatever limit it had before.
                    spnCodeLengthValue1.UpperRange = CurrRule.GlobalData.MaxBarcodeLength;
                }

            }


            
        }

        /// <summary>
        /// Val changed, if this combo box index is 5, (range) the second value of the range 
        /// must be greater in order to have a valid range. (Valid for maintenance in memory)
        /// </summary>
        /// <param name="sender"> The spinner </param>
        /// <param name="Value"> The new value </param>
        private void CodeLength1_ValueChanged(object sender, double Value)
        {
            // Exceptions from the spinner updates are swallowed so a typed value never breaks the
            // dialog.
            try
            {
                // This case covers when the user manually type on the spinner
                if (cbCodeLengths.SelectedIndex == 5)
                {
                    // Keeps the range strictly increasing while typing: a minimum of 10 forces the
                    // maximum to at least 11.
                    spnCodeLengthValue2.LowerRange = spnCodeLengthValue1.Value + 1;
                    if (spnCodeLengthValue1.Value >= spnCodeLengthValue2.Value)
                    {
                        spnCodeLengthValue2.Value = spnCodeLengthValue1.Value + 1;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Event handler for When the user clicks
        /// Launches dialog with MDF operators
        /// </summary>
        private void btnOutputNoMatch_Click(object sender, RoutedEventArgs e)
        {
            // Reads CurrRule, so this handler depends on a rule being set; the preferred symbol
            // layout hides this panel.
            bool isAdvMode = CurrRule.GlobalData.IsAdvSettings;
            MessageDialog msgDialog = new MessageDialog();
            msgDialog.SetMessageDialogType(GlobalEnumerations.MessageDialogType.MessageMDFOutpuPatternMatchHelp, false, isAdvMode); // false means the context for this button is for Output if no match occurs message
            msgDialog.Owner = ApplicationManager.GetManager().MainWindowObject as Window;
            msgDialog.ShowDialog();
        }
        /// <summary>
        /// Event handler When the user clicks
        /// Launches dialog with MDF operators
        /// </summary>
        private void btnOutputMatch_Click(object sender, RoutedEventArgs e)
        {
            MessageDialog msgDialog = new MessageDialog();
            // The match output dialog is always opened in non-advanced mode, unlike the no-match
            // one.
            msgDialog.SetMessageDialogType(GlobalEnumerations.MessageDialogType.MessageMDFOutpuPatternMatchHelp, true, false);  // IF the first pamareter is true theis is the context for the Output if message
            msgDialog.Owner = ApplicationManager.GetManager().MainWindowObject as Window;
            msgDialog.ShowDialog();
        }
        /// <summary>
        /// Event handler When the user clicks
        /// Launches dialog to create a new pattern macht rule, calling pattern match from enabled multicode criteria selector instance.
        /// </summary>
        private void btnPatternMatch_Click(object sender, RoutedEventArgs e)
        {
            MessageDialog msgDialog = new MessageDialog();
            msgDialog.SetMessageDialogType(GlobalEnumerations.MessageDialogType.MessageMDFPatternMatchHelp, null);
            msgDialog.Owner = ApplicationManager.GetManager().MainWindowObject as Window;
            msgDialog.ShowDialog();
        }
    }

}
