using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Information: lists the scanner models a plug-in supports. OK closes.
    /// </summary>
    public partial class SupportedModelList : UserControl
    {
        public SupportedModelList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds a model to the list.
        /// </summary>
        public void AddModel(string model)
        {
            lstModels.Items.Add(model);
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
