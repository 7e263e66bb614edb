using System;
using NGSolutionGlobals;

namespace NGScannerCommunication
{
    /// <summary>
    /// The scanners that were found or lost.
    /// </summary>
    public class RSMScannerDiscoveryArgs : EventArgs
    {
        public RSMScannerDiscoveryArgs(RSMScanner[] scanners)
        {
            Scanners = scanners;
        }

        public RSMScanner[] Scanners { get; private set; }
    }
}
