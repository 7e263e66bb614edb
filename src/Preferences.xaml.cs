using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Shows every value of the program's settings for editing and writes the changes back to its file.
    /// </summary>
    public partial class Preferences : UserControl
    {
        #region #### DELEGATES AND EVENTS ####
        public delegate void LoadDialogTitleValueDelegate(string TitleValue);

        public event LoadDialogTitleValueDelegate LoadDialogTitleValue;
        #endregion

        /// <summary>
        /// Each setting value as it was loaded or last saved.
        /// </summary>
        private readonly Dictionary<XmlNode, string> _Saved = new Dictionary<XmlNode, string>();

        #region #### METHODS ####
        public Preferences()
        {
            InitializeComponent();
            Loaded += (s, e) => LoadDialogTitleValue?.Invoke(tbkTitle.Text);
        }

        /// <summary>
        /// True when a value differs from the saved one.
        /// </summary>
        public bool IsModified
        {
            get { return _Saved.Any(pair => pair.Key.InnerText != pair.Value); }
        }

        /// <summary>
        /// Lists each value of the settings (an element without child elements) by its path.
        /// </summary>
        public void LoadPreferencesContent()
        {
            _Saved.Clear();
            XmlNode root = Paths.Settings.DocumentElement;
            List<KeyValuePair<string, XmlNode>> items = new List<KeyValuePair<string, XmlNode>>();
            if (root != null)
            {
                foreach (XmlElement leaf in root.SelectNodes(".//*[not(*)]"))
                {
                    string path = leaf.Name;
                    for (XmlNode parent = leaf.ParentNode; parent != root; parent = parent.ParentNode)
                        path = parent.Name + " / " + path;
                    items.Add(new KeyValuePair<string, XmlNode>(path, leaf));
                    _Saved[leaf] = leaf.InnerText;
                }
            }
            lvSettings.ItemsSource = items;
        }

        /// <summary>
        /// Writes the settings file; returns false when it cannot be written.
        /// </summary>
        public bool SaveChanges()
        {
            try
            {
                Paths.SaveSettings();
                foreach (XmlNode node in _Saved.Keys.ToList())
                    _Saved[node] = node.InnerText;
                tbkError.Visibility = Visibility.Collapsed;
                return true;
            }
            catch (Exception)
            {
                tbkError.Visibility = Visibility.Visible;
                return false;
            }
        }

        /// <summary>
        /// Puts back the saved values.
        /// </summary>
        public void UndoChanges()
        {
            foreach (KeyValuePair<string, XmlNode> item in lvSettings.Items)
                item.Value.InnerText = _Saved[item.Value];
            lvSettings.Items.Refresh();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            SaveChanges();
        }

        private void btnUndo_Click(object sender, RoutedEventArgs e)
        {
            UndoChanges();
        }
        #endregion
    }
}
