/*
 * Sealed subclass of AppException, so a catch block for AppException also catches it; it cannot be
 * subclassed further.
 */
using System;

internal sealed class AppOperationException : AppException
{
    public AppOperationException()
    {
    }

    public AppOperationException(string message)
        : base(message)
    {
    }

    /// <summary>
    /// Passes the wrapped exception up the chain unchanged, so it stays available as
    /// InnerException.
    /// </summary>
    public AppOperationException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
