/*
 * Rewrites the incoming link depending on which keyword it contains. It then either answers from
 * the link alone or fetches the rewritten page and pulls a title or a target address from it. The
 * constructor sets _link and _ext together, and both public methods branch on the same marker
 * before fetching. GetStartTag does the inner extraction for both, and any exception ends in
 * String.Empty.
 */
using System;
using net;

class TargetResolver
{
    /// <summary>
    /// Both fields stay empty when no branch in the constructor matches.
    /// </summary>
    string _link = String.Empty, _ext = String.Empty;

    public TargetResolver(string link)
    {
        // Each test uses > 0, so a keyword at index 0 does not count. The first two branches
        // rebuild the link from the text before a marker, a fixed fragment, the text after the
        // marker with 7 or 6 characters skipped, and "&feature=related".
        if (link.IndexOf("watch_player") > 0)
        {
            int _s = link.IndexOf(StringDecoder.DecodeString(626468455));
            _link = link.Substring(0, _s);
            _link += StringDecoder.DecodeString(626468469);
            // The same first match is found again, so the remainder begins 7 characters past the
            // point where the prefix ended.
            _s = link.IndexOf(StringDecoder.DecodeString(626468455)) + 7;
            _link += link.Substring(_s, link.Length - _s);
            _link += "&feature=related";
            _ext = ".flv";
        }
        else if (link.IndexOf("feature") > 0)
        {
            int _s = link.IndexOf(StringDecoder.DecodeString(626468398));
            _link = link.Substring(0, _s);
            _link += StringDecoder.DecodeString(626468469);
            _s = link.IndexOf(StringDecoder.DecodeString(626468398)) + 6;
            _link += link.Substring(_s, link.Length - _s);
            _link += "&feature=related";
            _ext = ".mp3";
        }
        else if (link.IndexOf(StringDecoder.DecodeString(626468403)) > 0)
        {
            // This link is kept unchanged, and later calls skip fetching for it.
            _link = link;
            _ext = ".mp3";
        }
    }

    public string ResolveFileName()
    {
        try
        {
            if (_link.IndexOf(StringDecoder.DecodeString(626468403)) > 0)
            {
                // This branch returns a name built from the current time, without fetching the
                // page. It returns before the character replacements below, so the timestamp is
                // written with no character that a file name can't hold.
                return StringDecoder.DecodeString(626467264) + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".mp3";
            }

            Http http = new Http();
            string _content = http.SourceFromHttp(_link);
            // The slice runs from 6 characters past the start marker to the end marker;
            // GetStartTag then narrows it.
            int _s = _content.IndexOf(StringDecoder.DecodeString(626467284)) + 6;
            int _e = _content.IndexOf(StringDecoder.DecodeString(626467289), _s);
            int _l = _e - _s;

            string title = GetStartTag(_content.Substring(_s, _l));
            // The extension is added before the replacements, so a title ending in "." gives
            // "Song..mp3", which the ".." replacement below turns into "Song.mp3".
            title += _ext;

            // Replace unsupported characters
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
            title = title.Replace("..", ".");

            return title;
        }
        catch
        {

        }

        return string.Empty;
    }

    public string GetTargetName()
    {
        try
        {
            // This is the same marker test as in ResolveFileName: such links are returned as they
            // are, without a fetch.
            if (_link.IndexOf(StringDecoder.DecodeString(626468403)) > 0)
            {
                return _link;
            }

            Http http = new Http();
            string _content = http.SourceFromHttp(_link);
            // +8 moves eight characters past the start of the marker.
            int _s = _content.IndexOf(StringDecoder.DecodeString(626467311)) + 8;
            int _e = _content.IndexOf(StringDecoder.DecodeString(626467326), _s);
            int _l = _e - _s;

            string link = GetStartTag(_content.Substring(_s, _l));

            return link;
        }
        catch
        {
        }

        return string.Empty;
    }

    /// <summary>
    /// Has no try of its own; a missing end marker makes the length negative, and Substring throws
    /// into the caller's catch.
    /// </summary>
    private string GetStartTag(string tag)
    {
        int i_s = tag.IndexOf(StringDecoder.DecodeString(626472336)) + 9;
        int i_e = tag.IndexOf(StringDecoder.DecodeString(626472352), i_s);
        int i_l = i_e - i_s;

        return tag.Substring(i_s, i_l);
    }
}
