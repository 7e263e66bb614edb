namespace NGDialogs
{
    /// <summary>
    /// The UDI error message. It looks and answers like UDIInformationDialog (an image, a message and OK);
    /// its own type keeps the host's error panel apart from its information panel.
    /// </summary>
    public class UDIErrorDialog : UDIInformationDialog
    {
    }
}
