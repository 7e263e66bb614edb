using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Picks the code types of a data formatting rule, of a multicode rule or of the preferred
    /// symbol, and answers with the object edited.
    /// </summary>
    public partial class ModifyDataCodeSelect : UserControl
    {
        private readonly bool _IsMDF;
        private readonly bool _IsPrefSymbol;
        private ADFRule _Rule;
        private MDFRule _MDFRule;
        private MDFParaCat _ParaCat;

        /// <param name="IsMDF">true for a multicode rule, false for a data formatting rule</param>
        public ModifyDataCodeSelect(bool IsMDF)
            : this(IsMDF, false)
        {
        }

        /// <param name="IsMDF">true for a multicode rule or the preferred symbol</param>
        /// <param name="IsPrefSymbol">true for the preferred symbol</param>
        public ModifyDataCodeSelect(bool IsMDF, bool IsPrefSymbol)
        {
            InitializeComponent();
            _IsMDF = IsMDF;
            _IsPrefSymbol = IsPrefSymbol;
        }

        public void SetRule(ADFRule Rule)
        {
            _Rule = Rule;
            ShowCodeTypes(Rule.Name, Rule.CodeTypes);
        }

        public void SetMDFRule(MDFRule Rule)
        {
            _MDFRule = Rule;
            ShowCodeTypes(Rule.Name, Rule.CodeTypes);
        }

        /// <summary>
        /// Edits the code types of the category's preferred symbol.
        /// </summary>
        public void SetPrefSymbolMeta(MDFParaCat ParaCat)
        {
            _ParaCat = ParaCat;
            ShowCodeTypes(tbkTitle.Text, ParaCat.PreferredSymbol.CodeTypes);
        }

        private void ShowCodeTypes(string Name, List<BarcodeType> CodeTypes)
        {
            tbkRuleName.Text = Name;
            foreach (CheckBox box in ugCodeTypes.Children)
                box.IsChecked = CodeTypes.Any(c => c.Code.ToString() == (string)box.Tag);
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            List<BarcodeType> checkedTypes = ugCodeTypes.Children.Cast<CheckBox>().Where(b => b.IsChecked == true)
                .Select(b => new BarcodeType { Code = int.Parse((string)b.Tag), Name = (string)b.Content, IsSelected = true }).ToList();
            if (_IsPrefSymbol)
            {
                _ParaCat.PreferredSymbol.CodeTypes = checkedTypes;
                RaiseNGDialogRoutedEvent(GlobalEnumerations.LoadDialogType.MDFPrefixSuffixSetting, GlobalEnumerations.ConfigDialogAction.Save, _ParaCat);
            }
            else if (_IsMDF)
            {
                _MDFRule.CodeTypes = checkedTypes;
                RaiseNGDialogRoutedEvent(GlobalEnumerations.LoadDialogType.MDFConfigDataRule, GlobalEnumerations.ConfigDialogAction.Save, _MDFRule);
            }
            else
            {
                _Rule.CodeTypes = checkedTypes;
                RaiseNGDialogRoutedEvent(GlobalEnumerations.LoadDialogType.ConfigDataRule, GlobalEnumerations.ConfigDialogAction.Save, _Rule);
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGDialogRoutedEvent(GlobalEnumerations.LoadDialogType.ConfigDataRule, GlobalEnumerations.ConfigDialogAction.Cancel, null);
        }

        /// <summary>
        /// Sends the result to the hosting dialog.
        /// </summary>
        private void RaiseNGDialogRoutedEvent(GlobalEnumerations.LoadDialogType Type, GlobalEnumerations.ConfigDialogAction Action, object Result)
        {
            NGDialogsRoutedEventArgs newEventArgs = new NGDialogsRoutedEventArgs();
            newEventArgs.NGDialogReturnObject = new NGDialogsRoutedEventSource(Type, Action, Result);
            newEventArgs.RoutedEvent = NGDialogsRoutedEvents.NGDialogsRoutedEvent;
            RaiseEvent(newEventArgs);
        }
    }
}
