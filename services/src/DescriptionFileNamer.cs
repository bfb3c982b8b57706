/*
 * Scrapes a fetched page in two ways. GetFileName turns the text of its <title> into a cleaned
 * file name ending in ".mp3". GetSubject takes an id found after "current_track", fetches a fixed
 * XML address built from it, and returns the ".mp3" path listed there. Each call fetches again
 * through Http from the link stored by the constructor. Both methods run their slices through
 * FormatString and return String.Empty if anything throws.
 */
using System;
using net;

class DescriptionFileNamer
{
    /// <summary>
    /// Both fields are set once in the constructor and only read afterwards.
    /// </summary>
    string _link = String.Empty, _ext;

    public DescriptionFileNamer(string link)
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

            // Without this check IndexOf would give -1 and the +7 below would start the slice at
            // index 6, so a page with no title returns early instead.
            if (_content.IndexOf("<title>") < 0)
            {
                return String.Empty;
            }
            // Index of <title> + length of <title>
            int i_s = _content.IndexOf("<title>") + 7;

            // Index of </title>, start search from i_s to make it much FASTER!
            int i_e = _content.IndexOf("</title>", i_s);

            // Legth of song title
            int i_l = i_e - i_s;

            // Example: with "<title>" at 20, i_s is 27; "</title>" at 35 gives i_l 8.
            string title = _content.Substring(i_s, i_l);

            // Replace unsupported characters
            title = FormatString(title);
            // These turn characters that Windows does not allow in file names into spaces; they
            // run after FormatString, so its output is covered too.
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
            // A single non-overlapping pass shortens runs of dots without always reducing them to
            // one: "..." and "...." both become "..".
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
    /// Fetches twice. The first page supplies an id, and the second page, fetched from a fixed
    /// address ending in that id, supplies the returned path.
    /// </summary>
    public string GetSubject()
    {
        try
        {
            Http http = new Http();

            string _content = http.SourceFromHttp(_link);

            // If "current_track" is absent, i_s is -1, the next IndexOf throws on the negative
            // start, and the method returns String.Empty.
            int i_s = _content.IndexOf("current_track");
            i_s = _content.IndexOf(StringDecoder.DecodeString(626472181), i_s) + 1;

            // The +1 above starts the id one character after the opening marker, and the id ends
            // at the next closing marker.
            int i_e = _content.IndexOf(StringDecoder.DecodeString(626472760), i_s);
            int i_l = i_e - i_s;

            string id = _content.Substring(i_s, i_l).Trim();
            // The id is cleaned before it is appended to the address, so the replacements shape
            // the second request.
            id = FormatString(id);

            _content = http.SourceFromHttp(@"http://mp3.tv.zing.vn/zmp3video/player4/xml/" + id);

            // The search restarts at 0 on the new page, and +4 moves the start four characters
            // past the marker.
            i_s = _content.IndexOf(StringDecoder.DecodeString(626472600), 0) + 4;

            // The +4 keeps ".mp3" in the result; for example, a match at 40 ends the slice at 44.
            i_e = _content.IndexOf(".mp3", i_s) + 4;
            i_l = i_e - i_s;

            string source = _content.Substring(i_s, i_l).Trim();
            source = FormatString(source);

            return source;
        }
        catch
        {

        }

        return String.Empty;
    }

    /// <summary>
    /// Applies a fixed, ordered chain of replacements, each on the output of the one before, so
    /// reordering can change the result. One pair removes its match instead of replacing it.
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
