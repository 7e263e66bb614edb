/*
 * Lets the user pick one special key code from a set of tabs. Each tab holds a
 * ModifyDataPrefixSuffixCodeList filled from the key code group whose name matches the tab's
 * header text. The host must call SetGlobalData before SetCurrentKeyCode, because
 * SetCurrentKeyCode loads the lists from that data and preselects the code already in use; SetMode
 * only extends the title. Tab headers are styled by hand: the selected tab's text is white, the
 * others are DodgerBlue, and the dividers beside the selected tab are hidden. The result goes out
 * as an NGDialogsRoutedEvent carrying Continue with the chosen code, or AbortChanges with null.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using NGSolutionGlobals;
using NGDialogs.Properties;

namespace NGDialogs
{
    public partial class ModifyDataPrefixSuffixCodes : UserControl
    {
        /// <summary>
        /// LoadData compares this against each code's KeyCodeASCII written as a decimal string.
        /// While it is empty no code matches; a null value makes the comparison throw inside
        /// LoadData's catch, so the lists stay empty.
        /// </summary>
        string _KeyCode = string.Empty;
        /// <summary>
        /// LoadData reads the key code groups from here, so this must be set before
        /// SetCurrentKeyCode is called.
        /// </summary>
        private ADFGlobalData _GlobalData;

        public ModifyDataPrefixSuffixCodes()
        {
            InitializeComponent();
        }
        /// <summary>
        /// set global data object
        /// </summary>
        /// <param name="data">global data obj</param>
        public void SetGlobalData(ADFGlobalData data)
        {
            _GlobalData = data;
        }
        /// <summary>
        /// set the current mode and dialog title based upon mode
        /// </summary>
        /// <param name="ListType">mode</param>
        public void SetMode(GlobalEnumerations.CodeListType ListType) 
        {
            // Each case appends a second title text block to the current title after a space.
            // Other list types leave the title unchanged, and a repeat call appends the suffix
            // again.
            switch (ListType)
            {
                case GlobalEnumerations.CodeListType.CarriageReturn:
                    {
                        tbkDialogTitle.Text = tbkDialogTitle.Text + " " + tbkDialogTitle1.Text;
                        break;
                    }
                case GlobalEnumerations.CodeListType.Prefix:
                    {
                        tbkDialogTitle.Text = tbkDialogTitle.Text + " " + tbkDialogTitle2.Text;
                        break;
                    }
                case GlobalEnumerations.CodeListType.Suffix:
                    {
                        tbkDialogTitle.Text = tbkDialogTitle.Text + " " + tbkDialogTitle3.Text;
                        break;
                    }
            }
        }
        /// <summary>
        /// set which key code if any is already set
        /// </summary>
        /// <param name="KeyCode">current key code val</param>
        public void SetCurrentKeyCode(string KeyCode) 
        {
            // Loading starts here and not in the constructor because the lists depend on both this
            // code and the global data.
            _KeyCode = KeyCode;
            LoadData();
        }

        /// <summary>
        /// Load Method
        /// </summary>
        private void LoadData()
        {
            // Any exception, such as a null _GlobalData or a header not built as a WrapPanel with
            // a TextBlock first, is caught below. It ends the load without an error, leaving tabs
            // already filled as they are.
            try
            {
                for (int i = 0; i < tabCharacterCodes.Items.Count; i++)
                {
                    // Tabs are matched to groups by the text of the header's first TextBlock, with
                    // ToUpper applied on both sides so case does not matter; a tab whose text
                    // matches no group name stays empty.
                    string tabname = (((tabCharacterCodes.Items[i] as TabItem).Header as WrapPanel).Children[0] as TextBlock).Text;
                    tabname = tabname.ToUpper();

                            foreach (ADFKeyCodeGroup kgroup in _GlobalData.KeyCodeGroups.Values)
                            {
                                if (kgroup.Name.ToUpper().Equals(tabname))
                                {
                                    // Every code in the matched group goes into that tab's list in
                                    // the group's order. The list's exit event is then hooked, so
                                    // a double click on an item reports the selection.
                                    foreach (ADFKeyCode code in kgroup.KeyCodes.Values)
                                    {
                                        // Example: if _KeyCode is "13", the code whose
                                        // KeyCodeASCII is 13 is added as selected and its tab is
                                        // opened, while every other code in the group is added
                                        // unselected.
                                        if (_KeyCode.Equals (code.KeyCodeASCII.ToString()))
                                        {
                                            ((tabCharacterCodes.Items[i] as TabItem).Content as ModifyDataPrefixSuffixCodeList).AddKeyCode(code , true);
                                            (tabCharacterCodes.Items[i] as TabItem).IsSelected = true;
                                            (((tabCharacterCodes.Items[tabCharacterCodes.SelectedIndex] as TabItem).Header as WrapPanel).Children[0] as TextBlock).Foreground = Brushes.White;
                                            // Each header's second child is the divider after that
                                            // tab, so hiding it on the selected tab and on the tab
                                            // before it clears both sides of the selection. The
                                            // last tab's own divider is never turned on by
                                            // ShowAllBars, so there only the previous one is
                                            // hidden. The first tab has no tab before it, so only
                                            // its own divider is hidden.
                                            if (tabCharacterCodes.SelectedIndex == tabCharacterCodes.Items.Count - 1)
                                            {
                                                ((tabCharacterCodes.Items[(tabCharacterCodes.SelectedIndex - 1)] as TabItem).Header as WrapPanel).Children[1].Visibility = Visibility.Hidden;
                                            }else if (tabCharacterCodes.SelectedIndex == 0)
                                            {
                                                ((tabCharacterCodes.Items[tabCharacterCodes.SelectedIndex] as TabItem).Header as WrapPanel).Children[1].Visibility = Visibility.Hidden;
                                            }
                                            else
                                            {
                                                ((tabCharacterCodes.Items[tabCharacterCodes.SelectedIndex] as TabItem).Header as WrapPanel).Children[1].Visibility = Visibility.Hidden;
                                                ((tabCharacterCodes.Items[(tabCharacterCodes.SelectedIndex - 1)] as TabItem).Header as WrapPanel).Children[1].Visibility = Visibility.Hidden;
                                            }
                                        }
                                        else
                                        {
                                            ((tabCharacterCodes.Items[i] as TabItem).Content as ModifyDataPrefixSuffixCodeList).AddKeyCode(code, false);
                                        }
                                    }
                                    ((tabCharacterCodes.Items[i] as TabItem).Content as ModifyDataPrefixSuffixCodeList).KeyCodeSelectedExit+=new ModifyDataPrefixSuffixCodeList.KeyCodeSelectedExitDelegate(ModifyDataPrefixSuffixCodes_KeyCodeSelectedExit);
                                }
                            }
                }
            }
            catch (Exception)
            {

            }
        }

        void ModifyDataPrefixSuffixCodes_KeyCodeSelectedExit()
        {
            // Runs when a list reports a double click on an item. The key is read from the tab now
            // selected; with nothing selected, the double click raises nothing.
            ADFKeyCode key = ((tabCharacterCodes.SelectedItem as TabItem).Content as ModifyDataPrefixSuffixCodeList).KeyCode;

            if (key != null)
            {
                RaiseNGDialogRoutedEvent(new NGDialogsRoutedEventSource(GlobalEnumerations.LoadDialogType.SpecialCharacters, GlobalEnumerations.ConfigDialogAction.Continue, key));
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Reports AbortChanges with no key, the same result Insert gives when nothing is
            // selected.
            RaiseNGDialogRoutedEvent(new NGDialogsRoutedEventSource(GlobalEnumerations.LoadDialogType.SpecialCharacters, GlobalEnumerations.ConfigDialogAction.AbortChanges, null));
        }

        /// <summary>
        /// Insert Button
        /// </summary>
        private void btnInsert_Click(object sender, RoutedEventArgs e)
        {
             // With no selection in the open tab's list, Insert acts like Cancel, so each click
             // raises exactly one event.
             ADFKeyCode key = ((tabCharacterCodes.SelectedItem as TabItem).Content as ModifyDataPrefixSuffixCodeList).KeyCode;

            if (key != null)
            {
                RaiseNGDialogRoutedEvent(new NGDialogsRoutedEventSource(GlobalEnumerations.LoadDialogType.SpecialCharacters, GlobalEnumerations.ConfigDialogAction.Continue, key));
            }else
            {
                RaiseNGDialogRoutedEvent(new NGDialogsRoutedEventSource(GlobalEnumerations.LoadDialogType.SpecialCharacters, GlobalEnumerations.ConfigDialogAction.AbortChanges, null));
            }
        }
        private void tabCharacterCodes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // IsLoaded skips the restyling while the control is still being built or while
                // LoadData opens a tab before the control is shown; LoadData styles that tab
                // itself. SelectedIndex of -1 means no tab, and it is skipped too.
                if (this.IsLoaded && tabCharacterCodes.SelectedIndex>=0)
                {
                    // Every header is reset to the unselected look first, and then only the newly
                    // selected tab is restyled.
                    ShowAllBars();
                    //are we ready to insert
                    if (((tabCharacterCodes.SelectedItem as TabItem).Content as ModifyDataPrefixSuffixCodeList).KeyCode != null)
                    {
                        // Insert is enabled only when the newly opened tab's list already has a
                        // selected code.
                        SetInsertButtonMode(true);
                    }
                    else
                    {
                        SetInsertButtonMode(false);

                    }
                    // change selected foreground color
                    (((tabCharacterCodes.Items[tabCharacterCodes.SelectedIndex] as TabItem).Header as WrapPanel).Children[0] as TextBlock).Foreground  = Brushes.White;
                    // remove left and right dividers
                    if (tabCharacterCodes.SelectedIndex == 0)
                    {
                        ((tabCharacterCodes.Items[0] as TabItem).Header as WrapPanel).Children[1].Visibility = Visibility.Hidden;
                    }
                    else if (tabCharacterCodes.SelectedIndex == tabCharacterCodes.Items.Count - 1)
                    {
                        ((tabCharacterCodes.Items[(tabCharacterCodes.SelectedIndex - 1)] as TabItem).Header as WrapPanel).Children[1].Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        ((tabCharacterCodes.Items[(tabCharacterCodes.SelectedIndex)] as TabItem).Header as WrapPanel).Children[1].Visibility = Visibility.Hidden;
                        ((tabCharacterCodes.Items[(tabCharacterCodes.SelectedIndex - 1)] as TabItem).Header as WrapPanel).Children[1].Visibility = Visibility.Hidden;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// show ui bars on tab header
        /// </summary>
        private void ShowAllBars()
        {
            // i is declared outside the loop so that, once the loop ends, it points at the last
            // tab. Example with four tabs: the loop restores the dividers and blue text on tabs 0
            // to 2, then tab 3 gets blue text only. With no tabs, Items[0] throws, and the
            // caller's catch absorbs it.
            int i = 0;
            for (i = 0; i < tabCharacterCodes.Items.Count - 1; i++)
            {
                ((tabCharacterCodes.Items[i] as TabItem).Header as WrapPanel).Children[1].Visibility = Visibility.Visible;
                ((((tabCharacterCodes.Items[i] as TabItem).Header as WrapPanel).Children[0] as TextBlock).Foreground) = Brushes.DodgerBlue;
            }
            ((((tabCharacterCodes.Items[i] as TabItem).Header as WrapPanel).Children[0] as TextBlock).Foreground) = Brushes.DodgerBlue;
        }
        /// <summary>
        /// set insert button mode
        /// </summary>
        /// <param name="IsEnabled">enabled</param>
        private void SetInsertButtonMode(bool IsEnabled)
        {
            btnInsert.IsEnabled = IsEnabled;
        }
        /// <summary>
        /// Key Code List selected
        /// </summary>
        private void KeCodeList_ItemSelected()
        {
            SetInsertButtonMode(true);
        }
        /// <summary>
        /// raise a custom routed event for the dialog
        /// </summary>
        /// <param name="EventSource">dialog object to return</param>
        private void RaiseNGDialogRoutedEvent(NGDialogsRoutedEventSource EventSource)
        {
            // The return object carries the dialog type SpecialCharacters, the action and the key.
            // Raising it from this control lets handlers of NGDialogsRoutedEvent along its route
            // receive it.
            NGDialogsRoutedEventArgs args = new NGDialogsRoutedEventArgs();
            args.NGDialogReturnObject = EventSource;
            args.RoutedEvent = NGDialogsRoutedEvents.NGDialogsRoutedEvent;
            this.RaiseEvent(args);
        }
    }
}
