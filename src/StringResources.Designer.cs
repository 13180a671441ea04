using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;

[DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal class StringResources
{
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;
    internal StringResources()
    {
    }
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
        get
        {
            if (StringResources.IsSameReference(StringResources.resourceMan, null))
            {
                ResourceManager resourceManager = StringResources.CreateResourceManager("VideoThumbnailsMaker.Properties.Resources", StringResources.GetAssembly(StringResources.TypeOf(typeof(StringResources).TypeHandle)));
                StringResources.resourceMan = resourceManager;
            }
            return StringResources.resourceMan;
        }
    }
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
        get
        {
            return StringResources.resourceCulture;
        }
        set
        {
            StringResources.resourceCulture = value;
        }
    }
    internal static bool IsSameReference(object first, object second)
    {
        return object.ReferenceEquals(first, second);
    }
    internal static Type TypeOf(RuntimeTypeHandle handle)
    {
        return Type.GetTypeFromHandle(handle);
    }
    internal static Assembly GetAssembly(Type type)
    {
        return type.Assembly;
    }
    internal static ResourceManager CreateResourceManager(string baseName, Assembly assembly)
    {
        return new ResourceManager(baseName, assembly);
    }
}
