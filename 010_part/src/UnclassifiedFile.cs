/// <summary>
/// MediaFile built with 9 and MediaKind.cck; CanCopyWhole and CanTrim both return false.
/// </summary>
internal sealed class UnclassifiedFile : MediaFile
{
	public UnclassifiedFile()
		: base(9, MediaKind.cck)
	{
	}

	public override bool CanCopyWhole()
	{
		return false;
	}

	public override bool CanTrim()
	{
		return false;
	}
}
