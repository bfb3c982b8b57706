/*
 * Gets a title and an artist from a page whose address is derived from an input string. The
 * constructor takes the value between a marker and a delimiter in the input, wraps it into one of
 * two address forms and records which form in suffix. GetTitle and GetArtist compare suffix to
 * pick the matching markers. GetTitle turns ten punctuation characters into spaces, while
 * GetArtist returns its span as cut. Any exception in the getters gives an empty string.
 */
using System;
using net;

sealed class TitleScraper
{
    string url = string.Empty;
    string suffix = string.Empty;

    public TitleScraper(string s)
    {
        int i1, i2, i3;
        // The first marker must sit after position 0. Its value starts three characters past where
        // the marker begins and ends at the next delimiter.
        if (s.IndexOf(StringDecoder.DecodeString(626473963)) > 0)
        {
            // suffix records which address form was built, and both getters branch on it.
            suffix = StringDecoder.DecodeString(626472945);
            i1 = s.IndexOf(StringDecoder.DecodeString(626473963)) + 3;
            i2 = s.IndexOf(StringDecoder.DecodeString(626472270), i1);
            i3 = i2 - i1;
            // The constructor has no try, so a missing delimiter (i2 = -1, giving a negative
            // length) makes Substring throw to the caller.
            url = s.Substring(i1, i3);
            // This form adds only a prefix; the other form adds both a prefix and a tail.
            url = StringDecoder.DecodeString(626473981) + url;
        }
        else
        {
            suffix = StringDecoder.DecodeString(626472384);
            // If this marker is missing, no address is built and the getters give empty results.
            if (s.IndexOf(StringDecoder.DecodeString(626473906)) < 0) { return; }
            i1 = s.IndexOf(StringDecoder.DecodeString(626473906)) + 3;
            i2 = s.IndexOf(StringDecoder.DecodeString(626472270), i1);
            i3 = i2 - i1;
            url = s.Substring(i1, i3);
            url = StringDecoder.DecodeString(626473796) + url + StringDecoder.DecodeString(626473829);
        }
    }

    public string GetTitle()
    {
        try
        {
            Http httpc;
            string s;
            int i1, i2, i3;
            string reg;
            // suffix was set by the constructor, so this branch follows whichever marker the
            // constructor found.
            if (suffix == StringDecoder.DecodeString(626472945))
            {
                httpc = new Http();
                s = httpc.SourceFromHttp(url);
                // Two anchors narrow the search. The title is the text between the next two
                // occurrences of the same delimiter, and the +1 skips the first one.
                i1 = s.IndexOf(StringDecoder.DecodeString(626473833));
                i1 = s.IndexOf(StringDecoder.DecodeString(626473852), i1);
                i1 = s.IndexOf(StringDecoder.DecodeString(626472855), i1) + 1;
                i2 = s.IndexOf(StringDecoder.DecodeString(626472855), i1);
                i3 = i2 - i1;
                reg = s.Substring(i1, i3);
                // No CleanText step runs here, and no suffix is appended.
                reg = reg.Replace('|', ' ');
                reg = reg.Replace(':', ' ');
                reg = reg.Replace(';', ' ');
                reg = reg.Replace('?', ' ');
                reg = reg.Replace('>', ' ');
                reg = reg.Replace('<', ' ');
                reg = reg.Replace('*', ' ');
                reg = reg.Replace('"', ' ');
                reg = reg.Replace('/', ' ');
                reg = reg.Replace('\\', ' ');
                reg = reg.Replace(StringDecoder.DecodeString(626472424), StringDecoder.DecodeString(626472433));
                return reg;
            }
            Http httpc1 = new Http();
            string s1 = httpc1.SourceFromHttp(url);
            // The second address form follows the same chain, using its own pair of anchor
            // markers.
            int l1 = s1.IndexOf(StringDecoder.DecodeString(626473729));
            l1 = s1.IndexOf(StringDecoder.DecodeString(626473744), l1);
            l1 = s1.IndexOf(StringDecoder.DecodeString(626472855), l1) + 1;
            int l2 = s1.IndexOf(StringDecoder.DecodeString(626472855), l1);
            int l3 = l2 - l1;
            string reg1 = s1.Substring(l1, l3);
            reg1 = reg1.Replace('|', ' ');
            reg1 = reg1.Replace(':', ' ');
            reg1 = reg1.Replace(';', ' ');
            reg1 = reg1.Replace('?', ' ');
            reg1 = reg1.Replace('>', ' ');
            reg1 = reg1.Replace('<', ' ');
            reg1 = reg1.Replace('*', ' ');
            reg1 = reg1.Replace('"', ' ');
            reg1 = reg1.Replace('/', ' ');
            reg1 = reg1.Replace('\\', ' ');
            reg1 = reg1.Replace(StringDecoder.DecodeString(626472424), StringDecoder.DecodeString(626472433));
            return reg1;
        }
        catch { ;}
        return string.Empty;
    }

    public string GetArtist()
    {
        try
        {
            Http httpc;
            string s;
            int i1, i2, i3;
            string reg;
            if (suffix == StringDecoder.DecodeString(626472945))
            {
                httpc = new Http();
                s = httpc.SourceFromHttp(url);
                i1 = s.IndexOf(StringDecoder.DecodeString(626473833));
                i1 = s.IndexOf(StringDecoder.DecodeString(626473764), i1);
                // The span starts at this marker, which is kept, and stops before the next
                // delimiter.
                i1 = s.IndexOf(StringDecoder.DecodeString(626472333), i1);
                i2 = s.IndexOf(StringDecoder.DecodeString(626472855), i1);
                i3 = i2 - i1;
                reg = s.Substring(i1, i3);
                return reg;
            }
            Http httpc1 = new Http();
            string s1 = httpc1.SourceFromHttp(url);
            int l1 = s1.IndexOf(StringDecoder.DecodeString(626473775));
            l1 = s1.IndexOf(StringDecoder.DecodeString(626472333), l1);
            // The end lies four characters past where the closing marker begins, so those
            // characters are kept. No replacements are applied to the artist.
            int l2 = s1.IndexOf(StringDecoder.DecodeString(626472384), l1) + 4;
            int l3 = l2 - l1;
            string reg1 = s1.Substring(l1, l3);
            return reg1;
        }
        catch { ;}
        return string.Empty;
    }
}
