// STAND-IN for the obfuscator's runtime that the protected build carries: its string decoder and
// its start-up hook. The string table is not in the repository, so this decodes nothing: every id
// gives a placeholder made from the id alone ("s" and the id as an unsigned number). The same id
// always gives the same placeholder, and it is a valid XML name and control name. The start-up
// hook does nothing.

namespace w0yrAslHdpSOXGGQDN5
{
    public static class WIMa0ulOnQ8Ic8YAgxN
    {
        public static string uwFl1vOcK9(int id)
        {
            return "s" + unchecked((uint)id);
        }
    }
}

namespace NIOna2VXyECNcyThtnS
{
    public static class ihj4mLVSLUOp0lw3gn2
    {
        public static string ga2VbanpmL(int id)
        {
            return w0yrAslHdpSOXGGQDN5.WIMa0ulOnQ8Ic8YAgxN.uwFl1vOcK9(id);
        }
    }
}

namespace QpcFpr6lfFkwG4FZJBB
{
    public static class pPNtR46xuyNYXI7m2Ps
    {
        public static void njerNv1WIe()
        {
        }
    }
}

/// <summary>The decoder under the name that Page2 calls.</summary>
public static class EncodedStrings
{
    public static string Get(int id)
    {
        return w0yrAslHdpSOXGGQDN5.WIMa0ulOnQ8Ic8YAgxN.uwFl1vOcK9(id);
    }
}

/// <summary>The start-up hook under the name that Page2 calls.</summary>
public static class RuntimeInit
{
    public static void Initialize()
    {
        QpcFpr6lfFkwG4FZJBB.pPNtR46xuyNYXI7m2Ps.njerNv1WIe();
    }
}
