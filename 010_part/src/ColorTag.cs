using System.Drawing;

#nullable disable
internal sealed class ColorTag
{
  public Color Tint;
  public string Caption;
}
