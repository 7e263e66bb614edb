using System.ComponentModel;

namespace NGScannerCommunication
{
    /// <summary>
    /// The percentage of a configuration that the scanner has taken, and the status so far.
    /// </summary>
    public class ConfigureScannersProgressChangedEventArgs : ProgressChangedEventArgs
    {
        public ConfigureScannersProgressChangedEventArgs(int progressPercentage, RSMStatus status, object userState)
            : base(progressPercentage, userState)
        {
            Status = status;
        }

        public RSMStatus Status { get; private set; }
    }
}
