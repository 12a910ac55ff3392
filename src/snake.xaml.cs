/*
 * Code-behind for the Snake settings page. It binds the theme list box to Vars.theme_List, mirrors
 * the mute flag in a checkbox, and lets the user add, edit, delete and apply themes. Each theme is
 * found by the same index in Vars.theme_List and Vars.color_list. Applying a theme passes the
 * selected colours to DataHandler, stores the index, then saves. The add and edit windows open
 * without blocking, and closing either one rebinds the list box.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using AlveDor.ListContent;
using System.Net.Http;

// Dieses Dokument ist für Snake zuständig, sämtliche Personalisierungsmethoden befinden sich hier Drinnen
//Dient nicht nur der Ausführung, sondern auch zum Themes hinzufügen

namespace AlveDor
{
    /// <summary>
    /// Interaktionslogik für snake.xaml
    /// </summary>
    public partial class snake : Page
    {
        public snake()
        {


            InitializeComponent();
            // The list box is given null first and then the list again. List<T> raises no change
            // notifications, and assigning the same reference is not a change, so this is how the
            // list box shows the current items.
            LB_Themes.ItemsSource = null;
            LB_Themes.ItemsSource = Vars.theme_List;
            // When the flag is true, setting IsChecked fires CHB_snakeMusic_Checked, which writes
            // the same value back.
            if (Vars.snake_music_mute == true)
            {
                CHB_snakeMusic.IsChecked = true;
            }
            else
            {
                CHB_snakeMusic.IsChecked = false;
            }
            // Themes can be picked only after DataHandler reports that Snake customisation is
            // unlocked; otherwise the list is disabled and a hint is shown.
            if (DataHandler.snake_custom_advancement())
                LB_Themes.IsEnabled = true;
            else
            {
                error_lbl.Content = "Schalten Sie erst die Personalisierung in Snake frei um diese benutzen zu können!";
                LB_Themes.IsEnabled = false;
            }

            try
            {
                LB_Themes.SelectedIndex = Vars.current_sel_theme;
            }
            catch (Exception)
            {
                LB_Themes.SelectedIndex = 0;
            }
        }

        private void start_btn_Click(object sender, RoutedEventArgs e)
        {
            // startet die Anwendung
            try
            {
                // Relative path, so it resolves against the current working directory.
                System.Diagnostics.Process.Start("DALDAREL Launcher\\LauncherData\\PCInfo.exe");
                // Vars.close decides whether the launcher shuts down after it starts the app.
                if (Vars.close == true)
                {
                    App.Current.Shutdown();
                    Console.WriteLine("Fenster geschlossen?");
                }
                else
                {
                    Console.WriteLine("Anscheind nicht!");
                }
            }
            catch (Exception ex)
            {
                // A failed start, such as a missing file, is reported in a modal message box.
                MessageBox_Win messageBox = new MessageBox_Win(ex.Message, "Error by trying to start application");
                messageBox.ShowDialog();
            }

        }
        /// <summary>
        /// Allows at most ten themes: at ten or more, only a message is shown. Otherwise the add
        /// window opens and the list box refreshes when it closes.
        /// </summary>
        private void theme_add_btn_Click(object sender, RoutedEventArgs e)
        {
            //öffnet das Add_theme Fenster
            if (Vars.theme_List.Count >= 10 )
            {
                MessageBox_Win messageBox = new MessageBox_Win("Sie haben die maximale Anzahl an verfügbaren Themes erreicht", "Maximale Themes Kapazität erreicht");
                messageBox.Show();
            }
            else
            {
                add_Theme_win at_win = new add_Theme_win("Hinzufügen eines Themes");
                // Subscribe before Show so a new theme appears as soon as the window closes.
                at_win.Closed += at_win_close;
                at_win.Show();
            }

        }

        private void SuA_btn_Click(object sender, RoutedEventArgs e)
        {
            //Methode um die eingegebenen/Gewählten Farben anzunehmen und zu übernehmen
            try
            {
                // theme_List and color_list are parallel: the same index describes the same theme.
                // With no selection (-1) indexing throws here, the error is only logged and the
                // stored theme stays as it was.
                DataHandler.Snake_custom(Vars.color_list[LB_Themes.SelectedIndex].bg_r, Vars.color_list[LB_Themes.SelectedIndex].bg_g, Vars.color_list[LB_Themes.SelectedIndex].bg_b, Vars.color_list[LB_Themes.SelectedIndex].st_r, Vars.color_list[LB_Themes.SelectedIndex].st_g, Vars.color_list[LB_Themes.SelectedIndex].st_b, Vars.color_list[LB_Themes.SelectedIndex].sh_r, Vars.color_list[LB_Themes.SelectedIndex].sh_g, Vars.color_list[LB_Themes.SelectedIndex].sh_b, Vars.color_list[LB_Themes.SelectedIndex].pu_r, Vars.color_list[LB_Themes.SelectedIndex].pu_g, Vars.color_list[LB_Themes.SelectedIndex].pu_b);
                // Stored only after Snake_custom returns without throwing.
                Vars.current_sel_theme = LB_Themes.SelectedIndex;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // These run whether or not the theme was applied, so the mute setting is passed on and
            // saved in either case.
            DataHandler.Snake_Music();
            DataHandler.save();
        }

        /// <summary>
        /// Indexes 0 and 1 are the built-in themes and are protected. No selection (-1) also takes
        /// this branch. Otherwise the edit window opens with the selected theme's index, name,
        /// image and colours.
        /// </summary>
        private void edit_mi_Click(object sender, RoutedEventArgs e)
        {
            if (LB_Themes.SelectedIndex <= 1)
            {
                MessageBox_Win messageBox = new MessageBox_Win("Das Bearbeiten der Standard Themes ist nicht möglich", "Aktion kann nicht ausgeführt werden");
                messageBox.Show();
            }
            else
            {
                add_Theme_win at_win = new add_Theme_win(LB_Themes.SelectedIndex, true, "Bearbeiten von " + Vars.theme_List[LB_Themes.SelectedIndex].theme_txt, Vars.theme_List[LB_Themes.SelectedIndex].theme_txt, Vars.theme_List[LB_Themes.SelectedIndex].theme_img, Vars.color_list[LB_Themes.SelectedIndex].bg_r, Vars.color_list[LB_Themes.SelectedIndex].bg_g, Vars.color_list[LB_Themes.SelectedIndex].bg_b, Vars.color_list[LB_Themes.SelectedIndex].sh_r, Vars.color_list[LB_Themes.SelectedIndex].sh_g, Vars.color_list[LB_Themes.SelectedIndex].sh_b, Vars.color_list[LB_Themes.SelectedIndex].st_r, Vars.color_list[LB_Themes.SelectedIndex].st_g, Vars.color_list[LB_Themes.SelectedIndex].st_b, Vars.color_list[LB_Themes.SelectedIndex].pu_r, Vars.color_list[LB_Themes.SelectedIndex].pu_g, Vars.color_list[LB_Themes.SelectedIndex].pu_b);
                at_win.Closed += at_win_close;
                at_win.Show();
            }


        }

        /// <summary>
        /// Uses the same guard as editing, so built-in themes and an empty selection are never
        /// removed.
        /// </summary>
        private void delete_mi_Click(object sender, RoutedEventArgs e)
        {
            if (LB_Themes.SelectedIndex <= 1)
            {
                MessageBox_Win messageBox = new MessageBox_Win("Das Löschen der Standard Themes ist nicht möglich", "Aktion kann nicht ausgeführt werden");
                messageBox.Show();
            }
            else
            {
                // Both lists lose the entry at the selected index, which keeps them aligned.
                Vars.theme_List.Remove(Vars.theme_List[LB_Themes.SelectedIndex]);
                Vars.color_list.Remove(Vars.color_list[LB_Themes.SelectedIndex]);


            }
            // Rebinds so the removal shows, because List<T> gives the list box no notice.
            LB_Themes.ItemsSource = null;
            LB_Themes.ItemsSource = Vars.theme_List;
        }
        /// <summary>
        /// Shared Closed handler for the add and edit windows.
        /// </summary>
        private void at_win_close(object sender, EventArgs e)
        {
            //aktualisiert die Listbox
            LB_Themes.ItemsSource = null;
            LB_Themes.ItemsSource = Vars.theme_List;
        }
        private void CHB_snakeMusic_Checked(object sender, RoutedEventArgs e)
        {
            // Changed only in memory; the apply button is what calls DataHandler.save.
            Vars.snake_music_mute = true;
            Console.WriteLine("Mute auf true gesetzt");
        }

        private void CHB_snakeMusic_Unchecked(object sender, RoutedEventArgs e)
        {
            Vars.snake_music_mute = false;
            Console.WriteLine("Mute auf false gesetzt");
        }
    }
}
