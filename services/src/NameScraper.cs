/*
 * Extracts a name from a fetched page in two ways. GetName cuts the text between a start and an
 * end marker, applies CleanText, turns ten punctuation characters into spaces and appends a fixed
 * suffix set by the constructor. GetTrimmedName cuts a span that ends four characters past a
 * closing marker, trims it and applies CleanText without adding the suffix. Each call fetches the
 * page again, and any exception yields an empty string.
 */
using System;
using net;

sealed class NameScraper
{
    string url = string.Empty;
    /// <summary>
    /// The constructor always sets the same fixed value here; GetTrimmedName also uses it as its
    /// closing marker.
    /// </summary>
    string suffix = string.Empty;

    public NameScraper(string s)
    {
        url = s;
        suffix = StringDecoder.DecodeString(626472384);
    }

    public string GetName()
    {
        try
        {
            Http httpc = new Http();
            string s = httpc.SourceFromHttp(url);
            int i1, i2, i3;
            string reg;
            // If the start marker is missing, the result is empty.
            if (s.IndexOf(StringDecoder.DecodeString(626472395)) < 0) { return string.Empty; }
            // The cut starts seven characters past where the marker begins. A marker at 40 and an
            // end marker at 95 give 48 characters starting at 47.
            i1 = s.IndexOf(StringDecoder.DecodeString(626472395)) + 7;
            // Searching from i1 keeps the end after the start. A missing end marker makes i3
            // negative, so Substring throws and the result is empty.
            i2 = s.IndexOf(StringDecoder.DecodeString(626472409), i1);
            i3 = i2 - i1;
            reg = s.Substring(i1, i3);
            // CleanText runs first, so any of the characters below that its replacements produce
            // are also turned into spaces.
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
            // This multi-character replacement runs last, after the single characters are already
            // spaces.
            reg = reg.Replace(StringDecoder.DecodeString(626472424), StringDecoder.DecodeString(626472433));
            // Appended after all replacements, so the suffix itself is never altered by them.
            reg += suffix;
            return reg;
        }
        catch { ;}
        return string.Empty;
    }

    public string GetTrimmedName()
    {
        try
        {
            Http httpc = new Http();
            string s = httpc.SourceFromHttp(url);
            int i1, i2, i3;
            string reg;
            // The first marker only anchors the search. The span begins at the next occurrence of
            // the second marker, which stays in the result.
            i1 = s.IndexOf(StringDecoder.DecodeString(626472611));
            i1 = s.IndexOf(StringDecoder.DecodeString(626472333), i1);
            // The end is four characters past where the closing marker begins, so those four
            // characters are kept. A start of 300 and a closing marker at 340 give 44 characters.
            i2 = s.IndexOf(StringDecoder.DecodeString(626472384), i1) + 4;
            i3 = i2 - i1;
            // Trim runs before CleanText, so whitespace that CleanText introduces stays in the
            // result.
            reg = s.Substring(i1, i3).Trim();
            reg = CleanText(reg);
            return reg;
        }
        catch { ;}
        return string.Empty;
    }

    /// <summary>
    /// Runs its replacements in order over the whole text. The step that replaces with an empty
    /// string removes its pattern, and the steps after it work on the joined text.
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
