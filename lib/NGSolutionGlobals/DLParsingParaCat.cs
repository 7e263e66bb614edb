using System.Collections.ObjectModel;
using System.Linq;

namespace NGSolutionGlobals
{
    /// <summary>
    /// The driver's licence parsing category of a configuration.
    /// </summary>
    public class DLParsingParaCat
    {
        #region Properties
        /// <summary>True when parsing is switched on in the configuration.</summary>
        public bool IsEnabled { get; set; }
        public DLGlobalData GlobalData { get; set; } = new DLGlobalData();
        /// <summary>The fields sent, in output order.</summary>
        public ObservableCollection<DLParsingField> Fields { get; set; } = new ObservableCollection<DLParsingField>();
        #endregion

        #region Methods
        public DLParsingParaCat Clone()
        {
            DLParsingParaCat copy = (DLParsingParaCat)MemberwiseClone();
            copy.Fields = new ObservableCollection<DLParsingField>(Fields.Select(f => new DLParsingField { Name = f.Name, Modifier = f.Modifier }));
            return copy;
        }
        #endregion
    }
}
