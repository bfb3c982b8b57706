/*
 * Downloads web pages through net.Http and cuts names and media addresses out of the returned text
 * by locating marker strings with IndexOf and taking the text between them. Each fetcher keeps
 * only the address and a suffix chosen in its constructor, and every public method downloads the
 * page anew, so calls need no particular order and share no state beyond those two fields. The six
 * media fetchers at the top hand their work to PageCut, which builds its name from
 * NewsTitleFetcher.GetTitle and its address from a raw cut of the page. ReleaseNameFetcher tests a
 * chain of page layouts and may hand a derived address to PageTextScraper, and
 * LyricsTitleFetcher.GetAlternateTitle follows an address found on one page to a second download.
 */
using System;
using net;

/// <summary>
/// Holds a page address and a suffix whose key matches NewsTitleFetcher's, so PageCut.Name strips
/// that suffix and puts the same string back, leaving the title exactly as
/// NewsTitleFetcher.GetTitle gives it.
/// </summary>
internal sealed class ArticleTitleFetcher
{
    // Declarations
    private string url = string.Empty;
    /// <summary>
    /// Set once in the constructor; it is both the ending PageCut.Name appends to the title and the
    /// text PageCut.MediaUrl looks for in the page, so changing it moves both results.
    /// </summary>
    private string suffix = string.Empty;

    public ArticleTitleFetcher(string address)
    {
        url = address;
        suffix = StringDecoder.DecodeString(626472384);
    }

    public string GetTitle()
    {
        // The title comes from a fresh download made inside NewsTitleFetcher, not from any page
        // this object fetched before.
        return PageCut.Name(url, suffix);
    }

    public string GetUrl()
    {
        // GetTitle and GetUrl each download the page once, so a caller that wants both pays for
        // two requests and may see different content if the page changes between them.
        return PageCut.MediaUrl(url, suffix);
    }
}


/// <summary>
/// Same shape and suffix key as ArticleTitleFetcher, so for the same address its GetTitle and
/// GetUrl return exactly what ArticleTitleFetcher would.
/// </summary>
internal sealed class SongTitleFetcher
{
    // Declarations
    private string url = string.Empty;
    private string suffix = string.Empty;

    public SongTitleFetcher(string address)
    {
        url = address;
        suffix = StringDecoder.DecodeString(626472384);
    }

    public string GetTitle()
    {
        return PageCut.Name(url, suffix);
    }

    public string GetUrl()
    {
        return PageCut.MediaUrl(url, suffix);
    }
}


/// <summary>
/// Differs from ArticleTitleFetcher only in its suffix key: PageCut.Name swaps NewsTitleFetcher's
/// ending for this one, and PageCut.MediaUrl searches the page for this string instead.
/// </summary>
internal sealed class VideoTitleFetcher
{
    // Declarations
    private string url = string.Empty;
    private string suffix = string.Empty;

    public VideoTitleFetcher(string address)
    {
        url = address;
        suffix = StringDecoder.DecodeString(626472945);
    }

    public string GetTitle()
    {
        return PageCut.Name(url, suffix);
    }

    public string GetUrl()
    {
        return PageCut.MediaUrl(url, suffix);
    }
}


/// <summary>
/// Same suffix key as ArticleTitleFetcher, so its results match that class for the same address.
/// </summary>
internal sealed class BookTitleFetcher
{
    // Declarations
    private string url = string.Empty;
    private string suffix = string.Empty;

    public BookTitleFetcher(string address)
    {
        url = address;
        suffix = StringDecoder.DecodeString(626472384);
    }

    public string GetTitle()
    {
        return PageCut.Name(url, suffix);
    }

    public string GetUrl()
    {
        return PageCut.MediaUrl(url, suffix);
    }
}


/// <summary>
/// Like VideoTitleFetcher it has its own suffix key, which decides both the title's ending and the
/// string the media address must end with.
/// </summary>
internal sealed class GameTitleFetcher
{
    // Declarations
    private string url = string.Empty;
    private string suffix = string.Empty;

    public GameTitleFetcher(string address)
    {
        url = address;
        suffix = StringDecoder.DecodeString(626472863);
    }

    public string GetTitle()
    {
        return PageCut.Name(url, suffix);
    }

    public string GetUrl()
    {
        return PageCut.MediaUrl(url, suffix);
    }
}


/// <summary>
/// Same suffix key as ArticleTitleFetcher, so its results match that class for the same address.
/// </summary>
internal sealed class ComicTitleFetcher
{
    // Declarations
    private string url = string.Empty;
    private string suffix = string.Empty;
 
    public ComicTitleFetcher(string address)
    {
        url = address;
        suffix = StringDecoder.DecodeString(626472384);
    }

    public string GetTitle()
    {
        return PageCut.Name(url, suffix);
    }

    public string GetUrl()
    {
        return PageCut.MediaUrl(url, suffix);
    }
}

/// <summary>
/// The two cuts that the title fetchers above and the page scrapers share. Each call downloads
/// the page again, and any failure gives an empty string.
/// </summary>
internal static class PageCut
{
    /// <summary>
    /// The cleaned title that NewsTitleFetcher.GetTitle cuts, with the caller's suffix in place of
    /// the one that NewsTitleFetcher adds.
    /// </summary>
    public static string Name(string url, string suffix)
    {
        // NewsTitleFetcher.GetTitle returns either empty or its cleaned cut with its own suffix
        // appended, so an empty result means its download or cut failed and is passed straight on.
        string name = new NewsTitleFetcher(url).GetTitle();
        if (name == string.Empty)
        {
            return name;
        }
        // Drops as many trailing characters as NewsTitleFetcher appended, since its suffix comes
        // from this same key; a non-empty result always ends with that suffix, so the length never
        // goes below zero. A 20-character result whose added ending is n characters keeps its
        // first 20 − n and then gains the caller's suffix. If NewsTitleFetcher's suffix key
        // changes, this key must change with it.
        return name.Substring(0, name.Length - StringDecoder.DecodeString(626472384).Length) + suffix;
    }

