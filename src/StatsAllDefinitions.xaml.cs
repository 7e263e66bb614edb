/*
 * Shows the definitions of every statistic, grouped by category, and reports OK as the Action of
 * NGMessageRoutedEvent.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Information: the definitions of every statistic, by category. OK closes.
    /// </summary>
    public partial class StatsAllDefinitions : UserControl
    {
        public StatsAllDefinitions(Dictionary<string, List<StatDefinitionItem>> definitions)
        {
            InitializeComponent();
            // Binding the dictionary makes each item a key and value pair, with Key as the
            // category and Value as its definitions, in the dictionary's enumeration order; a null
            // or empty dictionary shows no categories.
            icCategories.ItemsSource = definitions;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.OK);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
