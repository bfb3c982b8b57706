/// <summary>
/// Reads the name of a page from its heading and the media address from its section. Each call
/// downloads the page again, and any failure gives an empty string.
/// </summary>
sealed class SectionScraper
{
    string url = string.Empty;
    string suffix = string.Empty;

    public SectionScraper(string address)
    {
        url = address;
        suffix = StringDecoder.DecodeString(626472384);
    }

    public string ExtractHeading()
    {
        return PageCut.Name(url, suffix);
    }

    public string ExtractSection()
    {
        return PageCut.MediaUrl(url, suffix);
    }
}
