using System;

/// <summary>
/// Exception class.
/// </summary>
internal class SlotException : Exception
{
    /// <summary>
    /// Construct an instance of this class with specified arguments.
    /// </summary>
    public SlotException()
    {
    }

    /// <summary>
    /// Construct an instance of this class with specified arguments.
    /// </summary>
    /// <param name="message">Message.</param>
    public SlotException( string message )
        : base( message )
    {
    }

    /// <summary>
    /// Construct an instance of this class with specified arguments.
    /// </summary>
    /// <param name="message">Message.</param>
    /// <param name="inner">Exception.</param>
    public SlotException( string message, Exception inner )
        : base( message, inner )
    {
    }
}
