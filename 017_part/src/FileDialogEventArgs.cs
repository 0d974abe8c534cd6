/*
 * Event data that hands an OpenFileDialog to handlers.
 */
using System;
using System.Windows.Forms;

internal sealed class FileDialogEventArgs : EventArgs
{
    public readonly OpenFileDialog dialog;

    public FileDialogEventArgs(OpenFileDialog open)
    {
        dialog = open;
    }
}