    /// <summary>
    /// The media address: from the last address start before the first hit of the suffix, up to
    /// and including the suffix. A missing suffix or start throws, and the result is empty.
    /// </summary>
    public static string MediaUrl(string url, string suffix)
    {
        try
        {
            // A new net.Http per call; nothing is kept between calls.
            net.Http http = new net.Http();
            string source = http.SourceFromHttp(url);
            // end is one past the suffix's first occurrence in the page; later occurrences are
            // never considered.
            int end = source.IndexOf(suffix) + suffix.Length;
            // Searches backward from where the suffix begins for the nearest start marker. With
            // the suffix at index 300 and 4 characters long, end is 304; a marker found at 250
            // gives Substring(250, 54), covering indexes 250 to 303.
            int start = source.LastIndexOf(StringDecoder.DecodeString(626472333), end - suffix.Length);
            return source.Substring(start, end - start);
        }
        catch
        {
        }
        return string.Empty;
    }
}

/// <summary>
/// Cuts a title between two markers, cleans it and appends its own suffix, doing itself the same
/// steps as NewsTitleFetcher.GetTitle rather than going through PageCut; only the suffix key
/// differs.
/// </summary>
internal sealed class ForumTitleFetcher
{
    private string url = string.Empty;
    /// <summary>
    /// Appended to GetTitle's result only; GetAlternateTitle returns its cut without it.
    /// </summary>
    private string suffix = string.Empty;

    public ForumTitleFetcher(string address)
    {
        url = address;
        suffix = StringDecoder.DecodeString(626468097);
    }

    public string GetTitle()
    {
        try
        {
            // A fresh net.Http per call; nothing is kept between calls.
            net.Http http = new net.Http();
            string source = http.SourceFromHttp(url);
            
            // The cut begins seven characters past where the opening marker starts, so those seven
            // characters from the marker's first one are left out.
            int start = source.IndexOf(StringDecoder.DecodeString(626472824)) + 7;
            // The closing marker is searched only from start onward, so one appearing earlier in
            // the page is ignored; the text between the two becomes the title.
            int end = source.IndexOf(StringDecoder.DecodeString(626472718), start);
            int length = end - start;
            string result = source.Substring(start, length);
            // CleanText runs before the character swaps below, so any character it produces that
            // is in the swap list is still turned into a space.
            result = this.CleanText(result);
            // These ten replacements turn each of | : ; ? > < * " / \ into a space; the set holds
            // every character Windows refuses in file names, plus the semicolon.
            result = result.Replace('|', ' ');
            result = result.Replace(':', ' ');
            result = result.Replace(';', ' ');
            result = result.Replace('?', ' ');
            result = result.Replace('>', ' ');
            result = result.Replace('<', ' ');
            result = result.Replace('*', ' ');
            result = result.Replace('"', ' ');
            result = result.Replace('/', ' ');
            result = result.Replace('\\', ' ');
            // This string swap runs after the single-character ones, so whatever it inserts is not
            // touched by them.
            result = result.Replace(StringDecoder.DecodeString(626472424), StringDecoder.DecodeString(626472433));
            // The suffix goes on last, after all cleaning, so none of its characters are replaced.
            result = result + this.suffix;
            return result;
        }
        catch
        {
        }
        return string.Empty;
    }

    public string GetAlternateTitle()
    {
        try
        {
            net.Http http = new net.Http();
            string source = http.SourceFromHttp(url);
            
            // The inner IndexOf finds the anchor and the outer one finds the first start marker at
            // or after it; the cut begins at that start marker itself, so the marker is part of
            // the result.
            int start = source.IndexOf(StringDecoder.DecodeString(626472333), source.IndexOf(StringDecoder.DecodeString(626468116)));
            // Ends just before the next closing marker; the text is trimmed of white space but not
            // passed through CleanText and gets no suffix.
            int end = source.IndexOf(StringDecoder.DecodeString(626472855), start);
            int length = end - start;
            string result = source.Substring(start, length).Trim();
            return result;
        }
        catch
        {
        }
        return string.Empty;
    }

    private string ExtractQuotedValue(string text)
    {
        // The value begins nine characters after the first opening marker starts and runs up to
        // the next closing marker found from that point.
        int start = text.IndexOf(StringDecoder.DecodeString(626472336)) + 9;
        int end = text.IndexOf(StringDecoder.DecodeString(626472352), start);
        int length = end - start;
        return text.Substring(start, length);
    }

    /// <summary>
    /// Applies 26 Replace calls in a fixed order, each over the output of the one before; a
    /// replacement whose output contains a later search string gets rewritten again, so reordering
    /// the calls can change the result. One call removes its matches outright instead of
    /// substituting them.
    /// </summary>
    private string CleanText(string text)
    {
        text = text.Replace(StringDecoder.DecodeString(626472362), StringDecoder.DecodeString(626472380));
        text = text.Replace(StringDecoder.DecodeString(626472260), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626472278), StringDecoder.DecodeString(626472282));
        text = text.Replace(StringDecoder.DecodeString(626472300), StringDecoder.DecodeString(626472304));
        text = text.Replace(StringDecoder.DecodeString(626472314), StringDecoder.DecodeString(626472205));
        text = text.Replace(StringDecoder.DecodeString(626472213), StringDecoder.DecodeString(626472217));
        text = text.Replace(StringDecoder.DecodeString(626472227), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626472242), StringDecoder.DecodeString(626472133));
        text = text.Replace(StringDecoder.DecodeString(626472141), StringDecoder.DecodeString(626472133));
        text = text.Replace(StringDecoder.DecodeString(626472151), StringDecoder.DecodeString(626472155));
        text = text.Replace(StringDecoder.DecodeString(626472163), StringDecoder.DecodeString(626472181));
        text = text.Replace(StringDecoder.DecodeString(626472189), StringDecoder.DecodeString(626472071));
        text = text.Replace(StringDecoder.DecodeString(626471988), string.Empty);
        text = text.Replace(StringDecoder.DecodeString(626472079), StringDecoder.DecodeString(626472380));
        text = text.Replace(StringDecoder.DecodeString(626472081), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626472091), StringDecoder.DecodeString(626472282));
        text = text.Replace(StringDecoder.DecodeString(626472111), StringDecoder.DecodeString(626472304));
        text = text.Replace(StringDecoder.DecodeString(626472115), StringDecoder.DecodeString(626472205));
        text = text.Replace(StringDecoder.DecodeString(626472006), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626472021), StringDecoder.DecodeString(626472133));
        text = text.Replace(StringDecoder.DecodeString(626472141), StringDecoder.DecodeString(626472133));
        text = text.Replace(StringDecoder.DecodeString(626472024), StringDecoder.DecodeString(626472155));
        text = text.Replace(StringDecoder.DecodeString(626472044), StringDecoder.DecodeString(626472181));
        text = text.Replace(StringDecoder.DecodeString(626472054), StringDecoder.DecodeString(626472071));
        text = text.Replace(StringDecoder.DecodeString(626472056), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626471937), StringDecoder.DecodeString(626472133));
        return text;
    }
}


