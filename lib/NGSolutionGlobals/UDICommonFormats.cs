using System.Collections.ObjectModel;

namespace NGSolutionGlobals
{
    /// <summary>
    /// The formats that UDI fields share: date formats, date separators and GRAI formats.
    /// </summary>
    public class UDICommonFormats
    {
        #region Properties
        public ObservableCollection<UDIParsingField> DateFormats { get; set; } = new ObservableCollection<UDIParsingField>();
        public ObservableCollection<UDIParsingField> DateSeperators { get; set; } = new ObservableCollection<UDIParsingField>();
        public ObservableCollection<UDIParsingField> GRAIFormats { get; set; } = new ObservableCollection<UDIParsingField>();
        #endregion
    }
}
