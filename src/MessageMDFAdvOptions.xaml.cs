using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Edits the multicode advanced settings; Save hands them back through SaveChanges, Cancel leaves them unchanged.
    /// </summary>
    public partial class MessageMDFAdvOptions : UserControl
    {
        #region Delegates and events
        public delegate void SaveChangesDelegate(MDFAdvSettingsData AdvSettingsUpdated);
        /// <summary>
        /// Raised on Save with the edited settings.
        /// </summary>
        public event SaveChangesDelegate SaveChanges;
        #endregion

        private readonly MDFAdvSettingsData _Settings;

        /// <summary>
        /// settings are shown for editing and changed only on Save.
        /// </summary>
        public MessageMDFAdvOptions(MDFAdvSettingsData settings)
        {
            InitializeComponent();
            _Settings = settings ?? new MDFAdvSettingsData();
            chkAdvSettings.IsChecked = _Settings.IsAdvSettings;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            _Settings.IsAdvSettings = chkAdvSettings.IsChecked == true;
            SaveChanges?.Invoke(_Settings);
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Save);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType.Cancel);
        }

        #region Method: RaiseNGMessageDialogRoutedEvent
        private void RaiseNGMessageDialogRoutedEvent(GlobalEnumerations.MessageActionType action)
        {
            this.RaiseEvent(new NGMessageRoutedEventArgs { Action = action, RoutedEvent = NGMessageRoutedEvents.NGMessageRoutedEvent });
        }
        #endregion
    }
}
