/*
 * Signature of the handlers for configuration progress events.
 */
namespace NGScannerCommunication
{
    public delegate void ConfigureScannersProgressChangedEventHandler(object sender, ConfigureScannersProgressChangedEventArgs e);
}
