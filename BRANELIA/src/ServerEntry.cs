namespace _BRANELIA
{
    /// <summary>
    /// One row of the download queue: the file name, its state, where it is saved, and the page
    /// address it comes from.
    /// </summary>
    public class ServerEntry
    {
        public string Name { get; set; }

        public string Status { get; set; }

        public string Path { get; set; }

        public string adres { get; set; }
    }
}