/// <summary>
/// Its GetTitle is also what PageCut.Name builds on for the six media fetchers, so changes to its
/// cut, cleaning or suffix reach all of them.
/// </summary>
internal sealed class NewsTitleFetcher
{
    // Declarations
    private string url = string.Empty;
    private string suffix = string.Empty;
    
    public NewsTitleFetcher(string address)
    {
        url = address;
        // PageCut.Name trims a string of this key's length from GetTitle's result, so this suffix
        // and that trim must stay in step.
        suffix = StringDecoder.DecodeString(626472384);
    }

    public string GetTitle()
    {
        try
        {
            net.Http http = new net.Http();
            string source = http.SourceFromHttp(url);
            
            // Same cut as ForumTitleFetcher.GetTitle: from seven characters past the opening
            // marker's start up to the next closing marker.
            int start = source.IndexOf(StringDecoder.DecodeString(626472824)) + 7;
            int end = source.IndexOf(StringDecoder.DecodeString(626472718), start);
            int length = end - start;
            string result = source.Substring(start, length);
            
            // CleanText first, then the ten file-name characters become spaces, then one string
            // swap; the order matches ForumTitleFetcher, so both give the same text for the same
            // page and differ only in the appended suffix.
            result = this.CleanText(result);
            result = result.Replace('|', ' ');
            result = result.Replace(':', ' ');
            result = result.Replace(';', ' ');
            result = result.Replace('?', ' ');
            result = result.Replace('>', ' ');
            result = result.Replace('<', ' ');
            result = result.Replace('*', ' ');
            result = result.Replace('"', ' ');
            result = result.Replace('/', ' ');
            result = result.Replace('\\', ' ');
            result = result.Replace(StringDecoder.DecodeString(626472424), StringDecoder.DecodeString(626472433));

            // This ending is what PageCut.Name later removes by length before adding the caller's
            // own suffix.
            result = result + this.suffix;

            return result;
        }
        catch
        {
        }
        return string.Empty;
    }

    public string GetAlternateTitle()
    {
        try
        {
            net.Http http = new net.Http();
            string source = http.SourceFromHttp(url);
        
            // Three chained searches, each starting where the previous match began: an outer
            // anchor, then an inner anchor, then the start marker where the cut begins.
            int start = source.IndexOf(StringDecoder.DecodeString(626472733));
            start = source.IndexOf(StringDecoder.DecodeString(626472441), start);
            start = source.IndexOf(StringDecoder.DecodeString(626472333), start);
            // Keeps four characters from where the closing string starts; that string uses the
            // same key as this class's suffix.
            int end = source.IndexOf(StringDecoder.DecodeString(626472384), start) + 4;
            int length = end - start;
            string result = source.Substring(start, length).Trim();

            // Cleaned, but not put through the file-name character swaps, and no suffix is added.
            result = this.CleanText(result);
            return result;
        }
        catch
        {
        }
        return string.Empty;
    }

    private string ExtractQuotedValue(string text)
    {
        // Same nine-character offset cut as ForumTitleFetcher.ExtractQuotedValue.
        int start = text.IndexOf(StringDecoder.DecodeString(626472336)) + 9;
        int end = text.IndexOf(StringDecoder.DecodeString(626472352), start);
        int length = end - start;
        return text.Substring(start, length);
    }

    /// <summary>
    /// Same 26 replacements, in the same order, as ForumTitleFetcher.CleanText; editing one without
    /// the other makes the two title cuts drift apart.
    /// </summary>
    private string CleanText(string text)
    {
        text = text.Replace(StringDecoder.DecodeString(626472362), StringDecoder.DecodeString(626472380));
        text = text.Replace(StringDecoder.DecodeString(626472260), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626472278), StringDecoder.DecodeString(626472282));
        text = text.Replace(StringDecoder.DecodeString(626472300), StringDecoder.DecodeString(626472304));
        text = text.Replace(StringDecoder.DecodeString(626472314), StringDecoder.DecodeString(626472205));
        text = text.Replace(StringDecoder.DecodeString(626472213), StringDecoder.DecodeString(626472217));
        text = text.Replace(StringDecoder.DecodeString(626472227), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626472242), StringDecoder.DecodeString(626472133));
        text = text.Replace(StringDecoder.DecodeString(626472141), StringDecoder.DecodeString(626472133));
        text = text.Replace(StringDecoder.DecodeString(626472151), StringDecoder.DecodeString(626472155));
        text = text.Replace(StringDecoder.DecodeString(626472163), StringDecoder.DecodeString(626472181));
        text = text.Replace(StringDecoder.DecodeString(626472189), StringDecoder.DecodeString(626472071));
        text = text.Replace(StringDecoder.DecodeString(626471988), string.Empty);
        text = text.Replace(StringDecoder.DecodeString(626472079), StringDecoder.DecodeString(626472380));
        text = text.Replace(StringDecoder.DecodeString(626472081), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626472091), StringDecoder.DecodeString(626472282));
        text = text.Replace(StringDecoder.DecodeString(626472111), StringDecoder.DecodeString(626472304));
        text = text.Replace(StringDecoder.DecodeString(626472115), StringDecoder.DecodeString(626472205));
        text = text.Replace(StringDecoder.DecodeString(626472006), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626472021), StringDecoder.DecodeString(626472133));
        text = text.Replace(StringDecoder.DecodeString(626472141), StringDecoder.DecodeString(626472133));
        text = text.Replace(StringDecoder.DecodeString(626472024), StringDecoder.DecodeString(626472155));
        text = text.Replace(StringDecoder.DecodeString(626472044), StringDecoder.DecodeString(626472181));
        text = text.Replace(StringDecoder.DecodeString(626472054), StringDecoder.DecodeString(626472071));
        text = text.Replace(StringDecoder.DecodeString(626472056), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626471937), StringDecoder.DecodeString(626472133));
        return text;
    }
}


