using System;
using System.ComponentModel;

namespace NGScannerCommunication
{
    /// <summary>
    /// The end of an asynchronous scanner command: its status, the caller's user state, and an error
    /// whenever the status is not ERR_NONE.
    /// </summary>
    public class RSMAsyncCompletedEventArgs : AsyncCompletedEventArgs
    {
        public RSMAsyncCompletedEventArgs(RSMStatus status, object userState)
            : base(status == RSMStatus.ERR_NONE ? null : new InvalidOperationException(status.ToString()),
                  status == RSMStatus.ERR_CANCEL, userState)
        {
            Status = status;
        }

        public RSMStatus Status { get; private set; }
    }
}
