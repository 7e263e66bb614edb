/*
 * OK-only error for a package that cannot hold more devices. The IsFlashDrive setter swaps the
 * title and message to the flash drive versions kept in each text block's Tag.
 */
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Error: the package, or the flash drive package, cannot hold more devices. OK closes.
    /// </summary>
    public partial class MessageSMSDeviceLimitExceedError : UserControl
    {
        public MessageSMSDeviceLimitExceedError()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Backing field; the getter returns whatever was last assigned.
        /// </summary>
        private bool _IsFlashDrive;

        /// <summary>
        /// True shows the flash drive texts.
        /// </summary>
        public bool IsFlashDrive
        {
            get { return _IsFlashDrive; }
            set
            {
                _IsFlashDrive = value;
                // Only true changes the texts; assigning false later keeps the flash drive texts
                // already shown.
                if (value)
                {
                    // Each Tag holds the alternate text; a Tag that is not a string makes the cast
                    // throw InvalidCastException.
                    tbkMessageTitle.Text = (string)tbkMessageTitle.Tag;
                    tbkUserMessage.Text = (string)tbkUserMessage.Tag;
                }
            }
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
