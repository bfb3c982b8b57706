namespace _2hddi
{
    /// <summary>
    /// One row of the conversion queue: the file, its state, the frame size and the index of the
    /// chosen format (cmbFormat's SelectedIndex, as text).
    /// </summary>
    public class ExportOptions
    {
        public string Name { get; set; }

        public string Status { get; set; }

        public string Path { get; set; }

        public string Resolution { get; set; }

        public string format { get; set; }
    }
}
