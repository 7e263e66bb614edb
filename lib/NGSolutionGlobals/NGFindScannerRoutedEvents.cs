using System.Collections.Generic;
using System.Windows;

namespace NGSolutionGlobals
{
    /// <summary>
    /// The bubbling routed event that the find-scanner panels raise to their dialog.
    /// </summary>
    public class NGFindScannerRoutedEvents : UIElement
    {
        public static readonly RoutedEvent NGFindScannerRoutedEvent =
            EventManager.RegisterRoutedEvent("NGFindScannerRouted", RoutingStrategy.Bubble,
            typeof(RoutedEventHandler), typeof(NGFindScannerRoutedEvents));

        public event RoutedEventHandler NGFindScannerRouted
        {
            add { AddHandler(NGFindScannerRoutedEvent, value); }
            remove { RemoveHandler(NGFindScannerRoutedEvent, value); }
        }
    }

    /// <summary>
    /// What the panel asks for, with the scanners found or the firmware update to run.
    /// </summary>
    public class NGFindScannerRoutedEventArgs : RoutedEventArgs
    {
        public GlobalEnumerations.FindScannerAction FindScannerAction { get; set; }
        public List<RSMScanner> RSMScanners { get; set; }
        public FirmwareUpdateItem FirmwareUpdateData { get; set; }
    }
}
