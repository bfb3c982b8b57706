/*
 * Maps a site key and a page address to a pair of strings by picking one of many source classes,
 * building it from the address and calling two of its methods. TestUrl turns a raw address into a
 * site key by searching it for decoded marker substrings. Download and FileName compare that key
 * against the same decoded keys in an if-chain and build the matching source. Download and
 * FileName do no lookup unless the constructor's passphrase matched, while TestUrl ignores that
 * flag. Keys with no matching branch fall through to ReleaseNameFetcher in both lookup methods.
 */
using System;

namespace services
{
   /// <summary>
   /// Authorization is decided once at construction and never changes afterward, so trying another
   /// passphrase takes a new Link instance.
   /// </summary>
   public class Link{
	/// <summary>
	/// Read only by Download and FileName; false makes Download return a disabled result with the
	/// default name and makes FileName return null.
	/// </summary>
	private bool authorized ;
       /// <summary>
       /// The passphrase is compared by ordinal string equality against a decoded constant; a null
       /// pass compares unequal rather than throwing, which leaves the instance unauthorized.
       /// </summary>
       public  Link(string pass){ 
       if (pass==StringDecoder.DecodeString(626471700))
       {

           authorized = true;
       }
       else
       {
           authorized = false;
       }
       }
        /// <summary>
        /// Builds an xlink for the given site key: the chosen source's first method fills name and
        /// its second fills url, then enable and the name fallback are derived afterward.
        /// Unauthorized callers still get a result, with enable false, an empty url and the default
        /// name.
        /// </summary>
        public Link.xlink Download(string website,string url)
        {
	    Link.xlink result;
	    // A struct local must be fully assigned before it is returned, so all three fields get
	    // defaults here; these defaults are also what survives when the instance is unauthorized.
	    result.enable=false;
	    result.name=String.Empty;
	    result.url=String.Empty;
		// Trimming happens before the authorization check, so a null url throws
		// NullReferenceException even on an unauthorized instance. FileName does not trim, so an
		// address with surrounding spaces reaches the sources there unchanged.
		url=url.Trim();
		// Skipping the whole chain leaves name and url empty, which the steps after the chain turn
		// into a disabled result carrying the default name.
		if(authorized)
		{
	// Branches are tested top to bottom and the first equal key wins; string == is ordinal and
	// case-sensitive, so the key must match exactly as TestUrl returns it.
	if(website==StringDecoder.DecodeString(626471705))
		{
		    // A new source object is built from the trimmed address on every call and dropped once
		    // its two methods have run, so whatever its constructor does is repeated each time.
		    TargetResolver source=new TargetResolver(url);
		    result.name=source.ResolveFileName();
		    result.url=source.GetTargetName();
		}
	else if(website==StringDecoder.DecodeString(626471721))
		{
		    LinkResolver source=new LinkResolver(url);
		    result.name=source.GetName();
		    result.url=source.BuildLink();
		}
	else if(website==StringDecoder.DecodeString(626471736))
		{
		    PageTextScraper source=new PageTextScraper(url);
		    result.name=source.ExtractContent();
		    result.url=source.ExtractLinkedText();
		}
	else if(website==StringDecoder.DecodeString(626471626))
		{
		    VideoTitleFetcher source=new VideoTitleFetcher(url);
		    result.name=source.GetTitle();
		    result.url=source.GetUrl();
		}
	else if(website==StringDecoder.DecodeString(626471643))
		{
		    // Several keys share ReleaseNameFetcher with the same two calls; removing one of these
		    // branches leaves its key to the final else, which calls the same two methods, unless
		    // a later branch matches that key.
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    result.name=source.ExtractName();
		    result.url=source.ExtractFallbackName();
		}
	else if(website==StringDecoder.DecodeString(626471659))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    result.name=source.ExtractName();
		    result.url=source.ExtractFallbackName();
		}
	else if(website==StringDecoder.DecodeString(626471556))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    result.name=source.ExtractName();
		    result.url=source.ExtractFallbackName();
		}
	else if(website==StringDecoder.DecodeString(626471574))
		{
		    ArticleTitleFetcher source=new ArticleTitleFetcher(url);
		    result.name=source.GetTitle();
		    result.url=source.GetUrl();
		}
	else if(website==StringDecoder.DecodeString(626471584))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    result.name=source.ExtractName();
		    result.url=source.ExtractFallbackName();
		}
	else if(website==StringDecoder.DecodeString(626474956))
		{
		    DescriptionScraper source=new DescriptionScraper(url);
		    result.name=source.GetDescription();
		    result.url=source.GetShortDescription();
		}
	else if(website==StringDecoder.DecodeString(626471607))
		{
		    CreditScraper source=new CreditScraper(url);
		    result.name=source.GetCredit();
		    result.url=source.GetCreditFromDetailPage();
		}
	else if(website==StringDecoder.DecodeString(626471491))
		{
		    BodyScraper source=new BodyScraper(url);
		    result.name=source.ExtractTitle();
		    result.url=source.ExtractBody();
		}
	else if(website==StringDecoder.DecodeString(626471518))
		{
		    SectionScraper source=new SectionScraper(url);
		    result.name=source.ExtractHeading();
		    result.url=source.ExtractSection();
		}
	else if(website==StringDecoder.DecodeString(626471540))
		{
		    ContentFetcher source=new ContentFetcher(url);
		    result.name=source.GetFileName();
		    result.url=source.BuildPageUrl();
		}
	else if(website==StringDecoder.DecodeString(626471428))
		{
		    LyricsTitleFetcher source=new LyricsTitleFetcher(url);
		    result.name=source.GetTitle();
		    result.url=source.GetAlternateTitle();
		}
	else if(website==StringDecoder.DecodeString(626471452))
		{
		    ProfileNameFetcher source=new ProfileNameFetcher(url);
		    result.name=source.GetTitle();
		    result.url=source.GetAlternateTitle();
		}
	else if(website==StringDecoder.DecodeString(626471468))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    result.name=source.ExtractName();
		    result.url=source.ExtractFallbackName();
		}
	else if(website==StringDecoder.DecodeString(626471484))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    result.name=source.ExtractName();
		    result.url=source.ExtractFallbackName();
		}
	else if(website==StringDecoder.DecodeString(626474446))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    result.name=source.ExtractName();
		    result.url=source.ExtractFallbackName();
		}
	else if(website==StringDecoder.DecodeString(626474456))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    result.name=source.ExtractName();
		    result.url=source.ExtractFallbackName();
		}
	else if(website==StringDecoder.DecodeString(626474485))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    result.name=source.ExtractName();
		    result.url=source.ExtractFallbackName();
		}
	else if(website==StringDecoder.DecodeString(626474375))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    result.name=source.ExtractName();
		    result.url=source.ExtractFallbackName();
		}
	else if(website==StringDecoder.DecodeString(626474386))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    result.name=source.ExtractName();
		    result.url=source.ExtractFallbackName();
		}
	else if(website==StringDecoder.DecodeString(626474402))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    result.name=source.ExtractName();
		    result.url=source.ExtractFallbackName();
		}
	else if(website==StringDecoder.DecodeString(626474428))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    result.name=source.ExtractName();
		    result.url=source.ExtractFallbackName();
		}
	else if(website==StringDecoder.DecodeString(626474319))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    result.name=source.ExtractName();
		    result.url=source.ExtractFallbackName();
		}
	else if(website==StringDecoder.DecodeString(626474333))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    result.name=source.ExtractName();
		    result.url=source.ExtractFallbackName();
		}
	else if(website==StringDecoder.DecodeString(626474351))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    result.name=source.ExtractName();
		    result.url=source.ExtractFallbackName();
		}
	else if(website==StringDecoder.DecodeString(626474366))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    result.name=source.ExtractName();
		    result.url=source.ExtractFallbackName();
		}
	else if(website==StringDecoder.DecodeString(626474260))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    result.name=source.ExtractName();
		    result.url=source.ExtractFallbackName();
		}
	else if(website==StringDecoder.DecodeString(626474272))
		{
		    ForumTitleFetcher source=new ForumTitleFetcher(url);
		    result.name=source.GetTitle();
		    result.url=source.GetAlternateTitle();
		}
	else if(website==StringDecoder.DecodeString(626474295))
		{
		    AltFileNamer source=new AltFileNamer(url);
		    result.name=source.GetFileName();
		    result.url=source.GetSubject();
		}
	else if(website==StringDecoder.DecodeString(626474190))
		{
		    TitleScraper source=new TitleScraper(url);
		    result.name=source.GetTitle();
		    result.url=source.GetArtist();
		}
	else if(website==StringDecoder.DecodeString(626474205))
		{
		    NameScraper source=new NameScraper(url);
		    result.name=source.GetName();
		    result.url=source.GetTrimmedName();
		}
	else if(website==StringDecoder.DecodeString(626474222))
		{
		    DetailScraper source=new DetailScraper(url);
		    result.name=source.GetSummary();
		    result.url=source.GetDetailSummary();
		}
	else if(website==StringDecoder.DecodeString(626474233))
		{
		    SourceFileNamer source=new SourceFileNamer(url);
		    result.name=source.GetFileName();
		    result.url=source.GetSubject();
		}
	else if(website==StringDecoder.DecodeString(626474133))
		{
		    SubjectFileNamer source=new SubjectFileNamer(url);
		    result.name=source.GetFileName();
		    result.url=source.GetSubject();
		}
	else if(website==StringDecoder.DecodeString(626474146))
		{
		    DescriptionFileNamer source=new DescriptionFileNamer(url);
		    result.name=source.GetFileName();
		    result.url=source.GetSubject();
		}
	else if(website==StringDecoder.DecodeString(626474172))
		{
		    NewsTitleFetcher source=new NewsTitleFetcher(url);
		    result.name=source.GetTitle();
		    result.url=source.GetAlternateTitle();
		}
	else if(website==StringDecoder.DecodeString(626474056))
		{
		    GameTitleFetcher source=new GameTitleFetcher(url);
		    result.name=source.GetTitle();
		    result.url=source.GetUrl();
		}
	else if(website==StringDecoder.DecodeString(626474078))
		{
		    SongTitleFetcher source=new SongTitleFetcher(url);
		    result.name=source.GetTitle();
		    result.url=source.GetUrl();
		}
	else if(website==StringDecoder.DecodeString(626474088))
		{
		    ComicTitleFetcher source=new ComicTitleFetcher(url);
		    result.name=source.GetTitle();
		    result.url=source.GetUrl();
		}
	else if(website==StringDecoder.DecodeString(626474105))
		{
		    TitleFileNamer source=new TitleFileNamer(url);
		    result.name=source.GetFileName();
		    result.url=source.GetSubject();
		}
	else if(website==StringDecoder.DecodeString(626474004))
		{
		    BookTitleFetcher source=new BookTitleFetcher(url);
		    result.name=source.GetTitle();
		    result.url=source.GetUrl();
		}
	else
		{
		    // Any key not listed above lands here, including null and the keys TestUrl can return
		    // that have no branch in this chain.
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    result.name=source.ExtractName();
		    result.url=source.ExtractFallbackName();
		}

        }
        // enable depends only on url: any non-empty second value marks the result usable, even
        // when name came back empty and is replaced just below.
        if (result.url != String.Empty)
        {
            result.enable = true;
        }
        // The fallback name is applied after enable is computed, so it never affects enable; an
        // unauthorized call always ends up here with the default name.
        if (result.name == String.Empty)
        {
            result.name = StringDecoder.DecodeString(626474020);
        }

        return result;
	}
	/// <summary>
	/// Uses the same key dispatch as Download but returns only the chosen source's first value,
	/// without the second method call or the empty-name fallback, so an empty string from the
	/// source is returned as is.
	/// </summary>
	public string FileName(string website, string url)
	{
		// When unauthorized, control skips to the final return and the caller gets null, unlike
		// Download, which returns a default-filled struct.
		if(authorized)
		{
	// Each match returns at once, so these plain ifs act like Download's else-if chain; a few
	// branches appear in a different order than in Download, but the set of keys compared is the
	// same.
	if(website==StringDecoder.DecodeString(626471705))
		{
		    TargetResolver source=new TargetResolver(url);
		    return source.ResolveFileName();
		}
	if(website==StringDecoder.DecodeString(626471721))
		{
		    LinkResolver source=new LinkResolver(url);
		    return source.GetName();
		}
	if(website==StringDecoder.DecodeString(626471626))
		{
		    VideoTitleFetcher source=new VideoTitleFetcher(url);
		    return source.GetTitle();
		}
	if(website==StringDecoder.DecodeString(626471736))
		{
		    PageTextScraper source=new PageTextScraper(url);
		    return source.ExtractContent();
		}
	if(website==StringDecoder.DecodeString(626471643))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    return source.ExtractName();
		}
	if(website==StringDecoder.DecodeString(626471659))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    return source.ExtractName();
		}
	if(website==StringDecoder.DecodeString(626471556))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    return source.ExtractName();
		}
	if(website==StringDecoder.DecodeString(626471574))
		{
		    ArticleTitleFetcher source=new ArticleTitleFetcher(url);
		    return source.GetTitle();
		}
	if(website==StringDecoder.DecodeString(626471584))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    return source.ExtractName();
		}
	if(website==StringDecoder.DecodeString(626474956))
		{
		    DescriptionScraper source=new DescriptionScraper(url);
		    return source.GetDescription();
		}
	if(website==StringDecoder.DecodeString(626471607))
		{
		    CreditScraper source=new CreditScraper(url);
		    return source.GetCredit();
		}
	if(website==StringDecoder.DecodeString(626471491))
		{
		    BodyScraper source=new BodyScraper(url);
		    return source.ExtractTitle();
		}
	if(website==StringDecoder.DecodeString(626471518))
		{
		    SectionScraper source=new SectionScraper(url);
		    return source.ExtractHeading();
		}
	if(website==StringDecoder.DecodeString(626471540))
		{
		    ContentFetcher source=new ContentFetcher(url);
		    return source.GetFileName();
		}
	if(website==StringDecoder.DecodeString(626471428))
		{
		    LyricsTitleFetcher source=new LyricsTitleFetcher(url);
		    return source.GetTitle();
		}
	if(website==StringDecoder.DecodeString(626471452))
		{
		    ProfileNameFetcher source=new ProfileNameFetcher(url);
		    return source.GetTitle();
		}
	if(website==StringDecoder.DecodeString(626471468))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    return source.ExtractName();
		}
	if(website==StringDecoder.DecodeString(626471484))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    return source.ExtractName();
		}
	if(website==StringDecoder.DecodeString(626474446))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    return source.ExtractName();
		}
	if(website==StringDecoder.DecodeString(626474456))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    return source.ExtractName();
		}
	if(website==StringDecoder.DecodeString(626474485))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    return source.ExtractName();
		}
	if(website==StringDecoder.DecodeString(626474375))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    return source.ExtractName();
		}
	if(website==StringDecoder.DecodeString(626474386))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    return source.ExtractName();
		}
	if(website==StringDecoder.DecodeString(626474402))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    return source.ExtractName();
		}
	if(website==StringDecoder.DecodeString(626474428))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    return source.ExtractName();
		}
	if(website==StringDecoder.DecodeString(626474319))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    return source.ExtractName();
		}
	if(website==StringDecoder.DecodeString(626474333))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    return source.ExtractName();
		}
	if(website==StringDecoder.DecodeString(626474351))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    return source.ExtractName();
		}
	if(website==StringDecoder.DecodeString(626474366))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    return source.ExtractName();
		}
	if(website==StringDecoder.DecodeString(626474260))
		{
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    return source.ExtractName();
		}
	if(website==StringDecoder.DecodeString(626474272))
		{
		    ForumTitleFetcher source=new ForumTitleFetcher(url);
		    return source.GetTitle();
		}
	if(website==StringDecoder.DecodeString(626474295))
		{
		    AltFileNamer source=new AltFileNamer(url);
		    return source.GetFileName();
		}
	if(website==StringDecoder.DecodeString(626474190))
		{
		    TitleScraper source=new TitleScraper(url);
		    return source.GetTitle();
		}
	if(website==StringDecoder.DecodeString(626474205))
		{
		    NameScraper source=new NameScraper(url);
		    return source.GetName();
		}
	if(website==StringDecoder.DecodeString(626474222))
		{
		    DetailScraper source=new DetailScraper(url);
		    return source.GetSummary();
		}
	if(website==StringDecoder.DecodeString(626474233))
		{
		    SourceFileNamer source=new SourceFileNamer(url);
		    return source.GetFileName();
		}
	if(website==StringDecoder.DecodeString(626474133))
		{
		    SubjectFileNamer source=new SubjectFileNamer(url);
		    return source.GetFileName();
		}
	if(website==StringDecoder.DecodeString(626474146))
		{
		    DescriptionFileNamer source=new DescriptionFileNamer(url);
		    return source.GetFileName();
		}
	if(website==StringDecoder.DecodeString(626474172))
		{
		    NewsTitleFetcher source=new NewsTitleFetcher(url);
		    return source.GetTitle();
		}
	if(website==StringDecoder.DecodeString(626474056))
		{
		    GameTitleFetcher source=new GameTitleFetcher(url);
		    return source.GetTitle();
		}
	if(website==StringDecoder.DecodeString(626474078))
		{
		    SongTitleFetcher source=new SongTitleFetcher(url);
		    return source.GetTitle();
		}
	if(website==StringDecoder.DecodeString(626474088))
		{
		    ComicTitleFetcher source=new ComicTitleFetcher(url);
		    return source.GetTitle();
		}
	if(website==StringDecoder.DecodeString(626474105))
		{
		    TitleFileNamer source=new TitleFileNamer(url);
		    return source.GetFileName();
		}
	if(website==StringDecoder.DecodeString(626474004))
		{
		    BookTitleFetcher source=new BookTitleFetcher(url);
		    return source.GetTitle();
		}
		{
		    // This unconditional block runs only when no key above matched, so it acts as the else
		    // branch and mirrors Download's fallback.
		    ReleaseNameFetcher source=new ReleaseNameFetcher(url);
		    return source.ExtractName();
		}

        }
	// Reached only when authorized is false, since every authorized path returns inside the block
	// above.
	return null;
	}
