using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using NGSolutionGlobals;

namespace NGDialogs
{
    public partial class UDIIntroducctionDialog : UserControl
    {
        /// <summary>
        /// Text comes only from SetMessage; until it is called the panel shows an empty message.
        /// </summary>
        public UDIIntroducctionDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// To set the message to the dialog box.
        /// </summary>
        /// <param name="content">message to show inside the dialog box.</param>
        public void SetMessage(string content)
        {
            txtContent.Text = content;
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            // OK reports Cancel because this panel only informs and carries no choice back to the
            // host.
            this.RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Cancel);
        }

        /// <summary>
        /// The event bubbles from this control, so the hosting window must handle
        /// NGMessageRoutedEvent to close the panel.
        /// </summary>
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            NGMessageRoutedEventArgs routedEventArgs = new NGMessageRoutedEventArgs();
            routedEventArgs.Action = action;
            routedEventArgs.RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent;
            this.RaiseEvent(routedEventArgs);
        }
    }
}
