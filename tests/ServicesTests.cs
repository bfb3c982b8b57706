/*
 * Drives services.Link against pages served by LocalServer on loopback: TestUrl classifies an
 * address, Download gives an xlink with name, address and enable flag, and FileName gives the name
 * alone. The tests check that the access word given to the constructor unlocks the link, that
 * Download and FileName agree, and that names stay valid as file names.
 */
using System.Text;
using services;
using Xunit;

namespace tests
{
    public class ServicesTests
    {
        // The placeholders stand for the hidden markers: the title cut starts 7 characters past
        // the start of 626472824 and ends at 626472718; a media address starts at 626472333 and
        // ends with the fetcher's suffix (626472945 for video pages).
        const string Page = "<html>626472824Żółw626472718 <a href=\"626472333://cdn/clip626472945\">clip</a></html>";

        /// <summary>
        /// The server answers every path with the same page, so the path only steers how Link
        /// classifies the address; the outer pattern sits after the host, never at index 0, which
        /// TestUrl refuses.
        /// </summary>
        static string VideoAddress(LocalServer server)
        {
            // 626474974 is the outer pattern; 626471626 is both the video pattern and its key.
            return server.Url + "626474974/626471626";
        }

        [Fact]
        public void Unlocked_link_resolves_a_served_video_page_to_name_and_address()
        {
            using (LocalServer server = new LocalServer(Encoding.UTF8.GetBytes(Page)))
            {
                Link link = new Link(StringDecoder.DecodeString(626471700));
                // The padded spaces check that TestUrl still classifies an address with
                // surrounding whitespace.
                string site = link.TestUrl(" " + VideoAddress(server) + " ");
                Assert.Equal("626471626", site);

                Link.xlink download = link.Download(site, VideoAddress(server));

                Assert.True(download.enable);
                // Tracing the cut: 7 characters past the start of the nine-character marker leave
                // "24", then "Żółw" runs up to the end marker, and the video suffix is appended.
                Assert.Equal("24Żółw626472945", download.name);
                Assert.Equal("626472333://cdn/clip626472945", download.url);
                Assert.Equal(download.name, link.FileName(site, VideoAddress(server)));
            }
        }

        [Fact]
        public void Program_access_word_leaves_link_locked()
        {
            using (LocalServer server = new LocalServer(Encoding.UTF8.GetBytes(Page)))
            {
                Link link = new Link(ServiceInfo.api);

                // With the program's own access word, Download still returns an xlink, but locked:
                // no address and, as its name, the text DecodeString gives for 626474020.
                Link.xlink download = link.Download("626471626", VideoAddress(server));

                Assert.False(download.enable);
                Assert.Equal(string.Empty, download.url);
                Assert.Equal(StringDecoder.DecodeString(626474020), download.name);
                Assert.Null(link.FileName("626471626", VideoAddress(server)));
            }
        }

        [Fact]
        public void Page_without_the_media_suffix_gives_no_address_and_disables_the_download()
        {
            using (LocalServer server = new LocalServer(Encoding.UTF8.GetBytes("<html>626472824Żółw626472718</html>")))
            {
                // The name is still found here, so only the missing address turns enable off.
                Link.xlink download = new Link(StringDecoder.DecodeString(626471700)).Download("626471626", VideoAddress(server));

                Assert.False(download.enable);
                Assert.Equal("24Żółw626472945", download.name);
            }
        }

        /// <summary>
        /// The first row needs Link to drop characters such as / : * ? and quotes from a title; the
        /// second serves an empty page, whose name comes from the time and must still be non-empty.
        /// </summary>
        [Theory]
        [InlineData("626474794", "<title>AC/DC: Back*in \"Black\"?</title>")] // title of a page
        [InlineData("626474979/626468403", "")]                                // direct link, named by the time
        public void File_names_hold_no_character_that_a_file_name_cannot(string pattern, string page)
        {
            using (LocalServer server = new LocalServer(Encoding.UTF8.GetBytes(page)))
            {
                Link link = new Link(StringDecoder.DecodeString(626471700));
                string address = server.Url + "626474974/" + pattern;

                string name = link.FileName(link.TestUrl(address), address);

                Assert.NotEqual(string.Empty, name);
                Assert.Equal(-1, name.IndexOfAny("\\/:*?\"<>|".ToCharArray()));
            }
        }

        [Theory]
        [InlineData("626473180")] // title namer
        [InlineData("626474794")] // title namer with a second page for the address
        public void Title_tag_with_attributes_gives_no_name(string pattern)
        {
            // Only a bare <title> tag is read, so a title carrying a lang attribute yields an
            // empty name rather than "Song".
            using (LocalServer server = new LocalServer(Encoding.UTF8.GetBytes("<html><title lang=\"pl\">Song</title></html>")))
            {
                Link link = new Link(StringDecoder.DecodeString(626471700));
                string address = server.Url + "626474974/" + pattern;

                Assert.Equal(string.Empty, link.FileName(link.TestUrl(address), address));
            }
        }

        [Theory]
        [InlineData("626474936")] // article pages
        [InlineData("626474843")] // description pages
        public void Download_and_FileName_give_the_same_name(string pattern)
        {
            const string page = "<html>626472824Żółw626472718 626473660Opis626473543 626473547 626472441 626472333://cdn/clip626472384</html>";
            using (LocalServer server = new LocalServer(Encoding.UTF8.GetBytes(page)))
            {
                Link link = new Link(StringDecoder.DecodeString(626471700));
                string address = server.Url + "626474974/" + pattern;
                string site = link.TestUrl(address);

                Link.xlink download = link.Download(site, address);

                Assert.True(download.enable);
                Assert.Equal(link.FileName(site, address), download.name);
            }
        }

        [Theory]
        [InlineData("a626474974626471626")]              // 19 characters: never classified
        [InlineData("http://host/page/626471626/long")]  // no outer pattern
        [InlineData("626474974/626471626/long-enough")]  // outer pattern at index 0 does not count
        public void TestUrl_gives_null_for_unclassified_addresses(string address)
        {
            Assert.Null(new Link(ServiceInfo.api).TestUrl(address));
        }

        [Fact]
        public void FileSize_gives_the_length_the_server_sent()
        {
            // A 12345-byte body makes the server report Content-Length 12345, which FileSize reads
            // through a HEAD request.
            using (LocalServer server = new LocalServer(new byte[12345]))
            {
                Assert.Equal(12345, new net.Http().FileSize(server.Url + "file.mp3"));
            }
        }
    }
}
