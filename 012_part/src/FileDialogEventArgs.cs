/*
 * Event arguments that carry an OpenFileDialog instance to handlers.
 */
using System;

using System.Windows.Forms;


sealed class FileDialogEventArgs : EventArgs
{
    public readonly OpenFileDialog Dialog;


    public FileDialogEventArgs(OpenFileDialog dialog)
    {
        Dialog = dialog;
    }
}
