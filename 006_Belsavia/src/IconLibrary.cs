using System.Drawing;

/// <summary>
/// The page view's strip-button images; the tool's artwork is not in the repository, so each
/// is a blank 16 x 16 placeholder.
/// </summary>
internal static class IconLibrary
{
	public static Image ListIcon()
	{
		return new Bitmap(16, 16);
	}

	public static Image ScrollLeftIcon()
	{
		return new Bitmap(16, 16);
	}

	public static Image ScrollRightIcon()
	{
		return new Bitmap(16, 16);
	}
}
