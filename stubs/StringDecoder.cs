// Stand-in for the hidden strings: it decodes nothing. Each call hands back the number it is
// given, as text (626471700 gives "626471700"), so the code around the calls runs on these
// placeholders. Each project that calls it compiles this file in, as its own internal copy.
using System.Globalization;

internal static class StringDecoder
{
    public static string Decode(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }

    public static string DecodeString(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}

internal static class AssemblyGuard
{
    public static string GetString(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