/// <summary>
/// Picks a name for a page by testing for a series of layout markers in turn; two of them send it
/// to a second page whose address is a fixed prefix plus text cut from this one, read through
/// PageTextScraper.
/// </summary>
internal sealed class ReleaseNameFetcher
{
    // Declarations
    private string url = string.Empty;
    private string suffix = string.Empty;

    public ReleaseNameFetcher(string address)
    {
        url = address;
        // Used only by ExtractName, appended after a fixed name when either of two markers
        // appears; ExtractFallbackName never adds it.
        suffix = StringDecoder.DecodeString(626468133);

    }

    public string ExtractName()
    {
        try
        {
            net.Http http = new net.Http();
            string source = http.SourceFromHttp(url);
            
            // Stays empty unless one of the marker tests below fills it, which decides whether the
            // last fallback cut runs.
            string result = string.Empty;

            // An index of 0 counts as absent here and in the tests below, since each needs its
            // match past the first character.
            if (source.IndexOf(StringDecoder.DecodeString(626468138)) > 0)
            {
                // The address is the fixed prefix plus the text from 14 characters past the
                // marker's start up to the next terminator after that point. For a marker at 200
                // and a terminator at 260, the cut is Substring(214, 46).
                string pageUrl = StringDecoder.DecodeString(626468039) + source.Substring(source.IndexOf(StringDecoder.DecodeString(626468138)) + 14, source.IndexOf(StringDecoder.DecodeString(626472133), source.IndexOf(StringDecoder.DecodeString(626468138)) + 14) - (source.IndexOf(StringDecoder.DecodeString(626468138)) + 14));
                PageTextScraper scraper = new PageTextScraper(pageUrl);
                // Returned as PageTextScraper gives it, without the character swaps at the end of
                // this method.
                result = scraper.ExtractContent();
                return result;
            }
            else
            if (source.IndexOf(StringDecoder.DecodeString(626468077)) > 0)
            {
                // Second layout: the cut starts 18 characters past this marker's start and ends at
                // the next closing marker, then gets the same prefix.
                int start = source.IndexOf(StringDecoder.DecodeString(626468077)) + 18;
                int end = source.IndexOf(StringDecoder.DecodeString(626472855), start);
                string pageUrl = StringDecoder.DecodeString(626468039) + source.Substring(start, end - start);
                PageTextScraper scraper = new PageTextScraper(pageUrl);

                result = scraper.ExtractContent();
                return result;
            }

            // These three tests are not chained with else, so when several markers appear the last
            // one that matches sets the result.
            if (source.IndexOf(StringDecoder.DecodeString(626474979)) > 0)
            {
                // A fixed name plus this class's suffix; the next test sets the very same value,
                // so either marker gives the same result.
                result = StringDecoder.DecodeString(626467974) + suffix;
            }
            if (source.IndexOf(StringDecoder.DecodeString(626468005)) > 0)
            {
                result = StringDecoder.DecodeString(626467974) + suffix;
            }
            if (source.IndexOf(StringDecoder.DecodeString(626468031)) > 0)
            {
                // Starts one character past the first delimiter after the marker, so the delimiter
                // itself is left out of the name.
                int start = source.IndexOf(StringDecoder.DecodeString(626473689), source.IndexOf(StringDecoder.DecodeString(626468031))) + 1;
                int end = source.IndexOf(StringDecoder.DecodeString(626467913), start);
                result = source.Substring(start, end - start);
            }
            // Reached only when none of the three tests above set a name.
            if (result == string.Empty)
            {
                // If this marker is missing, IndexOf gives -1 and start becomes 6, below 10, so
                // the second marker is used; a marker at index 40 gives 47 and is kept. A match at
                // index 0 to 2 also falls back.
                int start = source.IndexOf(StringDecoder.DecodeString(626472395)) + 7;
                if (start < 10)
                {
                    int fallbackStart = source.IndexOf(StringDecoder.DecodeString(626472824)) + 7;
                    start = fallbackStart;
                }
                // Whichever start was chosen, the name runs up to the next delimiter from there.
                int end = source.IndexOf(StringDecoder.DecodeString(626467913), start);
                result = source.Substring(start, end - start);
            }
            // Every path reaching here, the fixed names included, has the ten file-name characters
            // turned into spaces and the final string swap applied.
            result = result.Replace('|', ' ');
            result = result.Replace(':', ' ');
            result = result.Replace(';', ' ');
            result = result.Replace('?', ' ');
            result = result.Replace('>', ' ');
            result = result.Replace('<', ' ');
            result = result.Replace('*', ' ');
            result = result.Replace('"', ' ');
            result = result.Replace('/', ' ');
            result = result.Replace('\\', ' ');
            result = result.Replace(StringDecoder.DecodeString(626472424), StringDecoder.DecodeString(626472433));
            return result;
        }
        catch
        {
        }
        return string.Empty;
    }

