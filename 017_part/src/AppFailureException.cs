/*
 * Sealed AppException subtype, told apart from AppErrorException by type; constructors pass their
 * arguments to AppException.
 */
using System;

internal sealed class AppFailureException : AppException {
    public AppFailureException() {
    }

    public AppFailureException(string message) : base(message) {
    }

    public AppFailureException(string message, Exception innerException) : base(message, innerException) {
    }
}
