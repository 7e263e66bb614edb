using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace NGHelp
{
    /// <summary>
    /// Keeps the help screen state of each main-window tab and opens the help page.
    /// </summary>
    public static class NGHelpProvider
    {
        #region Fields
        /// <summary>The help page shipped beside this assembly.</summary>
        public const string HelpPageFile = "Help/NGHelp.html";
        private static readonly Dictionary<int, HelpScreenState> _TabStates = new Dictionary<int, HelpScreenState>();
        #endregion

        #region Tab states
        /// <summary>
        /// The index of the main-window tab that is shown; the host sets it when the tab changes.
        /// </summary>
        public static int CurrentTab { get; set; }

        /// <summary>
        /// The state last set for the tab, HelpScreenMain when none was set.
        /// </summary>
        public static HelpScreenState GetTabScreenState(int tab)
        {
            HelpScreenState state;
            lock (_TabStates)
            {
                return _TabStates.TryGetValue(tab, out state) ? state : HelpScreenState.HelpScreenMain;
            }
        }

        public static void SetTabScreenState(int tab, HelpScreenState state)
        {
            lock (_TabStates)
            {
                _TabStates[tab] = state;
            }
        }
        #endregion

        #region Help page
        /// <summary>
        /// Opens the help page with the program that shows HTML files.
        /// </summary>
        public static void ShowMainHelpAbout()
        {
            string page = Path.Combine(Path.GetDirectoryName(typeof(NGHelpProvider).Assembly.Location), HelpPageFile);
            Process.Start(new ProcessStartInfo(Path.GetFullPath(page)) { UseShellExecute = true });
        }
        #endregion
    }
}
