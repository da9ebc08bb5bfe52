// STAND-IN for the obfuscator's runtime that the protected build carries: its string decoder and
// its start-up hook. The string table is not in the repository, so this decodes nothing: every id
// gives a placeholder made from the id alone ("s" and the id as an unsigned number). The same id
// always gives the same placeholder, and it is a valid XML name and control name. The start-up
// hook does nothing.

/// <summary>The string decoder: the text of a hidden string, by its id.</summary>
public static class EncodedStrings
{
    public static string Get(int id)
    {
        return "s" + unchecked((uint)id);
    }
}

/// <summary>The start-up hook, called before a class first uses the decoder.</summary>
public static class RuntimeInit
{
    public static void Initialize()
    {
    }
}
