using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[DebuggerNonUserCode]
internal sealed class StronglyTypedResources
{
    private static ResourceManager resourceManager;

    private static CultureInfo resourceCulture;

    internal StronglyTypedResources()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
        if (object.ReferenceEquals(resourceManager, null))
        {
            resourceManager = new ResourceManager(Strings.Get(1739846301), typeof(StronglyTypedResources).Assembly);
        }
        return resourceManager;
    }

    internal static CultureInfo GetResourceCulture()
    {
        return resourceCulture;
    }

    internal static void SetResourceCulture(CultureInfo value)
    {
        resourceCulture = value;
    }

    internal static Bitmap GetImageFirst()
    {
        return (Bitmap)GetResourceManager().GetObject(Strings.Get(1739846368), resourceCulture);
    }

    internal static Bitmap GetImageSecond()
    {
        return (Bitmap)GetResourceManager().GetObject(Strings.Get(1739846399), resourceCulture);
    }

    internal static Bitmap GetImageThird()
    {
        return (Bitmap)GetResourceManager().GetObject(Strings.Get(1739846358), resourceCulture);
    }
}
