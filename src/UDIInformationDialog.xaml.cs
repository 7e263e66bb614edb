using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// The UDI information message: an image, a message and an OK button.
    /// </summary>
    public partial class UDIInformationDialog : UserControl
    {
        /// <summary>
        /// Text comes only from SetMessage; until it is called the panel shows an empty message.
        /// </summary>
        public UDIInformationDialog()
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

        /// <summary>
        /// Shows the image at the given pack URI beside the message.
        /// </summary>
        public void SetImage(string imageUri)
        {
            image1.Source = new BitmapImage(new Uri(imageUri));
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
