/*
 * Handler signature for scanner discovery events, carrying the scanners and search state.
 */
namespace NGScannerCommunication
{
    public delegate void RSMScannerDiscoveryEventHandler(object sender, RSMScannerDiscoveryArgs e);
}
