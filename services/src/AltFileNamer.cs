/*
 * Fetches the page at the stored link through Http and scrapes two strings from its text: a file
 * name built from the <title> element, and, after a second fetch, an address that ends in ".mp3".
 * Each public method fetches again on every call. The methods share only the link and the ".mp3"
 * extension that the constructor sets. Each method passes its slice through FormatString, a fixed
 * chain of string replacements. Any exception in either path is swallowed, so the caller gets
 * String.Empty.
 */
using System;
using net;

class AltFileNamer
{
    /// <summary>
    /// _link is the address that every fetch starts from, and _ext is appended to titles; only the
    /// constructor sets them.
    /// </summary>
    string _link = String.Empty, _ext;

    public AltFileNamer(string link)
    {
        _link = link;
        _ext = ".mp3";
    }

    /// <summary>
    /// Returns String.Empty both when the page has no &lt;title&gt; and when anything throws, so a
    /// caller cannot tell a missing title from a failed fetch.
    /// </summary>
    public string GetFileName()
    {
        try
        {
            Http http = new Http();

            string _content = http.SourceFromHttp(_link);

            if (_content.IndexOf("<title>") < 0)
            {
                return String.Empty;
            }
            // Index of <title> + length of <title>
            int i_s = _content.IndexOf("<title>") + 7;

            // Index of </title>, start search from i_s to make it much FASTER!
            int i_e = _content.IndexOf("</title>", i_s);

            // Length of song title
            int i_l = i_e - i_s;

            // Example: with "<title>" at index 10, i_s is 17; "</title>" at 21 gives i_l 4, so the
            // slice is the four characters between the tags. If "</title>" is missing, i_e is -1,
            // the length goes negative, Substring throws, and the catch returns String.Empty.
            string title = _content.Substring(i_s, i_l);

            // Replace unsupported characters
            title = FormatString(title);
            // These run after FormatString, so any of these characters that its replacements add
            // to the title still become spaces. Each character here is one that Windows does not
            // allow in file names.
            title = title.Replace('|', ' ');
            title = title.Replace(':', ' ');
            title = title.Replace(';', ' ');
            title = title.Replace('?', ' ');
            title = title.Replace('>', ' ');
            title = title.Replace('<', ' ');
            title = title.Replace('*', ' ');
            title = title.Replace('"', ' ');
            title = title.Replace('/', ' ');
            title = title.Replace('\\', ' ');
            // Replace makes one pass and does not overlap matches, so "a...b" becomes "a..b" and
            // "a....b" also becomes "a..b". Runs of dots get shorter but are not always reduced to
            // one.
            title = title.Replace("..", ".");

            title +=  _ext;

            return title;
        }
        catch
        {

        }

        return String.Empty;
    }

    /// <summary>
    /// Makes two fetches. The first page yields a fragment between two occurrences of the same
    /// marker, which is wrapped in a fixed prefix and suffix and fetched. The second page yields
    /// the text from just past another marker up to and including the first ".mp3".
    /// </summary>
    public string GetSubject()
    {
        try
        {
            Http http = new Http();

            string _content = http.SourceFromHttp(_link);

            // The +5 moves the search five characters beyond the start of the first marker, and
            // the +1 on the next line starts the slice one character after the opening marker, so
            // that marker is left out of url.
            int i_s = _content.IndexOf(StringDecoder.DecodeString(626468788)) + 5;
            i_s = _content.IndexOf(StringDecoder.DecodeString(626472855), i_s) + 1;

            // The end is found by searching for the same marker again from i_s, so the slice is
            // the text between two consecutive occurrences.
            int i_e = _content.IndexOf(StringDecoder.DecodeString(626472855), i_s);
            int i_l = i_e - i_s;

            string url = _content.Substring(i_s, i_l).Trim();
            url = StringDecoder.DecodeString(626468792) + url + StringDecoder.DecodeString(626472071);

            // The second response replaces _content, so every later search sees only the second
            // page.
            _content = http.SourceFromHttp(url);

            i_s = _content.IndexOf(StringDecoder.DecodeString(626468711), 0) + 8;

            // Adding 4, the length of ".mp3", keeps the extension in the slice; for example, a
            // match at 50 makes i_e 54.
            i_e = _content.IndexOf(".mp3", i_s) + 4;
            i_l = i_e - i_s;

            url = _content.Substring(i_s, i_l).Trim();
            url = FormatString(url);

            return url;
        }
        catch
        {

        }

        return String.Empty;
    }

    /// <summary>
    /// Applies a fixed sequence of replacements, each to the result of the one before, so a later
    /// pair can match text an earlier pair produced and reordering the calls can change the output.
    /// One pair deletes its match instead of substituting.
    /// </summary>
    private string FormatString(string source)
    {
        source = source.Replace(StringDecoder.DecodeString(626472362), StringDecoder.DecodeString(626472380));
        source = source.Replace(StringDecoder.DecodeString(626472260), StringDecoder.DecodeString(626472270));
        source = source.Replace(StringDecoder.DecodeString(626472278), StringDecoder.DecodeString(626472282));
        source = source.Replace(StringDecoder.DecodeString(626472300), StringDecoder.DecodeString(626472304));
        source = source.Replace(StringDecoder.DecodeString(626472314), StringDecoder.DecodeString(626472205));
        source = source.Replace(StringDecoder.DecodeString(626472213), StringDecoder.DecodeString(626472217));
        source = source.Replace(StringDecoder.DecodeString(626472227), StringDecoder.DecodeString(626472270));
        source = source.Replace(StringDecoder.DecodeString(626472242), StringDecoder.DecodeString(626472133));
        source = source.Replace(StringDecoder.DecodeString(626472141), StringDecoder.DecodeString(626472133));
        source = source.Replace(StringDecoder.DecodeString(626472151), StringDecoder.DecodeString(626472155));
        source = source.Replace(StringDecoder.DecodeString(626472163), StringDecoder.DecodeString(626472181));
        source = source.Replace(StringDecoder.DecodeString(626472189), StringDecoder.DecodeString(626472071));
        source = source.Replace(StringDecoder.DecodeString(626471988), String.Empty);
        source = source.Replace(StringDecoder.DecodeString(626472079), StringDecoder.DecodeString(626472380));
        source = source.Replace(StringDecoder.DecodeString(626472081), StringDecoder.DecodeString(626472270));
        source = source.Replace(StringDecoder.DecodeString(626472091), StringDecoder.DecodeString(626472282));
        source = source.Replace(StringDecoder.DecodeString(626472111), StringDecoder.DecodeString(626472304));
        source = source.Replace(StringDecoder.DecodeString(626472115), StringDecoder.DecodeString(626472205));
        source = source.Replace(StringDecoder.DecodeString(626472006), StringDecoder.DecodeString(626472270));
        source = source.Replace(StringDecoder.DecodeString(626472021), StringDecoder.DecodeString(626472133));
        source = source.Replace(StringDecoder.DecodeString(626472141), StringDecoder.DecodeString(626472133));
        source = source.Replace(StringDecoder.DecodeString(626472024), StringDecoder.DecodeString(626472155));
        source = source.Replace(StringDecoder.DecodeString(626472044), StringDecoder.DecodeString(626472181));
        source = source.Replace(StringDecoder.DecodeString(626472054), StringDecoder.DecodeString(626472071));
        source = source.Replace(StringDecoder.DecodeString(626472056), StringDecoder.DecodeString(626472270));
        source = source.Replace(StringDecoder.DecodeString(626471937), StringDecoder.DecodeString(626472133));
        return source;
    }
    
}
