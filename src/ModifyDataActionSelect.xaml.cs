using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Picks an action for a data formatting rule: a new one (Apply closes, Submit stays open for
    /// another) or the given one edited (Edit closes, Save stays open).
    /// </summary>
    public partial class ModifyDataActionSelect : UserControl
    {
        private ADFAction _Action;

        public ModifyDataActionSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Names the rule that the action is for.
        /// </summary>
        public void SetRule(ADFRule Rule)
        {
            tbkRuleName.Text = Rule == null ? string.Empty : Rule.Name;
        }

        /// <summary>
        /// Edits the given action instead of adding a new one.
        /// </summary>
        public void SetAction(ADFAction Action)
        {
            _Action = Action;
            tbkTitle.Text = "Edit Action";
            btnOk.Content = "OK";
            btnMore.Content = "Apply";
            cbActions.SelectedItem = cbActions.Items.Cast<ComboBoxItem>().FirstOrDefault(i => (string)i.Tag == Action.ActionID.ToString()) ?? cbActions.Items[0];
            txtValue.Text = Action.Value;
        }

        private ADFAction ReadAction()
        {
            ADFAction action = _Action ?? new ADFAction();
            ComboBoxItem item = (ComboBoxItem)cbActions.SelectedItem;
            action.ActionID = int.Parse((string)item.Tag);
            action.Name = (string)item.Content;
            action.Value = txtValue.Text;
            return action;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGDialogRoutedEvent(_Action == null ? GlobalEnumerations.ConfigDialogAction.Apply : GlobalEnumerations.ConfigDialogAction.Edit, ReadAction());
        }

        private void btnMore_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGDialogRoutedEvent(_Action == null ? GlobalEnumerations.ConfigDialogAction.Submit : GlobalEnumerations.ConfigDialogAction.Save, ReadAction());
            if (_Action == null)
            {
                txtValue.Clear();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGDialogRoutedEvent(GlobalEnumerations.ConfigDialogAction.Cancel, null);
        }

        /// <summary>
        /// Sends the result to the hosting dialog.
        /// </summary>
        private void RaiseNGDialogRoutedEvent(GlobalEnumerations.ConfigDialogAction Action, ADFAction Result)
        {
            NGDialogsRoutedEventArgs newEventArgs = new NGDialogsRoutedEventArgs();
            newEventArgs.NGDialogReturnObject = new NGDialogsRoutedEventSource(GlobalEnumerations.LoadDialogType.ConfigDataAction, Action, Result);
            newEventArgs.RoutedEvent = NGDialogsRoutedEvents.NGDialogsRoutedEvent;
            RaiseEvent(newEventArgs);
        }
    }
}
