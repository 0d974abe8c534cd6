/*
 * Sealed sibling of AppOperationException; its three constructors forward their arguments
 * unchanged through AppException to Exception.
 */
using System;

internal sealed class AppStateException : AppException
{
    public AppStateException()
    {
    }

    public AppStateException(string message)
        : base(message)
    {
    }

    public AppStateException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
