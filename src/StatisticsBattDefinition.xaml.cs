/*
 * Shows a list of statistics definitions in a list view, titled with the first item's category
 * name, and copies them to the clipboard as plain text. The constructor fills the view only when
 * the list is non-null and has items, so otherwise the title and list keep their XAML defaults.
 * Cancel raises a routed message event for the parent to handle.
 */
using System;
using System.Collections.Generic;
using System.IO.Packaging;
using System.Windows;
using System.Windows.Controls;
using NGDialogs.Properties;
using NGSolutionGlobals;
using NGApplicationManager;

namespace NGDialogs
{
    /// <summary>
	/// Interaction logic for StatisticsBattDefinition.xaml
	/// </summary>
	public partial class StatisticsBattDefinition : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Starts as an empty list so the copy handler finds a list and builds an empty string when
        /// no definitions were given.
        /// </summary>
        private List<StatDefinitionItem> CurrentList = new List<StatDefinitionItem>();
        public StatisticsBattDefinition(List<StatDefinitionItem> DefList)
        {
            InitializeComponent();
            if (DefList != null && DefList.Count > 0)
            {
                SetStatisticsDefinition(DefList);
            }
        }
        /// <summary>
        /// Sets the dialog with a list of definitions
        /// </summary>
        /// <param name="DefList"> The definitions to show </param>
        private void SetStatisticsDefinition(List<StatDefinitionItem> DefList)
        {
            // Keeps the caller's list itself, not a copy, so later changes to that list show up in
            // what gets copied.
            CurrentList = DefList;
            // Indexing the first item relies on the constructor having checked that the list is
            // not empty.
            tbkMessageTitle.Text = DefList[0].CategoryName + NGDialogsRes.Help43;
            lvDefinitions.ItemsSource = DefList;
        }

        private void CopyButton_Click(object sender, RoutedEventArgs e)
        {
            string MyContent = "";
            if (CurrentList != null && CurrentList.Count > 0)
            {
                MyContent = MyContent + CurrentList[0].CategoryName + Environment.NewLine;
                foreach (var item in CurrentList)
                {
                    // Each definition becomes one line, for example header "Temp", ID 3,
                    // description "Cell temp", unit "C" gives "Temp(3) - Cell temp (C)".
                    MyContent = MyContent + item.Header + "(" + item.ItemID + ") - " + item.Description + " (" + item.ItemUnit + ")" + Environment.NewLine;
                }

            }
            // Replaces whatever text the clipboard held with the built string.
            Clipboard.SetText(MyContent);
            //Paste it using Ctrl+V 
        }
        
        /// <summary>
        /// Raise message dialog rotued event
        /// </summary>
        /// <param name="action"> The action chosen by the user </param>
        private void RaiseNGMessageDialogRoutedEvent(NGSolutionGlobals.GlobalEnumerations.MessageActionType action)
        {
            NGMessageRoutedEventArgs newEventArgs = new NGMessageRoutedEventArgs();
            newEventArgs.Action = action;
            newEventArgs.RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent;
            RaiseEvent(newEventArgs);
        }

        private void ClearCancelButton_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Cancel);
        }
    }
}
