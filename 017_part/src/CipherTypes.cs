/// <summary>
/// Thrown by the buffered cipher helpers when an output buffer is too short.
/// </summary>
internal sealed class OutputLengthException : AppException
{
    public OutputLengthException(string message) : base(message)
    {
    }
}

/// <summary>
/// Parameters handed to a cipher's Initialize; nothing in the folder reads any of them.
/// </summary>
internal class CipherParameters
{
}

/// <summary>
/// A cipher that transforms bytes; nothing in the folder calls through it.
/// </summary>
internal interface ICipherTransform
{
}

/// <summary>
/// Base of the wrappers around a System.Security.Cryptography transform.
/// </summary>
internal abstract class TransformWrapperBase
{
    public abstract void Dispose();

    public abstract bool CanReuseTransform { get; }

    public abstract int InputBlockSize { get; }

    public abstract int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);

    public abstract byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount);
}
