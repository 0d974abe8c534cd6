/*
 * Internal base exception type whose constructors pass the message and inner exception to
 * Exception.
 */
using System;

internal class AppException : Exception {
    public AppException() {
    }

    public AppException(string message) : base(message) {
    }

    public AppException(string message, Exception innerException) : base(message, innerException) {
    }
}
