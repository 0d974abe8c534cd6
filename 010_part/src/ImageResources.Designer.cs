using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[DebuggerNonUserCode]
[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
internal sealed class ImageResources
{
	private static ResourceManager resourceMan;

	private static CultureInfo resourceCulture;

	internal ImageResources()
	{
	}

	internal static ResourceManager GetResourceManager()
	{
		if (resourceMan == null)
		{
			resourceMan = new ResourceManager(ResourceText.csz(1263259556), typeof(ImageResources).Assembly);
		}
		return resourceMan;
	}

	internal static CultureInfo GetResourceCulture()
	{
		return resourceCulture;
	}

	internal static void SetResourceCulture(CultureInfo value)
	{
		resourceCulture = value;
	}

	internal static Bitmap GetFirstBitmap()
	{
		return (Bitmap)GetResourceManager().GetObject(ResourceText.csz(1263259539), resourceCulture);
	}

	internal static Bitmap GetSecondBitmap()
	{
		return (Bitmap)GetResourceManager().GetObject(ResourceText.csz(1263259530), resourceCulture);
	}

	internal static Bitmap GetThirdBitmap()
	{
		return (Bitmap)GetResourceManager().GetObject(ResourceText.csz(1263259517), resourceCulture);
	}
}
