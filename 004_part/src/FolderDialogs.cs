using System.IO;
using SharpConfig;
using System;
using System.Diagnostics;
using System.Windows.Forms;

static class FolderDialogs
{
    public static bool SelectTimestampedFolder(string uParent, string uSubFolder, out string rPath)
    {
        using (var folderBrowserDialog = new FolderBrowserDialog())
        {
            folderBrowserDialog.SelectedPath = uParent;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // The folder name comes from the format resource with the current time and the
                // sub-folder as arguments; a counter is appended below.
                var fullPath = Path.Combine(folderBrowserDialog.SelectedPath, string.Format(Resources.ResultDirFormat, DateTime.Now, uSubFolder));
                int count = 1;
                while (true)
                {
                    // A counter is always appended, starting at 1, so the first folder ends in 1,
                    // the next in 2, and so on until a name is free.
                    var newDirPath = fullPath + count;
                    if (!Directory.Exists(newDirPath))
                    {
                        rPath = newDirPath;
                        Directory.CreateDirectory(newDirPath);
                        return true;
                    }
                    count++;
                }
            }
            else
            {
                rPath = string.Empty;
                return false;
            }
        }
    }
    public static void ConfirmOpenFolder(string uMessage, string uPath)
    {
        var dialogResult = DialogHelper.Show(string.Format(uMessage, uPath),
                                             Resources.ExportOK,
                                             Resources.OpenDirectory,
                                             MessageBoxButtons.YesNo);
        if (dialogResult == DialogResult.Yes)
        {
            // Starting a process on a folder path opens the folder in the shell's file browser.
            Process.Start(uPath);
        }
    }
}
