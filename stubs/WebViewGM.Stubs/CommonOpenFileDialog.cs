// Stand-in for Microsoft.WindowsAPICodePack.Dialogs, which NuGet does not serve and which needs the
// Windows shell. Only the folder picker that WebViewGM uses: it picks a folder through Windows Forms'
// FolderBrowserDialog.
using System;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2,
    }

    public class CommonOpenFileDialog : IDisposable
    {
        public bool Multiselect { get; set; }

        public bool IsFolderPicker { get; set; }

        /// <summary>
        /// The chosen folder.
        /// </summary>
        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog()
        {
            using (var dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return CommonFileDialogResult.Cancel;
                }
                FileName = dialog.SelectedPath;
                return CommonFileDialogResult.Ok;
            }
        }

        public void Dispose()
        {
        }
    }
}
