/*
 * Base exception class that adds no members of its own and passes message and inner exception
 * straight to Exception.
 */
using System;

internal class AppException : Exception
{
    public AppException()
    {
    }

    public AppException(string message)
        : base(message)
    {
    }

    public AppException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