    /// <summary>
    /// Tries the same two second-page markers as ExtractName but reads them with
    /// PageTextScraper.ExtractLinkedText; otherwise it cuts from several other layouts and, when
    /// none match, looks for known endings after an anchor. Each branch returns on its own, with no
    /// shared clean-up at the end.
    /// </summary>
    public string ExtractFallbackName()
    {
        try
        {
            net.Http http = new net.Http();
            string source = http.SourceFromHttp(url);
            string result = string.Empty;

            if (source.IndexOf(StringDecoder.DecodeString(626468138)) > 0)
            {
                int start = source.IndexOf(StringDecoder.DecodeString(626468138)) + 14;
                // Unlike ExtractName, this cut ends at the closing marker used by the second
                // layout rather than at ExtractName's terminator.
                int end = source.IndexOf(StringDecoder.DecodeString(626472855), start);
                string pageUrl = StringDecoder.DecodeString(626468039) + source.Substring(start, end - start);
                PageTextScraper scraper = new PageTextScraper(pageUrl);
                result = scraper.ExtractLinkedText();
                return result;
            }
            else
            if (source.IndexOf(StringDecoder.DecodeString(626468077)) > 0)
            {
                int start = source.IndexOf(StringDecoder.DecodeString(626468077)) + 18;
                int end = source.IndexOf(StringDecoder.DecodeString(626472855), start);
                // The built address is then trimmed at up to five markers in turn; each trim works
                // on what the earlier ones left, and a marker at index 0 is not treated as a hit.
                string pageUrl = StringDecoder.DecodeString(626468039) + source.Substring(start, end - start);
                if (pageUrl.IndexOf(StringDecoder.DecodeString(626467922)) > 0)
                {
                    pageUrl = pageUrl.Substring(0, pageUrl.IndexOf(StringDecoder.DecodeString(626467922)));
                }
                if (pageUrl.IndexOf(StringDecoder.DecodeString(626467941)) > 0)
                {
                    pageUrl = pageUrl.Substring(0, pageUrl.IndexOf(StringDecoder.DecodeString(626467941)));
                }
                // This cut point is searched for only from three characters past another marker's
                // position, so an earlier match is not used.
                if (pageUrl.IndexOf(StringDecoder.DecodeString(626472071), pageUrl.IndexOf(StringDecoder.DecodeString(626467950)) + 3) > 0)
                {
                    pageUrl = pageUrl.Substring(0, pageUrl.IndexOf(StringDecoder.DecodeString(626472071), pageUrl.IndexOf(StringDecoder.DecodeString(626467950)) + 3));
                }
                if (pageUrl.IndexOf(StringDecoder.DecodeString(626473614)) > 0)
                {
                    pageUrl = pageUrl.Substring(0, pageUrl.IndexOf(StringDecoder.DecodeString(626473614)));
                }
                if (pageUrl.IndexOf(StringDecoder.DecodeString(626467952)) > 0)
                {
                    pageUrl = pageUrl.Substring(0, pageUrl.IndexOf(StringDecoder.DecodeString(626467952)));
                }
                PageTextScraper scraper = new PageTextScraper(pageUrl);
                result = scraper.ExtractLinkedText();

                return result;
            }

            // Third layout; the inner test chooses between two ways to cut.
            if (source.IndexOf(StringDecoder.DecodeString(626474979)) > 0)
            {
                // The threshold is index 10, so a match in the first ten characters takes the else
                // branch.
                if (source.IndexOf(StringDecoder.DecodeString(626467960)) > 10)
                {
                    // Runs from the start marker found after the anchor, included, up to the next
                    // closing marker.
                    int start = source.IndexOf(StringDecoder.DecodeString(626472333), source.IndexOf(StringDecoder.DecodeString(626467843)));
                    int end = source.IndexOf(StringDecoder.DecodeString(626472855), start);
                    return source.Substring(start, end - start);
                }
                else
                {
                    int start = source.IndexOf(StringDecoder.DecodeString(626474979));
                    // Backs up 20 characters from the layout marker and takes the first opening
                    // string from there; if the marker sits in the first 20 characters the index
                    // goes negative, IndexOf throws and the catch returns empty.
                    start -= 20;
                    start = source.IndexOf(StringDecoder.DecodeString(626471974), start);
                    // Keeps four characters from where the ending string begins.
                    int end = source.IndexOf(StringDecoder.DecodeString(626472384), start) + 4;
                    result = source.Substring(start, end - start);
                    return result;
                }
            }

            if (source.IndexOf(StringDecoder.DecodeString(626468005)) > 0)
            {
                // Three chained searches; the last adds 5 to land past where its match begins, and
                // the end again keeps four characters of the ending string.
                int start = source.IndexOf(StringDecoder.DecodeString(626468005));
                start = source.IndexOf(StringDecoder.DecodeString(626467859), start);
                start = source.IndexOf(StringDecoder.DecodeString(626472441), start) + 5;
                int end = source.IndexOf(StringDecoder.DecodeString(626472384), start) + 4;
                result = source.Substring(start, end - start);
                // Only this branch of the method runs CleanText on its result.
                result = this.CleanText(result);
                return result;
            }

            if (source.IndexOf(StringDecoder.DecodeString(626467888)) > 0)
            {
                // Same cut as ExtractName's third marker test, but keyed to a different marker.
                int start = source.IndexOf(StringDecoder.DecodeString(626473689), source.IndexOf(StringDecoder.DecodeString(626467888))) + 1;
                int end = source.IndexOf(StringDecoder.DecodeString(626467913), start);
                result = source.Substring(start, end - start);
                return result;
            }

            if (result == string.Empty)
            {
                // Each block below checks whether an ending appears past index 100 when searched
                // from an anchor; the endings are tried in a fixed order and the first that
                // qualifies decides the cut. Several of them use the same keys the fetchers above
                // use as suffixes.
                if (source.IndexOf(StringDecoder.DecodeString(626472542), source.IndexOf(StringDecoder.DecodeString(626468801))) > 100)
                {
                    int start = -1;
                    // end comes from the ending's first hit anywhere in the page, not the hit
                    // after the anchor, and keeps four characters from its start.
                    int end = source.IndexOf(StringDecoder.DecodeString(626472542)) + 4;
                    // Looks for the opening string in widening windows just before end: the last
                    // 50 characters, then 100, up to 300. Each window holds the one before, so the
                    // hit used is the leftmost one in the nearest 50-character band that has any.
                    // With end 1000 and openings at 880 and 920, the 50 window has none, the 100
                    // window finds 920, and the cut is Substring(920, 80).
                    if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 50, 50) > 0)
                    {
                        start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 50);
                    }
                    else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 100, 100) > 0)
                    {
                        start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 100, 100);
                    }
                    else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 150, 150) > 0)
                    {
                        start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 150, 150);
                    }
                    else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 200, 200) > 0)
                    {
                        start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 200, 200);
                    }
                    else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 250, 250) > 0)
                    {
                        start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 250, 250);
                    }
                    else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 300, 300) > 0)
                    {
                        start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 300, 300);
                    }
                    // If no window holds the opening string, start stays -1 and the empty result
                    // is returned; a window that would begin before index 0 throws when tried,
                    // which also ends in empty.
                    if (start > 0)
                    {
                        result = source.Substring(start, end - start);
                    }
                }
                else if (source.IndexOf(StringDecoder.DecodeString(626472384), source.IndexOf(StringDecoder.DecodeString(626468801))) > 100)
                {
                    int start = -1;
                    int end = source.IndexOf(StringDecoder.DecodeString(626472384)) + 4;
                    if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 50, 50) > 0)
                    {
                        start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 50);
                    }
                    else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 100, 100) > 0)
                    {
                        start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 100, 100);
                    }
                    else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 150, 150) > 0)
                    {
                        start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 150, 150);
                    }
                    else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 200, 200) > 0)
                    {
                        start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 200, 200);
                    }
                    else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 250, 250) > 0)
                    {
                        start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 250, 250);
                    }
                    else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 300, 300) > 0)
                    {
                        start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 300, 300);
                    }
                    if (start > 0)
                    {
                        result = source.Substring(start, end - start);
                    }
                }
                else
                {
                    // The last three endings are tried in order inside this else, each with the
                    // same window search.
                    if (source.IndexOf(StringDecoder.DecodeString(626472945), source.IndexOf(StringDecoder.DecodeString(626468801))) > 100)
                    {
                        int start = -1;
                        int end = source.IndexOf(StringDecoder.DecodeString(626472945)) + 4;
                        if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 50, 50) > 0)
                        {
                            start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 50);
                        }
                        else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 100, 100) > 0)
                        {
                            start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 100, 100);
                        }
                        else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 150, 150) > 0)
                        {
                            start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 150, 150);
                        }
                        else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 200, 200) > 0)
                        {
                            start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 200, 200);
                        }
                        else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 250, 250) > 0)
                        {
                            start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 250, 250);
                        }
                        else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 300, 300) > 0)
                        {
                            start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 300, 300);
                        }
                        if (start > 0)
                        {
                            result = source.Substring(start, end - start);
                        }
                    }
                    else if (source.IndexOf(StringDecoder.DecodeString(626468821), source.IndexOf(StringDecoder.DecodeString(626468801))) > 100)
                    {
                        int start = -1;
                        int end = source.IndexOf(StringDecoder.DecodeString(626468821)) + 4;
                        if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 50, 50) > 0)
                        {
                            start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 50);
                        }
                        else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 100, 100) > 0)
                        {
                            start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 100, 100);
                        }
                        else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 150, 150) > 0)
                        {
                            start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 150, 150);
                        }
                        else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 200, 200) > 0)
                        {
                            start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 200, 200);
                        }
                        else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 250, 250) > 0)
                        {
                            start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 250, 250);
                        }
                        else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 300, 300) > 0)
                        {
                            start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 300, 300);
                        }
                        if (start > 0)
                        {
                            result = source.Substring(start, end - start);
                        }
                    }
                    else if (source.IndexOf(StringDecoder.DecodeString(626468824), source.IndexOf(StringDecoder.DecodeString(626468801))) > 100)
                    {
                        int start = -1;
                        int end = source.IndexOf(StringDecoder.DecodeString(626468824)) + 4;
                        if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 50, 50) > 0)
                        {
                            start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 50);
                        }
                        else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 100, 100) > 0)
                        {
                            start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 100, 100);
                        }
                        else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 150, 150) > 0)
                        {
                            start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 150, 150);
                        }
                        else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 200, 200) > 0)
                        {
                            start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 200, 200);
                        }
                        else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 250, 250) > 0)
                        {
                            start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 250, 250);
                        }
                        else if (source.IndexOf(StringDecoder.DecodeString(626471974), end - 300, 300) > 0)
                        {
                            start = source.IndexOf(StringDecoder.DecodeString(626471974), end - 300, 300);
                        }
                        if (start > 0)
                        {
                            result = source.Substring(start, end - start);
                        }
                    }
                }
            }
            // Empty when no layout matched and no ending had an opening string within 300
            // characters before it.
            return result;
        }
        catch
        {
        }
        return string.Empty;
    }

    private string ExtractQuotedValue(string text)
    {
        // Same nine-character offset cut as the other ExtractQuotedValue copies.
        int start = text.IndexOf(StringDecoder.DecodeString(626472336)) + 9;
        int end = text.IndexOf(StringDecoder.DecodeString(626472352), start);
        int length = end - start;
        return text.Substring(start, length);
    }

    /// <summary>
    /// 25 ordered replacements; unlike the CleanText copies in the other fetchers, it has no step
    /// that deletes matches outright, so every match here is swapped for another string.
    /// </summary>
    private string CleanText(string text)
    {
        text = text.Replace(StringDecoder.DecodeString(626472362), StringDecoder.DecodeString(626472380));
        text = text.Replace(StringDecoder.DecodeString(626472260), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626472278), StringDecoder.DecodeString(626472282));
        text = text.Replace(StringDecoder.DecodeString(626472300), StringDecoder.DecodeString(626472304));
        text = text.Replace(StringDecoder.DecodeString(626472314), StringDecoder.DecodeString(626472205));
        text = text.Replace(StringDecoder.DecodeString(626472213), StringDecoder.DecodeString(626472217));
        text = text.Replace(StringDecoder.DecodeString(626472227), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626472242), StringDecoder.DecodeString(626472133));
        text = text.Replace(StringDecoder.DecodeString(626472141), StringDecoder.DecodeString(626472133));
        text = text.Replace(StringDecoder.DecodeString(626472151), StringDecoder.DecodeString(626472155));
        text = text.Replace(StringDecoder.DecodeString(626472163), StringDecoder.DecodeString(626472181));
        text = text.Replace(StringDecoder.DecodeString(626472189), StringDecoder.DecodeString(626472071));
        text = text.Replace(StringDecoder.DecodeString(626472079), StringDecoder.DecodeString(626472380));
        text = text.Replace(StringDecoder.DecodeString(626472081), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626472091), StringDecoder.DecodeString(626472282));
        text = text.Replace(StringDecoder.DecodeString(626472111), StringDecoder.DecodeString(626472304));
        text = text.Replace(StringDecoder.DecodeString(626472115), StringDecoder.DecodeString(626472205));
        text = text.Replace(StringDecoder.DecodeString(626472006), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626472021), StringDecoder.DecodeString(626472133));
        text = text.Replace(StringDecoder.DecodeString(626472141), StringDecoder.DecodeString(626472133));
        text = text.Replace(StringDecoder.DecodeString(626472024), StringDecoder.DecodeString(626472155));
        text = text.Replace(StringDecoder.DecodeString(626472044), StringDecoder.DecodeString(626472181));
        text = text.Replace(StringDecoder.DecodeString(626472054), StringDecoder.DecodeString(626472071));
        text = text.Replace(StringDecoder.DecodeString(626472056), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626471937), StringDecoder.DecodeString(626472133));
        return text;
    }
}


