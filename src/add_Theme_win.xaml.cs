/*
 * Window for a theme's name, image path and twelve colour bytes. In edit mode it opens prefilled
 * and replaces the entries at index; otherwise it appends to both lists. Saving validates all
 * twelve boxes before touching any list, then writes Vars.theme_List and Vars.color_list together
 * and persists them with DataHandler.save().
 */
using System.Windows;
using System.Windows.Controls;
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

        /// <summary>
        /// Add mode: edit stays false, so index is never used.
        /// </summary>
        public add_Theme_win(string title)
        {
            InitializeComponent();
            Title = title;
        }

        public add_Theme_win(int index, bool edit, string title, string theme_txt, string theme_img, params byte[] colors)
        {
            InitializeComponent();
            this.index = index;
            this.edit = edit;
            Title = title;

            TB_name.Text = theme_txt;
            TB_img.Text = theme_img;
            // colors must hold at least twelve bytes in color_boxes order, or this indexing
            // throws.
            for (int i = 0; i < 12; i++)
            {
                color_boxes()[i].Text = colors[i].ToString();
            }
        }

        // bg, sh, st and pu, each r, g, b
        private TextBox[] color_boxes()
        {
            // A new array is built on each call; its order decides which byte belongs to which
            // box.
            return new[] { TB_bg_r, TB_bg_g, TB_bg_b, TB_sh_r, TB_sh_g, TB_sh_b, TB_st_r, TB_st_g, TB_st_b, TB_pu_r, TB_pu_g, TB_pu_b };
        }

        private void save_btn_Click(object sender, RoutedEventArgs e)
        {
            byte[] c = new byte[12];
            for (int i = 0; i < 12; i++)
            {
                // Empty text, non-digits or a value such as 256 fail here, and the method returns
                // before either list changes.
                if (!byte.TryParse(color_boxes()[i].Text, out c[i]))
                {
                    new MessageBox_Win("Jede Farbe muss eine ganze Zahl von 0 bis 255 sein!", "Ungültige Farbe").ShowDialog();
                    return;
                }
            }

            themeListCT theme = new themeListCT
            {
                theme_img = TB_img.Text,
                theme_txt = TB_name.Text
            };
            color_list_content colors = new color_list_content
            {
                bg_r = c[0], bg_g = c[1], bg_b = c[2],
                sh_r = c[3], sh_g = c[4], sh_b = c[5],
                st_r = c[6], st_g = c[7], st_b = c[8],
                pu_r = c[9], pu_g = c[10], pu_b = c[11]
            };

            // Both lists are written at the same index before saving, so a theme's name and its
            // colours stay paired in the saved data.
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
