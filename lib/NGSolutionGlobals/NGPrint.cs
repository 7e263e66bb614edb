using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Documents;

namespace NGSolutionGlobals
{
    /// <summary>
    /// Binder between the report preview, its option menu and the report engine. A change of a
    /// bound option raises RefreshReport while AutoRefresh is on.
    /// </summary>
    public class NGPrint : INotifyPropertyChanged
    {
        #region Events
        public delegate void RefreshReportDelegate();
        /// <summary>Raised when a bound report option changes while AutoRefresh is on.</summary>
        public event RefreshReportDelegate RefreshReport;
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Fields
        private bool _Landscape;
        private int _BarcodeTypeListIndex;
        private bool _BarcodeLayoutResetToDefaults = true;
        private bool _ShowAllParameters;
        private bool _ShowParameterNames = true;
        private FixedDocument _Document;
        private FixedDocumentSequence _DocumentSequence;
        #endregion

        #region Report data
        public GlobalEnumerations.ReportTypes BarcodeReportType { get; set; }
        public string ConfigName { get; set; }
        /// <summary>Path of the picture printed in the report heading.</summary>
        public string HeaderImage { get; set; }
        /// <summary>The report is for a basic cable that reads only Code 128.</summary>
        public bool CableBasicReport { get; set; }
        /// <summary>The report holds the image settings, which need PDF417.</summary>
        public bool ImageSettingsReport { get; set; }
        public string PairingBarcode { get; set; }
        public bool IsBluetoothScanner { get; set; }
        /// <summary>Every barcode type the engine draws.</summary>
        public List<string> BarcodeTypes { get; } = new List<string>();
        /// <summary>The barcode types offered for this report.</summary>
        public ObservableCollection<string> BarcodeTypeList { get; } = new ObservableCollection<string>();
        /// <summary>When set, changes of the bound options raise RefreshReport.</summary>
        public bool AutoRefresh { get; set; }
        #endregion

        #region Bound options
        public int BarcodeTypeListIndex
        {
            get { return _BarcodeTypeListIndex; }
            // A combo box clearing its selection sends -1, which names no barcode type.
            set { if (_BarcodeTypeListIndex != value && value >= 0) { _BarcodeTypeListIndex = value; OptionChanged(nameof(BarcodeTypeListIndex)); } }
        }

        /// <summary>The barcode sheet starts with the set-defaults barcode.</summary>
        public bool BarcodeLayoutResetToDefaults
        {
            get { return _BarcodeLayoutResetToDefaults; }
            set { if (_BarcodeLayoutResetToDefaults != value) { _BarcodeLayoutResetToDefaults = value; OptionChanged(nameof(BarcodeLayoutResetToDefaults)); } }
        }

        /// <summary>The summary lists every parameter, not only the changed ones.</summary>
        public bool ShowAllParameters
        {
            get { return _ShowAllParameters; }
            set { if (_ShowAllParameters != value) { _ShowAllParameters = value; OptionChanged(nameof(ShowAllParameters)); } }
        }

        /// <summary>Each programming barcode is printed with its parameter name and value.</summary>
        public bool ShowParameterNames
        {
            get { return _ShowParameterNames; }
            set { if (_ShowParameterNames != value) { _ShowParameterNames = value; OptionChanged(nameof(ShowParameterNames)); } }
        }

        public bool Landscape
        {
            get { return _Landscape; }
            set
            {
                if (_Landscape == value)
                    return;
                _Landscape = value;
                Changed(nameof(Portrait));
                OptionChanged(nameof(Landscape));
            }
        }

        public bool Portrait
        {
            get { return !Landscape; }
            set { Landscape = !value; }
        }
        #endregion

        #region Documents
        public FixedDocument Document
        {
            get { return _Document; }
            set { _Document = value; Changed(nameof(Document)); }
        }

        public FixedDocumentSequence DocumentSequence
        {
            get { return _DocumentSequence; }
            set { _DocumentSequence = value; Changed(nameof(DocumentSequence)); }
        }
        #endregion

        #region Notification
        private void Changed(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        private void OptionChanged(string name)
        {
            Changed(name);
            if (AutoRefresh)
                RefreshReport?.Invoke();
        }
        #endregion
    }
}
