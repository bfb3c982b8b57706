/*
 * Fetches the page for the stored link and derives either a cleaned ".mp3" file name from its
 * <title> or a source address found after "source src=". Each public method fetches on every call,
 * and the constructor's link and extension are the only shared state. FormatString, a fixed chain
 * of replacements, cleans both results. Any exception in either public method is swallowed and
 * String.Empty returned.
 */
using System;
using net;

class TitleFileNamer
{
    /// <summary>
    /// Both are set once in the constructor; _ext is appended only to titles.
    /// </summary>
    string _link = String.Empty, _ext;

    public TitleFileNamer(string link)
    {
        _link = link;
        _ext = ".mp3";
    }

    public string GetFileName()
    {
        try
        {
            Http http = new Http();

            string _content = http.SourceFromHttp(_link);

            // Returning here avoids the -1 from a missing tag, which the +7 below would turn into
            // a start at index 6.
            if (_content.IndexOf("<title>") < 0)
            {
                return String.Empty;
            }
            // Adding 7, the length of "<title>", starts the slice just after the tag.
            int i_s = _content.IndexOf("<title>") + 7;
            int i_e = _content.IndexOf("</title>", i_s);
            int i_l = i_e - i_s;

            // Example: "<title>" at 5 gives i_s 12; "</title>" at 30 gives i_l 18. A missing
            // "</title>" makes i_l negative, Substring throws, and the catch returns String.Empty.
            string title = _content.Substring(i_s, i_l);

            // Replace unsupported characters
            title = FormatString(title);
            // These run after FormatString, so characters Windows does not allow in file names
            // become spaces even if the replacements introduced them.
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
            // One non-overlapping pass: "..." becomes "..", so dot runs are shortened, not always
            // reduced to one.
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
    /// Applies a fixed chain of replacements in order; later pairs see earlier output, so
    /// reordering can change the result. One pair deletes its match.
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

    /// <summary>
    /// Returns the value that follows "source src=", trimmed and run through FormatString, or
    /// String.Empty on any failure.
    /// </summary>
    public string GetSubject()
    {
        try
        {
            Http http = new Http();

            string _content = http.SourceFromHttp(_link);

            // If "source src=" is absent, i_s is -1 and the next IndexOf throws on the negative
            // start, so the method returns String.Empty.
            int i_s = _content.IndexOf("source src=");
            i_s = _content.IndexOf(StringDecoder.DecodeString(626472155), i_s) + 1;
            // The search makes two hops, first past a marker after the anchor and then past the
            // first occurrence of a second marker. The value runs to the next occurrence of that
            // same second marker.
            i_s = _content.IndexOf(StringDecoder.DecodeString(626472855), i_s) + 1;

            int i_e = _content.IndexOf(StringDecoder.DecodeString(626472855), i_s);
            int i_l = i_e - i_s;

            // Trim comes before FormatString, so the replacements see no surrounding whitespace.
            string source = _content.Substring(i_s, i_l).Trim();
            source = FormatString(source);

            return source;
        }
        catch
        {

        }

        return String.Empty;
    }
}