/// <summary>
/// Follows NewsTitleFetcher's pattern, but its title cut starts at a different marker and ends at a
/// different closing marker, and its alternate title joins two cut pieces.
/// </summary>
internal sealed class ProfileNameFetcher
{
    // Declarations
    private string url = string.Empty;
    private string suffix = string.Empty;

    public ProfileNameFetcher(string address)
    {
        url = address;
        suffix = StringDecoder.DecodeString(626472384);
    }

    public string GetTitle()
    {
        try
        {
            net.Http http = new net.Http();
            string source = http.SourceFromHttp(url);
            // Seven characters past the marker's start, up to the next closing marker after that
            // point.
            int start = source.IndexOf(StringDecoder.DecodeString(626472395)) + 7;
            int end = source.IndexOf(StringDecoder.DecodeString(626472409), start);
            int length = end - start;
            string result = source.Substring(start, length);
            result = this.CleanText(result);
            result = result.Replace('|', ' ');
            result = result.Replace(':', ' ');
            result = result.Replace(';', ' ');
            result = result.Replace('?', ' ');
            result = result.Replace('>', ' ');
            result = result.Replace('<', ' ');
            result = result.Replace('*', ' ');
            result = result.Replace('"', ' ');
            result = result.Replace('/', ' ');
            result = result.Replace('\\', ' ');
            result = result.Replace(StringDecoder.DecodeString(626472424), StringDecoder.DecodeString(626472433));
            result = result + this.suffix;
            return result;
        }
        catch
        {
        }
        return string.Empty;
    }