/// <summary>
/// Classifies a raw address into a site key, or null when it is too short or no marker is found; it
/// does not check authorization. The returned strings are the keys Download and FileName compare
/// against, apart from the last group of returns.
/// </summary>
public string TestUrl(string  www)
{

// Trimming runs first, so the length limit ignores leading and trailing whitespace; a null address
// throws here.
www=www.Trim();

// Addresses shorter than 20 characters after trimming return null before any search; for example a
// 19-character string is rejected while a 20-character one goes on to the marker checks.
if(www.Length<20)
{
	return null;
}
// Every site check is nested under this outer marker, so an address without it returns null.
// IndexOf greater than 0 requires the marker after the first character: a match at index 0 counts
// as absent, as does -1. This overload compares using the current culture.
if(www.IndexOf(StringDecoder.DecodeString(626474974))>0)
{
// Markers are tried in order and the first one found decides the key, so an address containing two
// markers is classified by the earlier check; inserting a new check above existing ones can change
// results for such addresses.
if(www.IndexOf(StringDecoder.DecodeString(626474979))>0)
{
	return StringDecoder.DecodeString(626471705);
}
if(www.IndexOf(StringDecoder.DecodeString(626475004))>0)
{
	return StringDecoder.DecodeString(626471721);
}
if(www.IndexOf(StringDecoder.DecodeString(626474892))>0)
{
	return StringDecoder.DecodeString(626471736);
}
// Here the search marker and the returned key come from the same constant, so the site key itself
// is the text looked for in the address; the next check works the same way.
if(www.IndexOf(StringDecoder.DecodeString(626471626))>0)
{
	return StringDecoder.DecodeString(626471626);
}
if(www.IndexOf(StringDecoder.DecodeString(626471643))>0)
{
	return StringDecoder.DecodeString(626471643);
}
if(www.IndexOf(StringDecoder.DecodeString(626474899))>0)
{
	return StringDecoder.DecodeString(626471659);
}
if(www.IndexOf(StringDecoder.DecodeString(626474925))>0)
{
	return StringDecoder.DecodeString(626471556);
}
if(www.IndexOf(StringDecoder.DecodeString(626474936))>0)
{
	return StringDecoder.DecodeString(626471574);
}
if(www.IndexOf(StringDecoder.DecodeString(626474827))>0)
{
	return StringDecoder.DecodeString(626471584);
}
if(www.IndexOf(StringDecoder.DecodeString(626474843))>0)
{
	return StringDecoder.DecodeString(626474956);
}
if(www.IndexOf(StringDecoder.DecodeString(626474870))>0)
{
	return StringDecoder.DecodeString(626471607);
}
if(www.IndexOf(StringDecoder.DecodeString(626474755))>0)
{
	return StringDecoder.DecodeString(626471491);
}
if(www.IndexOf(StringDecoder.DecodeString(626474783))>0)
{
	return StringDecoder.DecodeString(626471518);
}
if(www.IndexOf(StringDecoder.DecodeString(626474794))>0)
{
	return StringDecoder.DecodeString(626471540);
}
if(www.IndexOf(StringDecoder.DecodeString(626474811))>0)
{
	return StringDecoder.DecodeString(626471428);
}
if(www.IndexOf(StringDecoder.DecodeString(626474716))>0)
{
	return StringDecoder.DecodeString(626471452);
}
if(www.IndexOf(StringDecoder.DecodeString(626474733))>0)
{
	return StringDecoder.DecodeString(626471468);
}
if(www.IndexOf(StringDecoder.DecodeString(626474750))>0)
{
	return StringDecoder.DecodeString(626471484);
}
if(www.IndexOf(StringDecoder.DecodeString(626474633))>0)
{
	return StringDecoder.DecodeString(626474446);
}
if(www.IndexOf(StringDecoder.DecodeString(626474660))>0)
{
	return StringDecoder.DecodeString(626474456);
}
if(www.IndexOf(StringDecoder.DecodeString(626474674))>0)
{
	return StringDecoder.DecodeString(626474485);
}
if(www.IndexOf(StringDecoder.DecodeString(626474573))>0)
{
	return StringDecoder.DecodeString(626474375);
}
if(www.IndexOf(StringDecoder.DecodeString(626474585))>0)
{
	return StringDecoder.DecodeString(626474386);
}
if(www.IndexOf(StringDecoder.DecodeString(626474602))>0)
{
	return StringDecoder.DecodeString(626474402);
}
if(www.IndexOf(StringDecoder.DecodeString(626474501))>0)
{
	return StringDecoder.DecodeString(626474428);
}
if(www.IndexOf(StringDecoder.DecodeString(626474513))>0)
{
	return StringDecoder.DecodeString(626474319);
}
if(www.IndexOf(StringDecoder.DecodeString(626474528))>0)
{
	return StringDecoder.DecodeString(626474333);
}
if(www.IndexOf(StringDecoder.DecodeString(626474547))>0)
{
	return StringDecoder.DecodeString(626474351);
}
if(www.IndexOf(StringDecoder.DecodeString(626473411))>0)
{
	return StringDecoder.DecodeString(626474366);
}
if(www.IndexOf(StringDecoder.DecodeString(626473434))>0)
{
	return StringDecoder.DecodeString(626474260);
}
if(www.IndexOf(StringDecoder.DecodeString(626473463))>0)
{
	return StringDecoder.DecodeString(626474272);
}
if(www.IndexOf(StringDecoder.DecodeString(626473351))>0)
{
	return StringDecoder.DecodeString(626474295);
}
if(www.IndexOf(StringDecoder.DecodeString(626473375))>0)
{
	return StringDecoder.DecodeString(626474190);
}
if(www.IndexOf(StringDecoder.DecodeString(626473391))>0)
{
	return StringDecoder.DecodeString(626474205);
}
if(www.IndexOf(StringDecoder.DecodeString(626473401))>0)
{
	return StringDecoder.DecodeString(626474222);
}
if(www.IndexOf(StringDecoder.DecodeString(626473301))>0)
{
	return StringDecoder.DecodeString(626474233);
}
if(www.IndexOf(StringDecoder.DecodeString(626473314))>0)
{
	return StringDecoder.DecodeString(626474133);
}
if(www.IndexOf(StringDecoder.DecodeString(626473336))>0)
{
	return StringDecoder.DecodeString(626474146);
}
if(www.IndexOf(StringDecoder.DecodeString(626473227))>0)
{
	return StringDecoder.DecodeString(626474172);
}
if(www.IndexOf(StringDecoder.DecodeString(626473248))>0)
{
	return StringDecoder.DecodeString(626474056);
}
if(www.IndexOf(StringDecoder.DecodeString(626473271))>0)
{
	return StringDecoder.DecodeString(626474078);
}
if(www.IndexOf(StringDecoder.DecodeString(626473154))>0)
{
	return StringDecoder.DecodeString(626474088);
}
if(www.IndexOf(StringDecoder.DecodeString(626473180))>0)
{
	return StringDecoder.DecodeString(626474105);
}
if(www.IndexOf(StringDecoder.DecodeString(626473192))>0)
{
	return StringDecoder.DecodeString(626474004);
}
// From here on the returned keys are decoded from constants that Download and FileName never
// compare against, so both reach their ReleaseNameFetcher fallback for them unless the decoded
// text equals a key they do check.
if(www.IndexOf(StringDecoder.DecodeString(626473209))>0)
{
	return StringDecoder.DecodeString(626473100);
}
if(www.IndexOf(StringDecoder.DecodeString(626473110))>0)
{
	return StringDecoder.DecodeString(626473113);
}
if(www.IndexOf(StringDecoder.DecodeString(626473123))>0)
{
	return StringDecoder.DecodeString(626473143);
}
if(www.IndexOf(StringDecoder.DecodeString(626473146))>0)
{
	return StringDecoder.DecodeString(626473038);
}
if(www.IndexOf(StringDecoder.DecodeString(626473041))>0)
{
	return StringDecoder.DecodeString(626473061);
}
if(www.IndexOf(StringDecoder.DecodeString(626473064))>0)
{
	return StringDecoder.DecodeString(626473085);
}
if(www.IndexOf(StringDecoder.DecodeString(626472961))>0)
{
	return StringDecoder.DecodeString(626472980);
}
if(www.IndexOf(StringDecoder.DecodeString(626472990))>0)
{
	return StringDecoder.DecodeString(626472993);
}
}
// Reached when the outer marker is missing, or present with no inner marker matching.
return null;
}
/// <summary>
/// Value-type result of Download, so callers get their own copy; a default instance has enable
/// false and null strings, whereas Download always sets all three fields.
/// </summary>
public struct xlink
{
	/// <summary>
	/// Set by Download only when url is non-empty; it says nothing about whether name was found.
	/// </summary>
	public bool enable;
	/// <summary>
	/// Filled by Download from the source's first method, or replaced with a decoded default text
	/// when that value is empty.
	/// </summary>
	public string name;
	/// <summary>
	/// Holds whatever the chosen source's second method returns, so its content depends on that
	/// source class; Download treats any non-empty value as enabling the result.
	/// </summary>
	public string url;
}
}
}
