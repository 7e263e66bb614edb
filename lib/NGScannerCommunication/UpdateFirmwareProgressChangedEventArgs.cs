using System.ComponentModel;

namespace NGScannerCommunication
{
    /// <summary>
    /// The percentage of a firmware image that the scanner has taken.
    /// </summary>
    public class UpdateFirmwareProgressChangedEventArgs : ProgressChangedEventArgs
    {
        public UpdateFirmwareProgressChangedEventArgs(int progressPercentage, object userState)
            : base(progressPercentage, userState)
        {
        }
    }
}
