using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

// Collection of static dialog helpers.
internal static class DialogHelpers
{
    /// <summary>
    /// Creates a new dated folder inside the chosen folder and returns true; returns false with an
    /// empty path if the dialog is cancelled.
    /// </summary>
    public static bool TryPickNewFolder(string selectedFolder,
        string subFolderName, out string fullPath)
    {
        FolderBrowserDialog dialog = new FolderBrowserDialog();

        dialog.SelectedPath = selectedFolder;

        // Disposes the dialog on every path, including the returns inside.
        using (FolderBrowserDialog fd = dialog)
        {
            if (fd.ShowDialog() == DialogResult.OK)
            {
                // Dated prefix of the new folder inside the selected folder.
                string dateTimePrefix = Path.Combine(fd.SelectedPath,
                    string.Format("{0:yyyy-MM-dd} - {1}", DateTime.Now, subFolderName));

                // Avoid a "System.IO.IOException". Guarantee a unique subdirectory.
                int counter = 01;
                // The first name tried ends in "1", then "2" and so on; the first one not on disk
                // is created.
                while (true)
                {
                    string suffix = counter.ToString();
                    fullPath = dateTimePrefix + suffix;

                    if (!Directory.Exists(fullPath))
                    {
                        Directory.CreateDirectory(fullPath);
                        return true; // Success.
                    }
                    else ++counter;
                }
            }
            else
            {
                fullPath = string.Empty;
                // Out parameter must be set on every path, so cancel yields an empty string.
                return false;
            }
        }
    }

    // Called by any button that opens an external document; e.g., Excel.
    public static void ConfirmOpenPath(string message, string path)
    {
        // "Yes" versus cancellation of the operation.
        if (MessageBoxService.ShowDialog(string.Format(message, path), "Confirm Operation",
            "Proceed", MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
            // Runs only on "Yes". The message is a format string, and its {0} receives the path.
            Process.Start(path);
        }
    }

}
