/*
 * Holds the UDI parsing settings of one configuration and raises change notifications so that
 * bound views keep up with them. Assigning Fields hooks the new collection's CollectionChanged, so
 * every add, remove or replace re-announces MemoryUsed and MemoryRemaining. Those two values are
 * worked out on each read from the fields' MemorySize. The two int option values keep the
 * IsSelected flags of their option lists in step through Select, so a list has to be filled before
 * its value is set for the flags to match. IsDefault compares the settings with the plug-in
 * defaults held in GlobalData.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace NGSolutionGlobals
{
    /// <summary>
    /// The UDI parsing category of a configuration: its fields, the other settings and the
    /// scanner memory the fields take.
    /// </summary>
    public class UDIParsingParaCat : NotifyPropertyChangedBase
    {
        #region Attributes
        private int _ReplaceDecimalPointsValue;
        private int _DiscardBarcodesNotMatchingWithUdiRuleValue;
        private bool _IncludeNumberInAI;
        private bool _IncludeParanthesisInAI;
        private ObservableCollection<UDIParsingField> _Fields;
        #endregion

        #region Constructor
        public UDIParsingParaCat()
        {
            // Goes through the setter, so Fields is never null and the memory hook is in place
            // from the start.
            Fields = new ObservableCollection<UDIParsingField>();
        }
        #endregion

        #region Properties
        public UDIGlobalData GlobalData { get; set; } = new UDIGlobalData();
        /// <summary>The fields parsed, in output order.</summary>
        public ObservableCollection<UDIParsingField> Fields
        {
            get { return _Fields; }
            set
            {
                _Fields = value;
                // The value must not be null, because the subscription dereferences it. The
                // anonymous delegate has no handle and so cannot be detached later.
                _Fields.CollectionChanged += delegate { RefreshMemory(); };
                // Announced at once because the assigned collection may already hold fields.
                RefreshMemory();
            }
        }
        public ObservableCollection<UDIOtherSettingsOption> DecimalPointContentOptions { get; set; } = new ObservableCollection<UDIOtherSettingsOption>();
        public ObservableCollection<UDIOtherSettingsOption> DiscardBarcodesOptions { get; set; } = new ObservableCollection<UDIOtherSettingsOption>();

        /// <summary>The chosen decimal point option; selects the matching option.</summary>
        public int ReplaceDecimalPointsValue
        {
            get { return _ReplaceDecimalPointsValue; }
            // The value is stored first, then the option flags are set, then the change is
            // announced, so listeners that read the options see the new selection.
            set { _ReplaceDecimalPointsValue = value; Select(DecimalPointContentOptions, value); OnPropertyChanged("ReplaceDecimalPointsValue"); }
        }
        /// <summary>The chosen discard option; selects the matching option.</summary>
        public int DiscardBarcodesNotMatchingWithUdiRuleValue
        {
            get { return _DiscardBarcodesNotMatchingWithUdiRuleValue; }
            set { _DiscardBarcodesNotMatchingWithUdiRuleValue = value; Select(DiscardBarcodesOptions, value); OnPropertyChanged("DiscardBarcodesNotMatchingWithUdiRuleValue"); }
        }
        public bool IncludeNumberInAI
        {
            get { return _IncludeNumberInAI; }
            set { _IncludeNumberInAI = value; OnPropertyChanged("IncludeNumberInAI"); }
        }
        public bool IncludeParanthesisInAI
        {
            get { return _IncludeParanthesisInAI; }
            set { _IncludeParanthesisInAI = value; OnPropertyChanged("IncludeParanthesisInAI"); }
        }
        /// <summary>True while no field is set and the other settings are the plug-in's defaults.</summary>
        public bool IsDefault
        {
            get
            {
                // Any field at all makes this false. For example, with a default decimal point
                // value of 1, setting ReplaceDecimalPointsValue to 0 also makes it false.
                return Fields.Count == 0 && !IncludeNumberInAI && !IncludeParanthesisInAI
                    && ReplaceDecimalPointsValue == GlobalData.GlobalSettings.FieldFormat.DecimalPointDefaultValue
                    && DiscardBarcodesNotMatchingWithUdiRuleValue == GlobalData.GlobalSettings.DiscardBarcodes.DiscardBarcodesDefaultValue;
            }
        }
        /// <summary>Bytes of scanner memory the fields may use.</summary>
        public int MemoryLimit { get; set; }
        public int MemoryUsed
        {
            // Summed on every read and never cached. A constant field with value "AB" and a
            // separator takes 2 + 1 + 2 = 5 bytes.
            get { return Fields.Sum(f => f.MemorySize); }
        }
        public int MemoryRemaining
        {
            // Clamped at zero, so going over the limit shows 0, not a negative number: a limit of
            // 10 with 13 used gives 0.
            get { return Math.Max(0, MemoryLimit - MemoryUsed); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Tells the memory display that the fields changed.
        /// </summary>
        private void RefreshMemory()
        {
            // Only the two memory values are announced here. IsDefault also depends on Fields but
            // is not raised.
            OnPropertyChanged("MemoryUsed", "MemoryRemaining");
        }

        private static void Select(ObservableCollection<UDIOtherSettingsOption> options, int value)
        {
            // Every flag is rewritten. Options that share the value are all selected, and when no
            // option matches, none is selected.
            foreach (UDIOtherSettingsOption option in options)
                option.IsSelected = option.Value == value;
        }

        #endregion
    }
}
