/*
 * Abstract cipher transform base: subclasses supply the core operations, and the virtual helpers
 * adapt them to whole-array and caller-buffer forms. The Into helpers call TransformBytes or
 * FinishTransform, check that the returned bytes fit at outputOffset, copy them in and return the
 * count written. TransformIntoWithFinal runs both steps in turn, so the finishing bytes land
 * directly after the processed ones.
 */
using System;

internal abstract class BlockTransformBase : ICipherTransform
{
    public abstract string AlgorithmName { get; }

    public abstract void Initialize(bool forEncryption, CipherParameters parameters);

    public abstract int GetBlockSize();

    public abstract int GetOutputByteCount(int inputLength);

    public abstract int GetInputByteCount(int inputLength);

    public abstract byte[] TransformBytes(byte[] input, int offset, int count);

    public abstract byte[] FinishTransform();

    public abstract byte[] TransformFinal(byte[] input, int offset, int count);

    public abstract void Reset();

    protected BlockTransformBase()
    {
    }

    protected static readonly byte[] EmptyBytes = new byte[0];

    public virtual byte[] TransformAll(byte[] input)
    {
        return this.TransformBytes(input, 0, input.Length);
    }

    public virtual int TransformAllInto(byte[] input, byte[] output, int outputOffset)
    {
        return this.TransformInto(input, 0, input.Length, output, outputOffset);
    }

    public virtual int TransformInto(byte[] input, int offset, int count, byte[] output, int outputOffset)
    {
        byte[] tmp = this.TransformBytes(input, offset, count);
        // A null result from TransformBytes means nothing was produced, so nothing is copied and 0
        // is returned.
        if (tmp == null)
            return 0;
        // The fit is checked before copying. For example, 16 bytes at offset 8 need 24 bytes, so a
        // 20-byte buffer throws OutputLengthException.
        if (outputOffset + tmp.Length > output.Length)
            throw new OutputLengthException("Output buffer too short.");
        tmp.CopyTo(output, outputOffset);
        return tmp.Length;
    }

    public virtual byte[] TransformFinalAll(byte[] input)
    {
        return this.TransformFinal(input, 0, input.Length);
    }

    public virtual int FinishInto(byte[] output, int outputOffset)
    {
        byte[] tmp = this.FinishTransform();
        if (outputOffset + tmp.Length > output.Length)
            throw new OutputLengthException("Output buffer too short.");
        tmp.CopyTo(output, outputOffset);
        return tmp.Length;
    }

    public virtual int TransformAllWithFinal(byte[] input, byte[] output, int outputOffset)
    {
        return this.TransformIntoWithFinal(input, 0, input.Length, output, outputOffset);
    }

    public virtual int TransformIntoWithFinal(byte[] input, int offset, int count, byte[] output, int outputOffset)
    {
        int length = this.TransformInto(input, offset, count, output, outputOffset);
        // The finish output starts at outputOffset + length. With 32 processed bytes written at
        // offset 0, finishing writes from index 32, and the total returned is 32 plus the finish
        // count.
        length += this.FinishInto(output, outputOffset + length);
        return length;
    }
}
