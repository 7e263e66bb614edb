/*
 * Signature of the handlers for asynchronous scanner command completion.
 */
namespace NGScannerCommunication
{
    public delegate void RSMAsyncCompletedEventHandler(object sender, RSMAsyncCompletedEventArgs e);
}
