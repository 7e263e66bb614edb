/*
 * Handler signature for firmware update progress, carrying a percentage and caller state.
 */
namespace NGScannerCommunication
{
    public delegate void UpdateFirmwareProgressChangedEventHandler(object sender, UpdateFirmwareProgressChangedEventArgs e);
}
