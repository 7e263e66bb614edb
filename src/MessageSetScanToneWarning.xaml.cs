/*
 * Asks whether to set a tone file as a scanner model's scan tone and shows both names. Yes or No
 * is reported through the shared message routed event.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Warning: asks whether to set the tone file as the scan tone of the scanner model (Yes or No).
    /// </summary>
    public partial class MessageSetScanToneWarning : UserControl
    {
        public MessageSetScanToneWarning(string toneFile, string model)
        {
            InitializeComponent();
            // The runs can be filled only after InitializeComponent, because that call creates the
            // named elements. The strings go into the message as given.
            runToneFile.Text = toneFile;
            runModel.Text = model;
        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Yes);
        }

        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            // No is sent as its own answer, so a listener can leave the scan tone unchanged.
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.No);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
