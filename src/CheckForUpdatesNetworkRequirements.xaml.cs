/*
 * A help panel on network requirements. The user can copy its instructions as plain text, open one
 * of two fixed web pages, or dismiss it. Dismissal is not handled here: the Cancel button raises
 * NGMessageRoutedEvent with MessageActionType.Cancel on this control, for an ancestor to act on.
 * Link clicks go through showWebPage, which shows launch failures in message boxes instead of
 * letting them escape the click handler.
 */
using System;
using System.Windows;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Controls;

namespace NGDialogs
{
    /// <summary>
    /// Interaction logic for CheckForUpdatesNetworkRequirements.xaml
    /// </summary>
    public partial class CheckForUpdatesNetworkRequirements : UserControl
    {
        /// <summary>
        /// Only the clipboard text uses these two strings. The link handlers below pass their own
        /// literal copies, so a changed address must be edited in both places.
        /// </summary>
        private string tblPoint3HyperLink = "http://windows.microsoft.com/en-US/windows7/Change-proxy-server-settings-in-Internet-Explorer";
        private string tblPoint3SubHyperLink = "https://www.scanner-vendor.example/docs/configuration-utility-fact-sheet.pdf";

        public CheckForUpdatesNetworkRequirements()
        {
            InitializeComponent();
        }

        #region Events
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(NGSolutionGlobals.GlobalEnumerations.MessageActionType.Cancel);           
        }
        #endregion

        #region Methods
        // Use this method to raise the NGMessageRoutedEvent
        private void RaiseNGMessageDialogRoutedEvent(NGSolutionGlobals.GlobalEnumerations.MessageActionType action)
        {
            // Create the routed event
            NGMessageRoutedEventArgs NGRoutedEvent = new NGMessageRoutedEventArgs();
            NGRoutedEvent.Action = action;
            // RaiseEvent needs RoutedEvent set on the args; raising without it throws.
            NGRoutedEvent.RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent;

            // Raise the routed event
            this.RaiseEvent(NGRoutedEvent);
        }
        #endregion

        #region Events

        #region Button Events
        private void btnCopy_Click(object sender, RoutedEventArgs e)
        {
            // The text is built from the named XAML elements: the user message, a blank line, then
            // one line per point, each starting with "-". Point 3's text is joined to its link
            // with no space between them, while the sub-point's link has a space on each side.
            System.Windows.Clipboard.SetText(tbkUserMessageRun.Text + System.Environment.NewLine + System.Environment.NewLine + "-" + tblPoint1.Text + System.Environment.NewLine + "-" + tblPoint2.Text + System.Environment.NewLine + "-" + tblPoint3Run.Text + tblPoint3HyperLink + System.Environment.NewLine + "-" + tblPoint3SubRun.Text + " " + tblPoint3SubHyperLink + " " + tblPoint3SubRun2.Text + System.Environment.NewLine + "-" + tblPoint4.Text);
        }
        #endregion

        #region HyperLink Events
        private void HypLinkChangeProxySetting_Click(object sender, RoutedEventArgs e)
        {
            showWebPage("http://windows.microsoft.com/en-US/windows7/Change-proxy-server-settings-in-Internet-Explorer");
        }

        private void showWebPage(string URL)
        {
            try
            {
                Process.Start(URL);
            }
            catch (Win32Exception win32Ex)
            {
                // Only a Win32Exception with this exact ErrorCode is shown to the user; any other
                // Win32Exception is swallowed without notice.
                if (win32Ex.ErrorCode == -2147467259)
                    System.Windows.MessageBox.Show(win32Ex.Message);
            }
            catch (Exception ex)
            {
                // Every other failure from the launch is reported by its message text, so no
                // exception leaves the click handler.
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        //Open Manual
        private void HpSymbolManual_Click(object sender, RoutedEventArgs e)
        {
            showWebPage("https://www.scanner-vendor.example/docs/configuration-utility-fact-sheet.pdf");
        }
        #endregion

        #endregion
    }
}
