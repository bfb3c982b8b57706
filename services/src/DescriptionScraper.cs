/*
 * Cuts descriptive text out of a fetched web page. The constructor stores the address and a fixed
 * suffix. GetDescription takes the text between two markers, passes it through CleanText, turns
 * ten punctuation characters into spaces and appends the suffix. GetShortDescription cuts a span
 * between two other markers and only cleans it. Each call fetches the page anew and returns an
 * empty string on any exception.
 */
using System;
using net;

sealed class DescriptionScraper
{
    string url = string.Empty;
    /// <summary>
    /// Appended only by GetDescription. GetShortDescription uses the same value as its closing
    /// marker.
    /// </summary>
    string suffix = string.Empty;

    public DescriptionScraper(string s)
    {
        url = s;
        suffix = StringDecoder.DecodeString(626472384);
    }

    public string GetDescription()
    {
        try
        {
            Http httpc = new Http();
            string s = httpc.SourceFromHttp(url);
            int i1, i2, i3;
            string reg;
            // The cut starts four characters past where the opening marker begins. If that marker
            // is missing, IndexOf gives -1 and the start becomes 3, so the cut runs from near the
            // top of the page.
            i1 = s.IndexOf(StringDecoder.DecodeString(626473660)) + 4;
            // Searching from i1 keeps the end after the start. Without an end marker, i3 is
            // negative, Substring throws and the result is empty.
            i2 = s.IndexOf(StringDecoder.DecodeString(626473543), i1);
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
            // This multi-character replacement runs last, so it sees the spaces left by the
            // single-character steps.
            reg = reg.Replace(StringDecoder.DecodeString(626472424), StringDecoder.DecodeString(626472433));
            reg += suffix;
            return reg;
        }
        catch { ;}
        return string.Empty;
    }

    public string GetShortDescription()
    {
        try
        {
            Http httpc = new Http();
            string s = httpc.SourceFromHttp(url);
            int i1, i2, i3;
            string reg;
            // The first marker only sets where the search begins. The span starts five characters
            // past the next occurrence of the second marker.
            i1 = s.IndexOf(StringDecoder.DecodeString(626473547));
            i1 = s.IndexOf(StringDecoder.DecodeString(626472441), i1) + 5;
            // The end is four characters past where the closing marker begins, so the four
            // characters from that point are kept. A start of 200 and a marker at 260 give a span
            // of 64 characters.
            i2 = s.IndexOf(StringDecoder.DecodeString(626472384), i1) + 4;
            i3 = i2 - i1;
            reg = s.Substring(i1, i3);
            reg = CleanText(reg);
            return reg;
        }
        catch { ;}
        return string.Empty;
    }

    /// <summary>
    /// This copy has no step that deletes a pattern outright, so its output can differ from the
    /// CleanText in NameScraper and DetailScraper.
    /// </summary>
    string CleanText(string s)
    {
        // Each Replace covers every occurrence and runs in the given order, so later steps act on
        // what earlier ones produced.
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
