using System.Collections.ObjectModel;

namespace NGSolutionGlobals
{
    /// <summary>
    /// What a plug-in defines for driver's licence parsing: the format choices.
    /// </summary>
    public class DLGlobalData
    {
        #region Properties
        public ObservableCollection<DLParsingField> GenderOptions { get; set; } = new ObservableCollection<DLParsingField>();
        public ObservableCollection<DLParsingField> DateOptions { get; set; } = new ObservableCollection<DLParsingField>();
        #endregion
    }
}
