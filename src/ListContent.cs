/*
 * Plain data classes held in the launcher's lists, each with only public get/set properties. As
 * the test's news feed shows, XML elements named Title, Category and Link fill the matching
 * properties when DataHandler.LoadList reads a feed.
 */
namespace AlveDor.ListContent
{
    /// <summary>
    /// One entry of the version and file lists that App loads from the remote feeds at startup.
    /// </summary>
    public class CL_Content
    {
        public string Version { get; set; }
        public string File { get; set; }
    }

    public class appinfo_content
    {
        public string AppName { get; set; }
        public string Main { get; set; }
        public string Develop { get; set; }
    }

    public class news_content
    {
        public string Title { get; set; }
        public string Category { get; set; }
        public string Link { get; set; }
    }

    public class themeListCT
    {
        public string theme_img { get; set; }
        public string theme_txt { get; set; }
    }

    /// <summary>
    /// Twelve colour components for one theme, in the bg, sh, st, pu order that add_Theme_win
    /// fills; the byte type limits each to 0 through 255.
    /// </summary>
    public class color_list_content
    {
        public byte bg_r { get; set; }
        public byte bg_g { get; set; }
        public byte bg_b { get; set; }
        public byte sh_r { get; set; }
        public byte sh_g { get; set; }
        public byte sh_b { get; set; }
        public byte st_r { get; set; }
        public byte st_g { get; set; }
        public byte st_b { get; set; }
        public byte pu_r { get; set; }
        public byte pu_g { get; set; }
        public byte pu_b { get; set; }
    }

    public class YourApps_Content
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public string Argument { get; set; }
        public string ImgPath { get; set; }
    }

    public class app_content
    {
        public string app_name { get; set; }
        public string path { get; set; }
        public string ImgPath { get; set; }
    }
}
