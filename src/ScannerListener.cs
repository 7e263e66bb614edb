using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using NGApplicationManager;
using NGScannerCommunication;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Searches the attached scanners of one connection kind (RS232 or the others) through
    /// RSMControl and reports the ones found, on the dispatcher of its owner.
    /// </summary>
    public class ScannerListener
    {
        public delegate void SearchCompletedDelegate(List<RSMScanner> Scanners);

        /// <summary>
        /// Raised once a search has its answer.
        /// </summary>
        public event SearchCompletedDelegate SearchCompleted;

        private readonly bool _IsRS232;
        private readonly Dispatcher _Dispatcher;
        private object _UserState;

        public ScannerListener(bool IsRS232, Dispatcher OwnerDispatcher)
        {
            _IsRS232 = IsRS232;
            _Dispatcher = OwnerDispatcher;
        }

        /// <summary>
        /// True from the start of a search until its answer.
        /// </summary>
        public bool IsSearching
        {
            get { return _UserState != null; }
        }

        /// <summary>
        /// The scanners the last search found.
        /// </summary>
        public List<RSMScanner> Scanners { get; private set; } = new List<RSMScanner>();

        /// <summary>
        /// Starts listening and asks RSMControl for the attached scanners.
        /// </summary>
        public void StartSearch()
        {
            RSMControl rsm = ApplicationManager.GetManager().RSMControl;
            StopListners();
            rsm.ScannersFound += Rsm_ScannersFound;
            _UserState = Guid.NewGuid();
            rsm.GetLocalScannersAsync(_UserState);
        }

        /// <summary>
        /// Stops listening and cancels a search still running.
        /// </summary>
        public void StopListners()
        {
            RSMControl rsm = ApplicationManager.GetManager().RSMControl;
            rsm.ScannersFound -= Rsm_ScannersFound;
            if (_UserState != null)
            {
                rsm.CancelAsync(_UserState);
                _UserState = null;
            }
        }

        private void Rsm_ScannersFound(object sender, RSMScannerDiscoveryArgs e)
        {
            _Dispatcher.BeginInvoke(() =>
            {
                if (_UserState == null || !_UserState.Equals(e.UserState))
                    return;
                _UserState = null;
                ApplicationManager.GetManager().RSMControl.ScannersFound -= Rsm_ScannersFound;
                Scanners = (e.Scanners ?? new RSMScanner[0]).Where(s =>
                    s.ScannerType != GlobalEnumerations.ScannerCommunicationMode.RESCUE &&
                    (s.ScannerType == GlobalEnumerations.ScannerCommunicationMode.RS232) == _IsRS232).ToList();
                SearchCompleted?.Invoke(Scanners);
            });
        }
    }
}