    public string GetAlternateTitle()
    {
        try
        {
            net.Http http = new net.Http();
            string source = http.SourceFromHttp(url);
            
            // Anchor, then the start marker after it; the first piece runs from that start marker
            // up to the next delimiter.
            int start = source.IndexOf(StringDecoder.DecodeString(626472738));
            start = source.IndexOf(StringDecoder.DecodeString(626472333), start);
            int end = source.IndexOf(StringDecoder.DecodeString(626472760), start);
            int length = end - start;
            string result = source.Substring(start, length);
            
            // Only the first piece is cleaned; a separator string is placed between the two
            // pieces.
            result = this.CleanText(result);
            result = result + StringDecoder.DecodeString(626472640);
            // The second search begins from the first piece's start, then takes the text strictly
            // between the next two delimiters. With delimiters at 500 and 530, start is 501 and
            // the piece covers indexes 501 to 529.
            start = source.IndexOf(StringDecoder.DecodeString(626472660), start);
            start = source.IndexOf(StringDecoder.DecodeString(626472760), start) + 1;
            end = source.IndexOf(StringDecoder.DecodeString(626472760), start);
            length = end - start;
            // The second piece is appended raw, without CleanText.
            result = result + source.Substring(start, length);
            return result;
        }
        catch
        {
        }
        return string.Empty;
    }

    private string ExtractQuotedValue(string text)
    {
        int start = text.IndexOf(StringDecoder.DecodeString(626472336)) + 9;
        int end = text.IndexOf(StringDecoder.DecodeString(626472352), start);
        int length = end - start;
        return text.Substring(start, length);
    }

    private string CleanText(string text)
    {
        // Same 26 replacements, in the same order, as ForumTitleFetcher.CleanText.
        text = text.Replace(StringDecoder.DecodeString(626472362), StringDecoder.DecodeString(626472380));
        text = text.Replace(StringDecoder.DecodeString(626472260), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626472278), StringDecoder.DecodeString(626472282));
        text = text.Replace(StringDecoder.DecodeString(626472300), StringDecoder.DecodeString(626472304));
        text = text.Replace(StringDecoder.DecodeString(626472314), StringDecoder.DecodeString(626472205));
        text = text.Replace(StringDecoder.DecodeString(626472213), StringDecoder.DecodeString(626472217));
        text = text.Replace(StringDecoder.DecodeString(626472227), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626472242), StringDecoder.DecodeString(626472133));
        text = text.Replace(StringDecoder.DecodeString(626472141), StringDecoder.DecodeString(626472133));
        text = text.Replace(StringDecoder.DecodeString(626472151), StringDecoder.DecodeString(626472155));
        text = text.Replace(StringDecoder.DecodeString(626472163), StringDecoder.DecodeString(626472181));
        text = text.Replace(StringDecoder.DecodeString(626472189), StringDecoder.DecodeString(626472071));
        text = text.Replace(StringDecoder.DecodeString(626471988), string.Empty);
        text = text.Replace(StringDecoder.DecodeString(626472079), StringDecoder.DecodeString(626472380));
        text = text.Replace(StringDecoder.DecodeString(626472081), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626472091), StringDecoder.DecodeString(626472282));
        text = text.Replace(StringDecoder.DecodeString(626472111), StringDecoder.DecodeString(626472304));
        text = text.Replace(StringDecoder.DecodeString(626472115), StringDecoder.DecodeString(626472205));
        text = text.Replace(StringDecoder.DecodeString(626472006), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626472021), StringDecoder.DecodeString(626472133));
        text = text.Replace(StringDecoder.DecodeString(626472141), StringDecoder.DecodeString(626472133));
        text = text.Replace(StringDecoder.DecodeString(626472024), StringDecoder.DecodeString(626472155));
        text = text.Replace(StringDecoder.DecodeString(626472044), StringDecoder.DecodeString(626472181));
        text = text.Replace(StringDecoder.DecodeString(626472054), StringDecoder.DecodeString(626472071));
        text = text.Replace(StringDecoder.DecodeString(626472056), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626471937), StringDecoder.DecodeString(626472133));
        return text;
    }
}


