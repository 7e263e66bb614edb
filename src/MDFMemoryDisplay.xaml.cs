/*
 * Displays an MDF parameter category through data binding and closes by raising
 * NGMessageRoutedEvent with the OK action. Its code-behind raises no other action.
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
    public partial class MDFMemoryDisplay : UserControl
    {
        public MDFMemoryDisplay(MDFParaCat MDFParameterCat)
        {
            this.InitializeComponent();
            // Set after InitializeComponent so the XAML bindings resolve against the category
            // passed in. The control keeps no other reference to it.
            this.DataContext = MDFParameterCat;            
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            this.RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.OK);
        }

        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            NGMessageRoutedEventArgs routedEventArgs = new NGMessageRoutedEventArgs();
            routedEventArgs.Action = action;
            routedEventArgs.RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent;
            this.RaiseEvent(routedEventArgs);
        }
    }
}
