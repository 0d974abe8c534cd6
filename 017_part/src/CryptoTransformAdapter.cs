/*
 * Wraps a .NET ICryptoTransform as a TransformWrapperBase. Block size, the reuse flag, block and
 * final transforms and Dispose are each forwarded unchanged to the wrapped transform.
 */
using System.Security.Cryptography;

internal sealed class CryptoTransformAdapter : TransformWrapperBase
{
    /// <summary>
    /// The adapter owns this transform, because Dispose disposes it; it must not be used once the
    /// adapter is disposed.
    /// </summary>
    private ICryptoTransform m_realTransform;

    public CryptoTransformAdapter(ICryptoTransform realTransform)
    {
        m_realTransform = realTransform;
    }

    public override void Dispose()
    {
        m_realTransform.Dispose();
    }

    public override bool CanReuseTransform { get { return m_realTransform.CanReuseTransform; } }

    public override int InputBlockSize { get { return m_realTransform.InputBlockSize; } }

    public override int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset) { return m_realTransform.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset); }

    public override byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount) { return m_realTransform.TransformFinalBlock(inputBuffer, inputOffset, inputCount); }
}
