/*
 * Event arguments that hand an OpenFileDialog to handlers through a read-only field.
 */
using System;
using System.Windows.Forms;

sealed class FileDialogEventArgs : EventArgs
{
    public readonly OpenFileDialog FileDialog;

    public FileDialogEventArgs(OpenFileDialog fileDialog)
    {
        FileDialog = fileDialog;
    }
}
