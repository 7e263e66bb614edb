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
    /// Shows the program's trace output and the data binding messages while it is open.
    /// </summary>
    public partial class DebugConsole : UserControl
    {
        #region #### DELEGATES AND EVENTS ####
        public delegate void LoadDialogTitleValueDelegate(string TitleValue);

        public event LoadDialogTitleValueDelegate LoadDialogTitleValue;
        #endregion

        private readonly StringWriter _Log = new StringWriter();
        private readonly TextWriterTraceListener _Listener;
        private readonly DispatcherTimer _Timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
        private readonly SourceLevels _BindingLevel = PresentationTraceSources.DataBindingSource.Switch.Level;

        #region #### METHODS ####
        public DebugConsole()
        {
            InitializeComponent();
            _Listener = new TextWriterTraceListener(_Log);
            Trace.Listeners.Add(_Listener);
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
            _Listener.Flush();
            string text = _Log.ToString();
            if (text.Length != txtLog.Text.Length)
            {
                txtLog.Text = text;
                txtLog.ScrollToEnd();
            }
        }

        private void StopListening()
        {
            _Timer.Stop();
            Trace.Listeners.Remove(_Listener);
            PresentationTraceSources.DataBindingSource.Listeners.Remove(_Listener);
            PresentationTraceSources.DataBindingSource.Switch.Level = _BindingLevel;
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            _Log.GetStringBuilder().Clear();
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
