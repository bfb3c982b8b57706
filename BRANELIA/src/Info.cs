using System.Reflection;

namespace _2hddv4
{
    /// <summary>
    /// The program's version and the address of the news text that the home panel shows.
    /// </summary>
    public static class Info
    {
        public static string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();

        public static string www = "http://www.portal.example/downloader/news.txt";
    }

    /// <summary>
    /// The licence text that Window_License shows.
    /// </summary>
    public static class License
    {
        public static string license =
            "BRANELIA - licencja użytkownika\n\n" +
            "Program działa w wersji próbnej z ograniczoną liczbą pobrań; wersja Pro znosi to ograniczenie.\n" +
            "Program jest dostarczany w takim stanie, w jakim jest, bez żadnych gwarancji. Autor nie odpowiada " +
            "za szkody wynikłe z jego używania ani za pobierane treści. Użytkownik sam odpowiada za przestrzeganie " +
            "praw autorskich i regulaminów serwisów, z których pobiera pliki.";
    }
}
