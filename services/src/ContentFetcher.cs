/*
 * Fetches a page for the given link and turns its <title> into a file name. Separately, it builds
 * a second address from an id cut out of the link plus two values scraped from a fixed download
 * page. The two public methods are independent and share only the link and the extension set in
 * the constructor. Each method swallows any exception and returns String.Empty. FormatString, a
 * fixed chain of replacements, is applied only to the title.
 */
using System;
using net;

class ContentFetcher
{
    /// <summary>
    /// _ext holds a string from StringDecoder that GetFileName appends after the title is cleaned.
    /// </summary>
    string _link = String.Empty, _ext;

    public ContentFetcher(string link)
    {
        _link = link;
        _ext = StringDecoder.DecodeString(626472542);
    }

    /// <summary>
    /// This version does not shorten ".." runs, so dots in the title are kept as they are; an empty
    /// result means either no &lt;title&gt; or a failure inside the try.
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

            // If "<title>" is at 0 and "</title>" is at 12, i_s is 7 and i_l is 5, so the slice is
            // the five characters between the tags.
            string title = _content.Substring(i_s, i_l);

            // Replace unsupported characters
            title = FormatString(title);
            // These run after FormatString, so characters that its replacements add are also
            // turned into spaces.
            title = title.Replace('|', ' ');
            title = title.Replace('?', ' ');
            title = title.Replace(':', ' ');
            title = title.Replace(';', ' ');
            title = title.Replace('>', ' ');
            title = title.Replace('<', ' ');
            title = title.Replace('*', ' ');
            title = title.Replace('"', ' ');
            title = title.Replace('/', ' ');
            title = title.Replace('\\', ' ');

            // The extension is added last, so none of the replacements above can change it.
            title += _ext;

            return title;
        }
        catch
        {
        }

        return String.Empty;
    }

    /// <summary>
    /// Returns an address built from fixed fragments around three values: the id from the link,
    /// plus server and path scraped from a fetched download page. Any failure in the index
    /// arithmetic throws inside the try and yields String.Empty; a missing marker that makes a
    /// length negative is one such failure.
    /// </summary>
    public string BuildPageUrl()
    {
        try
        {
            // Update url
            string id = _link.Substring(_link.IndexOf(StringDecoder.DecodeString(626472270), 10) + 1);
            // id is everything after the first matching separator at or beyond index 10 of the
            // link, so separators in the first ten characters are ignored. If no separator is
            // found, IndexOf gives -1, +1 makes 0, and id becomes the whole link.
            string link = @"http://mp3.zing.vn/download/mp3/" + id;

            Http http = new Http();

            string _content = http.SourceFromHttp(link);
            // This rewrite happens before any search, so the markers below are matched against the
            // rewritten text.
            _content = _content.Replace(StringDecoder.DecodeString(626472056), StringDecoder.DecodeString(626472270));
            // The inner IndexOf finds an anchor, and the outer search starts there, so only the
            // first marker after that anchor counts; +2 then moves two characters on. If the
            // anchor is missing, the inner call gives -1, the outer IndexOf throws on that
            // negative start, and the method returns String.Empty.
            int i_s = _content.IndexOf(StringDecoder.DecodeString(626468627), _content.IndexOf(StringDecoder.DecodeString(626468644))) + 2;
            // server ends at the next closing marker at or after i_s.
            int i_e = _content.IndexOf(StringDecoder.DecodeString(626472855), i_s);
            int i_l = i_e - i_s;
            string server = _content.Substring(i_s, i_l);

            // path is found the same way as server, but with its own anchor, start marker and
            // closing marker.
            i_s = _content.IndexOf(StringDecoder.DecodeString(626468660), _content.IndexOf(StringDecoder.DecodeString(626468669))) + 2;
            i_e = _content.IndexOf(StringDecoder.DecodeString(626472155), i_s);
            i_l = i_e - i_s;
            string path = _content.Substring(i_s, i_l);

            // The pieces are joined in a fixed order: a prefix, id, a separator, server, a
            // separator, path, and a suffix, each fragment taken from StringDecoder.
            string link2 = StringDecoder.DecodeString(626468558) + id + StringDecoder.DecodeString(626468603) + server + StringDecoder.DecodeString(626468495) + path + StringDecoder.DecodeString(626468508);

            return link2;
        }
        catch
        {

        }

        return String.Empty;
    }

    /// <summary>
    /// Runs an ordered chain of replacements over the title. Each call works on the previous
    /// result, so a later pair can match text an earlier one produced. One pair removes its match
    /// entirely.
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
