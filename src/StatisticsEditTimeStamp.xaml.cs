/*
 * Lets the user set a new date and time for statistics: the constructor lists the given time
 * stamps and starts the picker and time box at the first one that parses, or at now; Value_Changed
 * and OK both check the time with TryGetTime, and OK raises EditDateTime before CloseDialog.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace NGDialogs
{
    /// <summary>
    /// Shows the time stamps of the statistics being edited and hands back a new date and time.
    /// </summary>
    public partial class StatisticsEditTimeStamp : UserControl
    {
        #region #### DELEGATES AND EVENTS ####
        public delegate void LoadDialogTitleValueDelegate(string TitleValue);
        public delegate void CloseDialogDelegate();
        public delegate void EditTimeStamp(string DateTime);

        public event LoadDialogTitleValueDelegate LoadDialogTitleValue;
        public event CloseDialogDelegate CloseDialog;
        /// <summary>
        /// Raised with the new time stamp, written in the current culture's general format.
        /// </summary>
        public event EditTimeStamp EditDateTime;
        #endregion

        #region #### METHODS ####
        /// <param name="TimeStamps">the current time stamps; the first one that parses is the starting value</param>
        public StatisticsEditTimeStamp(List<string> TimeStamps)
        {
            InitializeComponent();
            DateTime start = DateTime.Now;
            if (TimeStamps != null)
            {
                lstTimeStamps.ItemsSource = TimeStamps;
                foreach (string stamp in TimeStamps)
                {
                    // A failed TryParse leaves start at DateTime.MinValue, so the next line puts
                    // back the current time; without it, a list in which nothing parses would
                    // start at the minimum date.
                    if (DateTime.TryParse(stamp, out start))
                        break;
                    start = DateTime.Now;
                }
            }
            dpDate.SelectedDate = start.Date;
            txtTime.Text = start.ToString("HH:mm:ss");
            // Deferred to Loaded because the host can subscribe to the event only after the
            // constructor returns.
            Loaded += (s, e) => LoadDialogTitleValue?.Invoke(tbkTitle.Text);
        }

        private bool TryGetTime(out TimeSpan time)
        {
            // Accepts hours, minutes and seconds split by literal colons after trimming, such as
            // 14:05:09; anything else shows the error.
            return TimeSpan.TryParseExact(txtTime.Text.Trim(), @"hh\:mm\:ss", CultureInfo.InvariantCulture, out time);
        }

        private void Value_Changed(object sender, TextChangedEventArgs e)
        {
            TimeSpan time;
            tbkError.Visibility = TryGetTime(out time) ? Visibility.Collapsed : Visibility.Visible;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            TimeSpan time;
            if (!TryGetTime(out time) || dpDate.SelectedDate == null)
            {
                tbkError.Visibility = Visibility.Visible;
                return;
            }
            // The picked date's time of day is dropped and the typed time is added, then the
            // result is written with the current culture's G pattern.
            EditDateTime?.Invoke(dpDate.SelectedDate.Value.Date.Add(time).ToString("G", CultureInfo.CurrentCulture));
            CloseDialog?.Invoke();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            CloseDialog?.Invoke();
        }
        #endregion
    }
}
