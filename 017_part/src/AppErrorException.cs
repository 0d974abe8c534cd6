/*
 * Sealed AppException subtype; its three constructors pass any message and inner exception to
 * AppException.
 */
using System;

internal sealed class AppErrorException : AppException {
    public AppErrorException() {
    }

    public AppErrorException(string message) : base(message) {
    }

    public AppErrorException(string message, Exception innerException) : base(message, innerException) {
    }
}
