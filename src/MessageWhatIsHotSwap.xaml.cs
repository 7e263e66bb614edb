/*
 * Shows a help message about hot swapping and offers two actions. The cancel button reports
 * HotSwapHelpCancel to ancestor elements through the bubbling NGMessageRoutedEvent, and the copy
 * button puts the message's visible text on the clipboard as plain text. The control keeps no
 * state of its own beyond the named text blocks from its markup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace NGDialogs
{
    public partial class MessageWhatIsHotSwap : UserControl
    {
        public MessageWhatIsHotSwap()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing the message is left to whichever ancestor handles the bubbled event; this
            // control only reports which action was chosen.
            RaiseNGMessageDialogRoutedEvent(NGSolutionGlobals.GlobalEnumerations.MessageActionType.HotSwapHelpCancel);
        }

        /// <summary>
        /// raise a custom routed event for the dialog message boxes
        /// </summary>
        /// <param name="action">type of button the user clicked</param>
        private void RaiseNGMessageDialogRoutedEvent(NGSolutionGlobals.GlobalEnumerations.MessageActionType action)
        {
            // RoutedEvent must be set before RaiseEvent, because WPF rejects args that carry no
            // routed event. The event is registered with the bubble strategy, so it travels from
            // this control up through its ancestors.
            NGMessageRoutedEventArgs args = new NGMessageRoutedEventArgs();
            args.Action = action;
            args.RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent;
            this.RaiseEvent(args);
        }

      
        private void btnCopy_Click(object sender, RoutedEventArgs e)
        {
            // Builds the text in screen order. Two NewLines leave a blank line between sections,
            // and each list item sits on its own line. Each LED row joins its label and its
            // description on one line with no separator, and the last three items get a "- "
            // prefix. SetText replaces whatever the clipboard held.
            System.Windows.Clipboard.SetText(tbkUserMessage.Text + System.Environment.NewLine + System.Environment.NewLine + tblLineMain.Text + System.Environment.NewLine + System.Environment.NewLine + tblItem1.Text + System.Environment.NewLine + tblItem2.Text + System.Environment.NewLine + tblItem3.Text + System.Environment.NewLine + tblItem4.Text + System.Environment.NewLine +tblItem5.Text + System.Environment.NewLine + tblItem5a.Text + System.Environment.NewLine +System.Environment.NewLine +  tblItemLEDHeading.Text + System.Environment.NewLine + tblItemLEDText.Text + System.Environment.NewLine + System.Environment.NewLine + tblItemLED1.Text + tblItemLED11.Text + System.Environment.NewLine + tblItemLED2.Text + tblItemLED21.Text + System.Environment.NewLine + tblItemLED3.Text + tblItemLED31.Text + System.Environment.NewLine + tblItemLED4.Text + tblItemLED41.Text + System.Environment.NewLine + System.Environment.NewLine + tblItem6.Text + System.Environment.NewLine + System.Environment.NewLine + tblItem7.Text + System.Environment.NewLine + tblItem8.Text + System.Environment.NewLine + tblItem9.Text + System.Environment.NewLine + tblItem10.Text + System.Environment.NewLine + System.Environment.NewLine + tblItem11Heading.Text + System.Environment.NewLine + "- " + tblItem11a.Text + System.Environment.NewLine + "- " + tblItem11b.Text + System.Environment.NewLine + "- " + tblItem11.Text);
        }
    }
}
