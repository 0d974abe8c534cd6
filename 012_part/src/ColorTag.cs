/// <summary>
/// Holds a drawing color paired with a text label, both publicly writable.
/// </summary>
internal sealed class ColorTag
{
    public System.Drawing.Color Tint;
    public string Label;
}
