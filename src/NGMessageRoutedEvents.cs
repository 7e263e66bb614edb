using System;
using System.Windows;
using System.Windows.Controls;

namespace NGDialogs
{
    /// <summary>
    /// Derives from UIElement only so the registered event has an owner type and instance
    /// add/remove accessors.
    /// </summary>
    public class NGMessageRoutedEvents : UIElement
    {
        //router event for dialog object
        public static readonly RoutedEvent NGMessageRoutedEvent =
    EventManager.RegisterRoutedEvent("NGMessageRouted", RoutingStrategy.Bubble,
    typeof(RoutedEventHandler), typeof(NGMessageRoutedEvents));

        //event declaration
        public event RoutedEventHandler NGMessageRouted
        {
            // These accessors let XAML and code attach handlers to the bubbling event by its CLR
            // name.
            add { AddHandler(NGMessageRoutedEvent, value); }
            remove { RemoveHandler(NGMessageRoutedEvent, value); }
        }
    }
    /// <summary>
    /// custom routed event args ojb
    /// router path Button.MessageWindow.Window
    /// </summary>
    public class NGMessageRoutedEventArgs : RoutedEventArgs
    {
        // new object for all events
        public NGSolutionGlobals.GlobalEnumerations.MessageActionType Action = NGSolutionGlobals.GlobalEnumerations.MessageActionType.Unknown;
    }
}
