/*
 * Reads a name and builds a link from a fetched page, in one of two forms chosen by the address.
 * The constructor sets suffix from whichever of two markers the address contains. GetName appends
 * that suffix to a cut span, and BuildLink uses it to choose both where a code is read and which
 * tail ends the link. CleanText here returns its input unchanged. Any exception gives an empty
 * string.
 */
using System;
using net;

sealed class LinkResolver
{
    string url = string.Empty;
    string suffix = string.Empty;

    public LinkResolver(string s)
    {
        url = s;
        // suffix stays empty when neither marker is found after index 0; then GetName appends
        // nothing and BuildLink takes its second form.
        if (s.IndexOf(StringDecoder.DecodeString(626473789)) > 0)
        {
            suffix = StringDecoder.DecodeString(626473664);
        }
        else if (s.IndexOf(StringDecoder.DecodeString(626473684)) > 0)
        {
            suffix = StringDecoder.DecodeString(626472384);
        }
    }

    public string GetName()
    {
        try
        {
            Http httpc = new Http();
            string s = httpc.SourceFromHttp(url);
            int i1, i2, i3;
            string reg;
            // The name starts one character after the first delimiter that follows the start
            // marker. If that marker is missing, the inner IndexOf gives -1, the outer call throws
            // and the result is empty.
            i1 = s.IndexOf(StringDecoder.DecodeString(626473689), s.IndexOf(StringDecoder.DecodeString(626472395))) + 1;
            i2 = s.IndexOf(StringDecoder.DecodeString(626473697), i1);
            i3 = i2 - i1;
            reg = CleanText(s.Substring(i1, i3));
            reg += suffix;
            return reg;
        }
        catch { ;}
        return string.Empty;
    }

    public string BuildLink()
    {
        try
        {
            Http httpc = new Http();
            string s = httpc.SourceFromHttp(url);
            int i1, i2, i3;
            string reg, code;
            // Without this marker there is nothing to build from, so the result is empty.
            if (s.IndexOf(StringDecoder.DecodeString(626473705)) < 0) { return string.Empty; }
            i1 = s.IndexOf(StringDecoder.DecodeString(626473705)) + 7;
            i2 = s.IndexOf(StringDecoder.DecodeString(626472133), i1);
            i3 = i2 - i1;
            reg = CleanText(s.Substring(i1, i3));
            code = string.Empty;
            // The same suffix test decides where the code is read here and which tail is used
            // below; with an empty suffix the else branch runs.
            if (suffix == StringDecoder.DecodeString(626473664))
            {
                i1 = s.IndexOf(StringDecoder.DecodeString(626472441)) + 5;
                i2 = s.IndexOf(StringDecoder.DecodeString(626472133), i1);
                i3 = i2 - i1;
                code = CleanText(s.Substring(i1, i3));
            }
            else
            {
                // The code starts eight characters past where this marker begins and ends at the
                // next closing marker.
                i1 = s.IndexOf(StringDecoder.DecodeString(626473727)) + 8;
                i2 = s.IndexOf(StringDecoder.DecodeString(626473614), i1);
                i3 = i2 - i1;
                code = CleanText(s.Substring(i1, i3));
            }
            if (suffix == StringDecoder.DecodeString(626473664))
            {
                // The link joins a prefix, reg and a second fixed part, then the code's first
                // three two-character pieces, each followed by a separator, then the full code and
                // a tail. A code of "abcdef01" gives the pieces "ab", "cd" and "ef". A code
                // shorter than six characters makes Substring throw, so the result is empty.
                return string.Concat(
                    StringDecoder.DecodeString(626473622), reg,
                    StringDecoder.DecodeString(626473639), code.Substring(0, 2),
                    StringDecoder.DecodeString(626472270), code.Substring(2, 2),
                    StringDecoder.DecodeString(626472270), code.Substring(4, 2),
                    StringDecoder.DecodeString(626472270), code,
                    StringDecoder.DecodeString(626473664));
            }
            // Only the closing tail differs from the form above.
            return string.Concat(
                StringDecoder.DecodeString(626473622), reg,
                StringDecoder.DecodeString(626473639), code.Substring(0, 2),
                StringDecoder.DecodeString(626472270), code.Substring(2, 2),
                StringDecoder.DecodeString(626472270), code.Substring(4, 2),
                StringDecoder.DecodeString(626472270), code,
                StringDecoder.DecodeString(626472384));
        }
        catch { ;}
        return string.Empty;
    }

    string CleanText(string s)
    {
        // Returns the text untouched, so every span cut in this class reaches the result as
        // fetched.
        return s;
    }
}
