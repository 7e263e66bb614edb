/*
 * Lists the variants of one parameter, keyed by name, under the parameter's name. The OK click is
 * reported through the shared message routed event.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Information: lists the variants of a parameter with their current values. OK closes.
    /// </summary>
    public partial class MessageShowVariantsList : UserControl
    {
        public MessageShowVariantsList(Parameter parameter, Dictionary<String, Parameter> variants)
        {
            InitializeComponent();
            // Reads parameter.Name directly, so a null parameter throws before the list is bound.
            runParameter.Text = parameter.Name;
            // Binding a dictionary makes each row a key/value pair, so the list's templates bind
            // to Key and to the Parameter in Value.
            lvVariants.ItemsSource = variants;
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
