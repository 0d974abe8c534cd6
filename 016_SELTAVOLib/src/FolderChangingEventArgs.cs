/*
 * Cancelable event arguments; RecentFoldersMenu reads Cancel to abort a folder change.
 */
using System.ComponentModel;

sealed class FolderChangingEventArgs : CancelEventArgs
{
    public FolderChangingEventArgs(bool cancel = false)
        : base(cancel)
    {
    }
}
