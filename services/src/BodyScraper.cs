/// <summary>
/// Reads the name of a page from its title and the media address from its body. Each call downloads
/// the page again, and any failure gives an empty string.
/// </summary>
sealed class BodyScraper
{
    string url = string.Empty;
    string suffix = string.Empty;

    public BodyScraper(string address)
    {
        url = address;
        suffix = StringDecoder.DecodeString(626472384);
    }

    public string ExtractTitle()
    {
        return PageCut.Name(url, suffix);
    }

    public string ExtractBody()
    {
        return PageCut.MediaUrl(url, suffix);
    }
}
