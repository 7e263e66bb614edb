using System;
using System.Windows;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// The bubbling routed event that hosted configuration panels raise to ConfigPopupDialog.
    /// </summary>
    public class NGDialogsRoutedEvents : UIElement
    {
        public static readonly RoutedEvent NGDialogsRoutedEvent =
            EventManager.RegisterRoutedEvent("NGDialogsRouted", RoutingStrategy.Bubble,
            typeof(RoutedEventHandler), typeof(NGDialogsRoutedEvents));

        public event RoutedEventHandler NGDialogsRouted
        {
            add { AddHandler(NGDialogsRoutedEvent, value); }
            remove { RemoveHandler(NGDialogsRoutedEvent, value); }
        }
    }

    /// <summary>
    /// Carries the panel's NGDialogsRoutedEventSource.
    /// </summary>
    public class NGDialogsRoutedEventArgs : RoutedEventArgs
    {
        public NGDialogsRoutedEventSource NGDialogReturnObject;
    }

    /// <summary>
    /// Which panel raised the event, what the user did and the object it hands back.
    /// </summary>
    public class NGDialogsRoutedEventSource
    {
        public NGDialogsRoutedEventSource(GlobalEnumerations.LoadDialogType dialogType, GlobalEnumerations.ConfigDialogAction dialogAction, object returnObject)
        {
            DialogType = dialogType;
            DialogAction = dialogAction;
            ReturnObject = returnObject;
        }

        public GlobalEnumerations.LoadDialogType DialogType { get; private set; }
        public GlobalEnumerations.ConfigDialogAction DialogAction { get; private set; }
        public object ReturnObject { get; private set; }
    }
}
