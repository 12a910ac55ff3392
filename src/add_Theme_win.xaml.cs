using System.Windows;
using AlveDor.ListContent;

namespace AlveDor
{
    /// <summary>
    /// Adds a theme, or edits the theme at index; theme_List and color_list keep the same index.
    /// </summary>
    public partial class add_Theme_win : Window
    {
        private int index;
        private bool edit = false;

        public add_Theme_win(string title)
        {
            InitializeComponent();
            Title = title;
        }

        public add_Theme_win(int index, bool edit, string title, string theme_txt, string theme_img, byte bg_r, byte bg_g, byte bg_b, byte sh_r, byte sh_g, byte sh_b, byte st_r, byte st_g, byte st_b, byte pu_r, byte pu_g, byte pu_b)
        {
            InitializeComponent();
            this.index = index;
            this.edit = edit;
            Title = title;

            TB_name.Text = theme_txt;
            TB_img.Text = theme_img;
            TB_bg_r.Text = bg_r.ToString();
            TB_bg_g.Text = bg_g.ToString();
            TB_bg_b.Text = bg_b.ToString();
            TB_sh_r.Text = sh_r.ToString();
            TB_sh_g.Text = sh_g.ToString();
            TB_sh_b.Text = sh_b.ToString();
            TB_st_r.Text = st_r.ToString();
            TB_st_g.Text = st_g.ToString();
            TB_st_b.Text = st_b.ToString();
            TB_pu_r.Text = pu_r.ToString();
            TB_pu_g.Text = pu_g.ToString();
            TB_pu_b.Text = pu_b.ToString();
        }

        private void save_btn_Click(object sender, RoutedEventArgs e)
        {
            byte bg_r, bg_g, bg_b, sh_r, sh_g, sh_b, st_r, st_g, st_b, pu_r, pu_g, pu_b;
            if (!(byte.TryParse(TB_bg_r.Text, out bg_r) && byte.TryParse(TB_bg_g.Text, out bg_g) && byte.TryParse(TB_bg_b.Text, out bg_b)
                && byte.TryParse(TB_sh_r.Text, out sh_r) && byte.TryParse(TB_sh_g.Text, out sh_g) && byte.TryParse(TB_sh_b.Text, out sh_b)
                && byte.TryParse(TB_st_r.Text, out st_r) && byte.TryParse(TB_st_g.Text, out st_g) && byte.TryParse(TB_st_b.Text, out st_b)
                && byte.TryParse(TB_pu_r.Text, out pu_r) && byte.TryParse(TB_pu_g.Text, out pu_g) && byte.TryParse(TB_pu_b.Text, out pu_b)))
            {
                new MessageBox_Win("Jede Farbe muss eine ganze Zahl von 0 bis 255 sein!", "Ungültige Farbe").ShowDialog();
                return;
            }

            themeListCT theme = new themeListCT
            {
                theme_img = TB_img.Text,
                theme_txt = TB_name.Text
            };
            color_list_content colors = new color_list_content
            {
                bg_r = bg_r, bg_g = bg_g, bg_b = bg_b,
                sh_r = sh_r, sh_g = sh_g, sh_b = sh_b,
                st_r = st_r, st_g = st_g, st_b = st_b,
                pu_r = pu_r, pu_g = pu_g, pu_b = pu_b
            };

            if (edit)
            {
                Vars.theme_List[index] = theme;
                Vars.color_list[index] = colors;
            }
            else
            {
                Vars.theme_List.Add(theme);
                Vars.color_list.Add(colors);
            }
            DataHandler.save();
            Close();
        }
    }
}
