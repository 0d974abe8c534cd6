#nullable disable
internal sealed class FlaggedEntry : MediaFile
{
  public FlaggedEntry()
    : base(3, MediaKind.cce)
  {
  }

  public override bool IsFlagged() => this.Flagged;

  public override bool IsHidden() => false;
}
