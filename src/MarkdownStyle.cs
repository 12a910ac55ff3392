namespace AlveDor
{
    /// <summary>
    /// The stylesheet that news and the app pages inline into each Markdown page they show.
    /// </summary>
    class MarkdownStyle
    {
        public static string CSS()
        {
            return "body { font-family: 'Segoe UI', sans-serif; margin: 16px; } img { max-width: 100%; }";
        }
    }
}
