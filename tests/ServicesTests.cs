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
                string site = link.TestUrl(" " + VideoAddress(server) + " ");
                Assert.Equal("626471626", site);

                Link.xlink download = link.Download(site, VideoAddress(server));

                Assert.True(download.enable);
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
                Link.xlink download = new Link(StringDecoder.DecodeString(626471700)).Download("626471626", VideoAddress(server));

                Assert.False(download.enable);
                Assert.Equal("24Żółw626472945", download.name);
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
            using (LocalServer server = new LocalServer(new byte[12345]))
            {
                Assert.Equal(12345, new net.Http().FileSize(server.Url + "file.mp3"));
            }
        }
    }
}
