// Stand-in for FolderSelect.FolderSelectDialog (a Windows-only Vista folder picker, not served as a package):
// a FolderBrowserDialog that opens at the current folder.
using System;
using System.Windows.Forms;

namespace FolderSelect
{
    public class FolderSelectDialog
    {
        public string FileName { get; private set; }

        public bool ShowDialog(IntPtr hWndOwner)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = Environment.CurrentDirectory })
            {
                if (dialog.ShowDialog(Control.FromHandle(hWndOwner)) != DialogResult.OK)
                    return false;
                FileName = dialog.SelectedPath;
                return true;
            }
        }
    }
}
