using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using NGDialogs.Properties;
using NGSolutionGlobals;

namespace NGDialogs
{
    public partial class ModifyDataPrefixSuffixCodeList : UserControl
    {
        /// <summary>
        /// Bound as the list's ItemsSource, so adding to it updates the view with no rebinding.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<ADFKeyCode> _KeyCodes = new System.Collections.ObjectModel.ObservableCollection<ADFKeyCode>() ;

        /// <summary>
        /// delegate event for key code list
        /// </summary>
        public delegate void KeyCodeSelectedDelegate();
        /// <summary>
        /// key code selected event we listen for
        /// </summary>
        public event KeyCodeSelectedDelegate KeyCodeSelected;
        /// <summary>
        /// delegate event for exit the page key code list
        /// </summary>
        public delegate void KeyCodeSelectedExitDelegate();
        /// <summary>
        /// key code selected event we listen for
        /// </summary>
        public event KeyCodeSelectedExitDelegate KeyCodeSelectedExit;

        public ModifyDataPrefixSuffixCodeList()
        {
            InitializeComponent();
            // An empty handler keeps KeyCodeSelected non-null, so the Invoke in the selection
            // handler cannot throw when no listener is attached.
            KeyCodeSelected += new KeyCodeSelectedDelegate(delegate() { });
            CreateBinder();
        }

        /// <summary>
        /// add KeyCode to list
        /// </summary>
        /// <param name="code">key code object</param>
        /// <param name="IsSelected">should this one be selected</param>
        public void AddKeyCode(ADFKeyCode code, bool IsSelected)
        {
            _KeyCodes.Add(code);
            if (IsSelected)
            {
                // The code was just appended, so the last index is its row; any earlier selection
                // is replaced because the list allows a single selection.
                lsKeyCodes.SelectedIndex = lsKeyCodes.Items.Count - 1;
            }
        }
        /// <summary>
        /// create data binding for listview obj
        /// </summary>
        private void CreateBinder()
        {
            lsKeyCodes.ItemsSource = _KeyCodes;
        }

        /// <summary>
        /// get selected keycode
        /// </summary>
        public ADFKeyCode KeyCode
        {
            get
            {
                // SelectedIndex is -1 when nothing is selected, and then null is returned.
                if (lsKeyCodes.SelectedIndex > -1)
                {
                    return lsKeyCodes.SelectedItem as ADFKeyCode;
                }
                return null;
            }
        }
        /// <summary>
        /// selection changed event so we know when the user selects a keycode
        /// </summary>
        private void lsKeyCodes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This raises on every selection change, including ones caused by AddKeyCode marking
            // an item selected.
            KeyCodeSelected.Invoke();
        }
        /// <summary>
        /// double click insert button
        /// </summary>
        private void lsKeyCodes_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Only a double click landing on a row counts; clicks on empty space or the scrollbar
            // find no item and are ignored.
            if (FindListViewItem(e.OriginalSource) != null)
            {
                // KeyCodeSelectedExit has no default handler, so this throws if no one has
                // subscribed.
                KeyCodeSelectedExit.Invoke();
            }            
        }

        /// <summary>
        /// find listbox item user clicks
        /// </summary>
        /// <param name="obj">listbox</param>
        /// <returns></returns>
        private static ListViewItem FindListViewItem(object obj)
        {
            // Walks up the visual tree from the clicked element until a ListViewItem is found; the
            // root's parent is null, which ends the recursion with null.
            try
            {
                var source = obj as System.Windows.DependencyObject;

                if (source == null)
                {
                    return null;
                }
                if (source is ListViewItem)
                {
                    return (ListViewItem)source;
                }

                // GetParent throws for non-visual sources such as Run, and the catch turns that
                // into null.
                return FindListViewItem(System.Windows.Media.VisualTreeHelper.GetParent(source));
            }
            catch (Exception )
            {
                return null;
            }
        }
    }
}
