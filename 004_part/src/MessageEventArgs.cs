using System;

/// <summary>
/// Event data carrying a single text message, fixed at construction.
/// </summary>
internal sealed class MessageEventArgs : EventArgs
{
    public readonly string Message;

    public MessageEventArgs(string uMessage)
    {
        Message = uMessage;
    }
}
