namespace AlveDor
{
    /// <summary>
    /// The stylesheet that news and the app pages inline into each Markdown page they show.
    /// </summary>
    class MarkdownStyle
    {
        public static string CSS()
        {
            return "body { font-family: 'Segoe UI', sans-serif; font-size: 14px; color: #202020; background: #FFFFFF; margin: 16px; line-height: 1.5; }"
                + " h1, h2, h3 { font-weight: 600; border-bottom: 1px solid #E0E0E0; padding-bottom: 4px; }"
                + " a { color: #0067C0; }"
                + " code, pre { font-family: Consolas, monospace; background: #F3F3F3; border-radius: 4px; padding: 2px 4px; }"
                + " pre { padding: 8px; overflow-x: auto; }"
                + " img { max-width: 100%; }"
                + " blockquote { border-left: 4px solid #D0D0D0; margin-left: 0; padding-left: 12px; color: #606060; }";
        }
    }
}
