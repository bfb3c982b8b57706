/*
 * Extracts a summary and a detail text from a fetched page, choosing its behaviour by the address.
 * The constructor picks one of two suffix values, depending on whether the address contains a
 * given marker after its first character, and both getters later compare suffix to tell the two
 * kinds of address apart. GetSummary cuts text between two markers, cleans it, turns ten
 * characters into spaces and adds the suffix. GetDetailSummary either cuts a span from the page
 * itself or reads a value from it, fetches a second page built from that value and tidies a span
 * from there. Any exception yields an empty string.
 */
using System;
using net;

sealed class DetailScraper
{
    string url = string.Empty;
    string suffix = string.Empty;

    public DetailScraper(string s)
    {
        url = s;
        // The test is > 0, so a marker at position 0 counts as absent and the second suffix is
        // chosen.
        if (s.IndexOf(StringDecoder.DecodeString(626468328)) > 0)
        {
            // suffix also serves as a mode flag: GetDetailSummary compares against this value to
            // pick its branch.
            suffix = StringDecoder.DecodeString(626472945);
        }
        else
        {
            suffix = StringDecoder.DecodeString(626472384);
        }
    }

    public string GetSummary()
    {
        try
        {
            Http httpc = new Http();
            string s = httpc.SourceFromHttp(url);
            int i1, i2, i3;
            string reg;
            if (s.IndexOf(StringDecoder.DecodeString(626472395)) < 0) { return string.Empty; }
            // The span starts seven characters past the marker, and the end is searched from
            // there. A marker at 50 and an end at 90 give a 33-character span starting at 57.
            i1 = s.IndexOf(StringDecoder.DecodeString(626472395)) + 7;
            i2 = s.IndexOf(StringDecoder.DecodeString(626472409), i1);
            i3 = i2 - i1;
            reg = s.Substring(i1, i3);
            reg = CleanText(reg);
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
            // The suffix added here differs by kind of address, as chosen in the constructor.
            reg += suffix;
            return reg;
        }
        catch { ;}
        return string.Empty;
    }

    public string GetDetailSummary()
    {
        try
        {
            Http httpc = new Http();
            string s = httpc.SourceFromHttp(url);
            int i1, i2, i3;
            string reg;
            if (suffix == StringDecoder.DecodeString(626472945))
            {
                // If this anchor is missing, i1 is -1 and the next IndexOf call, given a start of
                // -1, throws, so the catch returns an empty string.
                i1 = s.IndexOf(StringDecoder.DecodeString(626468348));
                i1 = s.IndexOf(StringDecoder.DecodeString(626472333), i1);
                // The closing marker is the same value held in suffix; the end lands four
                // characters past where it begins.
                i2 = s.IndexOf(StringDecoder.DecodeString(626472945), i1) + 4;
                i3 = i2 - i1;
                // No offset is added to i1, so the span begins with the marker found there.
                reg = s.Substring(i1, i3).Trim();
                reg = CleanText(reg);
                return reg;
            }
            // This marker only anchors the search. The value sits four characters past the next
            // marker and ends at a third one.
            i1 = s.IndexOf(StringDecoder.DecodeString(626468226));
            // If this marker is missing after the first, the result is empty.
            if (s.IndexOf(StringDecoder.DecodeString(626468245), i1) < 0) { return string.Empty; }
            i1 = s.IndexOf(StringDecoder.DecodeString(626468245), i1) + 4;
            i2 = s.IndexOf(StringDecoder.DecodeString(626468248), i1);
            i3 = i2 - i1;
            reg = s.Substring(i1, i3).Trim();
            // The trimmed value is wrapped between a fixed prefix and tail to address a second
            // page, whose text replaces s.
            s = httpc.SourceFromHttp(StringDecoder.DecodeString(626468258) + reg + StringDecoder.DecodeString(626468161));
            i1 = s.IndexOf(StringDecoder.DecodeString(626468177));
            i1 = s.IndexOf(StringDecoder.DecodeString(626472333), i1);
            // The span starts at the marker found on the second page, with that marker included,
            // and ends before the next delimiter.
            i2 = s.IndexOf(StringDecoder.DecodeString(626472855), i1);
            i3 = i2 - i1;
            reg = s.Substring(i1, i3).Trim();
            // Two patterns become the value the constructor can store as suffix, and a third
            // pattern is removed. This branch applies no CleanText.
            reg = reg.Replace(StringDecoder.DecodeString(626468198), StringDecoder.DecodeString(626472384));
            reg = reg.Replace(StringDecoder.DecodeString(626468201), StringDecoder.DecodeString(626472384));
            reg = reg.Replace(StringDecoder.DecodeString(626468220), string.Empty);
            return reg;
        }
        catch { ;}
        return string.Empty;
    }

