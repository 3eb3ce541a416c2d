/// <summary>
///   A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
sealed class AppResources
{

    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    internal AppResources()
    {
    }

    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    internal static global::System.Resources.ResourceManager GetResourceManager()
    {
        if (object.ReferenceEquals(resourceMan, null))
        {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ConVar", typeof(AppResources).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }

    internal static global::System.Globalization.CultureInfo GetCulture()
    {
        return resourceCulture;
    }

    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>
    internal static void SetCulture(global::System.Globalization.CultureInfo value)
    {
        resourceCulture = value;
    }

    internal static string ResourceString01()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169758777), resourceCulture);
    }

    internal static string ResourceString02()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169758929), resourceCulture);
    }

    internal static string ResourceString03()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169758960), resourceCulture);
    }

    internal static string ResourceString04()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169758861), resourceCulture);
    }

    internal static string ResourceString05()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169758896), resourceCulture);
    }

    internal static string ResourceString06()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759050), resourceCulture);
    }

    internal static string ResourceString07()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759078), resourceCulture);
    }

    internal static string ResourceString08()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759101), resourceCulture);
    }

    internal static string ResourceString09()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759002), resourceCulture);
    }

    internal static string ResourceString10()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759027), resourceCulture);
    }

    internal static string ResourceString11()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759189), resourceCulture);
    }

    internal static string ResourceString12()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759225), resourceCulture);
    }

    internal static string ResourceString13()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759124), resourceCulture);
    }

    internal static string ResourceString14()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759143), resourceCulture);
    }

    internal static string ResourceString15()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759163), resourceCulture);
    }

    internal static string ResourceString16()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759313), resourceCulture);
    }

    internal static string ResourceString17()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759339), resourceCulture);
    }

    internal static string ResourceString18()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759235), resourceCulture);
    }

    internal static string ResourceString19()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759261), resourceCulture);
    }

    internal static string ResourceString20()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759279), resourceCulture);
    }

    internal static string ResourceString21()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759431), resourceCulture);
    }

    internal static string ResourceString22()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759457), resourceCulture);
    }

    internal static string ResourceString23()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759482), resourceCulture);
    }

    internal static string ResourceString24()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759382), resourceCulture);
    }

    internal static string ResourceString25()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759399), resourceCulture);
    }

    internal static string ResourceString26()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759422), resourceCulture);
    }

    internal static string ResourceString27()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759572), resourceCulture);
    }

    internal static string ResourceString28()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759593), resourceCulture);
    }

    internal static string ResourceString29()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759497), resourceCulture);
    }

    internal static string ResourceString30()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759521), resourceCulture);
    }

    internal static string ResourceString31()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759547), resourceCulture);
    }

    internal static string ResourceString32()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759699), resourceCulture);
    }

    internal static string ResourceString33()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759713), resourceCulture);
    }

    internal static string ResourceString34()
    {
        return GetResourceManager().GetString(StringTable.Get(-1169759733), resourceCulture);
    }
}
