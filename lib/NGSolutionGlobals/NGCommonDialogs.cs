using System.IO;
using Microsoft.Win32;

namespace NGSolutionGlobals
{
    /// <summary>
    /// The file dialogs shared by the program's windows.
    /// </summary>
    public static class NGCommonDialogs
    {
        /// <summary>
        /// Asks where to save a report.
        /// </summary>
        /// <param name="folder">Folder the dialog opens in; made when missing.</param>
        /// <param name="name">Proposed file name.</param>
        /// <param name="extension">Default extension, such as ".rtf".</param>
        /// <param name="filter">File-type filter of the dialog.</param>
        /// <returns>The chosen path, or null when the user cancels.</returns>
        public static string SaveReport(string folder, string name, string extension, string filter)
        {
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.InitialDirectory = folder;
            dialog.FileName = name;
            dialog.DefaultExt = extension;
            dialog.Filter = filter;
            dialog.AddExtension = true;
            dialog.OverwritePrompt = true;
            return dialog.ShowDialog() == true ? dialog.FileName : null;
        }
    }
}
