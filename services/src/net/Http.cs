using System.Net;
using System.Text;

namespace net
{
    /// <summary>
    /// The one web client of the extractors and the program. Errors reach the caller, which
    /// catches them.
    /// </summary>
    public class Http
    {
        /// <summary>
        /// The text of the page at the address, read as UTF-8.
        /// </summary>
        public string SourceFromHttp(string url)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                return client.DownloadString(url);
            }
        }

        /// <summary>
        /// The length in bytes that the server reports for the address, -1 when it reports none.
        /// </summary>
        public long FileSize(string url)
        {
            WebRequest request = WebRequest.Create(url);
            request.Method = "HEAD";
            using (WebResponse response = request.GetResponse())
            {
                return response.ContentLength;
            }
        }
    }
}
