using System;
using NGSolutionGlobals;

namespace NGScannerCommunication
{
    /// <summary>
    /// The scanners that were found or lost, and the user state of the search that found them (null when the
    /// scanners connected or disconnected by themselves).
    /// </summary>
    public class RSMScannerDiscoveryArgs : EventArgs
    {
        public RSMScannerDiscoveryArgs(RSMScanner[] scanners, object userState)
        {
            Scanners = scanners;
            UserState = userState;
        }

        public RSMScanner[] Scanners { get; private set; }

        public object UserState { get; private set; }
    }
}