/// <summary>
/// Its suffix key is one of the endings ReleaseNameFetcher.ExtractFallbackName searches for; its
/// title gets CleanText and the suffix but not the file-name character swaps the other title cuts
/// use.
/// </summary>
internal sealed class LyricsTitleFetcher
{
    // Declarations
    private string url = string.Empty;
    private string suffix = string.Empty;

    public LyricsTitleFetcher(string address)
    {
        url = address;
        suffix = StringDecoder.DecodeString(626472542);
    }

    public string GetTitle()
    {
        try
        {
            net.Http http = new net.Http();
            string source = http.SourceFromHttp(url);
            
            // Anchor, then a second marker after it; the title begins four characters past that
            // second marker's start and runs to the next closing marker.
            int start = source.IndexOf(StringDecoder.DecodeString(626468835));
            start = source.IndexOf(StringDecoder.DecodeString(626468860), start) + 4;
            int end = source.IndexOf(StringDecoder.DecodeString(626473697), start);
            int length = end - start;
            string result = source.Substring(start, length);
            result = this.CleanText(result);
            result = result + this.suffix;
            return result;
        }
        catch
        {
        }
        return string.Empty;
    }

    public string GetAlternateTitle()
    {
        try
        {
            net.Http http = new net.Http();
            string source = http.SourceFromHttp(url);
            
            // Two anchors, then the value strictly between the next two closing markers; the +1
            // skips the first closing marker itself.
            int start = source.IndexOf(StringDecoder.DecodeString(626468743));
            start = source.IndexOf(StringDecoder.DecodeString(626468759), start);
            start = source.IndexOf(StringDecoder.DecodeString(626472855), start) + 1;
            int end = source.IndexOf(StringDecoder.DecodeString(626472855), start);
            int length = end - start;

            string result = source.Substring(start, length);

            // The cut value is used as the address of a second download with the same net.Http
            // object; any exception from it or the cuts that follow is caught and gives empty.
            source = http.SourceFromHttp(result);
            start = source.IndexOf(StringDecoder.DecodeString(626468761));
            start = source.IndexOf(StringDecoder.DecodeString(626472333), start);
            // The result runs from the start marker, included, to just before the closing marker
            // on the second page, and is returned without cleaning.
            end = source.IndexOf(StringDecoder.DecodeString(626468771), start);
            length = end - start;
            result = source.Substring(start, length);

            return result;
        }
        catch
        {
        }
        return string.Empty;
    }

    private string ExtractQuotedValue(string text)
    {
        // Same nine-character offset cut as the other ExtractQuotedValue copies.
        int start = text.IndexOf(StringDecoder.DecodeString(626472336)) + 9;
        int end = text.IndexOf(StringDecoder.DecodeString(626472352), start);
        int length = end - start;
        return text.Substring(start, length);
    }

    private string CleanText(string text)
    {
        // Same 26 replacements, in the same order, as ForumTitleFetcher.CleanText.
        text = text.Replace(StringDecoder.DecodeString(626472362), StringDecoder.DecodeString(626472380));
        text = text.Replace(StringDecoder.DecodeString(626472260), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626472278), StringDecoder.DecodeString(626472282));
        text = text.Replace(StringDecoder.DecodeString(626472300), StringDecoder.DecodeString(626472304));
        text = text.Replace(StringDecoder.DecodeString(626472314), StringDecoder.DecodeString(626472205));
        text = text.Replace(StringDecoder.DecodeString(626472213), StringDecoder.DecodeString(626472217));
        text = text.Replace(StringDecoder.DecodeString(626472227), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626472242), StringDecoder.DecodeString(626472133));
        text = text.Replace(StringDecoder.DecodeString(626472141), StringDecoder.DecodeString(626472133));
        text = text.Replace(StringDecoder.DecodeString(626472151), StringDecoder.DecodeString(626472155));
        text = text.Replace(StringDecoder.DecodeString(626472163), StringDecoder.DecodeString(626472181));
        text = text.Replace(StringDecoder.DecodeString(626472189), StringDecoder.DecodeString(626472071));
        text = text.Replace(StringDecoder.DecodeString(626471988), string.Empty);
        text = text.Replace(StringDecoder.DecodeString(626472079), StringDecoder.DecodeString(626472380));
        text = text.Replace(StringDecoder.DecodeString(626472081), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626472091), StringDecoder.DecodeString(626472282));
        text = text.Replace(StringDecoder.DecodeString(626472111), StringDecoder.DecodeString(626472304));
        text = text.Replace(StringDecoder.DecodeString(626472115), StringDecoder.DecodeString(626472205));
        text = text.Replace(StringDecoder.DecodeString(626472006), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626472021), StringDecoder.DecodeString(626472133));
        text = text.Replace(StringDecoder.DecodeString(626472141), StringDecoder.DecodeString(626472133));
        text = text.Replace(StringDecoder.DecodeString(626472024), StringDecoder.DecodeString(626472155));
        text = text.Replace(StringDecoder.DecodeString(626472044), StringDecoder.DecodeString(626472181));
        text = text.Replace(StringDecoder.DecodeString(626472054), StringDecoder.DecodeString(626472071));
        text = text.Replace(StringDecoder.DecodeString(626472056), StringDecoder.DecodeString(626472270));
        text = text.Replace(StringDecoder.DecodeString(626471937), StringDecoder.DecodeString(626472133));
        return text;
    }
}