    /// <summary>
    /// Each Replace covers every occurrence, in order. The step that replaces with an empty string
    /// deletes its pattern and joins the text around it before the later steps run.
    /// </summary>
    string CleanText(string s)
    {
        s = s.Replace(StringDecoder.DecodeString(626472362), StringDecoder.DecodeString(626472380));
        s = s.Replace(StringDecoder.DecodeString(626472260), StringDecoder.DecodeString(626472270));
        s = s.Replace(StringDecoder.DecodeString(626472278), StringDecoder.DecodeString(626472282));
        s = s.Replace(StringDecoder.DecodeString(626472300), StringDecoder.DecodeString(626472304));
        s = s.Replace(StringDecoder.DecodeString(626472314), StringDecoder.DecodeString(626472205));
        s = s.Replace(StringDecoder.DecodeString(626472213), StringDecoder.DecodeString(626472217));
        s = s.Replace(StringDecoder.DecodeString(626472227), StringDecoder.DecodeString(626472270));
        s = s.Replace(StringDecoder.DecodeString(626472242), StringDecoder.DecodeString(626472133));
        s = s.Replace(StringDecoder.DecodeString(626472141), StringDecoder.DecodeString(626472133));
        s = s.Replace(StringDecoder.DecodeString(626472151), StringDecoder.DecodeString(626472155));
        s = s.Replace(StringDecoder.DecodeString(626472163), StringDecoder.DecodeString(626472181));
        s = s.Replace(StringDecoder.DecodeString(626472189), StringDecoder.DecodeString(626472071));
        s = s.Replace(StringDecoder.DecodeString(626471988), string.Empty);
        s = s.Replace(StringDecoder.DecodeString(626472079), StringDecoder.DecodeString(626472380));
        s = s.Replace(StringDecoder.DecodeString(626472081), StringDecoder.DecodeString(626472270));
        s = s.Replace(StringDecoder.DecodeString(626472091), StringDecoder.DecodeString(626472282));
        s = s.Replace(StringDecoder.DecodeString(626472111), StringDecoder.DecodeString(626472304));
        s = s.Replace(StringDecoder.DecodeString(626472115), StringDecoder.DecodeString(626472205));
        s = s.Replace(StringDecoder.DecodeString(626472006), StringDecoder.DecodeString(626472270));
        s = s.Replace(StringDecoder.DecodeString(626472021), StringDecoder.DecodeString(626472133));
        s = s.Replace(StringDecoder.DecodeString(626472141), StringDecoder.DecodeString(626472133));
        s = s.Replace(StringDecoder.DecodeString(626472024), StringDecoder.DecodeString(626472155));
        s = s.Replace(StringDecoder.DecodeString(626472044), StringDecoder.DecodeString(626472181));
        s = s.Replace(StringDecoder.DecodeString(626472054), StringDecoder.DecodeString(626472071));
        s = s.Replace(StringDecoder.DecodeString(626472056), StringDecoder.DecodeString(626472270));
        s = s.Replace(StringDecoder.DecodeString(626471937), StringDecoder.DecodeString(626472133));
        return s;
    }
}
