using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using NGSolutionGlobals;

namespace NGDialogs
{
    /// <summary>
    /// Shows what the program writes to the console and the data binding warnings while it is open;
    /// closing it gives both back to where they went before.
    /// </summary>
    public partial class DebugConsole : UserControl
    {
        #region #### DELEGATES AND EVENTS ####
        public delegate void LoadDialogTitleValueDelegate(string TitleValue);

        public event LoadDialogTitleValueDelegate LoadDialogTitleValue;
        #endregion

        private readonly StringWriter _Log = new StringWriter();
        /// <summary>The log as the console and the binding listener write to it, from any thread.</summary>
        private readonly TextWriter _Writer;
        private readonly TextWriter _ConsoleOut = Console.Out;
        private readonly TextWriterTraceListener _Listener;
        private readonly DispatcherTimer _Timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
        private readonly SourceLevels _BindingLevel = PresentationTraceSources.DataBindingSource.Switch.Level;

        #region #### METHODS ####
        public DebugConsole()
        {
            InitializeComponent();
            _Writer = TextWriter.Synchronized(_Log);
            _Listener = new TextWriterTraceListener(_Writer);
            Console.SetOut(_Writer);
            // Without a debugger WPF reports binding failures only once its trace sources are refreshed;
            // the refresh reads the configuration again, so it comes before the listener and level.
            PresentationTraceSources.Refresh();
            PresentationTraceSources.DataBindingSource.Listeners.Add(_Listener);
            PresentationTraceSources.DataBindingSource.Switch.Level = SourceLevels.Warning;
            _Timer.Tick += (s, e) => ShowLog();
            Loaded += (s, e) => { LoadDialogTitleValue?.Invoke(tbkTitle.Text); _Timer.Start(); };
            Unloaded += (s, e) => StopListening();
        }

        /// <summary>
        /// Shows what was written since the console opened, scrolled to the end.
        /// </summary>
        private void ShowLog()
        {
            string text;
            lock (_Writer)
            {
                text = _Log.ToString();
            }
            if (text.Length != txtLog.Text.Length)
            {
                txtLog.Text = text;
                txtLog.ScrollToEnd();
            }
        }

        private void StopListening()
        {
            _Timer.Stop();
            Console.SetOut(_ConsoleOut);
            PresentationTraceSources.DataBindingSource.Listeners.Remove(_Listener);
            PresentationTraceSources.DataBindingSource.Switch.Level = _BindingLevel;
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            lock (_Writer)
            {
                _Log.GetStringBuilder().Clear();
            }
            txtLog.Clear();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            StopListening();
            NGDialogsRoutedEventArgs newEventArgs = new NGDialogsRoutedEventArgs();
            newEventArgs.NGDialogReturnObject = new NGDialogsRoutedEventSource(GlobalEnumerations.LoadDialogType.DebugConsoleNG, GlobalEnumerations.ConfigDialogAction.Cancel, null);
            newEventArgs.RoutedEvent = NGDialogsRoutedEvents.NGDialogsRoutedEvent;
            RaiseEvent(newEventArgs);
        }
        #endregion
    }
}
