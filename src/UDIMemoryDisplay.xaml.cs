/*
 * Displays the UDI parsing parameter category through data binding and closes by raising
 * NGMessageRoutedEvent with the OK action. That is the only action its code-behind raises.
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
    public partial class UDIMemoryDisplay : UserControl
    {
        public UDIMemoryDisplay(UDIParsingParaCat udiParaCat)
        {
            this.InitializeComponent();
            // Assigned after InitializeComponent so the XAML bindings in the control resolve
            // against the category given to the constructor.
            this.DataContext = udiParaCat;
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
