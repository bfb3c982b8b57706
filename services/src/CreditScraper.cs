/*
 * Pulls a text fragment out of a fetched web page and tidies it. The constructor stores the page
 * address and a fixed suffix. GetCredit fetches the page, cuts the text between a start and an end
 * marker, runs it through CleanText, turns ten punctuation characters into spaces and appends the
 * suffix. GetCreditFromDetailPage fetches twice: it reads an identifier between two equal
 * delimiters on the first page, builds a second address around it and cuts a cleaned fragment from
 * that page. Each call fetches again, and any exception makes the result an empty string.
 */
using System;
using net;

sealed class CreditScraper
{
    /// <summary>
    /// Page address from the constructor; both getters fetch it again on each call, and nothing is
    /// cached.
    /// </summary>
    string url = string.Empty;
    /// <summary>
    /// Appended only to the GetCredit result; GetCreditFromDetailPage returns its text without it.
    /// </summary>
    string suffix = string.Empty;

    public CreditScraper(string s)
    {
        url = s;
        suffix = StringDecoder.DecodeString(626472384);
    }

    public string GetCredit()
    {
        try
        {
            int i1, i2, i3;
            Http httpc = new Http();
            string s = httpc.SourceFromHttp(url);
            string reg;
            // If the start marker is missing, the result is empty.
            if (s.IndexOf(StringDecoder.DecodeString(626472395)) < 0) { return string.Empty; }
            // The cut starts seven characters past where the start marker begins; a marker at 120
            // puts the start at 127.
            i1 = s.IndexOf(StringDecoder.DecodeString(626472395)) + 7;
            // The end marker is searched from the start on. If it is absent, i2 is -1, i3 goes
            // negative, Substring throws and the catch returns an empty string; with an end at 160
            // and a start at 127, i3 is 33.
            i2 = s.IndexOf(StringDecoder.DecodeString(626472409), i1);
            i3 = i2 - i1;
            reg = s.Substring(i1, i3);
            reg = CleanText(reg);
            // These replacements run after CleanText, so the ten characters become spaces even
            // where CleanText produced them.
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
            reg += suffix;
            return reg;
        }
        catch { ;}
        return string.Empty;
    }

    public string GetCreditFromDetailPage()
    {
        try
        {
            string reg;
            int i1, i2, i3;
            Http httpc = new Http();
            string s = httpc.SourceFromHttp(url);
            // If this anchor is missing, i1 is -1 and the next IndexOf call, given a start of -1,
            // throws, so the result is empty. The identifier lies between the next two occurrences
            // of the delimiter, and the +1 skips the opening one.
            i1 = s.IndexOf(StringDecoder.DecodeString(626473568));
            i1 = s.IndexOf(StringDecoder.DecodeString(626472855), i1) + 1;
            i2 = s.IndexOf(StringDecoder.DecodeString(626472855), i1);
            i3 = i2 - i1;
            reg = s.Substring(i1, i3);

            // The identifier is wrapped between a fixed prefix and a fixed tail to address a
            // second page, whose text replaces s.
            s = httpc.SourceFromHttp(StringDecoder.DecodeString(626473590) + reg + StringDecoder.DecodeString(626473521));

            string reg1;
            // The inner search finds an anchor. The cut then starts one character after the next
            // opening delimiter and ends at the closing delimiter.
            i1 = s.IndexOf(StringDecoder.DecodeString(626473689), s.IndexOf(StringDecoder.DecodeString(626468314))) + 1;
            i2 = s.IndexOf(StringDecoder.DecodeString(626473697), i1);
            reg1 = s.Substring(i1, i2 - i1);
            reg1 = CleanText(reg1);
            // This result gets CleanText only: there is no character-to-space step and no suffix.
            return reg1;
        }
        catch { ;}
        return string.Empty;
    }

    /// <summary>
    /// Runs a fixed chain of replacements, each over the whole text and in the given order. A later
    /// step also sees text that earlier steps produced, so reordering the steps can change the
    /// output. An empty string comes back empty.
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
