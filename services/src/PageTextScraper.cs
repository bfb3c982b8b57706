/// <summary>
/// Reads the name and the media address of a page; ReleaseNameFetcher also reads a linked page with
/// it. Each call downloads the page again, and any failure gives an empty string.
/// </summary>
sealed class PageTextScraper
{
    string url = string.Empty;
    string suffix = string.Empty;

    public PageTextScraper(string address)
    {
        url = address;
        suffix = StringDecoder.DecodeString(626472384);
    }

    public string ExtractContent()
    {
        return PageCut.Name(url, suffix);
    }

    public string ExtractLinkedText()
    {
        return PageCut.MediaUrl(url, suffix);
    }
}
