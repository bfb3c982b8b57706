namespace _BRANELIA
{
    /// <summary>
    /// State that the windows share for the whole run.
    /// </summary>
    public static class RuntimeFlags
    {
        /// <summary>
        /// When true, App.Validate ignores the command lines that later starts hand on.
        /// </summary>
        public static bool IsDisabled { get; set; }

        /// <summary>
        /// True when the trial is used up or a licence file is found but not confirmed: the panels
        /// then show the Pro offer instead.
        /// </summary>
        public static bool HasCache { get; set; }

        /// <summary>
        /// True only for a confirmed licence file. Nothing in this program confirms one.
        /// </summary>
        public static bool IsMatched { get; set; }

        /// <summary>
        /// The download windows open now.
        /// </summary>
        public static int Level { get; set; }
    }
}
