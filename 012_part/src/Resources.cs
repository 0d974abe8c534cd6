/*
 * Gives access to the assembly's embedded resources through a ResourceManager named by a
 * StringTable string. The manager is created on the first call and reused afterwards. The culture
 * field stays null until SetResourceCulture is called, and GetResourceCulture simply returns it.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

[DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
internal sealed class Resources {
    private static System.Resources.ResourceManager resourceMan;

    private static System.Globalization.CultureInfo resourceCulture;

    internal Resources() {
    }

    internal static System.Resources.ResourceManager GetResourceManager() {
        if ((Resources.resourceMan == null)) {
            System.Resources.ResourceManager temp = new System.Resources.ResourceManager(StringTable.Get(1064363858), typeof(Resources).Assembly);
            Resources.resourceMan = temp;
        }
        return Resources.resourceMan;
    }

    internal static System.Globalization.CultureInfo GetResourceCulture() {
        return Resources.resourceCulture;
    }

    internal static void SetResourceCulture(System.Globalization.CultureInfo value) {
        Resources.resourceCulture = value;
    }
}
